/*
 * Watches for removable drives and keeps the device list of the SelectDevice child window in step
 * with them. At load it creates each child window once and makes it an MDI child. It finds the
 * drives, makes the data folders, applies the saved language and starts two WMI watchers. Both
 * watchers call back onto the UI thread through Invoke, which rebuilds the combo box and the
 * static drivers map together. Menu handlers then bring the stored children forward or start the
 * bootloader process. Closing the window kills the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;


namespace DataTest
{
    public partial class Form1 : Form
    {
        public delegate void Addcboxitem(string text);
        public Data_Login datalogin = null;
        public Data_curve datacurve = null;
        public DeviceInfo deviceinfo = null;
        public SelectDevice selectdeviec = null;
        public Help help = null;
        public static Boolean? oldlanguage = true;
        public static bool IsExitsOuter = false;
       
        public delegate void ExstisDrives(ManagementBaseObject mobj);
        public delegate void GetDrives();
        /// <summary>
        /// Maps each combo box index to its drive name without the trailing backslash, such as 0 →
        /// "E:". GetDevice rebuilds it in the same order as the combo items, so the two must be
        /// cleared and filled together.
        /// </summary>
        public static Dictionary<int, string> drivers = new Dictionary<int, string>();
        public static String ConfigsPath = null;
        public static String INFOPath = null;
        public static String READMEPath = null;
        public static String path = @"D:\CONFIG.TXT";

        public static int? HAlarmTemp;
        public static int? HHystereticTemp;
        public static int? LAlarmTemp;
        public static int? LHystereticTemp;
        public static bool? Language;
        public static string probeindex;

       
        #region Constructos
        public Form1()
        {
            InitializeComponent();
        }

        #endregion


        #region Method
        /// <summary>
        /// Write-only; each set goes straight to the lblUnit label on the main form.
        /// </summary>
        public string TemperUnit { set { lblUnit.Text = value; } }

        public void GetDevice()
        {

            // Every exception is swallowed, so a drive that fails part way can leave the list
            // partly built.
            try
            {
                DriveInfo[] drs = DriveInfo.GetDrives();
                // Each item has the form "Label(E:)", so the two characters after the last '(' are
                // the drive letter and colon. A DevicePath of "E:\" loses its backslash and
                // matches "E:". When any listed item matches, DevicePath is reset to null.
                if (SelectDevice.DevicePath != null)
                {
                    bool flag = false;
                    for (int j = 0; j < selectdeviec.comboBox1.Items.Count; j++)
                    {
                        string s = selectdeviec.comboBox1.Items[j].ToString();
                        int start = s.LastIndexOf('(');
                        string str = s.Substring(start + 1, 2);

                        if (str.Equals(SelectDevice.DevicePath.Replace(@"\", "")))
                        {
                            flag = true;
                        }

                    }
                    if (flag) SelectDevice.DevicePath = null;
                }

                // Closes at most one open Settings child before the drive list changes under it.
                foreach (var item in this.MdiChildren)
                {
                    if (item.Name == "Settings")
                    {
                        item.Close();
                        break;
                    }

                }

                // Both lists are cleared here and then filled only with drives that are ready and
                // removable. Keys run 0..n-1 in step with the combo indexes.
                selectdeviec.comboBox1.Items.Clear();
                drivers.Clear();
                int count = 0;
                foreach (DriveInfo dr in drs)
                {
                    if (dr.IsReady)
                    {
                        string info = dr.VolumeLabel + "(" + dr.Name + ")";
                        DriveType dtype = dr.DriveType;
                        if (dtype == DriveType.Removable)
                        {
                            info = info.Replace(@"\", "");
                            drivers.Add(count, dr.Name.Replace(@"\", ""));
                            selectdeviec.comboBox1.Items.Add(info);


                            count++;
                        }

                    }

                }

                

            }
            catch (Exception)
            {
            }
        }

        public void ReadFile()
        {
            string file = @"D:\03281145.CSV";
            StreamReader sreader = new StreamReader(file);
            while (true)
            {
                if (sreader.EndOfStream)
                {
                    sreader.Close();
                    break;
                }
                string line = sreader.ReadLine();
                string[] sparray = line.Split(',');
            }
        }

        public void AddCboitem(string text)
        {
        }

        public void DelCboitem(string text)
        {
            int dev = 0;
            // Looks up the combo index whose drive name equals text. If nothing matches, dev stays
            // 0, so RemoveAt(0) removes the first item, and it throws when the list is empty.
            for (int count = 0; count < drivers.Keys.Count; count++)
            {
                if (drivers.ContainsKey(count))
                {
                    string s = drivers[count];
                    if (s == text)
                    {
                        dev = count;
                        break;
                    }
                }
            }
            selectdeviec.comboBox1.Items.RemoveAt(dev);
        }
        #endregion

        #region Event
        public void ChangMainFormLanguage()
        {
            
                
            // Any value other than true selects the Chinese labels in this method.
            if (DataTest.Properties.Settings.Default.Language == true)
            {
                selectTheDeviceLetterToolStripMenuItem.Text = "Select the device";
                settingsToolStripMenuItem.Text = "Settings";
                dataLogToolStripMenuItem.Text = "Data Log";
                dataCurveToolStripMenuItem.Text = "Data Curve";
                deviceInfoToolStripMenuItem.Text = "DeviceInfo";
                updateDeviceToolStripMenuItem.Text = "Update Device";
                helpToolStripMenuItem.Text = "Help";

                
               
                lblavghumitext.Text = "Avg humi:";
                lblavgtemptext.Text = "Avg temp:";
                lblbegintimetext.Text = "Begin datetime:";
                lblendtimetext.Text = "End datetime:";
                lblrecordcounttext.Text = "Record count:";
                lblunittext.Text = "Temp unit:";
                lblmaxhumitext.Text = "Max humi:";
                lblminhumitext.Text = "Min humi:";
                lblmaxtemptext.Text = "Max temp:";
                lblmintemptext.Text = "Min temp:";

            }
            else
            {
                selectTheDeviceLetterToolStripMenuItem.Text = "选择设备";
                settingsToolStripMenuItem.Text = "设置";
                dataLogToolStripMenuItem.Text = "数据日志";
                dataCurveToolStripMenuItem.Text = "数据曲线";
                deviceInfoToolStripMenuItem.Text = "设备信息";
                updateDeviceToolStripMenuItem.Text = "更新设备";
                helpToolStripMenuItem.Text = "帮助";
                                             
                
                lblavghumitext.Text = "平均湿度:";
                lblavgtemptext.Text = "平均温度:";
                lblbegintimetext.Text = "开始时间:";
                lblendtimetext.Text = "结束时间:";
                lblrecordcounttext.Text = "记录数:";
                lblunittext.Text = "温度单位:";
                lblmaxhumitext.Text = "最大湿度:";
                lblminhumitext.Text = "最小湿度:"; 
                lblmaxtemptext.Text = "最大温度:";
                lblmintemptext.Text = "最小温度:";

            }
        }
       
        public Point panel4location;
        public int panel4height;
        /// <summary>
        /// The child forms are created once here and reused for the life of the window. The menu
        /// handlers move, show and select them.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // SelectDevice must exist before GetDevice runs, because GetDevice fills its
            // comboBox1. It also gets a back reference to this form.
            selectdeviec = new SelectDevice();
            selectdeviec.MdiParent = this;
            selectdeviec.form1 = this;

            datalogin = new Data_Login();
            datalogin.MdiParent = this;
            datacurve = new Data_curve();
            datacurve.MdiParent = this;
            deviceinfo = new DeviceInfo();
            deviceinfo.MdiParent = this;
            help = new Help();
            help.MdiParent = this;

            GetDevice();
            // CreateFile uses this.Text in the folder path, so it must run after
            // InitializeComponent has set the caption.
            CreateFile();

            // Keeps the starting position and height of panel4.
            panel4location = panel4.Location;
            panel4height = panel4.Height;

            // Here any value other than false selects English, the reverse default of
            // ChangMainFormLanguage. Each stored child window gets the same culture as this form.
            if (DataTest.Properties.Settings.Default.Language == false) //中文
            {
                Garvoria.LanguageLibrary.SetLanguage.SetLang("zh-Hans", this, typeof(Form1));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("zh-Hans", selectdeviec, typeof(SelectDevice));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("zh-Hans", help, typeof(Help));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("zh-Hans", datalogin, typeof(Data_Login));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("zh-Hans", datacurve, typeof(Data_curve));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("zh-Hans", deviceinfo, typeof(DeviceInfo));


            }
            else
            {
                Garvoria.LanguageLibrary.SetLanguage.SetLang("en-US", this, typeof(Form1));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("en-US", selectdeviec, typeof(SelectDevice));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("en-US", help, typeof(Help));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("en-US", datalogin, typeof(Data_Login));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("en-US", datacurve, typeof(Data_curve));
                Garvoria.LanguageLibrary.SetLanguage.SetLang("en-US", deviceinfo, typeof(DeviceInfo));

            }

                // DriveType 2 is a removable disk in Win32_LogicalDisk. The one-second TimeSpan is
                // the WMI polling interval for creation and deletion events.
                WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent",
    new TimeSpan(0, 0, 1), "TargetInstance ISA 'Win32_LogicalDisk' AND TargetInstance.DriveType = 2");
                WqlEventQuery removequery = new WqlEventQuery("__InstanceDeletionEvent",
                   new TimeSpan(0, 0, 1), "TargetInstance ISA 'Win32_LogicalDisk' AND TargetInstance.DriveType = 2");
                ManagementEventWatcher insertWatcher = new ManagementEventWatcher(insertQuery);
                ManagementEventWatcher removeWatcher = new ManagementEventWatcher(removequery);
                // WMI raises EventArrived on a worker thread, so Invoke runs GetDevice on the UI
                // thread that owns the combo box.
                insertWatcher.EventArrived += new EventArrivedEventHandler((object sen, EventArrivedEventArgs ee) =>
                {
                    GetDrives gd = new GetDrives(GetDevice);

                    this.Invoke(gd);
                });

                // On removal it first rebuilds the list, then passes the event object to Exsits so
                // a selected drive that has gone is cleared.
                removeWatcher.EventArrived += new EventArrivedEventHandler((object sen, EventArrivedEventArgs ee) =>
                {
                    GetDrives gd = new GetDrives(GetDevice);
                    this.Invoke(gd);
                    ExstisDrives ed = new ExstisDrives(Exsits);
                    this.Invoke(ed, ee.NewEvent);

                });

                // The watchers are local variables and are never stopped here. They run until the
                // process ends, which Form1_FormClosing forces.
                insertWatcher.Start();
                removeWatcher.Start();
          
            this.selectdeviec.Show();
        }
        public static Boolean IsCelsius;
        public void Exsits(ManagementBaseObject mobj)
        {
            // GetInfo returns "E: - <time>". The part before the first '-' is trimmed and given a
            // backslash, giving "E:\" to compare with SelectDevice.Drive.
            string info = GetInfo(mobj); 
            string[] ars = info.Split('-');
            string item = ars[0].Trim()+ @"\";
           
            if (SelectDevice.Drive == item)
            {
                SelectDevice.Drive = null;
                
            }
        }
        static string GetInfo(ManagementBaseObject mobj)
        {
            // The deletion or creation event carries the affected Win32_LogicalDisk as
            // TargetInstance, and its Name is the drive letter with a colon.
            ManagementBaseObject o = (ManagementBaseObject)mobj["TargetInstance"];
            return string.Format("{0} - {1}", o["Name"], DateTime.Now);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        public static string datafile = null;
        public static string configs = null;
         /// <summary>
         /// The data root comes from the DataFolder setting. When that setting is empty, it falls
         /// back to the user's Documents folder and saves that choice. Under the root it creates
         /// "ObtaFen\&lt;caption&gt;\Data Backup" and "…\Configuration data". Any failure is shown
         /// in a message box and not rethrown.
         /// </summary>
         public void CreateFile()
        {
            try
            {
              
                string Path;
                if (!string.IsNullOrEmpty(DataTest.Properties.Settings.Default.DataFolder))
                {
                    Path = DataTest.Properties.Settings.Default.DataFolder;
                }
                else
                {
                    Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
               
                        DataTest.Properties.Settings.Default.DataFolder = Path;
                    DataTest.Properties.Settings.Default.Save();
                }
                // Example: root "C:\Docs" and caption "X" give datafile "C:\Docs\PCsensor\X\Data
                // Backup". CreateDirectory also creates the missing parent folders.
                Path += @"\PCsensor\" + this.Text + @"\";

               datafile = Path + @"Data Backup";

               configs =  Path + @"Configuration data";
                bool datafolder = Directory.Exists(datafile), configfolder = Directory.Exists(configs);
                if (!datafolder)
                {

                    Directory.CreateDirectory(datafile);
                }
                if (!configfolder)
                {
                    Directory.CreateDirectory(configs);
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        private void button2_Click(object sender, EventArgs e)
        {

            // Each line is handed to OperatingFiles.LoadData along with the reader itself. The
            // loop ends only when LoadData returns true, and then the settings are saved.
            StreamReader strreader = new StreamReader(path);
            while (true)
            {
                string str = strreader.ReadLine();
                if (OperatingFiles.LoadData(str,strreader))
                {
                    DataTest.Properties.Settings.Default.Save();
                    break;
                }

            }
            strreader.Close();
           
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Settings st = new Settings();

            st.Show();
        }
        public static int outercount = 0;
 


        private void selectTheDeviceLetterToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            selectdeviec.Show();
            selectdeviec.Select();
        }
        public void closesetting()
        {
            foreach (Form item in MdiChildren)
            {
                if (item.Name == "Settings")
                {
                    item.Close();
                    break;
                }
            }

        }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any open Settings child is closed first, so a fresh one is built each time. At most
            // one is left open by this handler.
            foreach (Form item in MdiChildren)
            {
                if (item.Name == "Settings")
                {
                    item.Close();
                    break;
                }
            }
            Settings st = new Settings();
            st.MdiParent = this;
            // The new Settings window gets this form as mainform so it can call back into it.
            st.mainform = this;
            st.Show();
        }

        private void dataLogToolStripMenuItem_Click(object sender, EventArgs e)
        {

            
            // The child is moved to a fixed point and set to Normal, so a minimized or maximized
            // window comes back at (50,10) each time.
            datalogin.Location = new Point(50, 10);

            datalogin.WindowState = FormWindowState.Normal;
            datalogin.Show();
            datalogin.Select();
            selectdeviec.setcolor();
            
        }
       

        private void deviceInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deviceinfo.Location = new Point(50, 10);

            deviceinfo.Show();
            deviceinfo.Select();
        }

        private void dataCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            datacurve.Location = new Point(50, 10);
            
            datacurve.WindowState = FormWindowState.Normal;
            datacurve.Show();
            datacurve.Select();
        }




        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        public void p_Exited(object sender, EventArgs e)
        {
            // Runs when the bootloader process ends; the current UI thread exits and the
            // application is started again.
            Application.ExitThread();
            Application.Restart();
        }

        private void updateDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
               
                // The bootloader executable is looked for in the application's startup folder; a
                // missing file throws and is shown in the message box.
                string bootloaderpath = Application.StartupPath + "/HIDBootLoader.exe";
                ProcessStartInfo psi = new ProcessStartInfo(bootloaderpath);

                
                Process p = new Process();
                p.StartInfo = psi;
                p.EnableRaisingEvents = true;
                // SynchronizingObject makes the Exited handler run on this form's thread instead
                // of a thread-pool thread.
                p.SynchronizingObject = this;
                p.Exited += p_Exited;
                p.Start();
                // Blocks the UI thread for up to 60000 ms (one minute). A process still running
                // after that is killed, which still ends in a restart through p_Exited.
                p.WaitForExit(60000);
                if (!p.HasExited) p.Kill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
               
        }


        private void button1_Click_1(object sender, EventArgs e)
        {
            datalogin.dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.Red;
        }

      

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            help.Show();
            help.Select();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ending the process outright also stops the WMI watchers and any child windows.
            // Nothing after this line in the closing sequence runs.
            Process.GetCurrentProcess().Kill();


        }

        #endregion
    }
}
