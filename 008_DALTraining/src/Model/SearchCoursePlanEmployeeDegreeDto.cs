/*
 * Degree search filter with only a nullable CoursePlanCode, not derived from QuickSearchDto.
 */
#nullable disable warnings
using SharedKernel.Training;
using static System.Net.Mime.MediaTypeNames;


namespace DAL.Training.Model;

public class SearchCoursePlanEmployeeDegreeDto
{
    public int? CoursePlanCode { get; set; }
}
