/*
 * Course plan search filter that adds nullable criteria to QuickSearchDto: category, course, date
 * range, internal and external trainer, status, manager user code, and whether the plan has
 * degrees.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCoursePlanDto : QuickSearchDto
{
    public int? CourseCategoryCode { get; set; }
    public int? CourseCode { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public int? InternalTrainerCode { get; set; }
    public int? ExternalTrainerCode { get; set; }
    public int? Status { get; set; }
    public int? ManagerUserCode { get; set; }
    public bool? IsHasDegrees { get; set; }
}
