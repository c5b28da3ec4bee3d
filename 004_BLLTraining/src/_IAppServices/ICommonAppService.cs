/*
 * Lookup contract for course plan and registration statuses, semester types, languages and the
 * maximum course level.
 */
using Models.Training;
using SharedKernel.Global.Dto;

namespace BLL.Training._IAppServices;

public interface ICommonAppService
{

    List<LookupDto> GetCoursePlanStatus();


    int GetMaximumCourseLevel();

    List<LanguageDto> GetLanguages();


    List<LookupDto> GetRegistrationStatus();


    List<LookupDto> GetSemesterType();
}
