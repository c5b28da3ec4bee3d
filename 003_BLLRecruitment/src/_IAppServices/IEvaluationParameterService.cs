/*
 * Defines evaluation parameters: create, read, update, delete and quick search, a list limited to
 * active parameters, the list of parameter types, and the parameters for a given interview stage
 * with an optional type filter.
 */
using Models.Recruitment;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;


namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// GetEvaluationParameterForInterviewStage takes a nullable parameterTypeCode and a required
    /// personalInterviewStageCode, so callers may pass null for the type but must always give the
    /// stage. Both GetAll and GetActiveEvaluationParameters take no input and return the same DTO
    /// list type. Save keeps the id = 0 default that WorkSiteService.Save treats as a new record.
    /// </summary>
    public interface IEvaluationParameterService : ILogData
    {
        /// <summary>Get Split Details By Id</summary>
        /// <param name="id">Id</param>
        /// <returns>Details of required EvaluationParameter Model</returns>
        EvaluationParameterDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<EvaluationParameterDto> GetAll();

        /// <summary>
        /// Get Active EvaluationParameters
        /// </summary>
        /// <returns></returns>
        IList<EvaluationParameterDto> GetActiveEvaluationParameters();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<EvaluationParameterDto> GetAllSearch(QuickSearchDto search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int Save(EvaluationParameterDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);

        /// <summary>
        /// Get Parameter Types
        /// </summary>
        /// <returns></returns>
        IList<ParameterTypeDto> GetParameterTypes();

        /// <summary>
        /// Get Evaluation Parameter For Interview Stage
        /// </summary>
        /// <param name="parameterTypeCode"></param>
        /// <param name="personalInterviewStageCode"></param>
        /// <returns></returns>
        IList<EvaluationParameterDto> GetEvaluationParameterForInterviewStage(int? parameterTypeCode, int personalInterviewStageCode);
    }
}
