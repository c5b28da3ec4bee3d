namespace Models.Recruitment.Resource {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RecruitmentCommonRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal RecruitmentCommonRes() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Recruitment.Resource.RecruitmentCommonRes", typeof(RecruitmentCommonRes).Assembly);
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
        
        public static string AnswerDescriptionExceededMaxLength {
            get {
                return ResourceManager.GetString("AnswerDescriptionExceededMaxLength", resourceCulture);
            }
        }
        
        public static string AnswerRequired {
            get {
                return ResourceManager.GetString("AnswerRequired", resourceCulture);
            }
        }
        
        public static string ApprovedLabel {
            get {
                return ResourceManager.GetString("ApprovedLabel", resourceCulture);
            }
        }
        
        public static string Arabic_NameAlreadyExist {
            get {
                return ResourceManager.GetString("Arabic_NameAlreadyExist", resourceCulture);
            }
        }
        
        public static string Arabic_NameExceededMaxLength {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string Arabic_NameExceededMaxLength100 {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength100", resourceCulture);
            }
        }
        
        public static string Arabic_NameExceededMaxLength150 {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength150", resourceCulture);
            }
        }
        
        public static string Arabic_NameRequired {
            get {
                return ResourceManager.GetString("Arabic_NameRequired", resourceCulture);
            }
        }
        
        public static string BirthDateRequired {
            get {
                return ResourceManager.GetString("BirthDateRequired", resourceCulture);
            }
        }
        
        public static string CheckmarkLabel {
            get {
                return ResourceManager.GetString("CheckmarkLabel", resourceCulture);
            }
        }
        
        public static string CityRequired {
            get {
                return ResourceManager.GetString("CityRequired", resourceCulture);
            }
        }
        
        public static string CompanyDomainRequired {
            get {
                return ResourceManager.GetString("CompanyDomainRequired", resourceCulture);
            }
        }
        
        public static string CompanyNameRequired {
            get {
                return ResourceManager.GetString("CompanyNameRequired", resourceCulture);
            }
        }
        
        public static string CompanySizeRequired {
            get {
                return ResourceManager.GetString("CompanySizeRequired", resourceCulture);
            }
        }
        
        public static string CountryRequired {
            get {
                return ResourceManager.GetString("CountryRequired", resourceCulture);
            }
        }
        
        public static string EmailExceededMaxLength {
            get {
                return ResourceManager.GetString("EmailExceededMaxLength", resourceCulture);
            }
        }
        
        public static string EmailRequired {
            get {
                return ResourceManager.GetString("EmailRequired", resourceCulture);
            }
        }
        
        public static string Femalelabel {
            get {
                return ResourceManager.GetString("Femalelabel", resourceCulture);
            }
        }
        
        public static string FlagLabel {
            get {
                return ResourceManager.GetString("FlagLabel", resourceCulture);
            }
        }
        
        public static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        public static string FromNumberRange {
            get {
                return ResourceManager.GetString("FromNumberRange", resourceCulture);
            }
        }
        
        public static string GenderRequired {
            get {
                return ResourceManager.GetString("GenderRequired", resourceCulture);
            }
        }
        
        public static string HeartLabel {
            get {
                return ResourceManager.GetString("HeartLabel", resourceCulture);
            }
        }
        
        public static string IdentityNumberRequired {
            get {
                return ResourceManager.GetString("IdentityNumberRequired", resourceCulture);
            }
        }
        
        public static string JobOfferParameterGroupRequired {
            get {
                return ResourceManager.GetString("JobOfferParameterGroupRequired", resourceCulture);
            }
        }
        
        public static string LightbulbLabel {
            get {
                return ResourceManager.GetString("LightbulbLabel", resourceCulture);
            }
        }
        
        public static string MSGPending {
            get {
                return ResourceManager.GetString("MSGPending", resourceCulture);
            }
        }
        
        public static string Malelabel {
            get {
                return ResourceManager.GetString("Malelabel", resourceCulture);
            }
        }
        
        public static string MaritalRequired {
            get {
                return ResourceManager.GetString("MaritalRequired", resourceCulture);
            }
        }
        
        public static string MsgAcceptable {
            get {
                return ResourceManager.GetString("MsgAcceptable", resourceCulture);
            }
        }
        
        public static string MsgCompanyDomainRelatedToJobs {
            get {
                return ResourceManager.GetString("MsgCompanyDomainRelatedToJobs", resourceCulture);
            }
        }
        
        public static string MsgCompatible {
            get {
                return ResourceManager.GetString("MsgCompatible", resourceCulture);
            }
        }
        
        public static string MsgDateRequired {
            get {
                return ResourceManager.GetString("MsgDateRequired", resourceCulture);
            }
        }
        
        public static string MsgDeleteJobError {
            get {
                return ResourceManager.GetString("MsgDeleteJobError", resourceCulture);
            }
        }
        
        public static string MsgEmailIsExist {
            get {
                return ResourceManager.GetString("MsgEmailIsExist", resourceCulture);
            }
        }
        
        public static string MsgErrorWhileSendEmail {
            get {
                return ResourceManager.GetString("MsgErrorWhileSendEmail", resourceCulture);
            }
        }
        
        public static string MsgForeignerNameArRequired {
            get {
                return ResourceManager.GetString("MsgForeignerNameArRequired", resourceCulture);
            }
        }
        
        public static string MsgForeignerNameRequired {
            get {
                return ResourceManager.GetString("MsgForeignerNameRequired", resourceCulture);
            }
        }
        
        public static string MsgInCompatible {
            get {
                return ResourceManager.GetString("MsgInCompatible", resourceCulture);
            }
        }
        
        public static string MsgInvalidUserNameOrEmail {
            get {
                return ResourceManager.GetString("MsgInvalidUserNameOrEmail", resourceCulture);
            }
        }
        
        public static string MsgIsFromToExist {
            get {
                return ResourceManager.GetString("MsgIsFromToExist", resourceCulture);
            }
        }
        
        public static string MsgIsHired {
            get {
                return ResourceManager.GetString("MsgIsHired", resourceCulture);
            }
        }
        
        public static string MsgIsRefused {
            get {
                return ResourceManager.GetString("MsgIsRefused", resourceCulture);
            }
        }
        
        public static string MsgJobCategoryRelatedToJobs {
            get {
                return ResourceManager.GetString("MsgJobCategoryRelatedToJobs", resourceCulture);
            }
        }
        
        public static string MsgNotEvaluated {
            get {
                return ResourceManager.GetString("MsgNotEvaluated", resourceCulture);
            }
        }
        
        public static string MsgNotExist {
            get {
                return ResourceManager.GetString("MsgNotExist", resourceCulture);
            }
        }
        
        public static string MsgQuestionDescriptionExist {
            get {
                return ResourceManager.GetString("MsgQuestionDescriptionExist", resourceCulture);
            }
        }
        
        public static string MsgRejectHiringRelatedToHiringDetails {
            get {
                return ResourceManager.GetString("MsgRejectHiringRelatedToHiringDetails", resourceCulture);
            }
        }
        
        public static string MsgRejected {
            get {
                return ResourceManager.GetString("MsgRejected", resourceCulture);
            }
        }
        
        public static string MsgToTimeMustGraterThanFromTime {
            get {
                return ResourceManager.GetString("MsgToTimeMustGraterThanFromTime", resourceCulture);
            }
        }
        
        public static string NameAlreadyExist {
            get {
                return ResourceManager.GetString("NameAlreadyExist", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength {
            get {
                return ResourceManager.GetString("NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength100 {
            get {
                return ResourceManager.GetString("NameExceededMaxLength100", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength150 {
            get {
                return ResourceManager.GetString("NameExceededMaxLength150", resourceCulture);
            }
        }
        
        public static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }
        
        public static string NationalityRequired {
            get {
                return ResourceManager.GetString("NationalityRequired", resourceCulture);
            }
        }
        
        public static string NotExistdata {
            get {
                return ResourceManager.GetString("NotExistdata", resourceCulture);
            }
        }
        
        public static string NumberLabel {
            get {
                return ResourceManager.GetString("NumberLabel", resourceCulture);
            }
        }
        
        public static string OrderNoAlreadyExist {
            get {
                return ResourceManager.GetString("OrderNoAlreadyExist", resourceCulture);
            }
        }
        
        public static string OrderNoRange {
            get {
                return ResourceManager.GetString("OrderNoRange", resourceCulture);
            }
        }
        
        public static string OrderNoRequired {
            get {
                return ResourceManager.GetString("OrderNoRequired", resourceCulture);
            }
        }
        
        public static string ParameterTypeRequired {
            get {
                return ResourceManager.GetString("ParameterTypeRequired", resourceCulture);
            }
        }
        
        public static string PhoneNumberRequired {
            get {
                return ResourceManager.GetString("PhoneNumberRequired", resourceCulture);
            }
        }
        
        public static string QuestionDescriptionExceededMaxLength {
            get {
                return ResourceManager.GetString("QuestionDescriptionExceededMaxLength", resourceCulture);
            }
        }
        
        public static string QuestionDescriptionRequired {
            get {
                return ResourceManager.GetString("QuestionDescriptionRequired", resourceCulture);
            }
        }
        
        public static string QuestionGradeRequired {
            get {
                return ResourceManager.GetString("QuestionGradeRequired", resourceCulture);
            }
        }
        
        public static string QuestionKindRequired {
            get {
                return ResourceManager.GetString("QuestionKindRequired", resourceCulture);
            }
        }
        
        public static string QuestionTypeRequired {
            get {
                return ResourceManager.GetString("QuestionTypeRequired", resourceCulture);
            }
        }
        
        public static string RecruitJobCodeRequired {
            get {
                return ResourceManager.GetString("RecruitJobCodeRequired", resourceCulture);
            }
        }
        
        public static string RejectedLabel {
            get {
                return ResourceManager.GetString("RejectedLabel", resourceCulture);
            }
        }
        
        public static string ReviewLabel {
            get {
                return ResourceManager.GetString("ReviewLabel", resourceCulture);
            }
        }
        
        public static string RibbonLabel {
            get {
                return ResourceManager.GetString("RibbonLabel", resourceCulture);
            }
        }
        
        public static string SmileFaceLabe {
            get {
                return ResourceManager.GetString("SmileFaceLabe", resourceCulture);
            }
        }
        
        public static string StarLabel {
            get {
                return ResourceManager.GetString("StarLabel", resourceCulture);
            }
        }
        
        public static string ThisPositionStillActive {
            get {
                return ResourceManager.GetString("ThisPositionStillActive", resourceCulture);
            }
        }
        
        public static string ThumblikeLabel {
            get {
                return ResourceManager.GetString("ThumblikeLabel", resourceCulture);
            }
        }
        
        public static string ToDateRequired {
            get {
                return ResourceManager.GetString("ToDateRequired", resourceCulture);
            }
        }
        
        public static string TrophyLabel {
            get {
                return ResourceManager.GetString("TrophyLabel", resourceCulture);
            }
        }
        
        public static string WeakMatchLabel {
            get {
                return ResourceManager.GetString("WeakMatchLabel", resourceCulture);
            }
        }
    }
}
