/*
 * Declares the job-posting contract: lookups, add, edit and remove by id, online publishing and
 * listings, and reads of a job's columns, countries, educations and nationalities. Queryable
 * results defer execution, so callers can add filters or paging before the query runs. List
 * results are already materialised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitJobRepository<RecruitJob> : IDomainRepository<RecruitJob>
    {
        RecruitJob GetById(int id);
        IEnumerable<RecruitJob> GetAll();
        IQueryable<RecruitJob> GetAllQueryable();
        string GetJobName(int id);
        RecruitJob GetByPositionCode(string positionCode);
        void Add(RecruitJob entity);
        /// <summary>
        /// The id is passed separately from the entity, so the key used to locate the row does not
        /// have to come from the entity itself.
        /// </summary>
        void Edit(int id, RecruitJob entity);
        void Remove(int id);

        IQueryable<RecruitJob> GetRecruitJobDetialAsQueryable();
        bool IsRecuritJobActive(string positionCode, int jobCategoryCode, int workSiteCode, DateTime creationDate);
        void PublishOnline(int recruitJobCode);
        bool CheckJobHaveCandidates(int id);
        RecruitJob GetRecruitJobWithPosition(int recruitJobCode);
        List<RecruitJobOnlineColumn> GetRecruitJobOnlineColumnWithNavigations(int recruitJobCode);
        List<ShowOnlineRecruitColumn> GetShowOnlineRecruitColumns(List<int> recruitColumnCodes);
        IQueryable<RecruitJob> GetOnlineJobs();
        bool IsRecJobSubmitedInApplyForJob(int recruitJobCode);
        List<string> GetRecruitJobPositionCodeList(int recruitJobCode);
        void ApplyForJobOfUndeclaredPosition();
        List<Country> GetRecruitJobCountry(int recruitJobCode);
        List<RecruitJobEducations> GetRecruitJobEducations(int recruitJobCode);
        List<RecruitJobNationalities> GetRecruitJobNationalities(int recruitJobCode);
    }
}
