/*
 * Plan media search filter that adds a nullable CoursePlanCode to QuickSearchDto.
 */
#nullable disable warnings
using SharedKernel.Global.Dto;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCoursePlanMediaDto : QuickSearchDto
{
    public int? CoursePlanCode { get; set; }
}
