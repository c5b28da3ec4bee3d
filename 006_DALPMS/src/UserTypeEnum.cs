/*
 * User types with explicit integer values, so reordering or inserting members leaves existing
 * numbers unchanged.
 */
namespace DAL.PMS
{
    public enum UserTypeEnum
    {
        Employee = 0,
        SectionManager = 1,
        DirectManager = 2,
        /// <summary>
        /// Values jump from 2 to 10 and skip 14; casting an int that falls in those gaps yields a
        /// value with no named member.
        /// </summary>
        HRManager = 10,
        FCManager = 11,
        GM = 12,
        CEO = 13,
        SpecifiedUser = 15,
        DepartmentManager=16,
        DivisionManager=17,//مدير الاقسام
        LocationManager=18,
        OtherSectionManager = 19,
        OtherDepartmentManager = 20,
        OtherDivisionManager = 21,
        StoreKeeper = 22,
        DivisionPersonalManager = 23,
        DivisionHRManager = 24,
        DivisionChiefAccountant=25,
        DivisionFinancialControler=26,
        DivisionGeneralManager=27,
        GovernmentRelationsOfficer=28,
        DirectorOfHumanResources= 29,
        /// <summary>
        /// Org4 to Org9 run consecutively from 30 to 35.
        /// </summary>
        Org4 = 30,
        Org5 = 31,
        Org6 = 32,
        Org7 = 33,
        Org8 = 34,
        Org9 = 35,
        GeneralType = 36,
        ProjectManager = 37,
        Accountant = 38,
        PayrollDivisionManager = 39,
        EmployeeRequest = 40,
        SectionManager2 = 41,
        DirectManager2 = 42,
    }
}
