namespace ASC970LicenseManager.Properties {
    
    
    /// <summary>
    ///   The program's messages, in English and in Chinese (zh-CN), looked up in the culture of
    ///   the Culture property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ASC970LicenseManager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   The MAC address is missing from the licence file or malformed.
        /// </summary>
        public static string msg201 {
            get {
                return ResourceManager.GetString("msg201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The destination code is missing from the licence file or malformed.
        /// </summary>
        public static string msg202 {
            get {
                return ResourceManager.GetString("msg202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A file could not be read from the server.
        /// </summary>
        public static string msg203 {
            get {
                return ResourceManager.GetString("msg203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Only one WV-ASC970 key can be registered.
        /// </summary>
        public static string msg204 {
            get {
                return ResourceManager.GetString("msg204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Only one WV-ASM970 key can be registered.
        /// </summary>
        public static string msg205 {
            get {
                return ResourceManager.GetString("msg205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Only one WV-ASE901 key can be registered.
        /// </summary>
        public static string msg206 {
            get {
                return ResourceManager.GetString("msg206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A WV-ASE901 key needs a WV-ASC970 key.
        /// </summary>
        public static string msg207 {
            get {
                return ResourceManager.GetString("msg207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The licence file could not be uploaded to the server.
        /// </summary>
        public static string msg208 {
            get {
                return ResourceManager.GetString("msg208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The MPR ID could not be made.
        /// </summary>
        public static string msg209 {
            get {
                return ResourceManager.GetString("msg209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Register
        /// </summary>
        public static string msg210 {
            get {
                return ResourceManager.GetString("msg210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The registration keys will be registered on the server.
        /// </summary>
        public static string msg211 {
            get {
                return ResourceManager.GetString("msg211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The server restarts after the registration.
        /// </summary>
        public static string msg212 {
            get {
                return ResourceManager.GetString("msg212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The restart request could not be uploaded to the server.
        /// </summary>
        public static string msg213 {
            get {
                return ResourceManager.GetString("msg213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Warning
        /// </summary>
        public static string msg214 {
            get {
                return ResourceManager.GetString("msg214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recording and monitoring stop while the server restarts.
        /// </summary>
        public static string msg215 {
            get {
                return ResourceManager.GetString("msg215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Do you want to continue?
        /// </summary>
        public static string msg216 {
            get {
                return ResourceManager.GetString("msg216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The help file is missing.
        /// </summary>
        public static string msg217 {
            get {
                return ResourceManager.GetString("msg217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The registration key is not valid.
        /// </summary>
        public static string msg218 {
            get {
                return ResourceManager.GetString("msg218", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Only a WV-ASE901 key can be registered on this server.
        /// </summary>
        public static string msg219 {
            get {
                return ResourceManager.GetString("msg219", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The same key is entered twice.
        /// </summary>
        public static string msg221 {
            get {
                return ResourceManager.GetString("msg221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A WV-ASE904 key needs a WV-ASC970 key.
        /// </summary>
        public static string msg222 {
            get {
                return ResourceManager.GetString("msg222", resourceCulture);
            }
        }
    }
}
