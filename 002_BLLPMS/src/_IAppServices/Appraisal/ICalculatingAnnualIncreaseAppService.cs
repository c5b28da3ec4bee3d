/*
 * Declares annual increase calculation, keyed by evaluation type, period and curve codes. It
 * provides a calculation that takes a connection string, reads of saved results, a batch Save with
 * an isEdit flag, and two bool checks.
 */
using Models.PMS.Appraisal;
using SharedKernel.BLL;

namespace BLL.PMS._IAppServices.Appraisal;

public interface ICalculatingAnnualIncreaseAppService : ILogData
{
    /// <summary>
    /// This is the only method that takes a connection string and the calcAnnualWorkIncentive int;
    /// the other methods identify a result set by the three codes alone.
    /// </summary>
    List<CalculatingAnnualIncreaseModel> GetCalculatingAnnualIncrease(string connection, int evaluationTypeCode, int evaluationPeriodCode, 
                                                                     int curveCode, int calcAnnualWorkIncentive);
    List<CalculatingAnnualIncreaseModel> GetSaveCalculatingAnnualIncrease(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    int Save(List<CalculatingAnnualIncreaseModel> calculatingAnnualIncreaseList, bool isEdit);
    bool CheckIfAddRequestBefor(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    bool CheckIfCalForEvaluationTypeIsSaved(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
    List<CalculatingAnnualIncreaseModel> GetCalcAnnualWorkByEvaluationType(int evaluationTypeCode, int evaluationPeriodCode, int curveCode);
}
