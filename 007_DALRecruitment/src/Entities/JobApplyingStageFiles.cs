/*
 * Entity naming one file attached to a job applying stage through JobApplyingStageCode.
 */
namespace DAL.Recruitment.Entities;

public class JobApplyingStageFiles
{
    public int JobApplyingStageFileCode { get; set; }

    public int JobApplyingStageCode { get; set; }

    public string FileName { get; set; }

    public virtual JobApplyingStages JobApplyingStagesNavigation { get; set; }
}
