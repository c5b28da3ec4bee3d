/*
 * Course search filter that extends QuickSearchDto with nullable category and level criteria.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCourseDto : QuickSearchDto
{
    public int? CourseCategoryCode { get; set; }
    public int? CourseLevel { get; set; }
}
