/*
 * Declares getters for fixed recruitment lookup lists, such as killer-question, evaluation, result
 * and AI approval statuses. Symbols come back as SymbolDto and the rest as LookupDto; unlike its
 * neighbours, this interface does not extend ILogData.
 */
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment._IAppServices
{
    public interface IRecruitmentCommonAppService
    {
        List<LookupDto> GetKillerQuestionStatus(); 
        List<LookupDto> GetEvaluationStatus();
        List<LookupDto> GetResultStatus();
        List<SymbolDto> GetSymbol();
        List<LookupDto> GetRatingNumber();
        List<LookupDto> GetAiApprovalStatus();

    }
}
