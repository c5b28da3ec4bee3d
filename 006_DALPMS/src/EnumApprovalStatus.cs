namespace DAL.PMS
{
    /// <summary>
    /// CompetencyApproval.Status values set by the signature track (see CompetencyApprovalStatus).
    /// </summary>
    public enum EnumApprovalStatus
    {
        Edit = 0,
        Confirmed = 2
    }
}
