/*
 * Defines personal interview stages: create, read, update, delete and quick search, a stage's name
 * by code, and the evaluation parameters linked to a stage, which can be listed, saved in bulk and
 * removed one by one.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// GetEvaluationInterviewStage has the same shape as
    /// IEvaluationParameterService.GetEvaluationParameterForInterviewStage: a nullable parameter
    /// type code and a required stage code. SaveEvaluationInterview takes a list of
    /// EvaluationInterviewStageDto and returns one int for the whole batch.
    /// RemoveEvaluationInterviewStage takes a single id. Save keeps the id = 0 default that
    /// WorkSiteService.Save treats as an insert.
    /// </summary>
    public interface IPersonalInterviewStagesService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required PersonalInterviewStages Model</returns>
        PersonalInterviewStagesDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<PersonalInterviewStagesDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<PersonalInterviewStagesDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(PersonalInterviewStagesDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);


        /// <summary>
        /// Get Personal Interview Stage Name
        /// </summary>
        /// <param name="personalInterviewStageCode"></param>
        /// <returns></returns>
        string GetPersonalInterviewStageName(int personalInterviewStageCode);


        /// <summary>
        /// Get Evaluation Interview Stage
        /// </summary>
        /// <param name="parameterTypeCode"></param>
        /// <param name="personalInterviewStageCode"></param>
        /// <returns></returns>
        List<EvaluationParameterDto> GetEvaluationInterviewStage(int? parameterTypeCode, int personalInterviewStageCode);

        /// <summary>
        /// Save Evaluation Interview
        /// </summary>
        /// <param name="lstEvaluationInterviewStage"></param>
        /// <returns></returns>
        int SaveEvaluationInterview(List<EvaluationInterviewStageDto> lstEvaluationInterviewStage);

        /// <summary>
        /// Remove Evaluation Interview Stage
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int RemoveEvaluationInterviewStage(int id);
    }
}
