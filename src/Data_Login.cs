/*
 * Shows probe records in a grid whose columns bind by name to the ProbeInfo properties, and offers
 * saving and CSV export of them. The save button calls OperatingFiles.SaveDataFile. The export
 * button reads SelectDevice.probelist, not the grid, so it relies on that list being filled
 * elsewhere. Errors on either path are shown in a message box instead of being thrown.
 */
using DataTest.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DataTest
{
    public partial class Data_Login : Form
    {
        public Data_Login()
        {
            InitializeComponent();
        }

        private void Data_Login_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window, so Form1 can show the same instance again.
            e.Cancel = true;
            this.Hide();
        }

        //保存数据到设备
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                OperatingFiles.SaveDataFile();
                // A true Language setting selects the English message, false the Chinese one.
                if (Properties.Settings.Default.Language) MessageBox.Show("Data saved!");
                else MessageBox.Show("数据保存成功!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //导出数据
        private void button4_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV (*.csv)|*.csv";
            // Cancelling the dialog returns before anything is written.
            if (dialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                // One line a record, in the data files' own form, without the Max/Min markers.
                List<string> lines = new List<string>();
                foreach (ProbeInfo probe in SelectDevice.probelist)
                {
                    // Max and Min are stripped, then spaces trimmed: a Temp of "25.3 Max" becomes
                    // "25.3".
                    string line = probe.Date + "," + probe.Time + "," + probe.Probename + ":," + probe.Temp.Replace("Max", "").Replace("Min", "").Trim() + ",";
                    // A null or empty Humi adds no field, so a temperature-only record ends after
                    // its temp value.
                    if (!string.IsNullOrEmpty(probe.Humi)) line += probe.Humi.Replace("Max", "").Replace("Min", "").Trim() + ",";
                    lines.Add(line);
                }
                // Records are joined with CRLF and no final newline.
                OperatingFiles.WriteText(dialog.FileName, string.Join("\r\n", lines));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
