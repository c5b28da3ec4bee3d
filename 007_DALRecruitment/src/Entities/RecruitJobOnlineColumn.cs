/*
 * Links a recruit job to a ShowOnlineRecruitColumn entry, with an IsOnline flag for each job and
 * column pair.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobOnlineColumn
{
    public int RecruitJobOnlineColumnCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int RecruitColumnCode { get; set; }
    public bool IsOnline { get; set; }

    public virtual RecruitJob Rec_RecruitJobNavigation { get; set; }
    public virtual ShowOnlineRecruitColumn ShowOnlineRecruitColumnNavigation { get; set; }
}
