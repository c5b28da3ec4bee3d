/*
 * Declares job offer data access: candidates for offers as a paged result, offers per recruit job
 * and user, offer details, a job's offer parameters, code and serial maxima, and writes including
 * status changes and email flag updates.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.Recruitment.IRepositories
{
    public interface IJobOfferRepository<JobOffer>:IDisposable
    {
        /// <summary>
        /// Both maxima are keyed by the recruit job and foreigner user pair, but the argument order
        /// is reversed between this method and GetMaxSerialNumber.
        /// </summary>
        int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode);
        PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search);
        List<JobOffer> GetJobOffer(int recruitJobCode, int foreignerUserCode);
        JobOffer GetOfferDetailsById(int jobOfferCode);
        JobOffer GetOfferByIdAsNoTracking(int jobOfferCode);
        List<RecruitJobOfferParameter> GetJobOfferParameters(int recruitJobCode);

        int GetMaxSerialNumber(int foreignerUserCode, int recruitJobCode);

        void Add(JobOffer entity);
        void Edit(JobOffer entity);
        /// <summary>
        /// Returns Task, unlike Edit, so callers must await it.
        /// </summary>
        Task EditNew(JobOffer entity);
        void UpdateJobOfferSendEmail(JobOffer entity);
        void JobOfferChangeStatus(JobOffer entity);
        public int GetEmployeeCodeCodeByForeignerUserCode(int id);
    }
}
