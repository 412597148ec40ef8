using System;
using System.Configuration;
using System.Linq;

namespace FENVITIA.Modbus
{
    /// <summary>
    /// Configurations and Settings of Modbus Setting Application.
    /// 
    /// &lt;add key="mode" value="Administrator" /&gt;   // both Administrator or User, not matter since it has to be edit in configuration
    /// &lt;add key="sw_version" value="2.0.0.4" /&gt;    // apply for About box
    /// &lt;add key="com_port" value="COM1" /&gt;    // default is COM1, not matter since it has to be edit in configuration
    /// &lt;add key="time_out_sx1" value="500" /&gt;    // time to wait for SX1
    /// &lt;add key="time_out_mx2" value="500" /&gt;    // time to wait for MX2
    /// </summary>
    public static class ModbusConfig
    {
        /// <summary>
        /// Application Mode.
        /// </summary>
        public enum SoftwareMode
        {
            /// <summary>
            /// Normal User
            /// </summary>
            User,
            /// <summary>
            /// Administrator
            /// </summary>
            Administrator
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static ModbusConfig()
        {
            // Runs once, before the first member access. Later edits to the config file are not
            // picked up by these properties.
            ReadConfiguration();
        }

        /// <summary>
        /// Read setting from App.Config
        /// </summary>
        private static void ReadConfiguration()
        {
            // A missing sw_version becomes empty. Only the exact, case-sensitive "Administrator"
            // selects Administrator mode; anything else, including a missing key, gives User.
            softwareVersion = ConfigurationManager.AppSettings["sw_version"];
            if (softwareVersion == null)  // if sw_version is not set, then set it to default
                softwareVersion = String.Empty;

            // Version of Modbus Setting Administrator or User.
            if (ConfigurationManager.AppSettings["mode"] == "Administrator")
                swMode = SoftwareMode.Administrator;
            else
                swMode = SoftwareMode.User;

            // COM Port.
            comPort = ConfigurationManager.AppSettings["com_port"];
            // Empty means no port is configured. Passed to Meter.ComportNo, empty becomes COM1.
            if (comPort == null)  // if com_port is not set, then set it to default
                comPort = String.Empty; // MainForm has to set a default then.

            // Time that need to wait while the system is executing the meter.
            if (!int.TryParse(ConfigurationManager.AppSettings["time_out_sx1"], out timeOutSx1))    // if key not set, then use it default 500.
                timeOutSx1 = 500;   // use default
            // A missing or non-numeric value and anything outside 100 to 10000 ms all become 500.
            // For example 50 becomes 500, and so does 20000.
            if (timeOutSx1 < 100 || timeOutSx1 > 10000)
                timeOutSx1 = 500;

            if (!int.TryParse(ConfigurationManager.AppSettings["time_out_mx2"], out timeOutMx2))    // if key not set, then use it default 500.
                timeOutMx2 = 500;   // use default
            // Same fallback and range as the SX1 value. MX2 uses this one; SX1 and SMW110 use the
            // SX1 value.
            if (timeOutMx2 < 100 || timeOutMx2 > 10000)
                timeOutMx2 = 500;
        }

        /// <summary>
        /// ส่วน Software Version ใน About
        /// </summary>
        private static string softwareVersion;

        /// <summary>
        /// Version of Software.
        /// </summary>
        public static string SoftwareVersion
        {
            get { return softwareVersion; }
        }

        /// <summary>
        /// COM Port.
        /// </summary>
        private static string comPort;

        /// <summary>
        /// COM Port.
        /// </summary>
        public static string ComPort
        {
            get { return comPort; }
        }

        /// <summary>
        /// Modbus Setting Version Administrator or User
        /// </summary>
        private static SoftwareMode swMode;

        /// <summary>
        /// Modbus Setting Version Administrator or User
        /// </summary>
        public static SoftwareMode SwMode
        {
            get { return swMode; }
        }
        
        /// <summary>
        /// Time out in mili-second while the system is executing the meter.
        /// </summary>
        private static int timeOutSx1;

        /// <summary>
        /// Time out in mili-second while the system is executing the meter.
        /// </summary>
        public static int TimeOutSx1
        {
            get { return timeOutSx1; }
        }

        /// <summary>
        /// Time out in mili-second while the system is executing the meter.
        /// </summary>
        private static int timeOutMx2;

        /// <summary>
        /// Time out in mili-second while the system is executing the meter.
        /// </summary>
        public static int TimeOutMx2
        {
            get { return timeOutMx2; }
        }

        /// <summary>
        /// Write remembered com port to app.config
        /// </summary>
        /// <param name="comPort"></param>
        public static void WriteRememberedComPort(String comPort)
        {
            // Null, empty or whitespace leaves the file untouched. The cached ComPort property is
            // not updated by this method; it keeps the value read at first load.
            if (String.IsNullOrWhiteSpace(comPort)) // ไม่มีอะไรก็ ออกจาก method
                return;

            // Open App.Config of executable
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // Modify the key, or add it when the file has none
            if (config.AppSettings.Settings["com_port"] == null)
                config.AppSettings.Settings.Add("com_port", comPort);
            else
                config.AppSettings.Settings["com_port"].Value = comPort;

            // Save the changes in App.config file.
            config.Save();

            // Force a loading of a section association
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
