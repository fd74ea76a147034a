using System.Windows.Forms;

namespace DataTest
{
    public partial class DeviceInfo : Form
    {
        public DeviceInfo()
        {
            InitializeComponent();
        }

        private void DeviceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so Form1 can show the same instance again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
