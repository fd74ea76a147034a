using System.Windows.Forms;

namespace DataTest
{
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
            lblhelp.Text = new OperatingFiles().GetHelpByLanguage;
        }

        private void Help_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so Form1 can show the same instance again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
