/*
 * Declares evaluation type element categories: a paged GetAll, lookup by id, save, remove, a bool
 * check on the model, and detail queries. The two user queries take an explicit connection string
 * and return SecurityUserDto lists written with their full namespace.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IEvaluationTypeElementCategoryAppService : ILogData
{
    /// <summary>
    /// Paging comes as a separate PagingRequest next to the search object, not through a
    /// QuickSearchDto.
    /// </summary>
    PagingResult<EvaluationTypeElementCategoryDto> GetAll(EvaluationTypeEmployeeSearch search, PagingRequest pagingRequest);
    EvaluationTypeElementCategoryDto GetById(int id);
    int Save(EvaluationTypeElementCategoryDto model);
    bool CheckEvaluationTypeExistWithPeriod(EvaluationTypeElementCategoryDto model);
    int Remove(int id);
    List<EvaluationTypeElementCategoryDetailDto> GetEvaluationTypeElementCategoryDetail(int? evaluationType, int? evaluationTypeElementCategoryCode);
    List<EvaluationTypeElementCategoryDetailDto> GetElementCategoryDetail(EvaluationTypeEmployeeSearch search);
    List<SharedKernel.Global.Dto.SecurityUserDto> GetNotifiedUsers(string connection, int evaluationTypeCode, int evaluationPeriodCode);
    List<SharedKernel.Global.Dto.SecurityUserDto> GetManger(string connection, int evaluationTypeCode, int evaluationPeriodCode);
}
