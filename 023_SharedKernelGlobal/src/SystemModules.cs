/*
 * Workflow is 1 and members count up to ConsolidatedDashboard at 9; later values jump to 11, 12,
 * 16 and 20, leaving 10 undefined.
 */
namespace SharedKernel.Global {
    public enum SystemModules {

        Workflow = 1,
        AdminComm,
        Archive,
        Recruitment,
        Dashboard,
        General,
        Housing,
        Appraisal,
        ConsolidatedDashboard,
        Attendance=11,
        Inventory=12,
        WorkflowAcademic=16,
        Training=20
    }
}
