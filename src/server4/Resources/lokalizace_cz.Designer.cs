namespace server4.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class lokalizace_cz {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal lokalizace_cz() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("server4.Resources.lokalizace_cz", typeof(lokalizace_cz).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string bclose {
            get {
                return ResourceManager.GetString("bclose", resourceCulture);
            }
        }
        
        internal static string bcolonize {
            get {
                return ResourceManager.GetString("bcolonize", resourceCulture);
            }
        }
        
        internal static string bmovefleet {
            get {
                return ResourceManager.GetString("bmovefleet", resourceCulture);
            }
        }
        
        internal static string bnavod {
            get {
                return ResourceManager.GetString("bnavod", resourceCulture);
            }
        }
        
        internal static string bnextfleet {
            get {
                return ResourceManager.GetString("bnextfleet", resourceCulture);
            }
        }
        
        internal static string bprehled {
            get {
                return ResourceManager.GetString("bprehled", resourceCulture);
            }
        }
        
        internal static string bresearch {
            get {
                return ResourceManager.GetString("bresearch", resourceCulture);
            }
        }
        
        internal static string btah {
            get {
                return ResourceManager.GetString("btah", resourceCulture);
            }
        }
        
        internal static string bworkshop {
            get {
                return ResourceManager.GetString("bworkshop", resourceCulture);
            }
        }
        
        internal static string predek_bt_about {
            get {
                return ResourceManager.GetString("predek_bt_about", resourceCulture);
            }
        }
        
        internal static string predek_bt_continuegame {
            get {
                return ResourceManager.GetString("predek_bt_continuegame", resourceCulture);
            }
        }
        
        internal static string predek_bt_exit {
            get {
                return ResourceManager.GetString("predek_bt_exit", resourceCulture);
            }
        }
        
        internal static string predek_bt_load {
            get {
                return ResourceManager.GetString("predek_bt_load", resourceCulture);
            }
        }
        
        internal static string predek_bt_newgame {
            get {
                return ResourceManager.GetString("predek_bt_newgame", resourceCulture);
            }
        }
        
        internal static string predek_bt_options {
            get {
                return ResourceManager.GetString("predek_bt_options", resourceCulture);
            }
        }
        
        internal static string predek_bt_save {
            get {
                return ResourceManager.GetString("predek_bt_save", resourceCulture);
            }
        }
    }
}
