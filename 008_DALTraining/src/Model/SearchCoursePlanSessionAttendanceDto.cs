/*
 * Attendance search filter that extends QuickSearchDto with a nullable plan code, a date range,
 * and internal and external trainer codes.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCoursePlanSessionAttendanceDto : QuickSearchDto
{
    public int? CoursePlanCode { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public int? InternalTrainerCode { get; set; }
    public int? ExternalTrainerCode { get; set; }
}
