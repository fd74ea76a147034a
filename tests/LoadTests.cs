/*
 * Loads drives built from the sample, or from given records, through the device selection dialog.
 * The tests check the statistics labels, the grid rows and their colours, and the copies kept
 * under Form1.datafile and Form1.configs. They also check the chart series and left axis, the
 * device information, and the failure paths that must keep the previous load.
 */
using AxTeeChart;
using DataTest.Model;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DataTest.Tests
{
    public class LoadTests
    {
        /// <summary>A drive with the sample's text files and the given data files, named by their first date as the device names them and written last first.</summary>
        static string DriveWithData(string name, params string[] files)
        {
            string drive = Ui.Drive(name);
            // The sample's data files are removed so only the given records are read.
            foreach (string file in Directory.GetFiles(Path.Combine(drive, "DATA"))) File.Delete(file);
            // Characters 5–6 and 8–9 are the month and day of the first record, so "2026-11-05,…"
            // is written as 11050800.CSV. Files are written last first, so the ascending order
            // checked later cannot come from the order of writing.
            for (int i = files.Length - 1; i >= 0; i--) File.WriteAllText(Path.Combine(drive, "DATA", files[i].Substring(5, 2) + files[i].Substring(8, 2) + "0800.CSV"), files[i]);
            return drive;
        }

        static ProbeInfo Tagged(string marker, bool humi)
        {
            // Single fails unless exactly one record ends with the marker; humi selects the
            // humidity field instead of the temperature.
            return SelectDevice.probelist.Single(p => (humi ? p.Humi : p.Temp).EndsWith(marker));
        }

        [Fact]
        public void LoadFillsThePanelTheGridTheCurveAndDeviceInfo()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                string drive = Ui.Drive("LOAD");
                // The records are read off the UI thread, so the status text repaints while they load.
                Assert.Contains(Ui.Load(form, drive), t => t.StartsWith("Loading \n" + SelectDevice.DataFilePaths[1]));

                Assert.Equal("26.40", form.lblmaxtemp.Text);
                Assert.Equal("2026-11-03 09:00:00", form.lblmaxtemptime.Text);
                Assert.Equal("18.20", form.lblmintemp.Text);
                Assert.Equal("2026-11-02 08:50:00", form.lblmintemptime.Text);
                Assert.Equal("22.33", form.lblavgtemp.Text);
                Assert.Equal("58", form.lblmaxhumi.Text);
                Assert.Equal("2026-11-02 08:30:00", form.lblmaxhumitime.Text);
                Assert.Equal("39.5", form.lblminhumi.Text);
                Assert.Equal("2026-11-03 09:10:00", form.lblminhumitime.Text);
                Assert.Equal("49.00", form.lblavghumi.Text);
                Assert.Equal("24", form.lblcount.Text);
                Assert.Equal("Celsius", form.lblUnit.Text);
                // The begin time is the first record of the first file and the end time the last
                // record of the second, last file.
                string[] first = File.ReadLines(SelectDevice.DataFilePaths[0]).First().Split(',');
                string[] last = File.ReadLines(SelectDevice.DataFilePaths[1]).Last().Split(',');
                Assert.Equal(first[0] + " " + first[1], form.lblbegintime.Text);
                Assert.Equal(last[0] + " " + last[1], form.lblendtime.Text);

                DataGridView grid = form.datalogin.dataGridView1;
                Assert.True(form.datalogin.Visible);
                Assert.True(form.datalogin.button1.Enabled && form.datalogin.button4.Enabled);
                Assert.Equal(24, grid.Rows.Count);
                // Id counts from 1, so its row is Id − 1. The extreme keeps its value followed by
                // two spaces and the tag.
                Assert.Equal("26.4  Max", grid.Rows[Tagged("Max", false).Id - 1].Cells["colTemp"].Value);
                // Each tagged record colours its row: red for the highest temperature, yellow for
                // the lowest, SaddleBrown for the highest humidity and gray for the lowest.
                Assert.Equal(Color.Red, grid.Rows[Tagged("Max", false).Id - 1].DefaultCellStyle.BackColor);
                Assert.Equal(Color.Yellow, grid.Rows[Tagged("Min", false).Id - 1].DefaultCellStyle.BackColor);
                Assert.Equal(Color.SaddleBrown, grid.Rows[Tagged("Max", true).Id - 1].DefaultCellStyle.BackColor);
                Assert.Equal(Color.Gray, grid.Rows[Tagged("Min", true).Id - 1].DefaultCellStyle.BackColor);

                foreach (string file in Directory.GetFiles(drive, "*.*", SearchOption.AllDirectories))
                {
                    // Every file on the drive must have a byte-identical copy by its bare name:
                    // CSV files under Form1.datafile, all others under Form1.configs.
                    string copy = Path.Combine(file.EndsWith(".CSV") ? Form1.datafile : Form1.configs, Path.GetFileName(file));
                    Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
                }

                AxTChart chart = form.datacurve.Controls.OfType<AxTChart>().Single();
                Assert.Equal(24, chart.Series(0).Count);
                Assert.Equal(24, chart.Series(1).Count);
                // The humidity series carries the plain values, so the Max and Min tags never
                // reach the chart.
                Assert.Equal(SelectDevice.probelist.Select(p => double.Parse(p.Humi.Replace("Max", "").Replace("Min", ""))), chart.Series(1).Y);
                // The axis spans 3 below the lowest value and 3 above the highest value of both
                // series: 18.2 − 3 = 15.2 and 58 + 3 = 61.
                Assert.Equal(15.2, chart.Axis.Left.Minimum, 6);
                Assert.Equal(61, chart.Axis.Left.Maximum, 6);

                Assert.Contains(">FirmWare:DataRecorderV1.0", form.deviceinfo.label1.Text);
                Assert.Contains("(max:32000):24", form.deviceinfo.label1.Text);

                // A drive with fewer records loads after a row past their count was current.
                grid.CurrentCell = grid.Rows[9].Cells[0];
                string shorter = DriveWithData("SHORTER", "2026-12-05,08:00:00,Inner:,5.5,\r\n2026-12-05,08:10:00,Inner:,7.5,\r\n2026-12-05,08:20:00,Inner:,6.0,\r\n");
                // No message box means that the stale current row 9, past the three new records,
                // caused no error.
                Assert.Empty(Ui.MessageBoxes(() => Ui.Load(form, shorter)));
                chart = form.datacurve.Controls.OfType<AxTChart>().Single();
                // Only the first Count values are compared, since the series array can be longer
                // than its count.
                Assert.Equal(new[] { 5.5, 7.5, 6.0 }, chart.Series(0).Y.Take(chart.Series(0).Count));
            });
        }

        [Fact]
        public void ReadDataCountsEachFileTagsTheExtremesAndAveragesOnlyValidRows()
        {
            Ui.Run(() =>
            {
                // Three files hold 4, 3 and 2 lines; the second file's first line has "error" as
                // its time.
                string drive = DriveWithData("THREE",
                    "2026-11-05,08:00:00,Inner:,20.0,40.0,\r\n2026-11-05,08:01:00,Inner:,22.0,41.0,\r\n2026-11-05,08:02:00,Inner:,24.0,42.0,\r\n2026-11-05,08:03:00,Inner:,26.0,43.0,\r\n",
                    "2026-11-06,error,Inner:,99.0,99.0,\r\n2026-11-06,08:00:00,Inner:,21.0,44.0,\r\n2026-11-06,08:01:00,Inner:,23.0,45.0,\r\n",
                    "2026-11-07,08:00:00,Inner:,25.0,46.0,\r\n2026-11-07,08:01:00,Inner:,19.0,39.0,\r\n");
                Ui.Load(Ui.Main, drive);

                for (int i = 0; i < 3; i++)
                {
                    // filesize counts every line of a file, including the invalid one, so the
                    // counts are 4, 3 and 2.
                    Assert.Equal(File.ReadLines(SelectDevice.DataFilePaths[i]).Count(), SelectDevice.filesize[i]);
                }
                // 4 + 3 + 2 = 9, so the invalid line is still a record.
                Assert.Equal(9, SelectDevice.probelist.Count);
                // The averages leave out the 99.0 line: 180 / 8 = 22.50 for temperature and 340 /
                // 8 = 42.50 for humidity. The extremes below also skip it.
                Assert.Equal("22.50", Ui.Main.lblavgtemp.Text);
                Assert.Equal("42.50", Ui.Main.lblavghumi.Text);
                Assert.Equal("26.0  Max", Tagged("Max", false).Temp);
                Assert.Equal("19.0  Min", Tagged("Min", false).Temp);
                Assert.Equal("46.0  Max", Tagged("Max", true).Humi);
                Assert.Equal("39.0  Min", Tagged("Min", true).Humi);

                Assert.Equal("2026-11-05 08:00:00", Ui.Main.lblbegintime.Text);
                Assert.Equal("2026-11-07 08:01:00", Ui.Main.lblendtime.Text);
                string[] dates = Ui.Main.datalogin.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colDate"].Value).ToArray();
                // Grid dates and chart X values must both ascend, even though the files were
                // written in reverse order.
                Assert.Equal(dates.OrderBy(d => d), dates);
                ChartSeries temp = Ui.Main.datacurve.Controls.OfType<AxTChart>().Single().Series(0);
                Assert.Equal(temp.X.Take(temp.Count).OrderBy(x => x), temp.X.Take(temp.Count));
            });
        }

        [Fact]
        public void FiveFieldRowsGiveTemperatureOnlyAndPanel4TakesPanel5sPlaceOnce()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // The trailing comma gives five fields and no humidity. The first line is again
                // invalid.
                string drive = DriveWithData("FIVE", "2026-11-08,error,Inner:,99.0,\r\n2026-11-08,08:00:00,Inner:,20.5,\r\n2026-11-08,08:01:00,Inner:,21.5,\r\n");
                Ui.Load(form, drive);
                Ui.Menu(form, "dataLogToolStripMenuItem");
                // The menu opens twice, so the layout change must not be applied a second time.
                Ui.Menu(form, "dataLogToolStripMenuItem");

                Assert.All(SelectDevice.probelist, p => Assert.Null(p.Humi));
                Assert.Equal("21.50", form.lblmaxtemp.Text);
                // The average is (20.5 + 21.5) / 2 = 21.00, without the 99.0 line.
                Assert.Equal("21.00", form.lblavgtemp.Text);
                Assert.Equal("", form.lblmaxhumi.Text);
                Assert.False(form.panel5.Visible);
                Assert.Equal(form.panel5.Location, form.panel4.Location);
                // panel4 grows by panel5's height exactly once from its stored height
                // panel4height.
                Assert.Equal(form.panel4height + form.panel5.Height, form.panel4.Height);
            });
        }

        [Fact]
        public void FiveFieldRowsBeforeSixFieldRowsLeaveTheHumidityMinimumTagged()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // One five-field record comes before two six-field records; the lowest humidity,
                // 43.0, is in the third record.
                string drive = DriveWithData("MIXED", "2026-11-10,08:00:00,Outer:,20.5,\r\n", "2026-11-11,08:00:00,Inner:,21.0,44.0,\r\n2026-11-11,08:01:00,Inner:,21.5,43.0,\r\n");

                Assert.Empty(Ui.MessageBoxes(() => Ui.Load(form, drive)));

                Assert.Equal("43.0  Min", SelectDevice.probelist[2].Humi);
                Assert.Equal("2026-11-11 08:01:00", form.lblminhumitime.Text);
                Assert.Equal(Color.Gray, form.datalogin.dataGridView1.Rows[2].DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void ADataFileThatCannotBeOpenedIsShownAndOkCanBePressedAgain()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                Button ok = (Button)Ui.Find(form.selectdeviec, "button1");
                // OK is disabled first, so waiting for it to be enabled again shows that the
                // failed read has finished.
                ok.Enabled = false;
                SelectDevice.DataFilePaths.Clear();
                SelectDevice.DataFilePaths.Add(Path.Combine(Ui.Root, "GONE.CSV"));

                var texts = Ui.MessageBoxes(() => { form.selectdeviec.ReadData(); Ui.Pump(() => ok.Enabled); });

                Assert.Contains("GONE.CSV", Assert.Single(texts));
            });
        }

        [Fact]
        public void DataLogOpenedWhileADriveReloadsWaitsForTheNewRows()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                Ui.Load(form, Ui.Drive("RELOAD"));
                Button ok = (Button)Ui.Find(form.selectdeviec, "button1");

                Ui.Menu(form, "selectTheDeviceLetterToolStripMenuItem");
                ok.PerformClick();
                // The data log opens 50 ms into the reload, and after OK is enabled again it must
                // list all 24 records.
                Thread.Sleep(50);
                Ui.Menu(form, "dataLogToolStripMenuItem");
                Ui.Pump(() => ok.Enabled);

                Assert.Equal(24, form.datalogin.dataGridView1.Rows.Count);
            });
        }

        [Fact]
        public void CurveAxisKeepsItsMarginWhenTheExtremesOfBothSeriesAreEqual()
        {
            Ui.Run(() =>
            {
                string drive = DriveWithData("EQUAL", "2026-11-09,08:00:00,Inner:,30.0,30.0,\r\n2026-11-09,08:01:00,Inner:,20.0,20.0,\r\n");
                Ui.Load(Ui.Main, drive);
                AxTChart chart = Ui.Main.datacurve.Controls.OfType<AxTChart>().Single();
                // With equal extremes of 20 and 30 in both series, the 3 margin still gives 17 and
                // 33.
                Assert.Equal(17, chart.Axis.Left.Minimum, 6);
                Assert.Equal(33, chart.Axis.Left.Maximum, 6);
            });
        }

        [Fact]
        public void OkWithoutADriveOrOnADriveLackingInfoLoadsNothing()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                Ui.Load(form, Ui.Drive("GOOD"));
                string drive = Ui.Drive("NOINFO");
                File.Delete(Path.Combine(drive, "INFO.TXT"));
                File.Delete(Path.Combine(drive, "DATA", "11030800.CSV"));
                Button ok = (Button)Ui.Find(form.selectdeviec, "button1");

                // With no drive selected, OK loads nothing and stays enabled.
                form.selectdeviec.comboBox1.SelectedIndex = -1;
                ok.PerformClick();
                Assert.True(ok.Enabled);
                var texts = Ui.MessageBoxes(() => Ui.Load(form, drive));

                // The drive name ends in a backslash, as DriveInfo.Name gives it.
                Assert.Equal("CONFIG.TXT, INFO.TXT or README.TXT was not found on " + drive + "\\", Assert.Single(texts));
                Assert.False(form.datalogin.button1.Enabled);
                // The records, count and maximum of the earlier GOOD load stay in place after the
                // failed load.
                Assert.Equal(24, SelectDevice.probelist.Count);
                Assert.Equal("24", form.lblcount.Text);
                Assert.Equal("26.40", form.lblmaxtemp.Text);
                Assert.True(ok.Enabled);
            });
        }
    }
}
