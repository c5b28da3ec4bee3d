// Permission codes that the controllers hand to DALTATOPermissionAction; numbered beside the literal codes of their module.
namespace SharedKernel.Global.Filters
{
    /// <summary>
    /// Each nested class takes a block of ten codes: CVBankPermission 24101 to 24105,
    /// CandidatesStatus 24111, CompanyDomain 24121 to 24127, CompanySize 24131 to 24137,
    /// EndorsementPermission 24141 and EvaluationInterviewStage 24151 to 24152. No two codes shown
    /// in these files are the same.
    /// </summary>
    public static class EmployeeAccessPermissions
    {
        public static class CVBankPermission
        {
            public const int AccessClass = 24101;
            public const int AddNewClass = 24102;
            public const int DeleteClass = 24103;
            public const int ShowDetailsOffline = 24104;
            public const int UnderEdit = 24105;
        }

        public static class CandidatesStatus
        {
            public const int ShowGridDataClass = 24111;
        }

        /// <summary>
        /// CompanyDomain and CompanySize list the same seven names in the same order, so matching
        /// members differ only in the tens digit: DeleteClass is 24122 here and 24132 in
        /// CompanySize.
        /// </summary>
        public static class CompanyDomain
        {
            public const int AddClass = 24121;
            public const int DeleteClass = 24122;
            public const int EditDataClass = 24123;
            public const int ShowEditDataClass = 24124;
            public const int ShowGridDataClass = 24125;
            public const int UnderAdd = 24126;
            public const int UnderEdit = 24127;
        }

        public static class CompanySize
        {
            public const int AddClass = 24131;
            public const int DeleteClass = 24132;
            public const int EditDataClass = 24133;
            public const int ShowEditDataClass = 24134;
            public const int ShowGridDataClass = 24135;
            public const int UnderAdd = 24136;
            public const int UnderEdit = 24137;
        }

        public static class EndorsementPermission
        {
            public const int UnderEdit = 24141;
        }

        public static class EvaluationInterviewStage
        {
            public const int AccessClass = 24151;
            public const int DeleteClass = 24152;
        }
    }

    /// <summary>
    /// Permissions and Permission differ by one letter and hold different codes.
    /// QuestionnaireTemplateGrid to QuestionnaireTemplateDelate take 24161 to 24164, the block
    /// after EvaluationInterviewStage.
    /// </summary>
    public static class Permissions
    {
        public const int QuestionnaireTemplateGrid = 24161;
        public const int QuestionnaireTemplateAdd = 24162;
        public const int QuestionnaireTemplateEdit = 24163;
        public const int QuestionnaireTemplateDelate = 24164;
    }

    /// <summary>
    /// Two runs of five codes, each ordered view, detail, add, edit and delete: RecruitJob takes
    /// 24171 to 24175 and RecruitJobQuestion takes 24176 to 24180.
    /// </summary>
    public static class Permission
    {
        public const int ViewRecruitJob = 24171;
        public const int ViewRecruitJobDetial = 24172;
        public const int AddRecruitJob = 24173;
        public const int EditRecruitJob = 24174;
        public const int DeleteRecruitJob = 24175;
        public const int ViewRecruitJobQuestion = 24176;
        public const int ViewRecruitJobQuestionDetial = 24177;
        public const int AddRecruitJobQuestion = 24178;
        public const int EditRecruitJobQuestion = 24179;
        public const int DeleteRecruitJobQuestion = 24180;
    }

    /// <summary>
    /// An enum instead of const ints, so a member must be cast to int wherever an int code is
    /// expected. Survey codes take one block of ten per screen from 5201 to 5233, and
    /// EmployeeSurvey has no delete code. The two Recruitment_CndidateInvitation members take 24191
    /// and 24192 in the recruitment range.
    /// </summary>
    public enum AdditionalHRPermissions
    {
        SurveyType_GetAll = 5201,
        SurveyType_Post = 5202,
        SurveyType_Put = 5203,
        SurveyType_Delete = 5204,
        SurveyCategory_GetAll = 5211,
        SurveyCategory_Post = 5212,
        SurveyCategory_Put = 5213,
        SurveyCategory_Delete = 5214,
        Survey_GetAll = 5221,
        Survey_Post = 5222,
        Survey_Put = 5223,
        Survey_Delete = 5224,
        EmployeeSurvey_GetAll = 5231,
        EmployeeSurvey_Post = 5232,
        EmployeeSurvey_Put = 5233,
        Recruitment_CndidateInvitation_Search = 24191,
        Recruitment_CndidateInvitation_SendInvitation = 24192
    }

    /// <summary>
    /// Evaluation, EvaluationKPI, Competency, EmployeeOpinion and OpinionSetting take the blocks
    /// starting at 26201, 26211, 26221, 26231 and 26241. Only Evaluation and Competency have all
    /// four codes for view, add, edit and delete.
    /// </summary>
    public static class SharedPermission
    {
        public const int Evaluation = 26201;
        public const int Evaluation_Add = 26202;
        public const int Evaluation_Edit = 26203;
        public const int Evaluation_Delete = 26204;
        public const int EvaluationKPI = 26211;
        public const int EvaluationKPI_Add = 26212;
        public const int Competency = 26221;
        public const int Competency_Add = 26222;
        public const int Competency_Edit = 26223;
        public const int Competency_Delete = 26224;
        public const int EmployeeOpinion = 26231;
        public const int EmployeeOpinion_Edit = 26232;
        public const int OpinionSetting = 26241;
        public const int OpinionSetting_Add = 26242;
    }

    /// <summary>
    /// Screen, Create, Update and Delete end in 1 to 4 in the blocks from 26251 to 26281, and
    /// EmployeeService.PerformanceSystem continues the range from 26291.
    /// </summary>
    public static class PMSPermision
    {
        public const int EvaluationTrack_Screen = 26251;
        public const int EvaluationTrack_Create = 26252;
        public const int EvaluationTrack_Update = 26253;
        public const int EvaluationTrack_Delete = 26254;
        public const int GoalType_Screen = 26261;
        public const int GoalType_Create = 26262;
        public const int GoalType_Update = 26263;
        public const int GoalType_Delete = 26264;
        public const int KPIElement_Screen = 26271;
        public const int KPIElement_Create = 26272;
        public const int KPIElement_Update = 26273;
        public const int KPIElement_Delete = 26274;
        public const int MeasureTool_Screen = 26281;
        public const int MeasureTool_Create = 26282;
        public const int MeasureTool_Update = 26283;
        public const int MeasureTool_Delete = 26284;
    }
}
