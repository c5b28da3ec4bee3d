/*
 * Names the integer codes of signer roles, so stored user-type numbers can be compared by name.
 */
namespace DAL.PMS
{
    /// <summary>
    /// ERP user type codes of the approval signers; the values are those of PersonalUserType.
    /// </summary>
    public enum Sys_UserType
    {
        /// <summary>
        /// Employee is zero, so an unset or default value of this enum reads as Employee.
        /// </summary>
        Employee = 0,
        Section_Manager = 1,
        Dept_Manager = 2,
        /// <summary>
        /// Codes skip 3 to 9, 14, 15, 22, 38 to 40 and 43 to 45. A loop over a numeric range, or a
        /// cast from an arbitrary number, can therefore yield a value with no name here.
        /// </summary>
        Plant_HRManager = 10,
        Plant_Financialmanager = 11,
        Plant_Manager = 12,
        Division_Manager = 13,
        Plant_Manager_exclusive = 16,
        Plant_Manager_manufacturing = 17,
        Direct_Manager = 18,
        Section_Manager_assistant = 19,
        Department_Manager_assistant = 20,
        Division_Manager_assistant = 21,
        Personal_HRManager = 23,
        HR_Manager = 24,
        Chief_accountant = 25,
        FinancialControler = 26,
        GeneralManager = 27,
        GovernmentRelationsOfficer = 28,
        DirectorOfHumanResources = 29,
        ManagerCode4 = 30,
        ManagerCode5 = 31,
        ManagerCode6 = 32,
        ManagerCode7 = 33,
        ManagerCode8 = 34,
        ManagerCode9 = 35,
        GeneralType = 36,
        Project = 37,
        Manager2_Section = 41,
        Manager2_Employee = 42,
        FinancialControler2 = 46
    }
}
