/*
 * Course media search filter that adds a nullable CourseCode to QuickSearchDto.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCourseMediaDto : QuickSearchDto
{
    public int? CourseCode { get; set; }
}
