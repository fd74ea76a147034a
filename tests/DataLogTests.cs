/*
 * Drives the data log panel after a sample drive is loaded. One test edits a temperature and
 * saves, checking the device file, its backup copy and an untouched neighbouring file. The other
 * exports through the save dialog, cancelling first and then saving.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DataTest.Tests
{
    public class DataLogTests
    {
        [Fact]
        public void SaveWritesTheEditedRecordToItsDeviceFileAndBackup()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                string drive = Ui.Drive("SAVE");
                Ui.Load(form, drive);
                DataGridView grid = form.datalogin.dataGridView1;
                // This uses the record's position in probelist as the grid row, which relies on
                // the grid listing the records in that order.
                int row = SelectDevice.probelist.FindIndex(p => p.Datetime == "2026-11-03 08:10:00");
                grid.Rows[row].Cells["colTemp"].Value = "30.5";

                var texts = Ui.MessageBoxes(() => form.datalogin.button1.PerformClick());

                Assert.Equal(new[] { "Data saved!" }, texts);
                string device = Path.Combine(drive, "DATA", "11030800.CSV");
                // The edited record is the second line of 11030800.CSV. Only its temperature
                // changes, to 30.5, and the humidity 47.6 is kept.
                Assert.Equal("2026-11-03,08:10:00,Inner:,30.5,47.6,", File.ReadLines(device).ElementAt(1));
                Assert.Equal(File.ReadAllBytes(device), File.ReadAllBytes(Path.Combine(Form1.datafile, "11030800.CSV")));
                Assert.Equal(File.ReadLines(Path.Combine(Ui.Sample, "DATA", "11020800.CSV")), File.ReadLines(Path.Combine(drive, "DATA", "11020800.CSV")));
            });
        }

        [Fact]
        public void ExportWritesTheRecordsToTheChosenFileAndCancelWritesNothing()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Main;
                Ui.Load(form, Ui.Drive("EXPORT"));
                string file = Path.Combine(Ui.Root, "export.csv");
                // Cancel runs first, so the file must still be missing after it and must exist
                // only after the save.
                foreach (string button in new[] { "cancelButton", "openSaveButton" })
                {
                    Ui.Answer(dialog =>
                    {
                        // Only the file dialog's form has a private owner field; other dialogs,
                        // such as message boxes, are left unanswered here.
                        FieldInfo owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (owner == null) return;
                        FileDialog fileDialog = (FileDialog)owner.GetValue(dialog);
                        ((ComboBox)Field(fileDialog, "fileNameComboBox")).Text = file;
                        ((Button)Field(fileDialog, button)).PerformClick();
                    }, () => form.datalogin.button4.PerformClick());
                    Assert.Equal(button == "openSaveButton", File.Exists(file));
                }
                // The export is all data files' lines, concatenated in the order of DataFilePaths.
                Assert.Equal(SelectDevice.DataFilePaths.SelectMany(File.ReadLines), File.ReadLines(file));
            });
        }

        static object Field(object target, string name)
        {
            // The fields are looked up on FileDialog itself because reflection does not return
            // private fields declared on a base class of SaveFileDialog.
            return typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
