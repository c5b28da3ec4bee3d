using DAL.Recruitment.Entities;

namespace DAL.Recruitment
{
    /// <summary>
    /// The numeric values are part of the contract; changing one breaks any stored question type
    /// that uses it.
    /// </summary>
    public enum QuestionTypes
    {
        OpenQuestion=1,
        ClosedQuestion=2,
        NumRangeQuestion = 3 ,
        DateRangeQuestion = 4 ,
        MultiChoiceQuestion = 5 ,
        RatingQuestion=6 ,
        RankingQuestion=7,
    }
    /// <summary>
    /// Each value is a privilege code; the numbers are not consecutive and not grouped by feature,
    /// so a new entry needs a code no other member uses.
    /// </summary>
    public enum RecruitmentPrivileges
    {
        /// <summary>
        /// عرض فئات الوظائف
        /// </summary>
        JobCategoryView = 5003,
        /// <summary>
        /// اضافة فئة وظيفة
        /// </summary>
        JobCategoryAdd = 5004,
        /// <summary>
        /// تعديل فئة وظيفة
        /// </summary>
        JobCategoryEdit = 5005,
        /// <summary>
        /// حذف فئة وظيفة
        /// </summary>
        JobCategoryDelete = 5006,
        /// <summary>
        /// حفظ فئة الوظيفة
        /// </summary>
        JobCategorySave = 5007,
        /// <summary>
        /// الاطلاع على الوظيفة وأنواعها
        /// </summary>
        JobView = 5009,
        /// <summary>
        /// تعديل الوظيفة
        /// </summary>
        JobEdit = 5010,
        /// <summary>
        /// حفظ الوظيفة والتعريف الخاص بها
        /// </summary>
        JobSave = 5117,
        /// <summary>
        /// حفظ شروط الوظيفة
        /// </summary>
        JobConditionsSave = 5118,
        /// <summary>
        /// عرض حالات الفيزا
        /// </summary>
        VisaStatusView = 5012,
        /// <summary>
        /// اضافة حالة فيزا
        /// </summary>
        VisaStatusAdd = 5013,
        /// <summary>
        /// تعديل حالة فيزا
        /// </summary>
        VisaStatusEdit = 5014,
        /// <summary>
        /// حذف حالة فيزا
        /// </summary>
        VisaStatusDelete = 5015,
        /// <summary>
        /// حفظ حالة فيزا
        /// </summary>
        VisaStatusSave = 5016,
        /// <summary>
        /// عرض مجال الشركة
        /// </summary>
        CompanyDomainView = 5018,
        /// <summary>
        /// اضافة مجال الشركة
        /// </summary>
        CompanyDomainAdd = 5019,
        /// <summary>
        /// تعديل مجال الشركة
        /// </summary>
        CompanyDomainEdit = 5020,
        /// <summary>
        /// حذف مجال الشركة
        /// </summary>
        CompanyDomainDelete = 5021,
        /// <summary>
        /// حفظ مجال الشركة
        /// </summary>
        CompanyDomainSave = 5022,
        /// <summary>
        /// عرض حجم الشركة
        /// </summary>
        CompanySizeView = 5024,
        /// <summary>
        /// اضافة حجم شركة
        /// </summary>
        CompanySizeAdd = 5025,
        /// <summary>
        /// تعديل حجم شركة
        /// </summary>
        CompanySizeEdit = 5026,
        /// <summary>
        /// حذف حجم شركة
        /// </summary>
        CompanySizeDelete = 5027,
        /// <summary>
        /// حفظ حجم شركة
        /// </summary>
        CompanySizeSave = 5028,
        /// <summary>
        /// عرض مكان العمل
        /// </summary>
        WorkSiteView = 5030,
        /// <summary>
        /// اضافة مكان عمل
        /// </summary>
        WorkSiteAdd = 5031,
        /// <summary>
        /// تعديل مكان عمل
        /// </summary>
        WorkSiteEdit = 5032,
        /// <summary>
        /// حذف مكان عمل
        /// </summary>
        WorkSiteDelete = 5033,
        /// <summary>
        /// حفظ مكان عمل
        /// </summary>
        WorkSiteSave = 5034,
        /// <summary>
        /// عرض نموذج الأسئلة
        /// </summary>
        QuestionTemplateView = 5036,
        /// <summary>
        /// اضافة نموذج سؤال
        /// </summary>
        QuestionTemplateAdd = 5037,
        /// <summary>
        /// تعديل نموذج سؤال
        /// </summary>
        QuestionTemplateEdit = 5038,
        /// <summary>
        /// حذف نموذج سؤال
        /// </summary>
        QuestionTemplateDelete = 5039,
        /// <summary>
        /// حفظ نموذج سؤال
        /// </summary>
        QuestionTemplateSave = 5040,
        /// <summary>
        /// عرض وظائف التوظيف
        /// </summary>
        RecruitJobView = 5042,
        /// <summary>
        /// اضافة وظيفة توظيف
        /// </summary>
        RecruitJobAdd = 5043,
        /// <summary>
        /// تعديل وظيفة توظيف
        /// </summary>
        RecruitJobEdit = 5044,
        /// <summary>
        /// حذف وظيفة توظيف
        /// </summary>
        RecruitJobDelete = 5045,
        /// <summary>
        /// حفظ وظيفة توظيف
        /// </summary>
        RecruitJobSave = 5046,
        /// <summary>
        /// حفظ عرض الحقول فى وظيفة توظيف أون لاين
        /// </summary>
        ShowFieldsOnlineRecruitJob = 5133,
        /// <summary>
        /// حفظ الحقول فى وظيفة توظيف أون لاين
        /// </summary>
        FieldsOnlineRecruitJobSave = 5134,
        /// <summary>
        /// عرض أسئلة وظيفة التوظيف
        /// </summary>
        RecruitJobQuestionView = 5048,
        /// <summary>
        /// اضافة سؤال وظيفة توظيف
        /// </summary>
        RecruitJobQuestionAdd = 5049,
        /// <summary>
        /// تعديل سؤال وظيفة توظيف
        /// </summary>
        RecruitJobQuestionEdit = 5050,
        /// <summary>
        /// حذف سؤال وظيفة توظيف
        /// </summary>
        RecruitJobQuestionDelete = 5051,
        /// <summary>
        /// حفظ سؤال وظيفة توظيف
        /// </summary>
        RecruitJobQuestionSave = 5052,
        /// <summary>
        /// حفظ اجابة أسئلة وظيفة توظيف
        /// </summary>
        RecruitJobQuestionAnswerUpdate = 5142,
        /// <summary>
        /// عرض المرشحين لوظيفة التوظيف
        /// </summary>
        RecruitJobCandidatesView = 5054,
        /// <summary>
        /// حفظ المرشح لوظيفة التوظيف
        /// </summary>
        RecruitJobCandidateSave = 5056,
        /// <summary>
        /// عرض أسئلة وإجابة المرشح
        /// </summary>
        CandidateQuestionAnswerView = 5086,
        /// <summary>
        /// عرض مراحل التقديم لوظيفة
        /// </summary>
        StagesApplayForJobView = 5058,
        /// <summary>
        /// حفظ مراحل التقديم لوظيفة
        /// </summary>
        StagesApplayForJobSave = 5059,
        /// <summary>
        /// اضافة مراحل التقديم لوظيفة
        /// </summary>
        StagesApplayForJobAdd = 5060,
        /// <summary>
        /// تعديل مراحل التقديم لوظيفة
        /// </summary>
        StagesApplayForJobEdit = 5061,
        /// <summary>
        /// حذف مراحل التقديم لوظيفة
        /// </summary>
        StagesApplayForJobDelete = 5062,
        /// <summary>
        /// عرض دعوة المرشحين
        /// </summary>
        CandidateInvitationView = 5064,
        /// <summary>
        /// ارسال دعوة المرشحين
        /// </summary>
        SendCandidateInvitation = 5066,
        /// <summary>
        /// عرض نتيجة المقابلة
        /// </summary>
        InterviewResultView = 5068,
        /// <summary>
        /// عرض أستمارة تفاصيل المرشح
        /// </summary>
        CandidateDetails = 5069,
        /// <summary>
        /// حفظ نتيجة المقابلة
        /// </summary>
        EnterInterviewResult = 5070,
        /// <summary>
        /// عرض العروض الوظيفية
        /// </summary>
        JobOfferView = 5072,
        /// <summary>
        /// حفظ العرض الوظيفى
        /// </summary>
        JobOfferAdd = 5074,
        /// <summary>
        /// عرض تعيين المرشحين
        /// </summary>
        HireCandidatesView = 5076,
        /// <summary>
        /// عرض تعيين المرشحين على العروض
        /// </summary>
        HireJobOfferView = 5078,
        /// <summary>
        /// حفظ تعيين المرشحين
        /// </summary>
        HireCandidatesSave = 5079,
        /// <summary>
        /// عرض حالات المرشحين لدى الرفض والهولد في التعيين
        /// </summary>
        HireCandidatesPending = 5121,
        /// <summary>
        /// عرض بنود العروض الوظيفية
        /// </summary>
        JobOfferParametersView = 5081,
        /// <summary>
        /// اضافة بنود العرض الوظيفى
        /// </summary>
        JobOfferParametersAdd = 5082,
        /// <summary>
        /// تعديل بنود العرض الوظيفى
        /// </summary>
        JobOfferParametersEdit = 5083,
        /// <summary>
        /// حفظ بنود العرض الوظيفى
        /// </summary>
        JobOfferParametersSave = 5084,
        /// <summary>
        /// حذف بنود العرض الوظيفى
        /// </summary>
        JobOfferParametersDelete = 5085,
        /// <summary>
        /// عرض ترتيب بنود العرض الوظيفى
        /// </summary>
        JobOfferParametersSortingView = 5147,
        /// <summary>
        /// حفظ ترتيب بنود العرض الوظيفى
        /// </summary>
        JobOfferParametersSortingSave = 5148,
        
        /// <summary>
        /// عرض حالات تقييم الموظف
        /// </summary>
        JobRolesView = 5088,
        /// <summary>
        /// اضافة حالة تقييم الموظف
        /// </summary>
        JobRolesAdd = 5089,
        /// <summary>
        /// تعديل حالة تقييم الموظف
        /// </summary>
        JobRolesEdit = 5090,
        /// <summary>
        /// حفظ حالة تقييم الموظف
        /// </summary>
        JobRolesSave = 5091,
        /// <summary>
        /// حذف  حالة تقييم الموظف
        /// </summary>
        JobRolesDelete = 5092,
        /// <summary>
        /// عرض انواع بنود العرض الوظيفى
        /// </summary>
        JobOfferParameterGroupsView = 5123,
        /// <summary>
        /// اضافة انواع بنود العرض الوظيفى
        /// </summary>
        JobOfferParameterGroupsAdd = 5124,
        /// <summary>
        /// تعديل انواع بنود العرض الوظيفى
        /// </summary>
        JobOfferParameterGroupsEdit = 5125,
        /// <summary>
        /// حذف انواع بنود العرض الوظيفى
        /// </summary>
        JobOfferParameterGroupsDelete = 5126,
        /// <summary>
        /// حفظ انواع بنود العرض الوظيفى
        /// </summary>
        JobOfferParameterGroupsSave = 5127,
        /// <summary>
        /// عرض انواع العروض الوظيفية
        /// </summary>
        JobTypesView = 5094,
        /// <summary>
        /// اضافة نوع عرض وظيفي
        /// </summary>
        JobTypesAdd = 5095,
        /// <summary>
        /// تعديل نوع عرض وظيفي
        /// </summary>
        JobTypesEdit = 5096,
        /// <summary>
        /// حفظ نوع عرض وظيفي
        /// </summary>
        JobTypesSave = 5097,
        /// <summary>
        /// حذف نوع عرض وظيفي
        /// </summary>
        JobTypesDelete = 5098,
        /// <summary>
        /// عرض المرشحين المحفوظين
        /// </summary>
        StatusOfCandidatesView = 5100,
        /// <summary>
        /// عرض اسباب الرفض
        /// </summary>
        RejectHiringView = 5102,
        /// <summary>
        /// اضافة سبب رفض
        /// </summary>
        RejectHiringAdd = 5103,
        /// <summary>
        /// تعديل سبب رفض
        /// </summary>
        RejectHiringEdit = 5104,
        /// <summary>
        /// حذف سبب رفض
        /// </summary>
        RejectHiringDelete = 5105,
        /// <summary>
        /// حفظ سبب رفض
        /// </summary>
        RejectHiringSave = 5106,

        /// <summary>
        /// عرض معايير التقييم
        /// </summary>
        EvaluationParametersView = 5108,
        /// <summary>
        /// اضافة معيار تقييم
        /// </summary>
        EvaluationParametersAdd = 5109,
        /// <summary>
        /// تعديل معيار تقييم
        /// </summary>
        EvaluationParametersEdit = 5110,
        /// <summary>
        /// حفظ معيار تقييم
        /// </summary>
        EvaluationParametersSave = 5111,
        /// <summary>
        /// حذف معيار تقييم
        /// </summary>
        EvaluationParametersDelete = 5112,



        /// <summary>
        /// Privileges for the evaluation interview screens; there is no Edit code in this group.
        /// </summary>
        EvaluationInterviewView = 5113,
        EvaluationInterviewAdd = 5114,
        EvaluationInterviewSave = 5115,
        EvaluationInterviewDelete = 5116,


        OnlineRecruitmentLinkView = 5120,

        /// <summary>
        /// حفظ اعتماد مرشح
        /// </summary>
        EndorsementSave = 5132,


        /// <summary>
        /// Privilege for adding a hiring request for a candidate.
        /// </summary>
        HireCandidateRequestAdd = 5135,


        /// <summary>
        /// Privileges for the list of files required from recruits.
        /// </summary>
        RecruitRequiredFileView = 5137,
        RecruitRequiredFileAdd = 5138,
        RecruitRequiredFileEdit = 5139,
        RecruitRequiredFileDelete = 5140,
        RecruitRequiredFileSave = 5141,

        
        /// <summary>
        /// Privileges for changing the stage of a recruitment job.
        /// </summary>
        ChangeRecruitJobStageView = 5144,
        ChangeRecruitJobStageSave = 5145,
        /// <summary>
        /// The order here does not follow the codes, because 5156 comes before 5155.
        /// </summary>
        WithRedisplayForAllUserSave = 5156,
        RecruitmentTermAndConditionSave = 5155,

        /// <summary>
        /// Privileges for the CV bank screens, in the usual View, Add, Edit, Delete, Save order.
        /// </summary>
        CVBankView = 5158,
        CVBankAdd = 5159,
        CVBankEdit = 5160,
        CVBankDelete = 5161,
        CVBankSave = 5162,

        /// <summary>
        /// Privileges for the interview schedule screens.
        /// </summary>
        InterviewScheduleView = 5164,
        InterviewScheduleAdd = 5165,
        /// <summary>
        /// This code sits below the nearby codes, so the members are not in numeric order.
        /// </summary>
        UndeclaredPositionView = 5129,

        /// <summary>
        /// Privileges for assigning who is responsible for evaluating each stage.
        /// </summary>
        ResponsibleForEvaluationStages = 5166,
        ResponsibleForEvaluationStagesView = 5167,
        ResponsibleForEvaluationStagesSave = 5168,

        /// <summary>
        /// These two codes are far outside the 5000 range used by the rest of the enum.
        /// </summary>
        JobOfferRequestEdit = 15635,
        JobOfferRequestSave = 15637,


    }
    /// <summary>
    /// Menu identifiers; the value given to Recruitment must match the menu code it refers to.
    /// </summary>
    public enum SystemMenus
    {
        Recruitment=47,
    }
    /// <summary>
    /// Pending is 0, so a default OfferStatus is Pending. Codes 1 and 2 are the candidate's answer,
    /// 3 and 4 the recruiter's, and 5 a refusal from the request track.
    /// </summary>
    public enum OfferStatus
    {
        Pending=0,
        ApprovedByCandidate=1,
        RefucedByCandidate=2,
        ApprovedByRecruiter=3,
        RefucedByRecruiter=4,
        RefucedByRequestTrack=5,
    }
    /// <summary>
    /// Result of checking a candidate against killer questions; NotExist is kept apart from a real
    /// match or mismatch. There is no zero member, so a default value matches none of them.
    /// </summary>
    public enum KillerQuestionStatus
    {
        Compatible=1,
        InCompatible=2,
        NotExist=3,
        Rejected=InCompatible
    }
    public enum EnPassedStatus
    {
        InMt=1,
        NotPassed=2
    }
    public enum StageResult
    {
        Acceptance=EnPassedStatus.InMt
    }
    public enum FilterWithStageResult
    {
        AcceptedInStage=1,
        RejectedInStage=2,
        EvaluationOfTheStage=3
    }
    public enum FilterWithEvaluationStatus
    {
        EvalautionSucessfull=1,
        EvalautionFailurre=2,
        Pending=3,
        Rejected=4
    }
    public enum FilterWithJobOffer
    {
        Accepted=1,
        Refused=2
    }
    public enum FilterWithHired
    {
        Hired=1,
        Rejected=2,
        Modified=3
    }
}
