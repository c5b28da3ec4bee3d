/*
 * Search criteria for competency approvals that extend QuickSearchDto with optional filters, four
 * status flags and a user code.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class CompetencyApprovalSearchDto : QuickSearchDto
{
    //Serch
    public int? SerchAppraisalSettingCode { get; set; }
    public int? SerchSubEvaluationCode { get; set; }

    //Config
    public bool Pending { get; set; }
    public bool Approved { get; set; }
    public bool MySignPending { get; set; }
    public bool MySignApproved { get; set; }

    public int UserCode { get; set; }
}
