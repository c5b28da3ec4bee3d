/*
 * Defines the shapes of an appraisal setting detail row. A shared base holds the KPI and
 * competency percentages plus report and sub-evaluation codes, all defaulting to zero. Variants
 * derive from it for reading, for adding or editing with nested questions, and for view-editing.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingDetailBaseDto
{
  public float KPIPercentage { get; set; }= 0f;

  public float CompetencyPercentage { get; set; } = 0f;

  public int ReportCode { get; set; }= 0;
  public int SubEvaluationCode { get; set; } = 0;
}
public class AppraisalSettingDetailDto : AppraisalSettingDetailBaseDto {
    public int AppraisalSettingDetailCode { get; set; }
    public int AppraisalSettingCode { get; set; }
    public int CompetencyTrackCode { get; set; }
    public string? EmployeeFilter { get; set; }
}
public class AppraisalSettingDetailAddEditDto: AppraisalSettingDetailBaseDto
{
  /// <summary>
  /// Defaults to null, and CompetencyTrackCode does as well.
  /// </summary>
  public int? AppraisalSettingDetailCode { get; set; }= null;

  public int AppraisalSettingCode { get; set; }
  public int? CompetencyTrackCode { get; set; }
                                  = null;
 
 public virtual ICollection<AppraisalSettingDetailQuestionAddEditDto>? AppraisalSettingDetailQuestions { get; set; }
}
public class AppraisalSettingDetailViewEditDto: AppraisalSettingDetailBaseDto
{
              
   public int AppraisalSettingDetailCode { get; set; }= 0;
              
   public int? CompetencyTrackCode { get; set; }
                                 = null;
}
/// <summary>
/// Does not derive from the base, so it has no ReportCode or SubEvaluationCode. It repeats the two
/// percentages and carries resolved names for the sub-evaluation, report and competency track.
/// </summary>
public class AppraisalSettingDetailForDetailDto
{
    public int AppraisalSettingDetailCode { get; set; }

    public int AppraisalSettingCode { get; set; }
    public string? SubEvaluationName { get; set; }
    public float KPIPercentage { get; set; }

    public float CompetencyPercentage { get; set; }
    public string? ReportName { get; set; }
    public string? CompetencyTrackName { get; set; }
}
