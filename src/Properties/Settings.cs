namespace ZRM100.Properties
{
    /// <summary>
    /// 用户设置。ProtoMask为主窗口交给各面板的协议掩码：0x01 ISO，0x02 GB，0x04 GJB。
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized puts a lock around reads and writes from several threads, and every caller
        /// shares this one instance through Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped settings can change at run time and are written to the per-user config only
        /// when Save is called.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public byte InvTypeCfg
        {
            get
            {
                // The cast unboxes, so the stored object must be exactly a byte; the typed setter
                // keeps that true.
                return ((byte)(this["InvTypeCfg"]));
            }
            set
            {
                this["InvTypeCfg"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public uint InvParam
        {
            get
            {
                return ((uint)(this["InvParam"]));
            }
            set
            {
                this["InvParam"] = value;
            }
        }

        /// <summary>
        /// The default of 30 applies only while no user value is stored; changing the attribute
        /// leaves saved values alone.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("30")]
        public int Lines
        {
            get
            {
                return ((int)(this["Lines"]));
            }
            set
            {
                this["Lines"] = value;
            }
        }

        /// <summary>
        /// ShowTagItem clamps this to 1..8 when sizing its per-antenna counters, so 0 gives one
        /// counter and 12 gives eight.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("4")]
        public byte AntMaxNum
        {
            get
            {
                return ((byte)(this["AntMaxNum"]));
            }
            set
            {
                this["AntMaxNum"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTest
        {
            get
            {
                return ((bool)(this["IsTest"]));
            }
            set
            {
                this["IsTest"] = value;
            }
        }

        /// <summary>
        /// Being a byte, the limit covers only 0..255, and the default of 80 must parse as a byte.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("80")]
        public byte TempLimit
        {
            get
            {
                return ((byte)(this["TempLimit"]));
            }
            set
            {
                this["TempLimit"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("1")]
        public int DutyCount
        {
            get
            {
                return ((int)(this["DutyCount"]));
            }
            set
            {
                this["DutyCount"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public int DutyTime
        {
            get
            {
                return ((int)(this["DutyTime"]));
            }
            set
            {
                this["DutyTime"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IfSupportNet
        {
            get
            {
                return ((bool)(this["IfSupportNet"]));
            }
            set
            {
                this["IfSupportNet"] = value;
            }
        }

        /// <summary>
        /// Addresses are plain strings, and nothing here checks that they parse as IPv4.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string IPAddr
        {
            get
            {
                return ((string)(this["IPAddr"]));
            }
            set
            {
                this["IPAddr"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("255.255.255.0")]
        public string IPMask
        {
            get
            {
                return ((string)(this["IPMask"]));
            }
            set
            {
                this["IPMask"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string IPGateway
        {
            get
            {
                return ((string)(this["IPGateway"]));
            }
            set
            {
                this["IPGateway"] = value;
            }
        }

        /// <summary>
        /// Ports are kept as strings, so each reader must parse them, and the setter accepts any
        /// text.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("4001")]
        public string Port
        {
            get
            {
                return ((string)(this["Port"]));
            }
            set
            {
                this["Port"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public byte ReaderMode
        {
            get
            {
                return ((byte)(this["ReaderMode"]));
            }
            set
            {
                this["ReaderMode"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ServerIP
        {
            get
            {
                return ((string)(this["ServerIP"]));
            }
            set
            {
                this["ServerIP"] = value;
            }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("4002")]
        public string ServerPort
        {
            get
            {
                return ((string)(this["ServerPort"]));
            }
            set
            {
                this["ServerPort"] = value;
            }
        }

        /// <summary>
        /// The default 7 is 0x01|0x02|0x04, so all three protocols stay enabled until the user
        /// narrows the mask.
        /// </summary>
        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("7")]
        public byte ProtoMask
        {
            get
            {
                return ((byte)(this["ProtoMask"]));
            }
            set
            {
                this["ProtoMask"] = value;
            }
        }
    }
}
