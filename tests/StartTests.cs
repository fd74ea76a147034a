/*
 * Checks how the main window starts and behaves: its data folders, the drive list built from the
 * folders in DATATEST_DRIVES, its English and Chinese captions, drives appearing and disappearing
 * while it runs, showing child windows again after they are closed, and the error shown when
 * updating the device. Most tests use the shared Ui.Main. The Chinese test starts a second window
 * of its own.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataTest.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheMainWindowWithTheDataFoldersAndTheDriveList()
        {
            Ui.Run(() =>
            {
                // The drive is created before GetDevice so that the rebuilt list contains it as
                // name(path).
                string drive = Ui.Drive("START");
                Form1 form = Ui.Main;
                form.GetDevice();
                Assert.True(Directory.Exists(Form1.datafile));
                Assert.True(Directory.Exists(Form1.configs));
                // Ui.Start points the DataFolder setting under Root, so the data folders are
                // created there.
                Assert.StartsWith(Path.Combine(Ui.Root, "data"), Form1.datafile);
                Assert.True(form.selectdeviec.Visible);
                Assert.Contains("START(" + drive + ")", form.selectdeviec.comboBox1.Items.Cast<string>());
                Assert.Equal("DataTest", form.Text);
                Assert.Equal("Select the device", form.MainMenuStrip.Items["selectTheDeviceLetterToolStripMenuItem"].Text);
                Assert.Equal("Max temp:", Ui.Find(form, "lblmaxtemptext").Text);
                Assert.Equal("OK", Ui.Find(form.selectdeviec, "button1").Text);
                // The help text must equal the text OperatingFiles gives for the current language.
                Assert.Equal(new OperatingFiles().GetHelpByLanguage, form.help.lblhelp.Text);
            });
        }

        [Fact]
        public void LanguageFalseStartsWithChineseCaptions()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start(false);
                // Sets the language setting back to true after this second window started in
                // Chinese, and then the window is hidden.
                Properties.Settings.Default.Language = true;
                form.Hide();
                Assert.Equal("选择设备", form.MainMenuStrip.Items["selectTheDeviceLetterToolStripMenuItem"].Text);
                Assert.Equal("最大温度:", Ui.Find(form, "lblmaxtemptext").Text);
                Assert.Equal("确定", Ui.Find(form.selectdeviec, "button1").Text);
                Assert.Equal("日期", form.datalogin.dataGridView1.Columns["colDate"].HeaderText);
                Assert.Equal("帮助", form.help.Text);
                Assert.Equal("DataTest", form.Text);
            });
        }

        [Fact]
        public void HotPlugAddsAndDropsTheDriveAndForgetsTheLoadedOne()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // The entry is built before the folder exists; Pump then waits up to 5 seconds for
                // it to appear without a new GetDevice call.
                string entry = "PLUG(" + Path.Combine(Ui.Root, "PLUG") + ")";
                string drive = Ui.Drive("PLUG");
                Ui.Pump(() => form.selectdeviec.comboBox1.Items.Contains(entry), 5);
                Ui.Load(form, drive);
                // The loaded drive is kept with a trailing backslash.
                Assert.Equal(drive + @"\", SelectDevice.Drive);
                Directory.Delete(drive, true);
                // Deleting the loaded folder must drop its entry and clear SelectDevice.Drive
                // within 5 seconds.
                Ui.Pump(() => !form.selectdeviec.comboBox1.Items.Contains(entry) && SelectDevice.Drive == null, 5);
            });
        }

        [Fact]
        public void MenuShowsEachChildWindow()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // Child windows and menu items are paired by index.
                Form[] children = { form.selectdeviec, form.datalogin, form.datacurve, form.deviceinfo, form.help };
                string[] items = { "selectTheDeviceLetterToolStripMenuItem", "dataLogToolStripMenuItem", "dataCurveToolStripMenuItem",
                    "deviceInfoToolStripMenuItem", "helpToolStripMenuItem" };
                for (int i = 0; i < children.Length; i++)
                {
                    children[i].Hide();
                    Ui.Menu(form, items[i]);
                    Assert.True(children[i].Visible, items[i]);
                    children[i].Close();
                    // Closing a child must only hide it, so the same menu item can show it again
                    // below.
                    Assert.False(children[i].Visible || children[i].IsDisposed);
                    Ui.Menu(form, items[i]);
                    Assert.True(children[i].Visible, items[i]);
                }
            });
        }

        [Fact]
        public void UpdateDeviceWithoutTheBootloaderShowsTheError()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                // The test needs the bootloader to be absent next to the running tests.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "HIDBootLoader.exe")));
                var texts = Ui.MessageBoxes(() => Ui.Menu(form, "updateDeviceToolStripMenuItem"));
                // The menu must show exactly one message box with a non-empty text.
                Assert.Single(texts);
                Assert.NotEmpty(texts[0]);
            });
        }
    }
}
