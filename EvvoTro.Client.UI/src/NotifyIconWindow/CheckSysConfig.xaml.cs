/*
 * Shows a hardware and network check window and turns the results into a recommended level. When
 * the window loads, it starts a thread that runs SysInfo. SysInfo calls the CPU, memory, provider
 * and ping checks in that order, then compares local time with the server's clock. Each check
 * fills its labels through the Dispatcher; on an exception it swaps any placeholder text left for
 * a failure message shown in red. The level is kept under the "level" key of User.xml: MemoryInfo
 * writes it when the key is empty, and the slider writes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using EvvoTro.Client.TabControl;
using EvvoTro.Client.UI.Tool;

namespace EvvoTro.Client.UI.NotifyIconWindow
{
    /// <summary>
    /// 环境检测窗口
    /// </summary>
    public partial class CheckSysConfig : EvvoTroWindow
    {
        /// <summary>
        /// Settings file in the application folder; SetupConfig reads and writes the same "level"
        /// key in the same file.
        /// </summary>
        public string xmlPath = AppDomain.CurrentDomain.BaseDirectory + "User.xml";
        /// <summary>
        /// CpuInfo adds to this field instead of assigning it, so each window instance should run
        /// CpuInfo only once; a second run would add onto the first total.
        /// </summary>
        public int coreCount = 0;
        /// <summary>
        /// Logical processor total summed by CpuInfo; MemoryInfo relies on it being filled first,
        /// like coreCount.
        /// </summary>
        public int logicalProcessorCount = 0;
        /// <summary>
        /// 获取系统物理信息
        /// </summary>
        public Microsoft.VisualBasic.Devices.ComputerInfo ci = new Microsoft.VisualBasic.Devices.ComputerInfo();

        // 推荐的级别
        public int LevelRecommended = 1;

        public CheckSysConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 枚举WMI路径
        /// </summary>
        public enum WMIPath
        {
            /// <summary>
            /// Only the member names matter here: CpuInfo passes Win32_Processor.ToString() as the
            /// WMI class name, so renaming a member changes the query.
            /// </summary>
            Win32_Processor = 0,
            Win32_PhysicalMemory = 1,
            Win32_Keyboard = 2,
            Win32_PointingDevice = 3,
            Win32_FloppyDrive = 4,
            Win32_DiskDrive = 5,
            Win32_CDROMDrive = 6,
            Win32_BaseBoard = 7,
            Win32_BIOS = 8,
            Win32_ParallelPort = 9,
            Win32_SerialPort = 10,
            Win32_SerialPortConfiguration = 11,
            Win32_SoundDevice = 12,
            Win32_SystemSlot = 13,
            Win32_USBController = 14,
            Win32_NetworkAdapter = 15,
            Win32_NetworkAdapterConfiguration = 16,
            Win32_Printer = 17,
            Win32_PrinterConfiguration = 18,
            Win32_PrintJob = 19,
            Win32_TCPIPPrinterPort = 20,
            Win32_POTSModem = 21,
            Win32_POTSModemToSerialPort = 22,
            Win32_DesktopMonitor = 23,
            Win32_DisplayConfiguration = 24,
            Win32_DisplayControllerConfiguration = 25,
            Win32_VideoController = 26,
            Win32_VideoSettings = 27,
            Win32_TimeZone = 28,
            Win32_SystemDriver = 29,
            Win32_DiskPartition = 30,
            Win32_LogicalDisk = 31,
            Win32_LogicalDiskToPartition = 32,
            Win32_LogicalMemoryConfiguration = 33,
            Win32_PageFile = 34,
            Win32_PageFileSetting = 35,
            Win32_BootConfiguration = 36,
            Win32_ComputerSystem = 37,
            Win32_OperatingSystem = 38,
            Win32_StartupCommand = 39,
            Win32_Service = 40,
            Win32_Group = 41,
            Win32_GroupUser = 42,
            Win32_UserAccount = 43,
            Win32_Process = 44,
            Win32_Thread = 45,
            Win32_Share = 46,
            Win32_NetworkClient = 47,
            Win32_NetworkProtocol = 48,
        }

        /// <summary>
        /// Runs on the checker thread, so every label change goes through Dispatcher.Invoke. Invoke
        /// blocks until the UI thread has applied the change.
        /// </summary>
        public void CpuInfo()
        {
            try
            {
                ManagementClass mc = new ManagementClass(WMIPath.Win32_Processor.ToString());
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // cpu型号
                    CPUModel.Dispatcher.Invoke(new Action(() =>
                    {
                        // Each processor instance overwrites the text, so on a machine with
                        // several sockets the last processor's name is the one shown.
                        CPUModel.Text = "型号：" + mo.Properties["Name"].Value;
                    }));
                }
                // cpu数量
                int cpuSocket = 0;
                ManagementObjectCollection computerSystems = (new ManagementObjectSearcher("Select * from Win32_ComputerSystem")).Get();
                foreach (ManagementObject computerSystem in computerSystems)
                {
                    cpuSocket += int.Parse(computerSystem["NumberOfProcessors"].ToString());
                }

                // cpu核数量  
                ManagementObjectCollection processors = (new ManagementObjectSearcher("Select * from Win32_Processor")).Get();
                foreach (ManagementObject processor in processors)
                {
                    // Cores are summed over every processor instance, e.g. two sockets of 6 cores
                    // give 12.
                    coreCount += int.Parse(processor["NumberOfCores"].ToString());
                }
                CPUCount.Dispatcher.Invoke(new Action(() =>
                {
                    CPUCount.Text = "内核数量：" + coreCount;
                }));

                // cpu总线程数
                ManagementObjectCollection mcNumCPU = (new ManagementObjectSearcher("Select * from Win32_ComputerSystem")).Get();
                foreach (ManagementObject mNumCPU in mcNumCPU)
                {
                    // The machine-wide logical total comes from Win32_ComputerSystem, which
                    // includes hyper-threads, e.g. 4 cores with two threads each give 8.
                    logicalProcessorCount += int.Parse(mNumCPU["NumberOfLogicalProcessors"].ToString());
                }
                CPULogicalCount.Dispatcher.Invoke(new Action(() =>
                {
                    CPULogicalCount.Text = "逻辑处理器：" + logicalProcessorCount;
                }));

                CPUResult.Dispatcher.Invoke(new Action(() =>
                {
                    // For example, 6 logical processors fall into the middle branch. Only the
                    // lowest branch turns the text red; the other branches keep the default color.
                    if (logicalProcessorCount >= 8)
                    {
                        CPUResult.Text = "评定结果：你电脑CPU很棒，运行T云毫无压力";
                    }
                    else if (logicalProcessorCount >= 4)
                    {
                        CPUResult.Text = "评定结果：您电脑CPU达到T云运行标准";
                    }
                    else
                    {
                        CPUResult.Text = "评定结果：您电脑CPU性能较差，建议升级";
                        CPUResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }));
            }
            catch
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    // Replace changes only labels that still hold the placeholder, so a label
                    // filled before the exception keeps its value, but all four labels still turn
                    // red.
                    CPUModel.Text = CPUModel.Text.Replace("检测中...", "检测失败");
                    CPUCount.Text = CPUCount.Text.Replace("检测中...", "检测失败");
                    CPULogicalCount.Text = CPULogicalCount.Text.Replace("检测中...", "检测失败");
                    CPUResult.Text = CPUResult.Text.Replace("评定中...", "检测失败");
                    CPUModel.Foreground = new SolidColorBrush(Colors.Red);
                    CPUCount.Foreground = new SolidColorBrush(Colors.Red);
                    CPULogicalCount.Foreground = new SolidColorBrush(Colors.Red);
                    CPUResult.Foreground = new SolidColorBrush(Colors.Red);
                }));
            }
        }
        /// <summary>
        /// Must run after CpuInfo because the level rules read coreCount and logicalProcessorCount.
        /// Memory is reported in GiB, e.g. 8589934592 bytes / 1024^3 = 8.00 GB.
        /// </summary>
        public void MemoryInfo()
        {
            try
            {
                PerformanceCounter oPerfCPU = new PerformanceCounter("Processor", "% Idle Time", "_Total");

                // The key is read once before the UI work, so the level written below reflects
                // whether it was empty when the check started.
                bool levelEmpty = string.IsNullOrEmpty(XmlHelper.GetXmlValue(xmlPath, "level"));
                Dispatcher.Invoke(new Action(() =>
                {
                    TotalPhysicalMemory.Text = "系统物理内存：" + ((ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024).ToString("f2") + " GB";
                    AvailablePhysicalMemory.Text = "可用物理内存：" + ((ci.AvailablePhysicalMemory * 1.0) / 1024 / 1024 / 1024).ToString("f2") + " GB";

                    string levelRecommended = "根据电脑性能，建议设置{0}档";

                    // Rules are tried in order and the first match wins. For example, 8 logical
                    // and 16 GB give 5; 4 cores, 4 logical and 8 GB give 4; the same CPU with 6 GB
                    // gives 3; 2 cores with 8 GB give 2.
                    if (logicalProcessorCount >= 8 && (ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 7)
                    {
                        LevelRecommended = 5;
                    }
                    else if (coreCount >= 4 && logicalProcessorCount >= 4 && (ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 7)
                    {
                        LevelRecommended = 4;
                    }
                    else if (coreCount >= 4 && logicalProcessorCount >= 4 && (ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 3)
                    {
                        LevelRecommended = 3;
                    }
                    else if (coreCount < 4 && (ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 3)
                    {
                        LevelRecommended = 2;
                    }

                    txtLevelRecommended.Text = string.Format(levelRecommended, LevelRecommended);

                    // Branches are tried in order. Available memory of exactly 3 GB with more than
                    // 7 GB total matches neither of the first two, so it falls through to the
                    // third and shows the standard rating.
                    if ((ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 7 && (ci.AvailablePhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 3)
                    {
                        PhysicalMemoryResult.Text = "评定结果：你电脑内存很棒，运行T云毫无压力";
                    }
                    else if ((ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 7 && (ci.AvailablePhysicalMemory * 1.0) / 1024 / 1024 / 1024 < 3)
                    {
                        PhysicalMemoryResult.Text = "评定结果：内存消耗较高，建议关闭一些暂时不需要使用的程序和网页";
                        PhysicalMemoryResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else if ((ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 3 && (ci.AvailablePhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 1.5)
                    {
                        PhysicalMemoryResult.Text = "评定结果：您电脑内存达到T云运行标准";
                    }
                    else if ((ci.TotalPhysicalMemory * 1.0) / 1024 / 1024 / 1024 > 3 && (ci.AvailablePhysicalMemory * 1.0) / 1024 / 1024 / 1024 < 1.5)
                    {
                        PhysicalMemoryResult.Text = "评定结果：内存消耗较高，建议关闭一些暂时不需要使用的程序和网页";
                        PhysicalMemoryResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        PhysicalMemoryResult.Text = "评定结果：您电脑内存过低，建议升级";
                        PhysicalMemoryResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }));
                // The level is written only when the key was empty, so a level the user already
                // saved is never replaced by the recommendation.
                if (levelEmpty)
                {
                    XmlHelper.SetXmlValue(xmlPath, "level", LevelRecommended.ToString());
                    Dispatcher.Invoke(new Action(() =>
                    {
                        slLevel.Value = LevelRecommended;
                    }));
                }
            }
            catch
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    TotalPhysicalMemory.Text = TotalPhysicalMemory.Text.Replace("检测中...", "检测失败");
                    AvailablePhysicalMemory.Text = AvailablePhysicalMemory.Text.Replace("检测中...", "检测失败");
                    PhysicalMemoryResult.Text = PhysicalMemoryResult.Text.Replace("评定中...", "检测失败");
                    TotalPhysicalMemory.Foreground = new SolidColorBrush(Colors.Red);
                    AvailablePhysicalMemory.Foreground = new SolidColorBrush(Colors.Red);
                    PhysicalMemoryResult.Foreground = new SolidColorBrush(Colors.Red);
                }));
            }
        }
        public void IspInfo()
        {
            try
            {
                System.Net.WebClient webClientObj = new System.Net.WebClient();
                // Encoding.Default decodes the page with the system code page, so its non-ASCII
                // text comes out readable.
                webClientObj.Encoding = System.Text.Encoding.Default;
                // The provider name is cut from between the first <center> and </center> in the
                // page. If </center> is missing, Substring throws and the row shows "检测失败".
                string url = "http://1212.ip138.com/ic.asp";
                string str = webClientObj.DownloadString(url);
                // The 8 is the length of "<center>". For example, with "<center>" at 100 and
                // "</center>" at 120, the start is 108 and the length is 120 - 8 - 100 = 12, which
                // is exactly the text between the tags.
                str = str.Substring(str.IndexOf("<center>") + 8, str.IndexOf("</center>") - 8 - str.IndexOf("<center>"));
                webClientObj.Dispose();
                Internet.Dispatcher.Invoke(new Action(() =>
                {
                    Internet.Text = "运营商：" + str;
                }));
            }
            catch
            {
                Internet.Dispatcher.Invoke(new Action(() =>
                {
                    Internet.Text = Internet.Text.Replace("检测中...", "检测失败");
                    Internet.Foreground = new SolidColorBrush(Colors.Red);
                }));
            }

        }
        public void NetworkDelay()
        {
            try
            {
                List<string> domains = new List<string>();
                domains.Add("admin.service.example");
                domains.Add("agent.service.example");
                domains.Add("api.service.example");
                domains.Add("qrcode.service.example");
                domains.Add("sso.service.example");
                domains.Add("assembly.service.example");
                domains.Add("client.service.example");
                domains.Add("flow.service.example");

                // Counts hosts whose reply was not Success within the timeout; unreachable hosts
                // count the same as slow ones.
                int count = 0;
                Ping pingSender = new Ping();
                PingOptions pingOption = new PingOptions();
                pingOption.DontFragment = true;
                string data = "";
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                int timeout = 100; // Timeout 参数，表示超时时间，单位为毫秒。
                PingReply pingReply = pingSender.Send("admin.service.example", timeout, buffer, pingOption);
                foreach (string domain in domains)
                {
                    // An exception from any single Send, such as a host name that cannot be
                    // resolved, abandons the whole loop, and both rows then show the failure text.
                    pingReply = pingSender.Send(domain, timeout, buffer, pingOption);
                    if (pingReply.Status != IPStatus.Success)
                        count++;
                }

                txtNetworkDelay.Dispatcher.Invoke(new Action(() =>
                {
                    txtNetworkDelay.Text = "延时：共检测" + domains.Count + "个站点，其中" + count + "个站点延时超过100ms";
                }));
                NetworkDelayResult.Dispatcher.Invoke(new Action(() =>
                {
                    // For example, 3 failing hosts out of 8 land in the last branch.
                    if (count == 0)
                    {
                        NetworkDelayResult.Text = "评定结果：网络状况还行，可正常运行T云";
                    }
                    else if (count >= 1 && count <= 2)
                    {
                        NetworkDelayResult.Text = "评定结果：网络状况较差，运行会有卡顿";
                        NetworkDelayResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        NetworkDelayResult.Text = "评定结果：网络状况很差，可能无法正常运行T云";
                        NetworkDelayResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }));
            }
            catch
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    txtNetworkDelay.Text = txtNetworkDelay.Text.Replace("检测中...", "检测失败");
                    NetworkDelayResult.Text = NetworkDelayResult.Text.Replace("评定中...", "检测失败");
                    txtNetworkDelay.Foreground = new SolidColorBrush(Colors.Red);
                    NetworkDelayResult.Foreground = new SolidColorBrush(Colors.Red);
                }));
            }
        }

        /// <summary>
        /// Fetches the server clock from the LoadServerTime endpoint under the configured Domain
        /// setting. Convert.ToDateTime parses the reply with the current culture. Any failure is
        /// logged and returns null.
        /// </summary>
        public static DateTime? DataStandardTime()
        {
            try
            {
                string result = WidgetTool.HttpClientGet(System.Configuration.ConfigurationManager.AppSettings["Domain"], "Public/LoadServerTime");
                return Convert.ToDateTime(result);
            }

            catch (Exception ex)
            {
                CommonTool.WriteError(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, App.Current.MainWindow, ex, false);
                return null;
            }
        }

        /// <summary>
        /// Runs the checks one after another, so a slow network call delays every row after it.
        /// CpuInfo must come before MemoryInfo. The server-time request runs inside this Invoke, on
        /// the UI thread.
        /// </summary>
        public void SysInfo(object obj)
        {
            CpuInfo();
            MemoryInfo();
            IspInfo();
            NetworkDelay();
            timeResult.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    // A null time makes .Value throw, which lands in the catch below and shows the
                    // failure text.
                    DateTime serverTime = DataStandardTime().Value;
                    // Allows 10 minutes either way; e.g. server 12:00 against local 12:11 gives
                    // 12:10 < 12:11, so the red warning shows.
                    if (serverTime.AddMinutes(10) < DateTime.Now || serverTime.AddMinutes(-10) > DateTime.Now)
                    {
                        timeResult.Text = "误差>10分钟，可能影响T云使用，请校准";
                        timeResult.Foreground = new SolidColorBrush(Colors.Red);
                    }
                    else
                    {
                        timeResult.Text = "误差<10分钟，不影响T云使用";
                    }
                }
                catch (Exception)
                {

                    timeResult.Text = "检测失败";
                    timeResult.Foreground = new SolidColorBrush(Colors.Red);
                }
            }));
        }

        private void slLevel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Slider slider = sender as Slider;
            // Convert.ToInt32 rounds a fractional value to the nearest level, and midpoints go to
            // the even one, so 2.5 becomes 2.
            XmlHelper.SetXmlValue(xmlPath, "level", Convert.ToInt32(slider.Value).ToString());
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void EvvoTroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A default Thread is a foreground thread, so the checks keep running even if the
            // window is closed first.
            new Thread(SysInfo).Start(null);

            try
            {
                // A missing or empty key makes the conversion throw and the slider falls back to
                // 1. MemoryInfo may then set the slider to the recommendation once the check
                // finishes.
                slLevel.Value = Convert.ToInt32(XmlHelper.GetXmlValue(xmlPath, "level"));
            }
            catch
            {
                slLevel.Value = 1;
            }
            // Passing true lets this handler run even when the slider's own parts have already
            // marked the mouse-up as handled.
            slLevel.AddHandler(Slider.MouseLeftButtonUpEvent, new MouseButtonEventHandler(slLevel_MouseLeftButtonUp), true);

        }

    }
}
