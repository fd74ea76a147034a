/*
 * Tests the Settings window and the config round trip between a device file, its local copy at
 * SelectDevice.ConfigsPath, Properties.Settings and the static fields of Form1. All three tests
 * share the one main window from Ui.Main and global state such as SelectDevice.ConfigsPath,
 * Form1's static fields and Properties.Settings.Default. Each test therefore sets every value it
 * later checks. Saving goes through SaveConfigs or the Save button, and ReadConfigs parses the
 * local copy back.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataTest.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsSavesTheChangedConfigurationToTheDeviceAndItsCopy()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // Copies the sample drive to Root/SET and lists it in DATATEST_DRIVES; Ui.Load
                // then picks it in Select Device and pumps until the load ends.
                string drive = Ui.Drive("SET");
                Ui.Load(form, drive);
                Ui.Menu(form, "settingsToolStripMenuItem");
                Form settings = form.MdiChildren.Single(f => f.Name == "Settings");
                // The copied sample config supplies the 10m interval, which proves the window was
                // filled from the loaded device.
                Assert.Equal("10m", Ui.Find(settings, "txtinterval").Text);
                Ui.Find(settings, "txtinterval").Text = "5m";
                ((ComboBox)Ui.Find(settings, "cbounit")).SelectedItem = "F";

                // Ui.MessageBoxes closes each message box and returns its text, so a missing or
                // extra box fails the next assertion.
                var texts = Ui.MessageBoxes(() => ((Button)Ui.Find(settings, "btnsave")).PerformClick());

                Assert.Equal(new[] { "Successfully set!" }, texts);
                string config = File.ReadAllText(Path.Combine(drive, "CONFIG.TXT"));
                Assert.Contains(">Record interval(s/m/h):[5m]\r\n", config);
                Assert.Contains(">Temperature units(C/F):[F]\r\n", config);
                // The calibration line was not edited, yet it must still be written with its CRLF
                // ending.
                Assert.Contains(" T1:[0.5] H1:[1]\r\n", config);
                // The device file and the local copy must hold the same text.
                Assert.Equal(config, File.ReadAllText(SelectDevice.ConfigsPath));
                Assert.Equal("Fahrenheit", form.lblUnit.Text);
                // Blanking the setting first means only ReadConfigs, reading the saved local copy,
                // can bring back 5m.
                Properties.Settings.Default.IntervalTime = "";
                form.selectdeviec.ReadConfigs();
                Assert.Equal("5m", Properties.Settings.Default.IntervalTime);
                // Choosing F is stored as Unit false, matching the Fahrenheit label.
                Assert.False(Properties.Settings.Default.Unit);
            });
        }

        [Fact]
        public void ReadConfigsPassesTheLastLineToLoadData()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // This reassigns a static path, so later tests in this process read this file
                // unless they set it again.
                SelectDevice.ConfigsPath = Path.Combine(Ui.Root, "config-last.txt");
                string config = File.ReadAllText(Path.Combine(Ui.Sample, "CONFIG.TXT"));
                // Cuts the sample config at the outer alarm-probe line and appends that line with
                // value 2, so it is the last line of the file.
                File.WriteAllText(SelectDevice.ConfigsPath, config.Substring(0, config.IndexOf(">Set the outer")) + ">Set the outer alarm-probe:[2]\r\n");
                // Clearing it first makes the assertion pass only if ReadConfigs parsed the last
                // line.
                Form1.probeindex = null;

                form.selectdeviec.ReadConfigs();

                Assert.Equal("2", Form1.probeindex);
            });
        }

        [Fact]
        public void SaveConfigsAndLoadDataRoundTripInEnglishAndChineseWithOuterProbes()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                Properties.Settings st = Properties.Settings.Default;
                string device = Path.Combine(Ui.Root, "config-device.txt");
                SelectDevice.ConfigsPath = Path.Combine(Ui.Root, "config-local.txt");
                // Runs the same save-and-read cycle once with English captions and once with
                // Chinese ones.
                foreach (bool english in new[] { true, false })
                {
                    st.DeviceName = "Dev"; st.StartDate = "2026.12.01"; st.StartTime = "10:20:30"; st.IntervalTime = "2m";
                    st.IsErase = "Y"; st.Unit = false; st.IsCycle = "N"; st.InnerTempCalibration = "0.5"; st.InnerHumCalibration = "2";
                    st.OuterProbe0TempCalibration = "0.1"; st.OuterProbe0HumCalibration = "1";
                    st.OuterProbe1TempCalibration = "0.2"; st.OuterProbe1HumCalibration = "3";
                    // Only probes 0 and 1 keep calibrations, so the outer probe count read back is
                    // expected to be 2.
                    for (int i = 2; i < 8; i++) st["OuterProbe" + i + "TempCalibration"] = null;
                    Form1.oldlanguage = Form1.Language = english;
                    Form1.HAlarmTemp = 40; Form1.HHystereticTemp = 38; Form1.LAlarmTemp = -5; Form1.LHystereticTemp = -3;
                    Form1.IsExitsOuter = true; Form1.probeindex = "1";
                    // ReadConfigs reads SelectDevice.ConfigsPath, so the round trip holds only if
                    // saving also writes that local copy.
                    Assert.Single(Ui.MessageBoxes(() => OperatingFiles.SaveConfigs(device)));

                    // Blanks or flips each value so that every later assertion proves ReadConfigs
                    // restored it from the file.
                    foreach (string name in new[] { "DeviceName", "StartDate", "StartTime", "IntervalTime", "IsErase", "IsCycle",
                        "InnerTempCalibration", "InnerHumCalibration", "OuterProbe0TempCalibration", "OuterProbe1HumCalibration" }) st[name] = "";
                    st.Unit = true;
                    Form1.oldlanguage = !english; Form1.HAlarmTemp = Form1.HHystereticTemp = Form1.LAlarmTemp = Form1.LHystereticTemp = null;
                    Form1.IsExitsOuter = false; Form1.probeindex = null;
                    form.selectdeviec.ReadConfigs();
                    // The second read must leave the same values as the first.
                    form.selectdeviec.ReadConfigs();

                    Assert.Equal(new[] { "Dev", "2026.12.01", "10:20:30", "2m", "Y", "N", "0.5", "2", "0.1", "3" },
                        new[] { st.DeviceName, st.StartDate, st.StartTime, st.IntervalTime, st.IsErase, st.IsCycle,
                            st.InnerTempCalibration, st.InnerHumCalibration, st.OuterProbe0TempCalibration, st.OuterProbe1HumCalibration });
                    Assert.False(st.Unit);
                    // oldlanguage was flipped above, so it must come back as the language the file
                    // was saved in.
                    Assert.Equal(english, Form1.oldlanguage);
                    Assert.Equal(new int?[] { 40, 38, -5, -3 }, new[] { Form1.HAlarmTemp, Form1.HHystereticTemp, Form1.LAlarmTemp, Form1.LHystereticTemp });
                    Assert.True(Form1.IsExitsOuter);
                    Assert.Equal("1", Form1.probeindex);
                    Assert.Equal(2, Form1.outercount);
                    // A probe that had no calibration when saving must not gain one on reading.
                    Assert.Null(st.OuterProbe2TempCalibration);
                }
            });
        }
    }
}
