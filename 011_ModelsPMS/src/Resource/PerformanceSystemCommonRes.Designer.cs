namespace Models.PMS.Resource {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PerformanceSystemCommonRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PerformanceSystemCommonRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.PMS.Resource.PerformanceSystemCommonRes", typeof(PerformanceSystemCommonRes).Assembly);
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
        
        public static string AppraisalGoalObjectiveCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalGoalObjectiveCodeValidation", resourceCulture);
            }
        }
        
        public static string AppraisalGoalObjectiveDetailCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalGoalObjectiveDetailCodeValidation", resourceCulture);
            }
        }
        
        public static string AppraisalGoalSettingCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalGoalSettingCodeValidation", resourceCulture);
            }
        }
        
        public static string AppraisalGoalSettingDetailCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalGoalSettingDetailCodeValidation", resourceCulture);
            }
        }
        
        public static string AppraisalSettingCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalSettingCodeValidation", resourceCulture);
            }
        }
        
        public static string AppraisalSettingDetailCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalSettingDetailCodeValidation", resourceCulture);
            }
        }
        
        public static string AppraisalSettingPeriodCodeValidation {
            get {
                return ResourceManager.GetString("AppraisalSettingPeriodCodeValidation", resourceCulture);
            }
        }
        
        public static string ApprovedStatusRequired {
            get {
                return ResourceManager.GetString("ApprovedStatusRequired", resourceCulture);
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
        
        public static string AttendancePointRequired {
            get {
                return ResourceManager.GetString("AttendancePointRequired", resourceCulture);
            }
        }
        
        public static string AttendanceRuleTypeCodeRequired {
            get {
                return ResourceManager.GetString("AttendanceRuleTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string CommentRequired {
            get {
                return ResourceManager.GetString("CommentRequired", resourceCulture);
            }
        }
        
        public static string CompanyGoalCodeRequired {
            get {
                return ResourceManager.GetString("CompanyGoalCodeRequired", resourceCulture);
            }
        }
        
        public static string CompetencyCodeRequired {
            get {
                return ResourceManager.GetString("CompetencyCodeRequired", resourceCulture);
            }
        }
        
        public static string CompetencyCodeValidation {
            get {
                return ResourceManager.GetString("CompetencyCodeValidation", resourceCulture);
            }
        }
        
        public static string CompetencyElementCodeValidation {
            get {
                return ResourceManager.GetString("CompetencyElementCodeValidation", resourceCulture);
            }
        }
        
        public static string CompetencyEvaluationCommentMandatoryRequired {
            get {
                return ResourceManager.GetString("CompetencyEvaluationCommentMandatoryRequired", resourceCulture);
            }
        }
        
        public static string CompetencyManagerHierarchiesRequired {
            get {
                return ResourceManager.GetString("CompetencyManagerHierarchiesRequired", resourceCulture);
            }
        }
        
        public static string CompetencyRuleCodeRequired {
            get {
                return ResourceManager.GetString("CompetencyRuleCodeRequired", resourceCulture);
            }
        }
        
        public static string CompetencyTypeCodeRequired {
            get {
                return ResourceManager.GetString("CompetencyTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string CompetencyTypeCodeValidation {
            get {
                return ResourceManager.GetString("CompetencyTypeCodeValidation", resourceCulture);
            }
        }
        
        public static string DeparmentCodeRequired {
            get {
                return ResourceManager.GetString("DeparmentCodeRequired", resourceCulture);
            }
        }
        
        public static string DepartmentCodeRequired {
            get {
                return ResourceManager.GetString("DepartmentCodeRequired", resourceCulture);
            }
        }
        
        public static string DescriptionEnExceededMaxLength {
            get {
                return ResourceManager.GetString("DescriptionEnExceededMaxLength", resourceCulture);
            }
        }
        
        public static string EmployeeCodeRequired {
            get {
                return ResourceManager.GetString("EmployeeCodeRequired", resourceCulture);
            }
        }
        
        public static string EvaluationCodeRequired {
            get {
                return ResourceManager.GetString("EvaluationCodeRequired", resourceCulture);
            }
        }
        
        public static string EvaluationCodeValidation {
            get {
                return ResourceManager.GetString("EvaluationCodeValidation", resourceCulture);
            }
        }
        
        public static string EvaluationTypeCodeRequired {
            get {
                return ResourceManager.GetString("EvaluationTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string ForwardToUserIdRequired {
            get {
                return ResourceManager.GetString("ForwardToUserIdRequired", resourceCulture);
            }
        }
        
        public static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        public static string FromHierarchyLabel {
            get {
                return ResourceManager.GetString("FromHierarchyLabel", resourceCulture);
            }
        }
        
        public static string GoalTypeCodeRequired {
            get {
                return ResourceManager.GetString("GoalTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string GoalTypeCodeValidation {
            get {
                return ResourceManager.GetString("GoalTypeCodeValidation", resourceCulture);
            }
        }
        
        public static string IndicatorTypeRequiredMsg {
            get {
                return ResourceManager.GetString("IndicatorTypeRequiredMsg", resourceCulture);
            }
        }
        
        public static string KPICalculationMethodCodeRequired {
            get {
                return ResourceManager.GetString("KPICalculationMethodCodeRequired", resourceCulture);
            }
        }
        
        public static string KPIElementCodeRequired {
            get {
                return ResourceManager.GetString("KPIElementCodeRequired", resourceCulture);
            }
        }
        
        public static string KPIElementUserTypesListRequired {
            get {
                return ResourceManager.GetString("KPIElementUserTypesListRequired", resourceCulture);
            }
        }
        
        public static string ManagerEvaluatorTypeRequired {
            get {
                return ResourceManager.GetString("ManagerEvaluatorTypeRequired", resourceCulture);
            }
        }
        
        public static string MangerUserCodeRequired {
            get {
                return ResourceManager.GetString("MangerUserCodeRequired", resourceCulture);
            }
        }
        
        public static string MaximumDaysRequiredMsg {
            get {
                return ResourceManager.GetString("MaximumDaysRequiredMsg", resourceCulture);
            }
        }
        
        public static string MeasureToolCodeRequired {
            get {
                return ResourceManager.GetString("MeasureToolCodeRequired", resourceCulture);
            }
        }
        
        public static string MeasureToolCodeValidation {
            get {
                return ResourceManager.GetString("MeasureToolCodeValidation", resourceCulture);
            }
        }
        
        public static string MeasureTypeCodeRequired {
            get {
                return ResourceManager.GetString("MeasureTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string MgsCompanyGoalCodeValidation {
            get {
                return ResourceManager.GetString("MgsCompanyGoalCodeValidation", resourceCulture);
            }
        }
        
        public static string MgsKPIElementCodeValidation {
            get {
                return ResourceManager.GetString("MgsKPIElementCodeValidation", resourceCulture);
            }
        }
        
        public static string MgsObjectiveCodeRequired {
            get {
                return ResourceManager.GetString("MgsObjectiveCodeRequired", resourceCulture);
            }
        }
        
        public static string MgsObjectiveCodeValidation {
            get {
                return ResourceManager.GetString("MgsObjectiveCodeValidation", resourceCulture);
            }
        }
        
        public static string MsgCantDeleteAppraisalSetting {
            get {
                return ResourceManager.GetString("MsgCantDeleteAppraisalSetting", resourceCulture);
            }
        }
        
        public static string MsgCantDuplicatMangerCodeWithDepartment {
            get {
                return ResourceManager.GetString("MsgCantDuplicatMangerCodeWithDepartment", resourceCulture);
            }
        }
        
        public static string MsgCantDuplicateEmpCodes {
            get {
                return ResourceManager.GetString("MsgCantDuplicateEmpCodes", resourceCulture);
            }
        }
        
        public static string MsgCantEditEvaluationType {
            get {
                return ResourceManager.GetString("MsgCantEditEvaluationType", resourceCulture);
            }
        }
        
        public static string MsgCantSaveHaveClosedEvaluation {
            get {
                return ResourceManager.GetString("MsgCantSaveHaveClosedEvaluation", resourceCulture);
            }
        }
        
        public static string MsgCantSubmitAppraisalEmployeeKPI {
            get {
                return ResourceManager.GetString("MsgCantSubmitAppraisalEmployeeKPI", resourceCulture);
            }
        }
        
        public static string MsgCantSubmitHaveCompetencyApproval {
            get {
                return ResourceManager.GetString("MsgCantSubmitHaveCompetencyApproval", resourceCulture);
            }
        }
        
        public static string MsgCantdublicateUserCode {
            get {
                return ResourceManager.GetString("MsgCantdublicateUserCode", resourceCulture);
            }
        }
        
        public static string MsgCompetencyCode {
            get {
                return ResourceManager.GetString("MsgCompetencyCode", resourceCulture);
            }
        }
        
        public static string MsgCompetencyManagerUserEmployeesRequired {
            get {
                return ResourceManager.GetString("MsgCompetencyManagerUserEmployeesRequired", resourceCulture);
            }
        }
        
        public static string MsgCompetencyToDateMustGraterThanCompetencyFromDate {
            get {
                return ResourceManager.GetString("MsgCompetencyToDateMustGraterThanCompetencyFromDate", resourceCulture);
            }
        }
        
        public static string MsgDuplicateCompetency {
            get {
                return ResourceManager.GetString("MsgDuplicateCompetency", resourceCulture);
            }
        }
        
        public static string MsgDuplicateCompetencyType {
            get {
                return ResourceManager.GetString("MsgDuplicateCompetencyType", resourceCulture);
            }
        }
        
        public static string MsgDuplicateSubEvaluation {
            get {
                return ResourceManager.GetString("MsgDuplicateSubEvaluation", resourceCulture);
            }
        }
        
        public static string MsgEmployeeInTrackNotFound {
            get {
                return ResourceManager.GetString("MsgEmployeeInTrackNotFound", resourceCulture);
            }
        }
        
        public static string MsgEmployeeTotalKpisWeightMustBe100 {
            get {
                return ResourceManager.GetString("MsgEmployeeTotalKpisWeightMustBe100", resourceCulture);
            }
        }
        
        public static string MsgEmployeesNotSetEvaluatorInCompetencyTypeSetting {
            get {
                return ResourceManager.GetString("MsgEmployeesNotSetEvaluatorInCompetencyTypeSetting", resourceCulture);
            }
        }
        
        public static string MsgEnterCompetencyManagerUser {
            get {
                return ResourceManager.GetString("MsgEnterCompetencyManagerUser", resourceCulture);
            }
        }
        
        public static string MsgExistPriorityWithAppraisalSetting {
            get {
                return ResourceManager.GetString("MsgExistPriorityWithAppraisalSetting", resourceCulture);
            }
        }
        
        public static string MsgKPIToDateMustGraterThanKPIFromDate {
            get {
                return ResourceManager.GetString("MsgKPIToDateMustGraterThanKPIFromDate", resourceCulture);
            }
        }
        
        public static string MsgManagerHasBeenAddedToDepartment {
            get {
                return ResourceManager.GetString("MsgManagerHasBeenAddedToDepartment", resourceCulture);
            }
        }
        
        public static string MsgMustEnterAtleastoneItem {
            get {
                return ResourceManager.GetString("MsgMustEnterAtleastoneItem", resourceCulture);
            }
        }
        
        public static string MsgMustEnterData {
            get {
                return ResourceManager.GetString("MsgMustEnterData", resourceCulture);
            }
        }
        
        public static string MsgNoEmployeeAssignedToSubEvaluation {
            get {
                return ResourceManager.GetString("MsgNoEmployeeAssignedToSubEvaluation", resourceCulture);
            }
        }
        
        public static string MsgPYearValidation {
            get {
                return ResourceManager.GetString("MsgPYearValidation", resourceCulture);
            }
        }
        
        public static string MsgPeriodMaximumAndMinimum {
            get {
                return ResourceManager.GetString("MsgPeriodMaximumAndMinimum", resourceCulture);
            }
        }
        
        public static string MsgPeriodMaximummustBeGraterOrEqualTarget {
            get {
                return ResourceManager.GetString("MsgPeriodMaximummustBeGraterOrEqualTarget", resourceCulture);
            }
        }
        
        public static string MsgPeriodMinimummustBeLessTarget {
            get {
                return ResourceManager.GetString("MsgPeriodMinimummustBeLessTarget", resourceCulture);
            }
        }
        
        public static string MsgResultNotGraterThanMaxOrNotLessThanMin {
            get {
                return ResourceManager.GetString("MsgResultNotGraterThanMaxOrNotLessThanMin", resourceCulture);
            }
        }
        
        public static string MsgSumKPIAndCompetencyMustbe100 {
            get {
                return ResourceManager.GetString("MsgSumKPIAndCompetencyMustbe100", resourceCulture);
            }
        }
        
        public static string MsgSumPeriodTargetMustEqualKpiTotalTarget {
            get {
                return ResourceManager.GetString("MsgSumPeriodTargetMustEqualKpiTotalTarget", resourceCulture);
            }
        }
        
        public static string MsgThisItemCanNotDeleted {
            get {
                return ResourceManager.GetString("MsgThisItemCanNotDeleted", resourceCulture);
            }
        }
        
        public static string MsgWeightPercentMustBe100 {
            get {
                return ResourceManager.GetString("MsgWeightPercentMustBe100", resourceCulture);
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
        
        public static string NotSubjectLabel {
            get {
                return ResourceManager.GetString("NotSubjectLabel", resourceCulture);
            }
        }
        
        public static string PYearRequired {
            get {
                return ResourceManager.GetString("PYearRequired", resourceCulture);
            }
        }
        
        public static string PriorityRequired {
            get {
                return ResourceManager.GetString("PriorityRequired", resourceCulture);
            }
        }
        
        public static string ReportCodeRequired {
            get {
                return ResourceManager.GetString("ReportCodeRequired", resourceCulture);
            }
        }
        
        public static string ResponsibleCompetencyUserIdRequired {
            get {
                return ResourceManager.GetString("ResponsibleCompetencyUserIdRequired", resourceCulture);
            }
        }
        
        public static string ResponsibleKPIUserIdRequired {
            get {
                return ResourceManager.GetString("ResponsibleKPIUserIdRequired", resourceCulture);
            }
        }
        
        public static string ResultRequired {
            get {
                return ResourceManager.GetString("ResultRequired", resourceCulture);
            }
        }
        
        public static string SpecificUserLabel {
            get {
                return ResourceManager.GetString("SpecificUserLabel", resourceCulture);
            }
        }
        
        public static string SubEvaluationCodeRequired {
            get {
                return ResourceManager.GetString("SubEvaluationCodeRequired", resourceCulture);
            }
        }
        
        public static string SubEvaluationCodeValidation {
            get {
                return ResourceManager.GetString("SubEvaluationCodeValidation", resourceCulture);
            }
        }
        
        public static string SubjectLabel {
            get {
                return ResourceManager.GetString("SubjectLabel", resourceCulture);
            }
        }
        
        public static string SubjectToEvaluateRequired {
            get {
                return ResourceManager.GetString("SubjectToEvaluateRequired", resourceCulture);
            }
        }
        
        public static string TargetRequired {
            get {
                return ResourceManager.GetString("TargetRequired", resourceCulture);
            }
        }
        
        public static string ToDateMustGraterThanFromDate {
            get {
                return ResourceManager.GetString("ToDateMustGraterThanFromDate", resourceCulture);
            }
        }
        
        public static string ToDateRequired {
            get {
                return ResourceManager.GetString("ToDateRequired", resourceCulture);
            }
        }
        
        public static string TrackCodeRequired {
            get {
                return ResourceManager.GetString("TrackCodeRequired", resourceCulture);
            }
        }
        
        public static string UserTypeCodeRequired {
            get {
                return ResourceManager.GetString("UserTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string ValidationSelectOneItemAtlest {
            get {
                return ResourceManager.GetString("ValidationSelectOneItemAtlest", resourceCulture);
            }
        }
        
        public static string WeightRequired {
            get {
                return ResourceManager.GetString("WeightRequired", resourceCulture);
            }
        }
    }
}
