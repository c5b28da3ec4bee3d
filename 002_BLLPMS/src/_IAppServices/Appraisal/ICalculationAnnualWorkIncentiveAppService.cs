/*
 * Declares annual work incentive calculation and matches the annual increase service method for
 * method. It has a calculation that takes a connection string, two reads of saved results, a batch
 * Save with an isEdit flag, and two bool checks, each keyed by evaluation type, period and curve
 * codes.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface ICalculationAnnualWorkIncentiveAppService : ILogData
{
    List<CalculationAnnualWorkIncentiveModel> GetCalculationAnnualWorkIncentive(string connection, int evaluationTypeCode, int evaluationPeriodCode, 
                                                                                int curveCode, int calcAnnualWorkIncentive);
    List<CalculationAnnualWorkIncentiveModel> GetSavedCalculationAnnualWorkIncentive(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    int Save(List<CalculationAnnualWorkIncentiveModel> calcAnnualWorkIncentiveList, bool isEdit);
    bool CheckIfCalForEvaluationTypeIsSaved(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    bool CheckIfAddRequestBefor(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    List<CalculationAnnualWorkIncentiveModel> GetCalcAnnualWorkByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
}
