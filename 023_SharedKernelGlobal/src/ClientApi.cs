/*
 * Names client APIs with explicit codes 0–7, 10 and 12–15, so casting 8, 9 or 11 yields an unnamed
 * value.
 */
namespace SharedKernel.Global {
    public enum ClientApi {
        Authentication = 0,
        BudgetApi = 1,
        BasicData = 2,
        Attendance = 3,
        ERP = 4,
        Workflow = 5,
        ArchiveApi = 6,
        Meeting = 7,
        AdditionalHRAPI = 10,
        Personal = 12,
        Payroll = 13,
        AdminComm = 14,
        OnlineRecruitment = 15,
    }
}
