/*
 * Declares evaluation type employee elements. Most queries take an EvaluationTypeEmployeeSearch
 * and return detail DTOs, int code lists or final-detail DTOs. A regular Save is paired with
 * SaveElementFinalDetail, both taking the same model type. Notification stages are read
 * separately.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.PMS._IAppServices.Appraisal;

public interface IEvaluationTypeEmployeeElementAppService : ILogData
{
    /// <summary>
    /// Paging comes as a separate PagingRequest beside the search object, as in the element
    /// category service.
    /// </summary>
    PagingResult<EvaluationTypeEmployeeElementDto> GetAll(EvaluationTypeEmployeeSearch search, PagingRequest pagingRequest);
    EvaluationTypeEmployeeElementDto GetById(int id);
    int Save(EvaluationTypeEmployeeElementDto model);
    bool CheckEvaluationTypeExistWithPeriod(EvaluationTypeEmployeeElementDto model);
    /// <summary>
    /// Takes type and period codes directly, whereas CheckEvaluationTypeExistWithPeriod above takes
    /// the whole model.
    /// </summary>
    bool CheckEmpCanAddOpinionEvaluationElement(int evaluationTypeCode, int evaluationPeriodCode);
    int Remove(int id);
    List<EvaluationTypeEmployeeElementDetailDto> GetEvaluationTypeEmployeeElementDetail(EvaluationTypeEmployeeSearch search);
    List<int> GetEvaluationTypeElementCategoryDetailElements(EvaluationTypeEmployeeSearch search);
    List<int> GetEvaluationCategoryForManager(int evaluationTypeCode);
    /// <summary>
    /// Takes an explicit connection string, unlike the other queries in this contract, and returns
    /// SecurityUserDto lists written with their full namespace.
    /// </summary>
    List<SharedKernel.Global.Dto.SecurityUserDto> GetNotifiedUsers(string connection, int evaluationTypeCode, int evaluationPeriodCode);
    List<int> GetEmployeeElementDetailLst(EvaluationTypeEmployeeSearch search);
    bool GetCheckApraisalElementNotApproved(int appraisalElementCode);
    List<int> GetEvaluationTypeEmpElementDetailCodes(int id);
    /// <summary>
    /// Returns int?, so callers must handle a null result instead of a code.
    /// </summary>
    int? GetEvaluationTypeEmployeeElementCode(EvaluationTypeEmployeeSearch search);
    /// <summary>
    /// Takes the same EvaluationTypeEmployeeElementDto as Save and returns an int; the final-detail
    /// queries below read with the search object.
    /// </summary>
    int SaveElementFinalDetail(EvaluationTypeEmployeeElementDto model);
    List<EvaluationTypeEmployeeElementDetailDto> GetEvaluationTypeEmployeeElementFinalDetail(EvaluationTypeEmployeeSearch search);
    List<int> GetElementFinalLst(EvaluationTypeEmployeeSearch search);
    List<EvaluationTypeEmployeeElementDetailDto> GetEvaluationTypeEmployeeElementFinalDetailLst(EvaluationTypeEmployeeSearch search);
    List<EvaluationTypeEmployeeElementFinalDetailDto> GetElementFinalDetailForEmployee(EvaluationTypeEmployeeSearch search);
    EvaluationTypeEmployeeElementDto GetEvaluationTypeEmployeeElement(EvaluationTypeEmployeeSearch search);
    List<EvaluationTypeEmployeeElementFinalDetailDto> GetEmployeeEvaluationEvaluateFinal(EvaluationTypeEmployeeSearch search);
    /// <summary>
    /// Notification stages are read without a search argument, either all at once or by id.
    /// </summary>
    List<NotifEvaluationStageDto> GetAllNotifEvaluationStage();
    NotifEvaluationStageDto GetNotifEvaluationStageById(int id);
}
