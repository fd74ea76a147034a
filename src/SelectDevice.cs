/*
 * Loads logger records from a removable drive chosen in comboBox1 and shows them on the main form.
 * button1_Click resolves the drive path and starts a thread running LoadAndCopyFile. That method
 * scans the drive, copies CONFIG.TXT, INFO.TXT, README.TXT and the DATA files to local folders,
 * then invokes SetUI on the UI thread. SetUI reads the config and info copies and runs ReadData on
 * a pool thread. ReadData parses the comma-separated rows into probelist, computing extremes and
 * means in public static fields, then invokes BindControl to fill Form1's labels, grid and chart
 * through CurveBind and setcolor.
 */
using AxTeeChart;
using DataTest.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TeeChart;

namespace DataTest
{
    public partial class SelectDevice : Form
    {
        /// <summary>
        /// Local copies of the DATA files, in the order the drive scan listed them; ReadData reads
        /// them in this order, so row Ids run on from one file to the next.
        /// </summary>
        public static List<string> DataFilePaths = new List<string>();
        /// <summary>
        /// One entry per parsed five- or six-field row. The same list instance is cleared and
        /// refilled on each pass and is what the grid is bound to.
        /// </summary>
        public static List<ProbeInfo> probelist = new List<ProbeInfo>();
        public static Dictionary<int, ProbeInfo> dty = new Dictionary<int, ProbeInfo>();
        /// <summary>
        /// Root path of the last scanned drive, with a trailing backslash. While it is non-null,
        /// LoadAndCopyFile skips the scan and copy and reuses DataFilePaths and the flags;
        /// button1_Click sets it to null when a different drive is picked.
        /// </summary>
        public static string Drive = null;
        /// <summary>
        /// Selected drive path with a trailing backslash, set by button1_Click before the load
        /// thread starts.
        /// </summary>
        private string path;
        /// <summary>
        /// Must be set before any load, since every status, label, grid and chart update goes
        /// through it.
        /// </summary>
        public Form1 form1 = null;
        /// <summary>
        /// Set when the scan finds each of the three device files; SetUI reads data only when all
        /// three are true.
        /// </summary>
        private bool blconfig = false;
        private bool blINFO = false;
        private bool blREADME = false;
        public static string DevicePath;
        /// <summary>
        /// ConfigsPath and INFOPath point at the local copies that ReadConfigs and ReadInfo read,
        /// while Form1's fields of the same names get the paths on the device.
        /// </summary>
        public static string ConfigsPath;
        public static string INFOPath;
        public static string READMEPath;
        public bool isextis = false;
        /// <summary>
        /// Rows each data file contributed, indexed like DataFilePaths.
        /// </summary>
        public static int[] filesize;
        /// <summary>
        /// Row count of the last bind; setcolor colours rows only once the grid holds at least this
        /// many.
        /// </summary>
        public static int rowscount;
        /// <summary>
        /// FirmWareInfo, Battery and MaxRecord hold the text after the first colon of the matching
        /// INFO line.
        /// </summary>
        public static string FirmWareInfo;
        public static string Battery;
        public string External;
        public string Internal;
        public static string strInfo;
        public static string MaxRecord;
        /// <summary>
        /// The nullable statistics are null until a valid reading is seen, which is how ReadData,
        /// BindControl and CurveBind tell that no temperature or no humidity value was found.
        /// </summary>
        public static double? maxtemp;
        public static string maxtempdatetime;
        public static double? mintemp;
        public static string mintempdatetime;
        public static double? avgtemp;
        public static double? maxhumi;
        public static string maxhumidatetime;
        public static double? minhumi;
        public static string minhumidatetime;
        public static double? avghumi;
        /// <summary>
        /// 1-based Ids of the first row holding each extreme; setcolor subtracts 1 to get the grid
        /// row index.
        /// </summary>
        public static int maxtemprowno;
        public static int mintemprowno;
        public static int maxhumirowno;
        public static int minhumirowno;
        Thread loadthread = null;

        //委托
        public delegate void ControlBindData();
        /// <summary>
        /// These delegates carry work to the UI thread through Invoke or BeginInvoke; asyReadData
        /// is instead started with its own BeginInvoke so ReadData runs on a pool thread.
        /// </summary>
        public delegate void asyReadData();
        public delegate void UIthread();
        public delegate void CopyText(string source,string dest);
        public delegate void dlgShowText(string path);
        public delegate void SetColor();
        public SelectDevice()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Closing is cancelled and the form only hidden, so the same instance and its static state
        /// are kept and it can be shown again.
        /// </summary>
        private void SelectDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
        /// <summary>
        /// 读文件
        /// </summary>
        public void ReadConfigs()
        {
            // Reads the local CONFIG copy line by line in the system default encoding. Each line
            // goes to OperatingFiles.LoadData together with the reader, so that call may read
            // further lines itself; a true result stops the loop. Settings are saved on either
            // exit.
            StreamReader strreader = new StreamReader(ConfigsPath, Encoding.Default);
            while (true)
            {
                string str = strreader.ReadLine();
                if (str == null)
                {
                    Properties.Settings.Default.Save();
                    break;
                }
                if (OperatingFiles.LoadData(str, strreader))
                {
                    Properties.Settings.Default.Save();
                    break;
                }
            }
            strreader.Close();
        }

        /// <summary>
        /// Reads the whole file in the default encoding and strips NUL characters; the text is
        /// returned through the ref argument.
        /// </summary>
        public void ReadFileByPath(string path, ref string str)
        {
            StreamReader reader = new StreamReader(path,Encoding.Default);
            str =reader.ReadToEnd();
            str = str.Replace("\0", "");
            reader.Close();
        }
        //读取文件信息
        public void ReadInfo(string path)
        {
            // The whole file is split on '\n', and every line is tested against English and
            // Chinese keywords. One line can match several keys, and a later matching line
            // overwrites an earlier one.
            StreamReader reader = new StreamReader(path,Encoding.Default);
            string infostr = reader.ReadToEnd();
            reader.Close();
            string[] strs = infostr.Split('\n');
            for (int i = 0; i < strs.Length; i++)
            {
                string str = strs[i];
                if (str.Contains("FirmWare") || str.Contains("固件"))
                {
                    // The value is the second colon-separated part; a matching line with no colon
                    // makes conntext[1] throw, and the exception leaves this method.
                    string[] conntext = str.Split(':');
                    FirmWareInfo = conntext[1];
                }
                if (str.Contains("max") || str.Contains("最多"))
                {
                    string[] conntext = str.Split(':');
                    // Closing parentheses are removed from the value. Example: "(max:16000)"
                    // splits into "(max" and "16000)", which gives "16000".
                    MaxRecord = conntext[1].Replace(")", "");
                }
                if (str.Contains("Battery") || str.Contains("电池"))
                {
                    string[] conntext = str.Split(':');
                    Battery = conntext[1];
                }
                if (str.Contains("Internal") || str.Contains("内部"))
                {
                    // Internal and External keep the whole line. The keyword match is
                    // case-sensitive, so "Internal" and "external" are matched only in the case
                    // written here.
                    Internal = str;
                }
                if (str.Contains("external") || str.Contains("外部"))
                {
                    External = str;
                }

            };
        }

        //读取记录
        public void ReadData()
        {
            // Sized before reading so each file's row count can be stored at its index as it ends.
            filesize = new int[DataFilePaths.Count];
            try
            {
                probelist?.Clear();
                // Next Id to assign, 1-based and shared across all files; only five- and six-field
                // rows advance it.
                int rowno = 1;
                // Rows averaged so far, for the running means of temperature and humidity.
                int tempcount = 0, humicount = 0;
                for (int i = 0; i < DataFilePaths.Count; i++)
                {
                    string path = DataFilePaths[i].Trim();
                    dlgShowText dlgShowText = new dlgShowText(ShowText);
                    // Invoke waits until the status label is updated on the UI thread before this
                    // file is read.
                    this.Invoke(dlgShowText, path);
                    Thread.Sleep(50);
                    StreamReader reader = new StreamReader(path, Encoding.Default);
                    while (true)
                    {
                        try
                        {
                            if (reader.EndOfStream == true)
                            {
                                reader.Close();
                                // filesize[i] holds the rows this file added: rowno - 1 is the
                                // running total of rows so far, less the counts of all earlier
                                // files. Example: files of 10, 5 and 4 rows give 10, 5 and 4.
                                if(i>0)filesize[i] = rowno - filesize.Take(i).Sum() - 1;
                                else filesize[i] = rowno-1;
                                break;
                            }
                            string str = reader.ReadLine();
                            // The field count picks the row layout: a single field, such as a
                            // blank line, ends this file early; five fields carry temperature
                            // only; six carry humidity as well; any other count is passed over
                            // without using an Id.
                            string[] strings = str.Split(',');
                            if (strings.Length == 1)
                            {
                                reader.Close();
                                // For i = 0, Take(0).Sum() is 0, so this gives the same count as
                                // the end-of-stream branch.
                                filesize[i] = rowno - filesize.Take(i).Sum() - 1;
                                break;
                            }
                            ProbeInfo probeInfo = new ProbeInfo();
                            // Every row takes the probe type currently held in the settings.
                            probeInfo.Probetype = Properties.Settings.Default.ProbeType;
                            
                            // Five-field layout: date, time, probe name and temperature; the fifth
                            // field is not read.
                            if (strings.Length == 5)
                            {
                                probeInfo.Id = rowno;
                                // NUL characters and one fixed character run are stripped from the
                                // date before trimming.
                                probeInfo.Date = strings[0].Replace("\0", "").Replace("�\u000E\u000F", "");
                                probeInfo.Date=probeInfo.Date.Trim();
                                probeInfo.Time = strings[1];
                                // Colons are removed from the probe name.
                                probeInfo.Probename = strings[2].Replace(":", "");
                                probeInfo.Temp = strings[3];
                                // A row whose time field is "error" is still listed, but it stays
                                // out of the extremes, the mean and tempcount.
                                if (probeInfo.Time != "error")
                                {
                                    tempcount++;
                                    // The first valid reading seeds the maximum.
                                    if (maxtemp == null)
                                    {
                                        maxtemp = Convert.ToDouble(strings[3]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[3]);
                                        // With >=, a later equal reading replaces the value, which
                                        // is the same number; the Max marker later goes to the
                                        // first row that matches.
                                        if (temp >= maxtemp)
                                        {
                                            maxtemp = temp;
                                        }
                                    }
                                    if (mintemp == null)
                                    {
                                        mintemp = Convert.ToDouble(strings[3]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[3]);
                                        if (temp <= mintemp)
                                        {
                                            mintemp = temp;
                                        }
                                    }
                                    // When avgtemp is left over from an earlier pass, the first
                                    // row still resets it: tempcount is 1, so (x - avg) / 1 + avg
                                    // gives x.
                                    if (avgtemp == null)
                                    {
                                        avgtemp = Convert.ToDouble(strings[3]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[3]);
                                        // Running mean: with n the 1-based count of rows averaged
                                        // so far, avg += (x - avg) / n. Example: values 20 then 22
                                        // give 20, then (22 - 20) / 2 + 20 = 21.
                                        avgtemp = (temp - avgtemp) / tempcount + avgtemp;
                                    }
                                }

                                // Id advances only for rows that are added to the list.
                                rowno++;
                                probelist.Add(probeInfo);
                            }
                            // Six-field layout: date, time, probe name, temperature and humidity;
                            // the sixth field is not read.
                            if (strings.Length == 6)
                            {
                                probeInfo.Id = rowno;
                                probeInfo.Date = strings[0].Replace("\0", "").Replace("�\u000E", "");
                                probeInfo.Date=probeInfo.Date.Trim();
                                probeInfo.Time = strings[1];
                                probeInfo.Probename = strings[2].Replace(":", "");
                                probeInfo.Temp = strings[3];
                                probeInfo.Humi = strings[4];
                                // An "error" row is kept out of the temperature and the humidity
                                // statistics alike.
                                if (probeInfo.Time != "error")
                                {
                                    tempcount++; humicount++;
                                    if (maxtemp == null)
                                    {
                                        maxtemp = Convert.ToDouble(strings[3]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[3]);
                                        if (temp >= maxtemp)
                                        {

                                            maxtemp = temp;
                                        }
                                    }
                                    if (mintemp == null)
                                    {
                                        mintemp = Convert.ToDouble(strings[3]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[3]);
                                        if (temp <= mintemp)
                                        {
                                            mintemp = temp;
                                        }
                                    }
                                    if (avgtemp == null)
                                    {
                                        avgtemp = Convert.ToDouble(strings[3]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[3]);
                                        // The same running mean as for five-field rows. tempcount
                                        // counts rows across all data files, so the mean covers
                                        // every file read in this pass.
                                        avgtemp = (temp - avgtemp) / tempcount + avgtemp;
                                    }
                                    // Humidity extremes are tracked the same way as temperature.
                                    if (maxhumi == null)
                                    {
                                        maxhumi = Convert.ToDouble(strings[4]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[4]);
                                        if (temp >= maxhumi)
                                        {
                                            maxhumi = temp;
                                        }
                                    }
                                    if (minhumi == null)
                                    {
                                        minhumi = Convert.ToDouble(strings[4]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[4]);
                                        if (temp <= minhumi)
                                        {
                                            minhumi = temp;
                                        }
                                    }
                                    if (avghumi == null)
                                    {
                                        avghumi = Convert.ToDouble(strings[4]);
                                    }
                                    else
                                    {
                                        double temp = Convert.ToDouble(strings[4]);
                                        // Humidity mean counts only the rows that carried
                                        // humidity.
                                        avghumi = (temp - avghumi) / humicount + avghumi;
                                    }
                                }

                                rowno++;
                                probelist.Add(probeInfo);
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure in a row closes the file and records the rows read so
                            // far. Rows already added stay, and the loop goes on with the next
                            // file.
                            reader.Close();
                            if (i > 0) filesize[i] = rowno - filesize.Take(i).Sum() - 1;
                            else filesize[i] = rowno - 1;
                            break;
                        }
                    }
                }
                foreach (var item in probelist)
                {
                    try
                    {
                        // A Temp that fails to parse is passed over by the empty catch.
                        if (Convert.ToDouble(item.Temp) == maxtemp)
                        {
                            item.Temp = item.Temp + "  Max";
                            maxtempdatetime = item.Datetime;
                            maxtemprowno = item.Id;
                            break;
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
                // The Max marker is removed before parsing, so one row can hold both marks.
                // Example: a single reading of 20 makes maxtemp and mintemp both 20, and its Temp
                // becomes "20  Max  Min".
                foreach (var item in probelist)
                {
                    try
                    {
                        string temp = item.Temp;
                        if (temp.Contains("Max")) temp = temp.Replace("Max", "").Trim();
                        if (Convert.ToDouble(temp) == mintemp)
                        {
                            item.Temp = item.Temp + "  Min";
                            mintempdatetime = item.Datetime;
                            mintemprowno = item.Id;
                            break;
                        }

                    }
                    catch (Exception)
                    {

                    }
                }
                // Humidity extremes are only looked up when six-field rows set them. A five-field
                // row has a null Humi and is passed over by the minimum scan.
                if (maxhumi != null)
                {
                    // Unlike the temperature scans, one try wraps the whole loop, so the first
                    // Humi that fails to parse ends the search.
                    try
                    {
                        foreach (var item in probelist)
                        {
                            if (Convert.ToDouble(item.Humi) == maxhumi)
                            {
                                item.Humi = item.Humi + "  Max";
                                maxhumidatetime = item.Datetime;
                                maxhumirowno = item.Id;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                if (minhumi != null)
                {
                    try
                    {
                        foreach (var item in probelist)
                        {
                            string temp = item.Humi;
                            // Five-field rows have no humidity and are passed over.
                            if (temp == null) continue;
                            if (temp.Contains("Max")) temp = temp.Replace("Max", "").Trim();
                            if (Convert.ToDouble(temp) == minhumi)
                            {
                                item.Humi = item.Humi + "  Min";
                                minhumidatetime = item.Datetime;
                                minhumirowno = item.Id;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                // Invoke is synchronous, so this pool thread waits until the controls are bound.
                ControlBindData controlBindData = new ControlBindData(BindControl);
                // Marshalled to the UI thread, where BindControl fills the forms.
                this.Invoke(controlBindData);
            }
            catch (Exception ex)
            {
                // Shown on the UI thread, with OK enabled again so that the load can be retried.
                UIthread uIthread = new UIthread(() => { button1.Enabled = true; MessageBox.Show(ex.Message); });
                this.Invoke(uIthread);
            }

        }
        //设置表格行颜色
        public void setcolor()
        {
            // Runs only when the grid holds rows, and enables the datalogin buttons; colouring
            // waits until the grid holds at least rowscount rows, so it takes effect only after a
            // full bind.
            if (form1.datalogin.dataGridView1.Rows.Count > 0)
            {
                form1.datalogin.button1.Enabled = true;
                form1.datalogin.button4.Enabled = true;
                if (form1.datalogin.dataGridView1.Rows.Count >= rowscount)
                {
                    // Colours are applied in this order, so when one row holds both the maximum
                    // and the minimum temperature, yellow replaces red.
                    form1.datalogin.dataGridView1.Rows[maxtemprowno - 1].DefaultCellStyle.BackColor = Color.Red;
                    form1.datalogin.dataGridView1.Rows[mintemprowno - 1].DefaultCellStyle.BackColor = Color.Yellow;
                    if (maxhumi != null)
                    {

                        form1.datalogin.dataGridView1.Rows[maxhumirowno - 1].DefaultCellStyle.BackColor = Color.SaddleBrown;
                    }
                    if (minhumi != null)
                    {
                        form1.datalogin.dataGridView1.Rows[minhumirowno - 1].DefaultCellStyle.BackColor = Color.Gray;
                    }
                    // When there is no humidity, panel5 is hidden and panel4 takes its position
                    // and its height as well; otherwise panel4 goes back to the stored
                    // panel4location and panel4height.
                    if (maxhumi == null && minhumi == null)
                    {
                        form1.panel5.Visible = false;
                        form1.panel4.Location = form1.panel5.Location;
                        form1.panel4.Height = form1.panel4height + form1.panel5.Height;
                    }
                    else
                    {
                        form1.panel5.Visible = true;
                        form1.panel4.Location = form1.panel4location;
                        form1.panel4.Height = form1.panel4height;
                    }

                }
            }
        }

        //显示信息
        public void ShowText(string path)
        {
            // A true Language setting selects English text; false selects Chinese.
            if(Properties.Settings.Default.Language) form1.lblshowtext.Text = "Loading \n" + path + "\n data in...";
            else form1.lblshowtext.Text = "加载 \n" + path + "\n数据中...";
        }
        //复制信息
        public void CopyFileText(string source,string dest)
        {
            // Status text for a file copy, in the language chosen by the setting.
            if (Properties.Settings.Default.Language)
            {
                form1.lblshowtext.Text = "Copying " + source+" to "+dest;
            }
            else
            {
                form1.lblshowtext.Text = "正在复制" + source + "到" + dest;
            }
        }
        //控件绑定数据
        public void BindControl()
        {
            try
            {
                // When no valid temperature was read, maxtemp.Value throws; the catch below shows
                // the message, hides this form and still runs setcolor.
                form1.lblmaxtemp.Text = maxtemp.Value.ToString("F2");//F后面的数字指保留几位小数
                form1.lblmintemp.Text = mintemp.Value.ToString("F2");
                form1.lblmaxtemptime.Text = maxtempdatetime;
                form1.lblmintemptime.Text = mintempdatetime;
                if (Properties.Settings.Default.Unit)
                {
                    form1.lblUnit.Text = "Celsius";
                    Form1.IsCelsius = true;
                }
                else
                {
                    form1.lblUnit.Text = "Fahrenheit";
                    Form1.IsCelsius = false;
                }
                if (avgtemp != null)
                {
                    form1.lblavgtemp.Text = avgtemp.Value.ToString("F2");
                }
                else
                {
                    form1.lblavgtemp.Text = null;
                }
                // ToString on a null nullable gives an empty string, so rows without humidity show
                // blank labels; humidity is not formatted to two decimals like temperature.
                form1.lblmaxhumi.Text = maxhumi.ToString();
                form1.lblminhumi.Text = minhumi.ToString();
                if (maxhumi != null)
                {
                    form1.lblmaxhumitime.Text = maxhumidatetime;
                }
                else
                {
                    form1.lblmaxhumitime.Text = null;
                }
                if (minhumi != null)
                {
                    form1.lblminhumitime.Text = minhumidatetime;
                }
                else
                {
                    form1.lblminhumitime.Text = null;
                }

                if (avghumi != null) form1.lblavghumi.Text = avghumi.Value.ToString("F2");
                else form1.lblavghumi.Text = null;
                // Start and end times come from the first and last rows in file order; the list is
                // not sorted.
                if (probelist.Count > 0)
                {
                    form1.lblbegintime.Text = probelist[0].Datetime;
                    form1.lblendtime.Text = probelist[probelist.Count - 1].Datetime;
                    rowscount = probelist.Count;
                    form1.lblcount.Text = rowscount.ToString();
                }
                ChangLangDataBind();
                // Clearing DataSource first makes the grid rebind even when probelist is the same
                // list instance as before. That list was refilled in place, so its CurrencyManager
                // is refreshed to bring the last current row within the new count.
                form1.datalogin.dataGridView1.DataSource = null;
                ((CurrencyManager)form1.datalogin.dataGridView1.BindingContext[probelist]).Refresh();
                form1.datalogin.dataGridView1.DataSource = probelist;
                // The chart is rebuilt after the grid is bound, from the same list.
                CurveBind();
                button1.Enabled = true;
                if(Properties.Settings.Default.Language) form1.lblshowtext.Text = "Data import is complete";
                else form1.lblshowtext.Text = "数据导入完成";
                form1.datalogin.Show();
                this.Hide();
                // BindControl already runs on the UI thread, so this Invoke runs setcolor
                // directly, now that the grid holds the new rows.
                SetColor setColor = new SetColor(setcolor);
                this.Invoke(setColor);
            }
            catch (Exception ex)
            {
                // OK is enabled again and the form hidden, so a failed bind still leaves the
                // window usable.
                button1.Enabled = true;
                MessageBox.Show(ex.Message);
                if (Properties.Settings.Default.Language) form1.lblshowtext.Text = "Data import is complete";
                else form1.lblshowtext.Text = "数据导入完成";
                form1.datalogin.Select();
                this.Hide();
                setcolor();
            }
        }

        //判断数组中是否有非零的数
        public bool HasNonZero(double[] a)
        {
            // True as soon as an element is not zero. CurveBind uses it to decide whether a
            // humidity series is drawn, so readings that are all exactly 0 count as no humidity.
            bool b = false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != 0)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        #region 绑定数据
        //曲线数据绑定
        public void CurveBind()
        {
            try
            {
                // Each bind disposes of the previous chart control and builds a fresh one.
                while (form1.datacurve.Controls.Count > 0) form1.datacurve.Controls[0].Dispose();
                // The panel stays hidden while the chart is built and is shown again only when
                // probelist is not empty.
                form1.datacurve.Hide();
                AxTChart aXTChart = new AxTChart();
                aXTChart.Size = new Size(800, 460);
                aXTChart.Location = new Point(3, 10);
                ((System.ComponentModel.ISupportInitialize)(aXTChart)).BeginInit();
                form1.datacurve.Controls.Add(aXTChart);
                ((System.ComponentModel.ISupportInitialize)(aXTChart)).EndInit();
                // Series 0 carries temperature and series 1 humidity.
                aXTChart.AddSeries(TeeChart.ESeriesClass.scFastLine);
                aXTChart.AddSeries(TeeChart.ESeriesClass.scFastLine);
                aXTChart.Series(0).Title = "TEMP";
                aXTChart.Series(1).Title = "HUMI";
                aXTChart.Header.Visible = true;
                aXTChart.Legend.CheckBoxes = true;
                aXTChart.Header.Text.set_ControlDefault(0, "Data curve");
                aXTChart.Series(0).XValues.DateTime = true;
                aXTChart.Series(1).XValues.DateTime = true;
                // Reading Handle makes the control create its window before the remaining settings
                // are applied.
                IntPtr m_ChartHandle = aXTChart.Handle;
                aXTChart.Panel.MarginLeft = 5;
                aXTChart.Legend.Visible = true;
                aXTChart.Dock = DockStyle.Fill;
                aXTChart.Panel.Color = 65280;
                aXTChart.Aspect.View3D = false;
                aXTChart.Axis.Bottom.Labels.DateTimeFormat = "yyyy-MM-DD HH:mm:ss";
                aXTChart.Axis.Bottom.Labels.Multiline = true;
                // The bottom axis steps in one-second increments of the date values.
                aXTChart.Axis.Bottom.Increment = aXTChart.GetDateTimeStep(TeeChart.EDateTimeStep.dtOneSecond);
                // Sized for every row, but "error" rows and rows that fail to parse are not
                // written, so only the first rowindex - 1 entries hold points.
                double[] temp = new double[probelist.Count];
                double[] x = new double[probelist.Count];
                double[] humi = new double[probelist.Count];
                // Always one past the number of points filled so far.
                int rowindex = 1;
                foreach (var item in probelist)
                {
                    try
                    {
                        if (item.Time != "error")
                        {
                            // Suffix markers from ReadData are removed before parsing.
                            double list_temp = Convert.ToDouble(item.Temp.Replace("  Min", "").Replace("  Max","").Trim());
                            // The date-time text is cleaned before parsing; ToOADate turns it into
                            // a day count with a fractional time, which the DateTime X values
                            // need.
                            DateTime dt = DateTime.Parse(item.Datetime.Replace("\0","").Replace("�\u000E", ""));
                            temp[rowindex - 1] = list_temp;
                            x[rowindex - 1] = dt.ToOADate();//date.ToOADate()这句很有用，转成能用的可识别数据类型
                            // Rows without humidity leave 0 at their slot.
                            if (item.Humi != null)
                            {
                                double list_humi = Convert.ToDouble(item.Humi.Replace("  Min", "").Replace("  Max", "").Trim());
                                humi[rowindex - 1] = list_humi;
                            }
                            rowindex++;
                        }
                    }
                    catch
                    {

                    }
                }
                // x[rowindex - 2] is the last point filled. Example: three points leave rowindex
                // at 4 and use x[2]. With no points the index is -1, which throws to the catch
                // below.
                aXTChart.Axis.Bottom.SetMinMax(x[0], x[rowindex-2]);
                // AddArray takes only the filled count, not the array length.
                if (temp.Length > 0) aXTChart.Series(0).AddArray(rowindex-1, temp, x);
                // When no humidity value is non-zero, the humidity series is removed rather than
                // drawn flat.
                if (HasNonZero(humi) == false)
                {
                    aXTChart.RemoveSeries(1);

                }
                else
                {
                    aXTChart.Series(1).AddArray(rowindex - 1, humi, x);
                }

                humi = null;
                x = null;
                temp = null;
                // The left axis range is set only when rows exist.
                if (probelist.Count > 0)
                {
                    double pmax,pmin;
                    pmax = 0;
                    pmin = 0;
                    if (maxhumi != null)
                    {
                        // The left axis spans both series with a margin of 3 units. Example: max
                        // temp 25 and max humi 60 give pmax 63; equal maxima take the same margin,
                        // and so do equal minima.
                        if (maxhumi > maxtemp)
                        {
                            pmax = (double)maxhumi + 3;
                        }
                        if (maxtemp >= maxhumi)
                        {
                            pmax = (double)maxtemp + 3;
                        }
                    }
                    else
                    {
                        pmax= (double)maxtemp + 3;
                    }
                    if (minhumi != null)
                    {
                        if (minhumi < mintemp)
                        {
                            pmin = (double)minhumi - 3;
                        }
                        if (mintemp <= minhumi)
                        {
                            pmin = (double)mintemp - 3;
                        }
                    }
                    else
                    {
                        pmin = (double)mintemp - 3;
                    }
                    aXTChart.Axis.Left.SetMinMax(pmin, pmax);
                    // Short pause before the panel is shown again.
                    Thread.Sleep(100);
                    form1.datacurve.Show();

                }
            }
            catch (Exception ex)
            {
                // Both language branches show the exception message.
                if(Properties.Settings.Default.Language)
                {
                    MessageBox.Show(ex.Message);
                        
                    }
                else
                {
                    MessageBox.Show(ex.Message);
                }
               
            }
        }
        #endregion

        //根据语言集设置控件显示语言
        public void ChangLangDataBind()
        {
            // A fresh OperatingFiles instance supplies the device-info and help texts in the
            // current language.
            OperatingFiles operatingFiles = new OperatingFiles();
            form1.deviceinfo.label1.Text = operatingFiles.GetDeviceInfoByLanguage;
            form1.help.lblhelp.Text= operatingFiles.GetHelpByLanguage;
            setcolor();
        }
        //拷贝数据
        public void LoadAndCopyFile()
        {
            // Runs on loadthread. A null Drive means a fresh scan and copy; otherwise the files
            // from the last scan are read again and only the temperature statistics are reset.
            if (Drive == null)
            {
                // Flags and extremes are reset so nothing from the last scan is carried over.
                blconfig = blINFO = blREADME = false;
                maxtemprowno = 0;
                mintemprowno = 0;
                maxhumirowno = 0;
                minhumirowno = 0;
                maxhumi = null;
                maxtemp = null;
                mintemp = null;
                minhumi = null;
                // strlist is static and filled by FindFile, so it is cleared first to keep earlier
                // scans out.
                OperatingFiles.strlist.Clear();
                OperatingFiles.FindFile(path);
                var filepathlist = OperatingFiles.strlist;
                // Drive is recorded before copying, so a later click on the same drive takes the
                // else branch whatever this scan found.
                Drive = path;                                        
                DataFilePaths.Clear();
                foreach (var item in filepathlist)
                {
                    try
                    {
                        // Pause before each file is handled.
                        Thread.Sleep(50);//等一下控件拿位置
                        // Files are matched by a case-sensitive substring of the full path; when
                        // several paths match, the last one copied wins.
                        if (item.Contains("\\CONFIG.TXT"))
                        {
                            blconfig = true;
                            FileInfo info = new FileInfo(item);
                            string name = info.Name;
                            string destFileName = Form1.configs + "\\" + name;
                            CopyText copyText = new CopyText(CopyFileText);
                            // Invoke waits for the status text before the copy starts.
                            this.Invoke(copyText,item,destFileName );
                            FileCopy.CopyFile(item, destFileName, 3000);
                            FileInfo fileInfo = new FileInfo(destFileName);
                            // The read-only flag is cleared on the copy so that the next load can
                            // overwrite it.
                            fileInfo.IsReadOnly = false;
                            ConfigsPath = destFileName;
                            Form1.ConfigsPath = item;
                        }
                        if (item.Contains("\\INFO.TXT"))
                        {
                            blINFO = true;
                            FileInfo info = new FileInfo(item);
                            string name = info.Name;
                            string destFileName = Form1.configs + "\\" + name;
                            CopyText copyText = new CopyText(CopyFileText);
                            this.Invoke(copyText,item, destFileName);
                            FileCopy.CopyFile(item, destFileName, 3000);
                            FileInfo fileInfo = new FileInfo(destFileName);
                            fileInfo.IsReadOnly = false;
                            INFOPath = destFileName;
                            Form1.INFOPath = item;
                        }
                        if (item.Contains("\\README.TXT"))
                        {
                            blREADME = true;
                            FileInfo info = new FileInfo(item);
                            string name = info.Name;
                            string destFileName = Form1.configs + "\\" + name;
                            CopyText copyText = new CopyText(CopyFileText);
                            this.Invoke(copyText,item, destFileName);
                            FileCopy.CopyFile(item, destFileName, 3000);
                            FileInfo fileInfo = new FileInfo(destFileName);
                            fileInfo.IsReadOnly = false;
                            READMEPath = destFileName;
                            Form1.READMEPath = item;
                        }
                        // Any path under a DATA folder counts as a data file. Its status text goes
                        // through BeginInvoke, which does not wait; an existing copy has read-only
                        // and hidden cleared before it is overwritten.
                        if (item.Contains("\\DATA\\"))
                        {
                            FileInfo info = new FileInfo(item);
                            string name = info.Name;
                            string destFileName = Form1.datafile + "\\" + name;
                            CopyText copyText = new CopyText(CopyFileText);
                            this.BeginInvoke(copyText,item, destFileName);
                            if (File.Exists(destFileName))
                            {
                                FileInfo fileInfo = new FileInfo(destFileName);
                                fileInfo.IsReadOnly = false;
                                fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.ReadOnly & ~FileAttributes.Hidden;
                            }
                            FileCopy.CopyFile(item, destFileName, 3000);
                            // Paths are added in scan order, which sets the order ReadData reads
                            // them.
                            DataFilePaths.Add(destFileName);
                        }
                    }
                    catch (Exception ex)
                    {

                        // A failed copy is reported and the loop goes on with the next file.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                maxtemp = null;
                mintemp= null;
                avgtemp= null;
            }
            // SetUI runs on the UI thread, and this thread waits for it.
            UIthread uIthread = new UIthread(SetUI);
            this.Invoke(uIthread);
        }

        //用户界面改变
        public void SetUI()
        {
            // Reading only starts when all three device files were found. Otherwise the load ends
            // with a message, and OK can be pressed again.
            if (blconfig && blINFO && blREADME)
            {
                // ReadConfigs and ReadInfo run here on the UI thread, before ReadData starts.
                DevicePath = path;                
                // Emptied before the pool thread starts refilling it.
                probelist.Clear();
                form1.closesetting();
                ReadConfigs();
                ReadInfo(INFOPath);
                asyReadData asyReadData = new asyReadData(ReadData);
                // ReadData runs on a pool thread, so the window stays live and the status text
                // repaints; its Invoke calls hand the UI work back to this thread.
                asyReadData.BeginInvoke(null, null);
            }
            else
            {
                // OK is enabled again so another drive can be tried.
                button1.Enabled = true;
                // The records kept from the last load do not belong to the files now listed.
                form1.datalogin.button1.Enabled = false;
                if (Properties.Settings.Default.Language) MessageBox.Show("CONFIG.TXT, INFO.TXT or README.TXT was not found on " + path);
                else MessageBox.Show(path + "上没有找到CONFIG.TXT、INFO.TXT或README.TXT");
            }
        }

        /// <summary>
        /// OK is disabled until the load ends, a failure is shown or no item is selected, so only
        /// one load runs at a time.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled=false;
            int index = comboBox1.SelectedIndex;
            if (index==-1)
            {
                button1.Enabled = true;
            }
            else
            {
                string str = comboBox1.Text;
                // The drive letter is taken from the two characters after the last '('. Example:
                // "USB (E:)" gives "E:" and then "E:\".
                int start = str.LastIndexOf('(');
                string drive = str.Substring(start + 1, 2);
                drive = drive+'\\';
                // A different drive clears Drive, which forces a fresh scan and copy.
                if (Drive != null)
                {
                    if(drive != Drive)
                    {                        
                        Drive = null;
                    }
                }
                // The path comes from Form1.drivers by index, not from the text, so the combo box
                // items must be in the same order as that array.
                path = Form1.drivers[index] + "\\" ;//选择的文件路径
                form1.datalogin.dataGridView1.AutoGenerateColumns = false;
                // The grid lets go of probelist and its row numbers while the load thread resets and
                // refills them.
                form1.datalogin.dataGridView1.DataSource = null;
                // Each click starts a new thread; the scan and copy run off the UI thread.
                loadthread = new Thread(LoadAndCopyFile);
                loadthread.Start();
            }
        }
    }
}
