/*
 * Moves a data logger's settings, readings and help text between the device's text files and the
 * application's state. LoadData parses one configuration line at a time, reading extra lines from
 * the same reader for block entries, and stores the values in Properties.Settings.Default and
 * static fields of Form1. SaveConfigs writes those same values back out with labels LoadData
 * recognises. FindFile fills the shared strlist with file paths, which SaveDataFile then pairs by
 * index with SelectDevice.filesize and SelectDevice.DataFilePaths to write CSV rows from
 * SelectDevice.probelist. SaveReadMe and SaveInfo write help and status text locally and copy each
 * file to a device path.
 */
namespace DataTest
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Every member except the two text properties, showDirFiles and ListFiles is static, so state
    /// passes between calls through strlist, the Form1 statics and the application settings rather
    /// than through instances.
    /// </summary>
    public class OperatingFiles
    {
        /// <summary>
        /// Paths collected by FindFile, in the order SaveDataFile relies on: index i here must
        /// match SelectDevice.filesize[i] and SelectDevice.DataFilePaths[i]. FindFile only appends
        /// and never clears it, so a second FindFile call without clearing lists every file twice.
        /// </summary>
        public static List<string> strlist = new List<string>();

        /// <summary>
        /// Builds the same status text that SaveInfo writes, picking the language from
        /// Properties.Settings.Default.Language rather than Form1.oldlanguage. Some line breaks
        /// here are a bare "\n" where SaveInfo uses "\r\n".
        /// </summary>
        public string GetDeviceInfoByLanguage
        {
            get
            {
                // True selects the English text and false selects the Chinese text. The same
                // convention is used for the help text and the success message in SaveConfigs.
                if (Properties.Settings.Default.Language)
                {
                    return ("***********************************\r\n*\t www.ObtaFen.com\r\n***********************************\r\n>FirmWare:" + SelectDevice.FirmWareInfo + "\n>Config file restore success..\r\n>Found Internal Hx probe..\r\n>No found external probe..\r\n>recorded items(max:" + SelectDevice.MaxRecord + "):" + SelectDevice.rowscount.ToString() + "\n>Battery Voltage:" + SelectDevice.Battery + "\n");
                }
                return ("***********************************\r\n*    www.ObtaFen.com\r\n***********************************\r\n>固件:" + SelectDevice.FirmWareInfo + "\n>配置文件恢复成功..\r\n>找到内部HX探头..\r\n>没有发现外部探头..\r\n>数据记录条数(最多:" + SelectDevice.MaxRecord + "):" + SelectDevice.rowscount.ToString() + "\n>电池电压:" + SelectDevice.Battery + "\r\n");
            }
        }

        /// <summary>
        /// Returns the same help text SaveReadMe writes, but chosen by
        /// Properties.Settings.Default.Language instead of Form1.oldlanguage.
        /// </summary>
        public string GetHelpByLanguage
        {
            get
            {
                if (Properties.Settings.Default.Language)
                {
                    return "Welcome to use ObtaFen temperature logger\r\n>Device name:[ObtaFen88]\t   -->User can't define the device name\r\n>Start date:[2012.05.04]\t   -->If the first time you use it, or date is not accurate, you can modify this.\r\n>Start Time:[15:11:25]\t\t   -->If the first time you use it, or time is not accurate, you can modify this.\r\n>Record interval(s/m/h):[1s]\t   -->such as:1~59s or 1~59m or 1~28h,can't be '1h2m3s'.\r\n>Recording from memory origin(Y/N):[N]-->If you want to recording from memory origin,select 'Y'.\r\n>Temperature units(C/F):[C]\t   -->C->Celsius,F->Fahrenheit.\r\n>Language(E/C):[C]\t\t   -->E->English,C->Chinese.\r\n>Cycle records(Y/N):[Y]\t\t   -->If circular recording,select 'Y',if data records is full,it will restart recordding and the new data will overwrite the previous data.\r\n>High-limit&Hysteresis temperature:-->Units follow as '>Temperature units(C/F):' option.\r\n Th:[85] Ts:[83]\t\t   -->Th:high-limit temperature Ts:Hysteresis temperature,must Th>Ts.\r\n>Low-limit&Hysteresis temperature: -->Units follow as '>Temperature units(C/F):' option.\r\n Tl:[-21] Ts:[-20]\t\t   -->Tl:low-limit temperature Ts:Hysteresis temperature,must Tl<Ts.\r\n>Internal temp&humi calibration:   -->Internal probe calibration,Temperature units follow as '>Temperature units(C/F):' option,humidity units'%RH'.\r\n T0:[0.0] H0:[0]\t\t   -->Range[-8.0 to 8.0].\r\n>Set the outer alarm-probe:[0]\t   -->If Multiple probes, just only can setting one alarm value.\r\n>External temp&humi calibration:   -->External probe calibration.The function only for 'TemperH'.\r\n T0:[0.0] H0:[0]\r\n\r\nLED:\r\n Green:records indication.if the recording interval is less 20s,flashes according to the recording interval.if it over 20s,5s blink twice.\r\n Red:  under-voltage indication.voltage<3.2V,device to stop recording,into sleep mode and 2s blink once.at this time,please charge the battery;other,alarm indication.\r\n Blue: error indication.Configuration file error,Long bright.\r\n\r\nNOTE:\r\n 1.When the battery power on, you must modify the '>start date:' and '>start time:',time lost because of power off.\r\n 2.'>Recording from memory origin(Y/N):' select 'Y',you must modify '>start date:' and '>start time:'.\r\n 3.The device connect to the USB, stop recording. Update configuration item when Save and close the CONFIG file.\r\n 4.Please care for the status of the blue LED when modifying the configuration file,if the LED is blue,means configuration error.\r\n 5.Please care for that the battery power, charge the battery in time, if the RED LED flashes, then the battery is undervoltage.";
                }
                return "欢迎使用ObtaFen温度记录仪..\r\n>设备名称:[ObtaFen88]\t  -->设备名称固定\r\n>开始记录日期:[2012.05.04]-->如果你第一次使用,或者发现日期不对,可以修改此项.\r\n>开始记录时间:[15:11:25]  -->如果你第一次使用,或者发现时间不对,可以修改此项.\r\n>记录间隔(s/m/h):[1s]\t  -->只能是 1~59s 或者 1~59m 或者 1~18h,不能是'1h2m3s'.\r\n>重新开始记录(Y/N):[N]\t  -->如果你想从头开始记录,N改为Y.\r\n>温度单位(C/F):[C]\t  -->C表示摄氏度,F表示华氏度.\r\n>语言(E/C):[C]\t\t  -->E表示英文,C表示中文.\r\n>循环记录(Y/N):[N]\t  -->如果想循环记录,N改为Y. 如果数据记录满,设备将自动重头开始记录,此时将会覆盖前面的数据.\r\n>上限温度 & 迟滞温度:\t  -->温度单位C/F,跟上面'>温度单位:'项一致.\r\n Th:[85] Ts:[83]\t  -->Th表示上限温度,Ts表示迟滞温度,一定要 Th>Ts.\r\n>下限温度 & 迟滞温度:\t  -->温度单位C/F,跟上面'>温度单位:'项一致.\r\n Tl:[-21] Ts:[-20]\t  -->Tl表示下限温度,Ts表示迟滞温度,一定要 Tl<Ts.\r\n>内部温度湿度校准值:\t  -->内部探头温度和湿度校正值.温度单位跟上面'>温度单位:'项一致,湿度单位是RH%.\r\n T0:[0.0] H0:[0]\t  -->范围 -8.0 ~ 8.0.\r\n>设置外部报警探头:[0]\t  -->外部多个探头时,只能选择一个报警,(0~7).此项只有产品<TemperH>才有.\r\n>外部部温度湿度校准值:\t  -->内部探头温度和湿度校正值,此项只有产品<TemperL>才有.\r\n T0:[0.0] H0:[0]\r\n\r\nLED灯:\r\n绿灯:记录指示,当记录间隔>20s时,10s连续闪烁两次,记录间隔<20s,按记录间隔时长闪烁.\r\n红灯:欠压指示,当电压<3.2V时,设备进入睡眠状态,并2s闪烁一次,此时请对电池充电;报警指示,按照记录间隔闪烁.\r\n蓝灯:异常指示,当配置文件修改错误,蓝灯长亮.\r\n\r\n注意:\r\n1.当设备上电之后,请一定要修改配置文件的'>开始记录日期:'和'>开始记录时间:'项,因为断电后时间丢失.\r\n2.当'>重新开始记录(Y/N):'项选择为'Y',请一定要修改'>开始记录日期:'和'>开始记录时间:'项.\r\n3.设备插到USB时,停止记录.配置项在保存关闭CONFIG后更新.\r\n4.当修改配置文件时一定要注意蓝色LED灯,如果长亮表示配置错误。一旦配置错误请重插设备USB,再修改任意一项,保存即可.\r\n5.请注意电池的电量,INFO文件里有电池电压显示，安全起见,请电池电压<3.2V时,就对电池充电.";
            }
        }

        /// <summary>
        /// Prints a directory tree to the console depth-first. Each subdirectory is fully printed
        /// before the files of the current directory are printed. The closing message is printed
        /// once for every directory visited, including each nested one.
        /// </summary>
        private static void GetDirectories(string path)
        {
            try
            {
                string[] files = Directory.GetFiles(path);
                string[] directories = Directory.GetDirectories(path);
                foreach (string dirname in directories)
                {
                    Console.WriteLine("Directoriesname:{0}", dirname);
                    // A trailing backslash is appended so that each nested path keeps the same
                    // form as the path passed in.
                    GetDirectories(dirname + @"\");
                }
                foreach (string fileName in files)
                {
                    Console.WriteLine("Filename:{0}", fileName);
                }
                Console.WriteLine("All directories and files have been written into filePath.txt successfully!");
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so the exception reaches
                // the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Collects every file under dir into strlist, recursing into subfolders first, so files in
        /// deeper folders come before the files of the folder that contains them. Paths are built
        /// by string concatenation with the DirectoryInfo, whose ToString gives the path it was
        /// created from, so dir must end in a separator: "E:\\" gives "E:\\DATA\\" for a subfolder
        /// DATA and "E:\\DATA\\a.txt" for its files.
        /// </summary>
        public static void FindFile(string dir)
        {
            DirectoryInfo TheFolder = new DirectoryInfo(dir);
            try
            {
                foreach (DirectoryInfo NextFolder in TheFolder.GetDirectories())
                {
                    // The subfolder path is built with a trailing backslash so that the recursive
                    // call keeps the rule that dir ends in a separator.
                    FindFile(TheFolder + NextFolder.Name + @"\");
                }
                // The device names its files by date and time, so name order is time order.
                foreach (FileInfo NextFile in TheFolder.GetFiles("*.*").OrderBy(f => f.Name))
                {
                    // The full path is stored, not just the name, because SaveDataFile opens and
                    // attribute-edits these paths directly.
                    strlist.Add(TheFolder + NextFile.Name);
                }
                Console.WriteLine("All directories and files have been written into filePath.txt successfully!");
            }
            catch (Exception ex)
            {
                // An error is shown in a message box instead of being thrown. The walk of this
                // folder stops there, but paths already added to strlist stay.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes sure the file exists, then replaces its whole content with dataInfo followed by a
        /// line break. The one-argument StreamWriter constructor overwrites rather than appends and
        /// writes UTF-8. Any exception is rethrown unchanged.
        /// </summary>
        public static void WriteText(string savePath, string dataInfo)
        {
            try
            {
                if (!File.Exists(savePath))
                {
                    // Close is called on the handle from File.Create so that the file is not still
                    // held open when the StreamWriter opens it.
                    File.Create(savePath).Close();
                }
                StreamWriter strWriter = new StreamWriter(savePath);
                strWriter.WriteLine(dataInfo);
                strWriter.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Makes sure strPath exists as a directory, creating it if needed. Errors are shown in a
        /// message box rather than thrown.
        /// </summary>
        private void showDirFiles(string strPath)
        {
            try
            {
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
                DirectoryInfo dirInfo = new DirectoryInfo(strPath);
                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 解析初始化配置文件.
        /// </summary>
        /// <param name="strs"></param>
        public static bool LoadData(string strs,StreamReader sr)
        {
            // Handles one configuration line in strs. Every label test runs independently, and the
            // English and Chinese labels are both accepted whatever the language setting. For
            // block entries such as the limits and calibrations, the values are on following
            // lines, which are read from sr. The caller must therefore pass the reader that
            // produced strs and keep reading from it afterwards, since those lines are already
            // consumed. Any parse error is swallowed by the empty catch, so fields set before the
            // error keep their new values and later ones keep their old values.
            bool succeed = false;
            try
            {
                //load device name.
                if (strs.Contains(">device name:") || strs.Contains(">设备名称:"))
                {
                    // The value is the second piece after splitting on ':' with the brackets
                    // removed, so ">device name:[Logger1]" yields "Logger1". A value that itself
                    // contains ':' would be cut at that colon.
                    string[] strArr = strs.Split(new char[] { ':' });
                    Properties.Settings.Default.DeviceName = strArr[1].Replace("[", "").Replace("]", "");
                }
                // This label test has no colon, so it matches the label text with anything
                // following it, such as "(Y/N):". The value still comes from the piece after the
                // first colon.
                if (strs.Contains(">Recording from memory origin") || strs.Contains(">重头开始记录"))
                {
                    string[] strs2 = strs.Split(new char[] { ':' });
                    Properties.Settings.Default.IsErase = strs2[1].Replace("[", "").Replace("]", "");
                }
                if (strs.Contains(">Start date:") || strs.Contains(">开始记录日期:"))
                {
                    string[] strDate = strs.Split(new char[] { ':' });
                    // The brackets are stripped but the date text is kept as written, for example
                    // "2012.05.04". It is not parsed into a date.
                    Properties.Settings.Default.StartDate = strDate[1].Replace("[","").Replace("]","");
                }
                if (strs.Contains(">Start Time:") || strs.Contains(">开始记录时间:"))
                {
                    // The time contains colons, so Split would return only "[15". Taking
                    // everything after the first colon keeps "[15:11:25]", which becomes
                    // "15:11:25" once the brackets are removed.
                    int n = strs.IndexOf(':');
                    string tmpstrtime = strs.Substring(n+1);
                    tmpstrtime = tmpstrtime.Replace("[", "").Replace("]", "");
                    Properties.Settings.Default.StartTime = tmpstrtime;
                }
                //load record interval time.
                if (strs.Contains(">Record interval(s/m/h):") || strs.Contains(">记录间隔(s/m/h):"))
                {
                    string[] strTime = strs.Split(new char[] { ':' });
                    // The interval is stored as raw text such as "1s" or "5m". Its unit letter is
                    // not checked here.
                    Properties.Settings.Default.IntervalTime = strTime[1].Replace("[","").Replace("]","");
                }
                //load is cycle label.
                if (strs.Contains(">Cycle records") || strs.Contains(">循环记录"))
                {
                    string[] strs2 = strs.Split(new char[] { ':' });
                    // Cycle recording is stored as the raw Y/N letter, and SaveConfigs writes it
                    // back unchanged.
                    Properties.Settings.Default.IsCycle = strs2[1].Replace("[", "").Replace("]", "");
                }
                //load cur unit.
                if (strs.Contains(">Temperature units") || strs.Contains(">温度单位"))
                {
                    string[] strArray = strs.Split(new char[] { ':' });
                    // Carriage return and newline are stripped as well as the brackets, so a line
                    // that still carries its ending compares equal to "C".
                    string strunit = strArray[1].Replace("[", "").Replace("]", "").Replace("\r", "").Replace("\n", "");
                    // Only an exact "C" selects Celsius (true). "F", an empty value or anything
                    // else sets false.
                    if (strunit == "C")
                    {
                        Properties.Settings.Default.Unit = true;
                        
                    }
                    else
                    {
                        Properties.Settings.Default.Unit = false;
                    }
                }
                //load language.
                if (strs.Contains(">语言(E/C):") || strs.Contains(">Language(E/C):"))
                {
                    string[] stradd = strs.Split(new char[]{':'});
                    string lanstr = stradd[1].Replace("[","").Replace("]","");
                    // "C" sets oldlanguage to false and "E" sets it to true. Any other letter
                    // leaves it unchanged. SaveConfigs, SaveReadMe and SaveInfo all read
                    // oldlanguage.Value.
                    if (lanstr == "C")
                    {
                        Form1.oldlanguage = false;
                    }
                    if (lanstr == "E")
                    {
                        Form1.oldlanguage = true;
                    }
                }
                //load high-limit & Hysteretic temp of internal probe.
                if (strs.Contains(">上限温度 & 迟滞温度:") || strs.Contains(">high-limit & Hysteresis temperature:"))
                {
                    // Consumes the value line that follows the label, for example " Th:[85]
                    // Ts:[83]". Splitting it on spaces gives "", "Th:[85]" and "Ts:[83]", because
                    // the leading space produces an empty first piece. That is why indexes 1 and 2
                    // are used.
                    string str = sr.ReadLine();
                    string[] strArr = str.Split(new char[] { ' ' });
                    string[] strArr1 = strArr[1].Split(new char[] { ':' });
                    string[] strArr2 = strArr[2].Split(new char[] { ':' });
                    string alarmstr = strArr1[1].Replace("[", "").Replace("]", "");
                    string hystereticstr = strArr2[1].Replace("[", "").Replace("]", "");
                    // The values must be whole numbers. "85" parses, but "85.5" throws a
                    // FormatException that the outer catch swallows, so neither the alarm value
                    // nor the hysteresis value is updated.
                    Form1.HAlarmTemp = Convert.ToInt32(alarmstr);
                    Form1.HHystereticTemp = Convert.ToInt32(hystereticstr);
                }
                //load low-limit & Hysteretic temp of internal probe.
                if (strs.Contains(">下限温度 & 迟滞温度:") || strs.Contains(">low-limit & Hysteresis temperature:"))
                {
                    // This uses the same layout as the high-limit line, " Tl:[-21] Ts:[-20]".
                    string str = sr.ReadLine();
                    // Same trace as the high-limit block: " Tl:[-21] Ts:[-20]" gives -21 for the
                    // low alarm and -20 for the hysteresis. The negative sign survives because
                    // only the brackets are removed.
                    string[] strArr = str.Split(new char[] { ' ' });
                    string[] strArr1 = strArr[1].Split(new char[] { ':' });
                    string[] strArr2 = strArr[2].Split(new char[] { ':' });
                    string alarmstr = strArr1[1].Replace("[", "").Replace("]", "");
                    string hystereticstr = strArr2[1].Replace("[", "").Replace("]", "");
                    Form1.LAlarmTemp = Convert.ToInt32(alarmstr);
                    Form1.LHystereticTemp = Convert.ToInt32(hystereticstr);
                }
                //load inner temp&humi calibration.
                if (strs.Contains(">内部温度湿度校准值:") || strs.Contains(">Internal temp&humi calibration:"))
                {
                    // Reads the calibration value line, " T0:[0.0] H0:[0]", with the same
                    // space-then-colon split as the limit lines.
                    string str = sr.ReadLine();
                    string[] strArr = str.Split(new char[] { ' ' });
                    string[] strArr1 = strArr[1].Split(new char[] { ':' });
                    string[] strArr2 = strArr[2].Split(new char[] { ':' });
                    string tempstr = strArr1[1].Replace("[", "").Replace("]", "");
                    string humistr = strArr2[1].Replace("[", "").Replace("]", "");
                    // The calibrations are kept as strings without numeric parsing, so "0.0" is
                    // stored and later written back exactly as read.
                    Properties.Settings.Default.InnerTempCalibration = tempstr;
                    Properties.Settings.Default.InnerHumCalibration = humistr;
                }
                //load the outer probe's index.
                if (strs.Contains(">设置外部报警探头:") || strs.Contains(">Set the outer alarm-probe:"))
                {
                    // The probe index is stored as text in Form1.probeindex, and SaveConfigs
                    // writes it back only when IsExitsOuter is true.
                    string[] strArr = strs.Split(new char[] { ':' });
                    string str = strArr[1].Replace("[", "").Replace("]", "");
                    Form1.probeindex = str;
                }
                //load the outer probe's calibration.
                if (strs.Contains(">外部温度湿度校准值:") || strs.Contains(">External temp&humi calibration:"))
                {
                    // The loop reads at most eight value lines, one per outer probe (0 to 7), and
                    // stops early at the end of the stream. Form1.outercount counts the lines read.
                    Form1.outercount = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        string str = sr.ReadLine();
                        if (str == null)
                        {
                            break;
                        }
                        else
                        {
                            // outercount is incremented before the line is parsed, so it also
                            // counts a line that then fails to parse.
                            Form1.outercount++;
                        }
                        // Turning spaces into colons lets one split separate every field. "
                        // T1:[0.2] H1:[3]" becomes ":T1:[0.2]:H1:[3]" and splits into "", "T1",
                        // "[0.2]", "H1" and "[3]", so index 2 is the temperature and index 4 the
                        // humidity.
                        str = str.Replace(' ', ':');
                        string[] strArr = str.Split(new char[] { ':' });
                        // The slot is chosen by the loop position, not by the Tn name in the line.
                        // The first line read always fills probe 0, the second fills probe 1, and
                        // so on.
                        if (i == 0)
                        {
                            Properties.Settings.Default.OuterProbe0TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe0HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 1)
                        {
                            Properties.Settings.Default.OuterProbe1TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe1HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 2)
                        {
                            Properties.Settings.Default.OuterProbe2TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe2HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 3)
                        {
                            Properties.Settings.Default.OuterProbe3TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe3HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 4)
                        {
                            Properties.Settings.Default.OuterProbe4TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe4HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 5)
                        {
                            Properties.Settings.Default.OuterProbe5TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe5HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 6)
                        {
                            Properties.Settings.Default.OuterProbe6TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe6HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                        if (i == 7)
                        {
                            Properties.Settings.Default.OuterProbe7TempCalibration = strArr[2].Replace("[", "").Replace("]", "");
                            Properties.Settings.Default.OuterProbe7HumCalibration = strArr[4].Replace("[", "").Replace("]", "");
                        }
                    }
                    // This is reached only if all lines read parsed. If a consumed line has fewer
                    // than five fields, the exception skips this line and IsExitsOuter keeps its
                    // previous value. When set, it makes SaveConfigs write the external-probe
                    // section.
                    Form1.IsExitsOuter = true;
                }
            }
            catch (Exception)
            {

            }
            return succeed;
        }

        /// <summary>
        /// 转换数据存储Csv文件
        /// </summary>
        public static void SaveDataFile()
        {
            // Rewrites each collected file with CSV rows cut from one flat list. File i takes the
            // next SelectDevice.filesize[i] entries of SelectDevice.probelist, starting at the
            // running offset temp. With filesize {3, 2}, file 0 gets entries 0 to 2 and file 1
            // gets entries 3 and 4. There is no catch here, so exceptions reach the caller, and
            // files already written and copied stay that way.
            StringBuilder str = null;
            string strTemp;
            int temp = 0;
            // Only the first strlist.Count - 3 paths are written. With three or fewer paths the
            // loop does not run at all.
            for (int i = 0; i < strlist.Count - 3; i++)
            {
                str = new StringBuilder();
                for (int j = temp; j < temp + SelectDevice.filesize[i]; j++)
                {
                    Model.ProbeInfo probe = SelectDevice.probelist[j];
                    string Temp = probe.Temp;
                    // A "Max" or "Min" marker is removed and the rest trimmed, so "Max 25.3"
                    // becomes "25.3". Only one marker is removed per value, and "Max" is checked
                    // first.
                    if (Temp.Contains("Max"))
                        Temp = Temp.Replace("Max", "").Trim();
                    else
                        if (Temp.Contains("Min"))
                            Temp = Temp.Replace("Min", "").Trim();
                     string Humi = probe.Humi;
                    if (!string.IsNullOrEmpty(Humi))
                    {
                        if (Humi.Contains("Max"))
                            Humi = Humi.Replace("Max", "").Trim();
                        else if (Humi.Contains("Min"))
                            Humi = Humi.Replace("Min", "").Trim();
                    }
                    // When a humidity value is present, a row looks like
                    // "date,time,name:,temp,humi," followed by a line break. Without one, the
                    // humidity field is left out. The trailing comma is written in both forms.
                    if (!string.IsNullOrEmpty(probe.Humi))
                    {
                        strTemp = probe.Date + "," + probe.Time + "," + probe.Probename + ":," + Temp + "," + Humi + ",\r\n";
                    }
                    else
                    {
                        strTemp = probe.Date + "," + probe.Time + "," + probe.Probename + ":," + Temp + ",\r\n";
                    }
                    str.Append(strTemp);                                     
                }
                // The offset advances only after the file's rows are built, so the next file
                // starts right after the entries this file used.
                temp += SelectDevice.filesize[i];
                FileInfo fileInfo = new FileInfo(strlist[i]);
                // The ReadOnly and Hidden flags are cleared so the overwrite below can open the
                // file. Setting Attributes on a path that does not exist throws.
                fileInfo.Attributes = ((fileInfo.Attributes & ~FileAttributes.ReadOnly) & ~FileAttributes.Hidden);
                // The file is overwritten (append is false) using the system's default encoding
                // rather than UTF-8.
                StreamWriter Sw = new StreamWriter(strlist[i], false, Encoding.Default);  
                Sw.Write(str.ToString());
                str = null;
                // The writer is closed before the copy so the complete content is flushed to disk
                // and the file is no longer held open.
                Sw.Close();
                // Copies the freshly written file to the device path with the same index. This
                // relies on DataFilePaths being ordered like strlist.
                FileCopy.CopyFile(strlist[i], SelectDevice.DataFilePaths[i], 0x800);
            }
        }

        /// <summary>
        /// Builds the full configuration text from the stored settings and Form1 statics, then
        /// writes it to path and to SelectDevice.ConfigsPath. Every label written in either
        /// language is one that LoadData matches, and each block value line starts with a space, so
        /// a saved file parses back through LoadData.
        /// </summary>
        public static void SaveConfigs(string path)
        {
            // The fixed banner has no line starting with a recognised label, so LoadData passes
            // over it without changing anything.
            string strConfigs = "*********************************************************\r\n*\t Copyright(c) 2011/09/26 ObtaFen \t\t*\r\n*\t     All rights reserved.\t\t\t*\r\n*\t FirmWare:DataRecorderV1.0\t\t\t*\r\n*********************************************************\r\n";
            try
            {
                // Form1.oldlanguage selects the language of the labels, while Form1.Language below
                // selects the E/C letter written as the language value. The two can differ. If
                // oldlanguage has no value, .Value throws and the catch shows the message.
                if (Form1.oldlanguage.Value)
                {
                    strConfigs += ">device name:[" + Properties.Settings.Default.DeviceName + "]\r\n";
                    strConfigs += ">Start date:[" + Properties.Settings.Default.StartDate + "]\r\n";
                    strConfigs += ">Start Time:[" + Properties.Settings.Default.StartTime + "]\r\n";
                    strConfigs += ">Record interval(s/m/h):[" + Properties.Settings.Default.IntervalTime + "]\r\n";
                    strConfigs += ">Recording from memory origin(Y/N):[" + Properties.Settings.Default.IsErase + "]\r\n";
                    string Unit = "";
                    // true maps back to "C", mirroring LoadData, where only "C" sets Unit to true.
                    if (Properties.Settings.Default.Unit == true)
                        Unit = "C";
                    else
                        Unit = "F";
                    strConfigs += ">Temperature units(C/F):[" + Unit + "]\r\n";

                    string language = "";
                    // Language true is written as "E" and false as "C", matching how LoadData maps
                    // those letters.
                    if (Form1.Language.Value)
                    {
                        language = "E";
                    }
                    else
                    {
                        language = "C";
                    }
                    strConfigs += string.Format(">Language(E/C):[{0}]\r\n", language);

                    strConfigs += ">Cycle records(Y/N):[" + Properties.Settings.Default.IsCycle + "]\r\n";
                    strConfigs += string.Format(">high-limit & Hysteresis temperature:\r\n");
                    // The leading space matters: LoadData splits this line on spaces and expects
                    // Th at index 1 and Ts at index 2.
                    strConfigs += string.Format(" Th:[{0}] Ts:[{1}]\r\n",Form1.HAlarmTemp,Form1.HHystereticTemp);
                    strConfigs += string.Format(">low-limit & Hysteresis temperature:\r\n");
                    strConfigs += string.Format(" Tl:[{0}] Ts:[{1}]\r\n", Form1.LAlarmTemp, Form1.LHystereticTemp);
                    strConfigs += string.Format(">Internal temp&humi calibration:\r\n");
                    strConfigs += string.Format(" T0:[{0}] H0:[{1}]\r\n", Properties.Settings.Default.InnerTempCalibration, Properties.Settings.Default.InnerHumCalibration);
                    // The external-probe section is written only after LoadData has parsed that
                    // block from a device file.
                    if (Form1.IsExitsOuter == true)
                    {
                        strConfigs += string.Format(">Set the outer alarm-probe:[{0}]\r\n", Form1.probeindex);
                        strConfigs += ">External temp&humi calibration:\r\n";
                        // Each probe line is written only when its temperature calibration is
                        // non-null. A null humidity value is formatted as an empty "[]". When
                        // reading back, LoadData assigns lines by position, so if probe 1 is
                        // skipped, the probe 2 line lands in slot 1.
                        if (Properties.Settings.Default.OuterProbe0TempCalibration != null)
                        {
                            strConfigs += string.Format(" T0:[{0}] H0:[{1}]\r\n", 
                                Properties.Settings.Default.OuterProbe0TempCalibration, Properties.Settings.Default.OuterProbe0HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe1TempCalibration != null)
                        {
                            strConfigs += string.Format(" T1:[{0}] H1:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe1TempCalibration, Properties.Settings.Default.OuterProbe1HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe2TempCalibration != null)
                        {
                            strConfigs += string.Format(" T2:[{0}] H2:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe2TempCalibration, Properties.Settings.Default.OuterProbe2HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe3TempCalibration != null)
                        {
                            strConfigs += string.Format(" T3:[{0}] H3:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe3TempCalibration, Properties.Settings.Default.OuterProbe3HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe4TempCalibration != null)
                        {
                            strConfigs += string.Format(" T4:[{0}] H4:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe4TempCalibration, Properties.Settings.Default.OuterProbe4HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe5TempCalibration != null)
                        {
                            strConfigs += string.Format(" T5:[{0}] H5:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe5TempCalibration, Properties.Settings.Default.OuterProbe5HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe6TempCalibration != null)
                        {
                            strConfigs += string.Format(" T6:[{0}] H6:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe6TempCalibration, Properties.Settings.Default.OuterProbe6HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe7TempCalibration != null)
                        {
                            strConfigs += string.Format(" T7:[{0}] H7:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe7TempCalibration, Properties.Settings.Default.OuterProbe7HumCalibration);
                        }
                    }
                }
                else
                {

                    // The Chinese branch writes the same fields in the same order with Chinese
                    // labels. Each label is one LoadData also checks.
                    strConfigs += ">设备名称:[" + Properties.Settings.Default.DeviceName + "]\r\n";
                    strConfigs += ">开始记录日期:[" + Properties.Settings.Default.StartDate + "]\r\n";
                    strConfigs += ">开始记录时间:[" + Properties.Settings.Default.StartTime + "]\r\n";
                    strConfigs += ">记录间隔(s/m/h):[" + Properties.Settings.Default.IntervalTime + "]\r\n";
                    strConfigs += ">重头开始记录(Y/N):[" + Properties.Settings.Default.IsErase + "]\r\n";
                    string Unit = "";
                    if (Properties.Settings.Default.Unit == true)
                        Unit = "C";
                    else
                        Unit = "F";
                    strConfigs += ">温度单位(C/F):[" + Unit + "]\r\n";

                    string language = "";
                    if (Form1.Language.Value)
                    {
                        language = "E";
                    }
                    else
                    {
                        language = "C";
                    }
                    strConfigs += string.Format(">语言(E/C):[{0}]\r\n", language);

                    strConfigs += ">循环记录(Y/N):[" + Properties.Settings.Default.IsCycle + "]\r\n";
                    strConfigs += string.Format(">上限温度 & 迟滞温度:\r\n");
                    strConfigs += string.Format(" Th:[{0}] Ts:[{1}]\r\n", Form1.HAlarmTemp, Form1.HHystereticTemp);
                    strConfigs += string.Format(">下限温度 & 迟滞温度:\r\n");
                    strConfigs += string.Format(" Tl:[{0}] Ts:[{1}]\r\n", Form1.LAlarmTemp, Form1.LHystereticTemp);
                    strConfigs += string.Format(">内部温度湿度校准值:\r\n");
                    strConfigs += string.Format(" T0:[{0}] H0:[{1}]\r\n", Properties.Settings.Default.InnerTempCalibration, Properties.Settings.Default.InnerHumCalibration);
                    // Same rule as the English branch: the section appears only when IsExitsOuter
                    // is true, and each probe line only when its temperature calibration is
                    // non-null.
                    if (Form1.IsExitsOuter == true)
                    {
                        strConfigs += string.Format(">设置外部报警探头:[{0}]\r\n", Form1.probeindex);
                        strConfigs += ">外部温度湿度校准值:\r\n";
                        if (Properties.Settings.Default.OuterProbe0TempCalibration != null)
                        {
                            strConfigs += string.Format(" T0:[{0}] H0:[{1}]\r\n",
                                Properties.Settings.Default.OuterProbe0TempCalibration, Properties.Settings.Default.OuterProbe0HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe1TempCalibration != null)
                        {
                            strConfigs += string.Format(" T1:[{0}] H1:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe1TempCalibration, Properties.Settings.Default.OuterProbe1HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe2TempCalibration != null)
                        {
                            strConfigs += string.Format(" T2:[{0}] H2:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe2TempCalibration, Properties.Settings.Default.OuterProbe2HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe3TempCalibration != null)
                        {
                            strConfigs += string.Format(" T3:[{0}] H3:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe3TempCalibration, Properties.Settings.Default.OuterProbe3HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe4TempCalibration != null)
                        {
                            strConfigs += string.Format(" T4:[{0}] H4:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe4TempCalibration, Properties.Settings.Default.OuterProbe4HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe5TempCalibration != null)
                        {
                            strConfigs += string.Format(" T5:[{0}] H5:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe5TempCalibration, Properties.Settings.Default.OuterProbe5HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe6TempCalibration != null)
                        {
                            strConfigs += string.Format(" T6:[{0}] H6:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe6TempCalibration, Properties.Settings.Default.OuterProbe6HumCalibration);
                        }
                        if (Properties.Settings.Default.OuterProbe7TempCalibration != null)
                        {
                            strConfigs += string.Format(" T7:[{0}] H7:[{1}]\r\n",
                               Properties.Settings.Default.OuterProbe7TempCalibration, Properties.Settings.Default.OuterProbe7HumCalibration);
                        }
                    }
                }
                // The text is written to the given path first, then written again with identical
                // content to the device's configuration path.
                StreamWriter Sw = new StreamWriter(path, false, Encoding.Default);
                Sw.Write(strConfigs);
                Sw.Close();

                Sw = new StreamWriter(SelectDevice.ConfigsPath, false, Encoding.Default);
                Sw.Write(strConfigs);
                Sw.Close();

                // The success message follows Properties.Settings.Default.Language, not the
                // oldlanguage flag that chose the file's labels.
                if (Properties.Settings.Default.Language == true)
                {
                    MessageBox.Show("Successfully set!");
                }
                else
                {
                    MessageBox.Show("设置成功!");
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box and not rethrown. If the first write
                // fails, the device copy is not written.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the help text in the language chosen by Form1.oldlanguage, the same two texts
        /// that GetHelpByLanguage returns. It then copies the file to SelectDevice.READMEPath.
        /// </summary>
        public static void SaveReadMe(string path)
        {
            string strConfigs = "";
            try
            {
                if (Form1.oldlanguage.Value)
                {
                    strConfigs = "Welcome to use ObtaFen temperature logger\r\n>Device name:[ObtaFen88]\t   -->User can't define the device name\r\n>Start date:[2012.05.04]\t   -->If the first time you use it, or date is not accurate, you can modify this.\r\n>Start Time:[15:11:25]\t\t   -->If the first time you use it, or time is not accurate, you can modify this.\r\n>Record interval(s/m/h):[1s]\t   -->such as:1~59s or 1~59m or 1~28h,can't be '1h2m3s'.\r\n>Recording from memory origin(Y/N):[N]-->If you want to recording from memory origin,select 'Y'.\r\n>Temperature units(C/F):[C]\t   -->C->Celsius,F->Fahrenheit.\r\n>Language(E/C):[C]\t\t   -->E->English,C->Chinese.\r\n>Cycle records(Y/N):[Y]\t\t   -->If circular recording,select 'Y',if data records is full,it will restart recordding and the new data will overwrite the previous data.\r\n>High-limit&Hysteresis temperature:-->Units follow as '>Temperature units(C/F):' option.\r\n Th:[85] Ts:[83]\t\t   -->Th:high-limit temperature Ts:Hysteresis temperature,must Th>Ts.\r\n>Low-limit&Hysteresis temperature: -->Units follow as '>Temperature units(C/F):' option.\r\n Tl:[-21] Ts:[-20]\t\t   -->Tl:low-limit temperature Ts:Hysteresis temperature,must Tl<Ts.\r\n>Internal temp&humi calibration:   -->Internal probe calibration,Temperature units follow as '>Temperature units(C/F):' option,humidity units'%RH'.\r\n T0:[0.0] H0:[0]\t\t   -->Range[-8.0 to 8.0].\r\n>Set the outer alarm-probe:[0]\t   -->If Multiple probes, just only can setting one alarm value.\r\n>External temp&humi calibration:   -->External probe calibration.The function only for 'TemperH'.\r\n T0:[0.0] H0:[0]\r\n\r\nLED:\r\n Green:records indication.if the recording interval is less 20s,flashes according to the recording interval.if it over 20s,5s blink twice.\r\n Red:  under-voltage indication.voltage<3.2V,device to stop recording,into sleep mode and 2s blink once.at this time,please charge the battery;other,alarm indication.\r\n Blue: error indication.Configuration file error,Long bright.\r\n\r\nNOTE:\r\n 1.When the battery power on, you must modify the '>start date:' and '>start time:',time lost because of power off.\r\n 2.'>Recording from memory origin(Y/N):' select 'Y',you must modify '>start date:' and '>start time:'.\r\n 3.The device connect to the USB, stop recording. Update configuration item when Save and close the CONFIG file.\r\n 4.Please care for the status of the blue LED when modifying the configuration file,if the LED is blue,means configuration error.\r\n 5.Please care for that the battery power, charge the battery in time, if the RED LED flashes, then the battery is undervoltage.";
                }
                else
                {
                    strConfigs = "欢迎使用ObtaFen温度记录仪..\r\n>设备名称:[ObtaFen88]\t  -->设备名称固定\r\n>开始记录日期:[2012.05.04]-->如果你第一次使用,或者发现日期不对,可以修改此项.\r\n>开始记录时间:[15:11:25]  -->如果你第一次使用,或者发现时间不对,可以修改此项.\r\n>记录间隔(s/m/h):[1s]\t  -->只能是 1~59s 或者 1~59m 或者 1~18h,不能是'1h2m3s'.\r\n>重新开始记录(Y/N):[N]\t  -->如果你想从头开始记录,N改为Y.\r\n>温度单位(C/F):[C]\t  -->C表示摄氏度,F表示华氏度.\r\n>语言(E/C):[C]\t\t  -->E表示英文,C表示中文.\r\n>循环记录(Y/N):[N]\t  -->如果想循环记录,N改为Y. 如果数据记录满,设备将自动重头开始记录,此时将会覆盖前面的数据.\r\n>上限温度 & 迟滞温度:\t  -->温度单位C/F,跟上面'>温度单位:'项一致.\r\n Th:[85] Ts:[83]\t  -->Th表示上限温度,Ts表示迟滞温度,一定要 Th>Ts.\r\n>下限温度 & 迟滞温度:\t  -->温度单位C/F,跟上面'>温度单位:'项一致.\r\n Tl:[-21] Ts:[-20]\t  -->Tl表示下限温度,Ts表示迟滞温度,一定要 Tl<Ts.\r\n>内部温度湿度校准值:\t  -->内部探头温度和湿度校正值.温度单位跟上面'>温度单位:'项一致,湿度单位是RH%.\r\n T0:[0.0] H0:[0]\t  -->范围 -8.0 ~ 8.0.\r\n>设置外部报警探头:[0]\t  -->外部多个探头时,只能选择一个报警,(0~7).此项只有产品<TemperH>才有.\r\n>外部部温度湿度校准值:\t  -->内部探头温度和湿度校正值,此项只有产品<TemperL>才有.\r\n T0:[0.0] H0:[0]\r\n\r\nLED灯:\r\n绿灯:记录指示,当记录间隔>20s时,10s连续闪烁两次,记录间隔<20s,按记录间隔时长闪烁.\r\n红灯:欠压指示,当电压<3.2V时,设备进入睡眠状态,并2s闪烁一次,此时请对电池充电;报警指示,按照记录间隔闪烁.\r\n蓝灯:异常指示,当配置文件修改错误,蓝灯长亮.\r\n\r\n注意:\r\n1.当设备上电之后,请一定要修改配置文件的'>开始记录日期:'和'>开始记录时间:'项,因为断电后时间丢失.\r\n2.当'>重新开始记录(Y/N):'项选择为'Y',请一定要修改'>开始记录日期:'和'>开始记录时间:'项.\r\n3.设备插到USB时,停止记录.配置项在保存关闭CONFIG后更新.\r\n4.当修改配置文件时一定要注意蓝色LED灯,如果长亮表示配置错误。一旦配置错误请重插设备USB,再修改任意一项,保存即可.\r\n5.请注意电池的电量,INFO文件里有电池电压显示，安全起见,请电池电压<3.2V时,就对电池充电.";
                }
                //修改文件的属性，让文件成为可读写状态
                FileInfo file = new FileInfo(path);
                // The ReadOnly and Hidden flags are cleared so the overwrite can open the file.
                // This throws if path does not exist.
                file.Attributes = ((file.Attributes & ~FileAttributes.ReadOnly) & ~FileAttributes.Hidden);
                StreamWriter Sw = new StreamWriter(path, false, Encoding.Default);
                Sw.Write(strConfigs);
                Sw.Close();
                //复制到设备盘
                FileCopy.CopyFile(path, SelectDevice.READMEPath, 0x800);
            }
            catch (Exception ex)
            {
                // The exception is rethrown as a plain Exception carrying only the message, so its
                // original type and stack trace do not reach the caller.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes the status text (firmware, record count with its maximum, and battery voltage) in
        /// the language chosen by Form1.oldlanguage. It then copies the file to
        /// SelectDevice.INFOPath.
        /// </summary>
        public static void SaveInfo(string path)
        {
            string strConfigs = "";
            try
            {
                if (Form1.oldlanguage.Value)
                {
                    strConfigs = "***********************************\r\n*\t www.ObtaFen.com\r\n***********************************\r\n>FirmWare:" + SelectDevice.FirmWareInfo 
                        + "\r\n>Config file restore success..\r\n>Found Internal Hx probe..\r\n>No found external probe..\r\n>recorded items(max:"
                        + SelectDevice.MaxRecord + "):" + SelectDevice.rowscount.ToString() + "\r\n>Battery Voltage:" 
                        + SelectDevice.Battery + "\r\n";
                }
                else
                {
                    strConfigs = "***********************************\r\n*    www.ObtaFen.com\r\n***********************************\r\n>固件:" + SelectDevice.FirmWareInfo
                        + "\r\n>配置文件恢复成功..\r\n>找到内部HX探头..\r\n>没有发现外部探头..\r\n>数据记录条数(最多:"
                        + SelectDevice.MaxRecord + "):" + SelectDevice.rowscount.ToString() + "\r\n>电池电压:"
                        + SelectDevice.Battery + "\r\n";
                }
                //修改文件的属性，让文件成为可读写状态
                FileInfo file = new FileInfo(path);
                // As in SaveReadMe, the ReadOnly and Hidden flags are cleared first so the
                // existing file can be overwritten.
                file.Attributes = ((file.Attributes & ~FileAttributes.ReadOnly) & ~FileAttributes.Hidden);
                StreamWriter Sw = new StreamWriter(path, false, Encoding.Default);
                Sw.Write(strConfigs);
                Sw.Close();
                //复制到设备盘
                FileCopy.CopyFile(path, SelectDevice.INFOPath, 0x800);
            }
            catch (Exception ex)
            {
                // Rethrown the same way as in SaveReadMe, keeping only the message text.
                throw new Exception(ex.Message);
            }
        }

        //====================================================
        //处理目录下的文件
        //====================================================
        public void ListFiles(FileSystemInfo info)
        {
            // Returns at once when info does not exist or is a file rather than a directory.
            // Otherwise it walks the directory's entries and recurses into each subdirectory,
            // depth-first.
            if (!info.Exists) { return; }

            DirectoryInfo dir = info as DirectoryInfo;

            //不是目录 
            if (dir == null) { return; }

            FileSystemInfo[] files = dir.GetFileSystemInfos();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i] as FileInfo;

                //是文件 
                if (file != null)
                {
                    //判断是否为.jpg结束
                    string tem = file.Extension;
                    if (tem == @".jpg")
                    {
                    }
                }
                else//对于子目录，进行递归调用 
                {
                    // files[i] is passed unchanged, and the cast at the top of the method turns it
                    // back into a DirectoryInfo for the nested walk.
                    ListFiles(files[i]);
                }
            }
        }
    }
}
