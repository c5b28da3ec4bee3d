namespace DAL.PMS
{
    /// <summary>
    /// أنواع الموظفين الشخصية
    /// </summary>
    public enum PersonalUserType
    {
        /// <summary>
        /// موظف
        /// </summary>
        Employee = 0,

        /// <summary>
        /// مدير قسم
        /// </summary>
        SectionManager = 1,

        /// <summary>
        /// مدير مباشر
        /// </summary>
        DirectManager = 2,

        /// <summary>
        /// مدير الموارد البشرية
        /// </summary>
        HRManager = 10,

        /// <summary>
        /// المدير المالي
        /// </summary>
        FCManager = 11,

        /// <summary>
        /// مدير العام
        /// </summary>
        GM = 12,

        /// <summary>
        /// الرئيس التنفيذي
        /// </summary>
        CEO = 13,

        /// <summary>
        /// مستخدم محدد
        /// </summary>
        SpecifiedUser = 15,

        /// <summary>
        /// مدير دائرة
        /// </summary>
        DepartmentManager = 16,

        /// <summary>
        /// مدير مديرية
        /// </summary>
        DivisionManager = 17,

        /// <summary>
        /// مدير ادارة فرعية
        /// </summary>
        LocationManager = 18,

        /// <summary>
        /// مدير قسم من هرمية اخرى
        /// </summary>
        OtherSectionManager = 19,

        /// <summary>
        /// مدير دائرة من هرمية اخرى
        /// </summary>
        OtherDepartmentManager = 20,

        /// <summary>
        /// مدير مديرية من هرمية اخرى
        /// </summary>
        OtherDivisionManager = 21,

        /// <summary>
        /// أمين مستودع
        /// </summary>
        StoreKeeper = 22,

        /// <summary>
        /// المدير الشخصي في المديرية
        /// </summary>
        DivisionPersonalManager = 23,

        /// <summary>
        /// مدير الموارد البشرية في المديرية / رئيس قسم الشؤون الإدارية
        /// </summary>
        DivisionHRManager = 24,

        /// <summary>
        /// رئيس الحسابات في المديرية
        /// </summary>
        DivisionChiefAccountant = 25,

        /// <summary>
        /// المدير المالي في المديرية
        /// </summary>
        DivisionFinancialControler = 26,

        /// <summary>
        /// المدير العام في المديرية
        /// </summary>
        DivisionGeneralManager = 27,

        /// <summary>
        /// مسؤول العلاقات الحكومية
        /// </summary>
        GovernmentRelationsOfficer = 28,

        /// <summary>
        /// مدير شؤون الموظفين
        /// </summary>
        DirectorOfHumanResources = 29,

        /// <summary>
        /// تأثير توقيع الدائرة
        /// </summary>
        Org4=30,
        /// <summary>
        /// تأثير توقيع الادارة
        /// </summary>
        Org5 = 31,
        /// <summary>
        /// تأثير توقيع الشعبة
        /// </summary>
        Org6 = 32,
        /// <summary>
        /// تأثير توقيع الوحدة
        /// </summary>
        Org7 = 33,
        /// <summary>
        /// تأثير توقيع القسم
        /// </summary>
        Org8 = 34,
        /// <summary>
        /// تأثير توقيع الادارة الفرعية
        /// </summary>
        Org9 = 35,

        /// <summary>
        /// حقل توقيع عام
        /// </summary>
        GeneralType = 36,
        /// <summary>
        /// مدير مشاريع
        /// </summary>
        ProjectManager = 37,

        /// <summary>
        /// محاسب
        /// </summary>
        Accountant= 38,
        /// <summary>
        /// مدير البحوث والاجور والمتابعة والبيانات
        /// </summary>
        PayrollDivisionManager = 39,
        /// <summary>
        /// موظف لطلبات الموارد البشرية
        /// </summary>
        EmployeeRequest= 40,

        /// <summary>
        /// مدير قسم ثاني
        /// </summary>
        SectionManager2 = 41,


        /// <summary>
        /// مدير مباشر ثاني
        /// </summary>
        DirectManager2 = 42,

        /// <summary>
        /// تكنولوجيا المعلومات
        /// </summary>
        InformationTechnology= 43,


        /// <summary>
        /// المدير المالي في المديرية 2
        /// </summary>
        DivisionFinancialControler2 = 46


    }
}
