/*
 * Session search filter with the same nullable fields as the attendance filter: plan code, date
 * range and both trainer codes.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCoursePlanSessionDto : QuickSearchDto
{
    public int? CoursePlanCode { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public int? InternalTrainerCode { get; set; }
    public int? ExternalTrainerCode { get; set; }
}
