/*
 * Copies the device configuration from Properties.Settings.Default and from static fields of Form1
 * into the dialog's controls when it loads, and writes them all back when Save is pressed. Saving
 * then persists the user settings and writes the configuration, README and INFO files through
 * OperatingFiles. Any exception on the way is caught and only shown in a message box.
 */
using System;
using System.Windows.Forms;

namespace DataTest
{
    public partial class Settings : Form
    {
        /// <summary>
        /// Save reads this field after the settings and the configuration file are already written.
        /// If it is null, the catch shows the error, and README and INFO are not written.
        /// </summary>
        public Form1 mainform = null;

        public Settings()
        {
            InitializeComponent();
            // Called after InitializeComponent so the controls exist; a Language setting of true
            // selects en-US, and false selects zh-Hans.
            Garvoria.LanguageLibrary.SetLanguage.SetLang(Properties.Settings.Default.Language ? "en-US" : "zh-Hans", this, typeof(Settings));
        }

        //显示设备配置
        private void Settings_Load(object sender, EventArgs e)
        {
            Properties.Settings st = Properties.Settings.Default;
            txtdevicename.Text = st.DeviceName;
            txtstartdate.Text = st.StartDate;
            txtstarttime.Text = st.StartTime;
            txtinterval.Text = st.IntervalTime;
            cboerase.SelectedItem = st.IsErase;
            cbounit.SelectedItem = st.Unit ? "C" : "F";
            // This is the device's language, kept in Form1.oldlanguage (false shows "C", true
            // shows "E"). It is separate from the program's own language set on cbosoftlanguage
            // below.
            cbolanguage.SelectedItem = Form1.oldlanguage == false ? "C" : "E";
            cbocycle.SelectedItem = st.IsCycle;
            txthalarm.Text = Form1.HAlarmTemp.ToString();
            txthhysteretic.Text = Form1.HHystereticTemp.ToString();
            txtlalarm.Text = Form1.LAlarmTemp.ToString();
            txtlhysteretic.Text = Form1.LHystereticTemp.ToString();
            txtintemp.Text = st.InnerTempCalibration;
            txtinhumi.Text = st.InnerHumCalibration;
            // The outer probes are only shown when the configuration holds them.
            lblprobeindex.Visible = txtprobeindex.Visible = lblouter.Visible = dgvouter.Visible = Form1.IsExitsOuter;
            txtprobeindex.Text = Form1.probeindex;
            for (int i = 0; i < Form1.outercount; i++)
            {
                // Each probe's calibration lives in a settings property named by its index, so
                // probe 2 reads "OuterProbe2TempCalibration". Because of this, outercount must not
                // exceed the number of such properties defined.
                dgvouter.Rows.Add(i, st["OuterProbe" + i + "TempCalibration"], st["OuterProbe" + i + "HumCalibration"]);
            }
            cbosoftlanguage.SelectedIndex = st.Language ? 0 : 1;
        }

        /// <summary>
        /// Empty text gives null, which clears that alarm value. Non-numeric text throws a
        /// FormatException, which the save shows as a message, leaving the fields assigned before
        /// it changed in memory but not saved.
        /// </summary>
        private static int? ToInt(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return Convert.ToInt32(text);
        }

        //保存设置
        private void btnsave_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings st = Properties.Settings.Default;
                st.StartDate = txtstartdate.Text;
                st.StartTime = txtstarttime.Text;
                st.IntervalTime = txtinterval.Text;
                st.IsErase = cboerase.Text;
                st.Unit = cbounit.Text == "C";
                st.IsCycle = cbocycle.Text;
                st.InnerTempCalibration = txtintemp.Text;
                st.InnerHumCalibration = txtinhumi.Text;
                Form1.Language = cbolanguage.Text == "E";
                Form1.HAlarmTemp = ToInt(txthalarm.Text);
                Form1.HHystereticTemp = ToInt(txthhysteretic.Text);
                Form1.LAlarmTemp = ToInt(txtlalarm.Text);
                Form1.LHystereticTemp = ToInt(txtlhysteretic.Text);
                Form1.probeindex = txtprobeindex.Text;
                foreach (DataGridViewRow row in dgvouter.Rows)
                {
                    // The row index matches the probe index used when the rows were added on load.
                    // Convert.ToString turns an empty cell into an empty string.
                    st["OuterProbe" + row.Index + "TempCalibration"] = Convert.ToString(row.Cells[1].Value);
                    st["OuterProbe" + row.Index + "HumCalibration"] = Convert.ToString(row.Cells[2].Value);
                }
                // This has to be computed before st.Language is overwritten on the next line, or
                // it would always be false.
                bool languagechanged = st.Language != (cbosoftlanguage.SelectedIndex == 0);
                st.Language = cbosoftlanguage.SelectedIndex == 0;
                st.Save();
                OperatingFiles.SaveConfigs(Form1.ConfigsPath);
                // The device's README and INFO follow the language just written to its configuration.
                Form1.oldlanguage = Form1.Language;
                mainform.TemperUnit = st.Unit ? "Celsius" : "Fahrenheit";
                // The main form and the device list are relabelled only when the program's
                // language actually changed.
                if (languagechanged)
                {
                    mainform.ChangMainFormLanguage();
                    mainform.selectdeviec.ChangLangDataBind();
                }
                OperatingFiles.SaveReadMe(Form1.READMEPath);
                OperatingFiles.SaveInfo(Form1.INFOPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
