/*
 * Declares reading and saving the terms-and-conditions record, which takes no key, and listing the
 * foreigner users tied to approving those terms.
 */
using System.Collections.Generic;
using Models.Recruitment;

namespace BLL.Recruitment._IAppServices
{
    public interface ITermAndConditionService : ILogData
    {
        TermAndConditionDto GetTermAndCondition();
        int Save(TermAndConditionDto model);
        List<ForeignerUserDto> GetApproveTermsAndConditions();
    }
}
