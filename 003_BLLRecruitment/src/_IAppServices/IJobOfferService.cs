/*
 * Defines job offers: paged candidates for offers, the offers for a candidate and recruit job,
 * offer details, offer parameters per job, saving, updating the send-email state, cancelling, and
 * candidate details with or without general-question answers. It also covers a new offer built for
 * an acting user and an exchange with workflow requests through WFJobOfferCustomDto. Most lookups
 * identify a candidate's offers by the pair of recruit job code and foreigner user code.
 */
using DAL.Recruitment.Models;
using Models.Recruitment;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// GetJobOffer returns a list for a job and candidate pair, and GetMaxJobOfferCode returns the
    /// highest offer code for the same pair. GetJobOfferNew adds actionBy for the acting user.
    /// GetJobOfferCustomForWFRequest returns the workflow shape of an offer by its code, and
    /// AddJobOfferFromWF takes that same DTO type back. Each write returns an int.
    /// </summary>
    public interface IJobOfferService : ILogData
    {
        /// <summary>
        /// Get Candidates For Job Offer
        /// </summary>
        /// <returns></returns>
        PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search);

        /// <summary>
        /// Get JobOffer
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <param name="foreignerUserCode"></param>
        /// <returns></returns>
        List<JobOfferDto> GetJobOffer(int recruitJobCode, int foreignerUserCode);

        /// <summary>
        /// Get Offer Details By Id
        /// </summary>
        /// <param name="jobOfferCode"></param>
        /// <returns></returns>
        JobOfferDto GetOfferDetailsById(int jobOfferCode);

        /// <summary>
        /// Get Candidate Job Offer Data
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <param name="foreignerUserCode"></param>
        /// <returns></returns>
        CandidateJobOfferDataDto GetCandidateJobOfferData(int recruitJobCode, int foreignerUserCode);

        /// <summary>
        /// Get Job Offer Parameters
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        List<RecruitJobOfferParameterDto> GetJobOfferParameters(int recruitJobCode);


        /// <summary>
        /// Save Job Offer
        /// </summary>
        /// <param name="model"></param>
        int SaveJobOffer(JobOfferDto model);

        /// <summary>
        /// Get Max Job Offer Code
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <param name="foreignerUserCode"></param>
        /// <returns></returns>
        int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode);

        /// <summary>
        /// Update Job Offer Send Email
        /// </summary>
        /// <param name="model"></param>
        int UpdateJobOfferSendEmail(JobOfferDto model);

        /// <summary>
        /// Cancel JobOffer
        /// </summary>
        /// <param name="jobOfferCode"></param>
        int CancelJobOffer(int jobOfferCode);

        /// <summary>
        /// Candidate Details With General Question
        /// </summary>
        /// <param name="id"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        CandidateDetailsWithGeneralQuestionDataDto CandidateDetailsWithGeneralQuestion(int id, int recruitJobCode);

        /// <summary>
        /// Candidate Details
        /// </summary>
        /// <param name="id"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        CandidateDetailDto CandidateDetails(int id, int recruitJobCode);

        /// <summary>
        /// GetJobOfferNew
        /// </summary>
        /// <param name="recruitJobCode"></param>
        /// <param name="foreignerUserCode"></param>
        /// <param name="actionBy"></param>
        /// <returns></returns>
        JobOfferDto GetJobOfferNew(int recruitJobCode, int foreignerUserCode, int actionBy);

        /// <summary>
        /// Get Job Offer Custom For WF Request
        /// </summary>
        /// <param name="jobOfferCode"></param>
        /// <returns></returns>
        WFJobOfferCustomDto GetJobOfferCustomForWFRequest(int jobOfferCode);

        /// <summary>
        /// Add JobOfferFromWF
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        int AddJobOfferFromWF(WFJobOfferCustomDto model);
    }
}
