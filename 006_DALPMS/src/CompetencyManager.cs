namespace DAL.PMS
{
    /// <summary>
    /// Manager hierarchy user types (CompetencyManagerHierarchy.UserTypeCode); the values are those of PersonalUserType.
    /// </summary>
    public enum CompetencyManager
    {
        Supervisor = 1,
        AdHhocManager = 2,
        DepartmentHead = 16,
        DivisionHead = 17,
        BranchHead = 18,
        OrgLevel4Head = 30,
        OrgLevel5Head = 31,
        OrgLevel6Head = 32,
        OrgLevel7Head = 33,
        OrgLevel8Head = 34,
        OrgLevel9Head = 35,
        EmployeeGenralTypeHead = 36,
        Projectmanager = 37,
        SecondLevelHead = 41,
        AdHhocManager2 = 42
    }
}
