/*
 * Join entity linking one hiring detail record to one recruit required file through their two
 * codes.
 */
namespace DAL.Recruitment.Entities;

public class HirinigRequiredFiles
{
    public int HirinigRequiredFileCode { get; set; }

    public int HirinigDetailCode { get; set; }

    public int RecruitRequiredFileCode { get; set; }

    public virtual HirinigDetails HirinigDetailsNavigation { get; set; }

    public virtual RecruitRequiredFiles RecruitRequiredFilesNavigation { get; set; }
}
