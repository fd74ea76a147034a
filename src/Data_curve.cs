using System.Windows.Forms;

namespace DataTest
{
    public partial class Data_curve : Form
    {
        public Data_curve()
        {
            InitializeComponent();
        }

        private void Data_curve_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so Form1 can show the same instance again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
