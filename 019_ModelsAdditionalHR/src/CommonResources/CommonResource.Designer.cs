namespace Models.AdditionalHR.CommonResources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CommonResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CommonResource() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdditionalHR.CommonResources.CommonResource", typeof(CommonResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string MsgArabic {
            get {
                return ResourceManager.GetString("MsgArabic", resourceCulture);
            }
        }
        
        public static string MsgEnglish {
            get {
                return ResourceManager.GetString("MsgEnglish", resourceCulture);
            }
        }
        
        public static string MsgHindi {
            get {
                return ResourceManager.GetString("MsgHindi", resourceCulture);
            }
        }
        
        public static string MsgUrdu {
            get {
                return ResourceManager.GetString("MsgUrdu", resourceCulture);
            }
        }
    }
}
