namespace Models.PMS.Resource {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PMSCommonRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PMSCommonRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.PMS.Resource.PMSCommonRes", typeof(PMSCommonRes).Assembly);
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
        
        public static string AllLabel {
            get {
                return ResourceManager.GetString("AllLabel", resourceCulture);
            }
        }
        
        public static string Arabic_NameExceededMaxLength {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string Arabic_NameRequired {
            get {
                return ResourceManager.GetString("Arabic_NameRequired", resourceCulture);
            }
        }
        
        public static string CompetenceLabel {
            get {
                return ResourceManager.GetString("CompetenceLabel", resourceCulture);
            }
        }
        
        public static string CompetencyKPILabel {
            get {
                return ResourceManager.GetString("CompetencyKPILabel", resourceCulture);
            }
        }
        
        public static string CompetencyLabel {
            get {
                return ResourceManager.GetString("CompetencyLabel", resourceCulture);
            }
        }
        
        public static string EvaluatedLabel {
            get {
                return ResourceManager.GetString("EvaluatedLabel", resourceCulture);
            }
        }
        
        public static string KPILabel {
            get {
                return ResourceManager.GetString("KPILabel", resourceCulture);
            }
        }
        
        public static string KeyPerformanceIndicatorLabel {
            get {
                return ResourceManager.GetString("KeyPerformanceIndicatorLabel", resourceCulture);
            }
        }
        
        public static string ManagersLabel {
            get {
                return ResourceManager.GetString("ManagersLabel", resourceCulture);
            }
        }
        
        public static string MeasureSettingCanNotDeleted {
            get {
                return ResourceManager.GetString("MeasureSettingCanNotDeleted", resourceCulture);
            }
        }
        
        public static string MeasureSettingCanNotModified {
            get {
                return ResourceManager.GetString("MeasureSettingCanNotModified", resourceCulture);
            }
        }
        
        public static string MsgThisItemCanNotDeleted {
            get {
                return ResourceManager.GetString("MsgThisItemCanNotDeleted", resourceCulture);
            }
        }
        
        public static string MsgThisItemCanNotModified {
            get {
                return ResourceManager.GetString("MsgThisItemCanNotModified", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength {
            get {
                return ResourceManager.GetString("NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }
        
        public static string NotExistdata {
            get {
                return ResourceManager.GetString("NotExistdata", resourceCulture);
            }
        }
        
        public static string PendingLabel {
            get {
                return ResourceManager.GetString("PendingLabel", resourceCulture);
            }
        }
        
        public static string SelfLabel {
            get {
                return ResourceManager.GetString("SelfLabel", resourceCulture);
            }
        }
    }
}
