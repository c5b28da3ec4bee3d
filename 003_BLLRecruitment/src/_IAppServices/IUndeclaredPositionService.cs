/*
 * Declares a paged search of candidates for undeclared positions and the undeclared-position
 * entries of one candidate by recruitEmployeeCode. It also covers applying that candidate to a job
 * and listing the undeclared positions themselves.
 */
using DAL.Recruitment.Models;
using System;
using System.Collections.Generic;
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    public interface IUndeclaredPositionService : ILogData
    {
        PagingResult<RecruitEmployeeDto> CandidatesUndeclaredPosition(CandidatesUndeclaredPositionSearchDto search);
        List<RecruitEmployeeUndeclaredPositionDto> GetAllRecruitEmployeeUndeclaredPosition(int recruitEmployeeCode);
        /// <summary>
        /// The client's date-time is passed in with the two codes, and an int is returned.
        /// </summary>
        int ApplyForJobOfUndeclaredPosition(int recruitEmployeeCode, int recruitJobCode , DateTime clientDateTime);
        List<PositionDto> GetUndeclaredPosition();
    }
}
