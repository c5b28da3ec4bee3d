/*
 * Declares data access for the CV bank over RecruitEmployee records: reads, a queryable, details
 * by id, add, edit and removal by id.
 */
using DAL.Recruitment.Models;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System .Collections .Generic;
using System .Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface ICVBankRepository<RecruitEmployee> : IDisposable, IDomainRepository<RecruitEmployee>
    {

        RecruitEmployee GetById(int id);
        IEnumerable<RecruitEmployee> GetAll();
        IQueryable<RecruitEmployee> GetAllQueryable();
        void Add(RecruitEmployee entity);
        void Edit(int id, RecruitEmployee entity);
        RecruitEmployee GetDetials(int id);

        /// <summary>
        /// Returns the concrete ApplyForJob entity as an IQueryable, so callers can add filters,
        /// paging or ordering before the query runs.
        /// </summary>
        public IQueryable<DAL.Recruitment.Entities.ApplyForJob> GetCandidatesAppliedJobsByRecJob(DAL.Recruitment.Models.RecruitJobCandidatesSearchDto search);


        void Remove(int id);
    }
}
