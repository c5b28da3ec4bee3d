/*
 * Defines candidate invitations to interview stages: create, read, update, delete and search over
 * job applying stages, preparing and posting an invitation, finding one application, listing
 * applications per recruit job, reading the security user's client branches for a job, and marking
 * a stage as sent to the manager. GetSendInvitation takes the client's date and time as an
 * argument instead of reading a clock. It returns the same JobApplyingStageDetailDto type that
 * PostSendInvitation accepts.
 */
using DAL.Recruitment.Models;
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// Inherits ILogData, so callers set LogData on the service. GetByAppliedJob finds an
    /// application by the pair of recruit job code and foreigner user code, not by a single id.
    /// Save's id defaults to 0, the value WorkSiteService.Save treats as a new record.
    /// </summary>
    public interface ICandidateInvitationService : ILogData
    {
        /// <summary>
        /// Get By Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        JobApplyingStagesDto GetById(int id);

        /// <summary>
        /// Get All
        /// </summary>
        /// <returns></returns>
        IList<JobApplyingStagesDto> GetAll();

        /// <summary>
        /// Get All Search
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<JobApplyingStagesDto> GetAllSearch(CandidateApplyingStagesSearch search);

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int Save(JobApplyingStagesDto model, int id = 0);

        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int Remove(int id);

        /// <summary>
        /// Get Send Invitation
        /// </summary>
        /// <param name="jobApplyingStageCode"></param>
        /// <param name="personalInterviewStageCode"></param>
        /// <param name="userCode"></param>
        /// <param name="clientDateTime"></param>
        /// <returns></returns>
        JobApplyingStageDetailDto GetSendInvitation(int jobApplyingStageCode, int personalInterviewStageCode, int userCode,DateTime clientDateTime);

        /// <summary>
        /// Post Send Invitation
        /// </summary>
        /// <param name="model"></param>
        void PostSendInvitation(JobApplyingStageDetailDto model);

        /// <summary>
        /// Get By Applied Job
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <param name="foreignerUserCode"></param>
        /// <returns></returns>
        ApplyForJobDto GetByAppliedJob(int recruitJobCode, int foreignerUserCode);

        /// <summary>
        /// Get Candidates Applied Jobs By Rec Job
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search);

        /// <summary>
        /// Get Security User Branch For Req Job
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <param name="securityUserCode"></param>
        /// <returns></returns>
        List<SecurityUserClientBranchDto> GetSecurityUserBranchForReqJob(int recruitJobCode, int securityUserCode);

        /// <summary>
        /// Update Job Applying Stage Send To Manger
        /// </summary>
        /// <param name="jobApplyingStageCode"></param>
        void UpdateJobApplyingStageSendToManger(int jobApplyingStageCode);
    }
}
