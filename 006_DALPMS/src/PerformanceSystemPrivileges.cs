namespace DAL.PMS
{
    /// <summary>
    /// نمط العمل بالنسبة لصفحات الصلاحيات لنظام الاداء
    /// </summary>
    public enum PerformanceSystemPrivileges
    {
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أدوات القياس
        /// </summary>
        MeasureToolView = 26006,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أدوات القياس
        /// </summary>
        MeasureToolAdd = 26007,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أدوات القياس
        /// </summary>
        MeasureToolEdit = 26008,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أدوات القياس
        /// </summary>
        MeasureToolDelete = 26009,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أدوات القياس
        /// </summary>
        MeasureToolSave = 26010,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أهداف الشركة
        /// </summary>
        CompanyGoalView = 26012,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أهداف الشركة
        /// </summary>
        CompanyGoalAdd = 26013,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أهداف الشركة
        /// </summary>
        CompanyGoalEdit = 26014,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أهداف الشركة
        /// </summary>
        CompanyGoalDelete = 26015,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أهداف الشركة
        /// </summary>
        CompanyGoalSave = 26016,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أنواع الأهداف
        /// </summary>
        GoalTypeView = 26018,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أنواع الأهداف
        /// </summary>
        GoalTypeAdd = 26019,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أنواع الأهداف
        /// </summary>
        GoalTypeEdit = 26020,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أنواع الأهداف
        /// </summary>
        GoalTypeDelete = 26021,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - أنواع الأهداف
        /// </summary>
        GoalTypeSave = 26022,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الأهداف
        /// </summary>
        ObjectiveView = 26024,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الأهداف
        /// </summary>
        ObjectiveAdd = 26025,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الأهداف
        /// </summary>
        ObjectiveEdit = 26026,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الأهداف
        /// </summary>
        ObjectiveDelete = 26027,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الأهداف
        /// </summary>
        ObjectiveSave = 26028,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - عناصر مؤشرات الأداء
        /// </summary>
        KPIElementView = 26030,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - عناصر مؤشرات الأداء
        /// </summary>
        KPIElementAdd = 26031,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - عناصر مؤشرات الأداء
        /// </summary>
        KPIElementEdit = 26032,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - عناصر مؤشرات الأداء
        /// </summary>
        KPIElementDelete = 26033,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - عناصر مؤشرات الأداء
        /// </summary>
        KPIElementSave = 26034,

        /// <summary>
        /// انواع الكفاءات
        /// </summary>
        CompetencyTypeView= 26037,
        /// <summary>
        /// انواع الكفاءات
        /// </summary>
        CompetencyTypeAdd = 26038,
        /// <summary>
        /// انواع الكفاءات
        /// </summary>
        CompetencyTypeEdit = 26039,
        /// <summary>
        /// انواع الكفاءات
        /// </summary>
        CompetencyTypeDelete = 26040,
        /// <summary>
        /// انواع الكفاءات
        /// </summary>
        CompetencyTypeSave = 26041,

        /// <summary>
        /// الكفاءات
        /// </summary>
        CompetencyView =26043,
        /// <summary>
        /// الكفاءات
        /// </summary>
        CompetencyAdd = 26044,
        /// <summary>
        /// الكفاءات
        /// </summary>
        CompetencyEdit = 26045,
        /// <summary>
        /// الكفاءات
        /// </summary>
        CompetencyDelete = 26046,
        /// <summary>
        /// الكفاءات
        /// </summary>
        CompetencySave = 26047,

        /// <summary>
        /// عناصر الكفاءات
        /// </summary>
        CompetencyElementView = 26049,
        /// <summary>
        /// عناصر الكفاءات
        /// </summary>
        CompetencyElementAdd = 26050,
        /// <summary>
        /// عناصر الكفاءات
        /// </summary>
        CompetencyElementEdit = 26051,
        /// <summary>
        /// عناصر الكفاءات
        /// </summary>
        CompetencyElementDelete = 26052,
        /// <summary>
        /// عناصر الكفاءات
        /// </summary>
        CompetencyElementSave = 26053,

        /// <summary>
        /// الجدول الزمني الحكومي
        /// </summary>
        EvaluationView = 26055,
        /// <summary>
        /// الجدول الزمني الحكومي
        /// </summary>
        EvaluationAdd = 26056,
        /// <summary>
        /// الجدول الزمني الحكومي
        /// </summary>
        EvaluationEdit = 26057,
        /// <summary>
        /// الجدول الزمني الحكومي
        /// </summary>
        EvaluationDelete = 26058,
        /// <summary>
        /// الجدول الزمني الحكومي
        /// </summary>
        EvaluationSave = 26059,

        /// <summary>
        /// الجداول الداخلية الخاصة بالجدول الزمني الحكومي
        /// </summary>
        SubEvaluationView = 26061,
        /// <summary>
        /// الجداول الداخلية الخاصة بالجدول الزمني الحكومي
        /// </summary>
        SubEvaluationAdd = 26062,
        /// <summary>
        /// الجداول الداخلية الخاصة بالجدول الزمني الحكومي
        /// </summary>
        SubEvaluationEdit = 26063,
        /// <summary>
        /// الجداول الداخلية الخاصة بالجدول الزمني الحكومي
        /// </summary>
        SubEvaluationDelete = 26064,
        /// <summary>
        /// الجداول الداخلية الخاصة بالجدول الزمني الحكومي
        /// </summary>
        SubEvaluationSave = 26065,

        /// <summary>
        /// مسار العقوبة
        /// </summary>
        EvaluationTrackView = 26068,
        /// <summary>
        /// مسار العقوبة
        /// </summary>
        EvaluationTrackAdd = 26069,
        /// <summary>
        /// مسار العقوبة
        /// </summary>
        EvaluationTrackEdit = 26070,
        /// <summary>
        /// مسار العقوبة
        /// </summary>
        EvaluationTrackDelete = 26071,
        /// <summary>
        /// مسار العقوبة
        /// </summary>
        EvaluationTrackSave = 26072,


        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - إعداد الاستعراض
        /// </summary>
        AppraisalSettingView = 26074,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - إعداد الاستعراض
        /// </summary>
        AppraisalSettingAdd = 26075,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - إعداد الاستعراض
        /// </summary>
        AppraisalSettingEdit = 26076,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - إعداد الاستعراض
        /// </summary>
        AppraisalSettingDelete = 26077,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - إعداد الاستعراض
        /// </summary>
        AppraisalSettingSave = 26078,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - يومية الاستعراض
        /// </summary>
        AppraisalSettingPeriodView = 26080,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - يومية الاستعراض
        /// </summary>
        AppraisalSettingPeriodAdd = 26081,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - يومية الاستعراض
        /// </summary>
        AppraisalSettingPeriodEdit = 26082,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - يومية الاستعراض
        /// </summary>
        AppraisalSettingPeriodDelete = 26083,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - يومية الاستعراض
        /// </summary>
        AppraisalSettingPeriodSave = 26084,


        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اهداف الاستعراض
        /// </summary>
        AppraisalGoalSettingView = 26087,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اهداف الاستعراض
        /// </summary>
        AppraisalGoalSettingAdd = 26088,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اهداف الاستعراض
        /// </summary>
        AppraisalGoalSettingEdit = 26089,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اهداف الاستعراض
        /// </summary>
        AppraisalGoalSettingDelete = 26090,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اهداف الاستعراض
        /// </summary>
        AppraisalGoalSettingSave = 26091,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - هدف خاص باهداف الاستعراض 
        /// </summary>
        AppraisalGoalObjectiveView = 26093,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - هدف خاص باهداف الاستعراض 
        /// </summary>
        AppraisalGoalObjectiveAdd = 26094,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - هدف خاص باهداف الاستعراض 
        /// </summary>
        AppraisalGoalObjectiveEdit = 26095,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - هدف خاص باهداف الاستعراض 
        /// </summary>
        AppraisalGoalObjectiveDelete = 26096,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - هدف خاص باهداف الاستعراض 
        /// </summary>
        AppraisalGoalObjectiveSave = 26097,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اعتماد أهداف الاستعراض
        /// </summary>
        ApproveAppraisalObjectiveView = 26101,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - اعتماد أهداف الاستعراض
        /// </summary>
        ApproveAppraisalObjectiveSave = 26102,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - مؤشرات الأداء للموظف (استعراض)
        /// </summary>
        AppraisalEmployeeKPIView = 26104,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - مؤشرات الأداء للموظف (استعراض)
        /// </summary>
        AppraisalEmployeeKPIAdd = 26105,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - مؤشرات الأداء للموظف (استعراض)
        /// </summary>
        AppraisalEmployeeKPIEdit = 26106,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - مؤشرات الأداء للموظف (استعراض)
        /// </summary>
        AppraisalEmployeeKPISave = 26108,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - المحكّم في استعراض التقييم بالكفاءات
        /// </summary>
        MonerorView = 26112,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - مكتب شؤون الموظفين
        /// </summary>
        CheckReferenceView = 26116,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - مكتب شؤون الموظفين
        /// </summary>
        CheckReferenceSave = 26117,


        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - تقييم الموظف في استعراض الأداء
        /// </summary>
        EmployeeEvaluationView = 26119,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - تقييم الموظف في استعراض الأداء
        /// </summary>
        EmployeeEvaluationSave = 26120,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - ادارة انواع التقييم بالكفاءات و السلوكيات 
        /// </summary>
        CompetencySettingView = 26123,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - ادارة انواع التقييم بالكفاءات و السلوكيات 
        /// </summary>
        CompetencySettingSave = 26124,

        /// <summary>
        /// توقيعات الموظف الشخصية - تأثيرات التوقيع على التقييم بالكفاءات - عرض الحقل التوقيع الشخصي لمن تم اعتماد تقييمهم بالكفاءات
        /// </summary>
        CompetencyApprovalSignatureView = 26134,
        /// <summary>
        /// حفظ توقيعات الموظف الشخصية - تأثيرات التوقيع على التقييم بالكفاءات 
        /// </summary>
        CompetencyApprovalSignatureSave = 26135,

        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الاسئلة
        /// </summary>
        AppraisalSettingQuestionsView = 26141,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الاسئلة
        /// </summary>
        AppraisalSettingQuestionsAdd = 26142,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الاسئلة
        /// </summary>
        AppraisalSettingQuestionsEdit = 26143,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الاسئلة
        /// </summary>
        AppraisalSettingQuestionsDelete = 26144,
        /// <summary>
        /// تم تغطيتها من قبل التابع الحكومة - الاسئلة
        /// </summary>
        AppraisalSettingQuestionsSave = 26145,
        /// <summary>
        /// اجابات الاسئلة
        /// </summary>
        AppraisalSettingQuestionsAnswerUpdate = 26146,
        /// <summary>
        /// تقييم الموظف في استعراض الأداء الاسئلة
        /// </summary>
        EmployeeEvaluationSurveyView = 26147,
        /// <summary>
        /// تقييم الموظف في استعراض الأداء الاسئلة
        /// </summary>
        EmployeeEvaluationSurveySave = 26148,
        /// <summary>
        /// اغلاق التقييم
        /// </summary>
        CloseEvaluationView = 26150,
        /// <summary>
        /// اغلاق التقييم
        /// </summary>
        CloseEvaluationSave = 26151
    }
}
