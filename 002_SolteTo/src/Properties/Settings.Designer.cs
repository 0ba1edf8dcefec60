#pragma warning disable 1591

namespace SolteTo.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DirectConnectLastAdapter {
            get {
                return ((string)(this["DirectConnectLastAdapter"]));
            }
            set {
                this["DirectConnectLastAdapter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DirectConnectLastTarget {
            get {
                return ((string)(this["DirectConnectLastTarget"]));
            }
            set {
                this["DirectConnectLastTarget"] = value;
            }
        }
        
        /// <summary>
        /// Where discovery and the unit's IP settings are broadcast (the device's own broadcast
        /// is 255.255.255.255); this machine by default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string DiscoveryAddress {
            get {
                return ((string)(this["DiscoveryAddress"]));
            }
            set {
                this["DiscoveryAddress"] = value;
            }
        }
        
        /// <summary>
        /// The address auto-connect tries when the file holds none (the unit's factory address is
        /// 192.168.1.10); this machine by default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string DefaultTargetAddress {
            get {
                return ((string)(this["DefaultTargetAddress"]));
            }
            set {
                this["DefaultTargetAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection RecentConnections {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RecentConnections"]));
            }
            set {
                this["RecentConnections"] = value;
            }
        }
    }
}

#pragma warning restore 1591
