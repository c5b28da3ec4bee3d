/*
 * Registration search filter that extends QuickSearchDto with nullable criteria. They cover the
 * course with its category and level, the plan, a date range, internal and external trainers, the
 * employee, the language, and whether fees apply.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCoursePlanRegistrationDto : QuickSearchDto
{
    public int? CourseCategoryCode { get; set; }
    public int? CourseCode { get; set; }
    public int? CoursePlanCode { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public int? InternalTrainerCode { get; set; }
    public int? ExternalTrainerCode { get; set; }
    public int? EmployeeCode { get; set; }
    public bool? IsHasFees { get; set; }
    public int? CourseLevel { get; set; }
    public int? LanguageCode { get; set; }
}
