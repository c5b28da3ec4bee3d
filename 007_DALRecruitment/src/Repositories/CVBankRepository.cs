/*
 * Reads recruit employees and candidate job applications from the recruitment EF Core context that
 * the repository holds and releases on Dispose. The two lookups load the same seven reference
 * navigations. They use no-tracking split queries, so each include runs as its own SQL statement,
 * and edits to the returned objects are not saved. The application query is handed back
 * unexecuted, so callers can add filters or paging before anything reaches the database. Once
 * disposed, the context field is null and any further call fails with a NullReferenceException.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Recruitment.Enums;
using DALTATO.ArchitectureBase;
using DALTATO.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class CVBankRepository : ICVBankRepository<RecruitEmployee>
    {
        /// <summary>
        /// The repository disposes this context itself in Dispose, even though the context is
        /// supplied through the constructor.
        /// </summary>
        private DAL.Recruitment.ApplicationContext.RecruitmentContext _context;
        public CVBankRepository(DAL.Recruitment.ApplicationContext.RecruitmentContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
           Dispose(true);
            GC.SuppressFinalize(this);

        }

         /// <summary>
         /// Returns early unless called with disposing true. Nulling the field afterwards makes a
         /// second Dispose call a no-op.
         /// </summary>
         protected virtual void Dispose(Boolean disposing)
        {
            if (!disposing)
            {
                return;
            }
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;

        }

        /// <summary>
        /// Matches on ForeignerUserCode, not on RecruitEmployeeCode, and returns the first matching
        /// row or null. If a foreign user has several recruit rows, which one comes back is not
        /// fixed, because no ordering is applied.
        /// </summary>
        public RecruitEmployee GetDetials(int id)
        {
            RecruitEmployee model = _context.RecruitEmployees.AsNoTracking().AsSplitQuery()
           .Include(p => p.ForeignerUserNavigation)
           .Include(p => p.CountryNavigation)
           .Include(p => p.CityNavigation)
           .Include(p => p.NationalityNavigation)
           .Include(p => p.VisaStatusNavigation)
           .Include(p => p.MaritalStatuNavigation)
           .Include(p => p.MilitaryNavigation)
           .Where(p => p.ForeignerUserCode == id)  
           .FirstOrDefault();
            return model;
        } 
        
        /// <summary>
        /// Same shape as GetDetials, but the key is RecruitEmployeeCode. It returns null when no
        /// row has that code.
        /// </summary>
        public RecruitEmployee GetById(int recruitEmployeeCode)
        {
            RecruitEmployee model = _context.RecruitEmployees.AsNoTracking().AsSplitQuery()
           .Include(p => p.ForeignerUserNavigation)
           .Include(p => p.CountryNavigation)
           .Include(p => p.CityNavigation)
           .Include(p => p.NationalityNavigation)
           .Include(p => p.VisaStatusNavigation)
           .Include(p => p.MaritalStatuNavigation)
           .Include(p => p.MilitaryNavigation)
           .Where(p => p.RecruitEmployeeCode == recruitEmployeeCode)
           .FirstOrDefault();
            return model;
        }
        /// <summary>
        /// Of the search DTO, only SrchForeignerUserCode is read. The nested Include path also
        /// loads the job's work site and that site's country.
        /// </summary>
        public IQueryable<ApplyForJob> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
        {
            var models = _context.ApplyForJobs.AsNoTracking().AsSplitQuery()
                .Where(p => p.ForeignerUserCode == search.SrchForeignerUserCode)
                .Include(p => p.PersonalInterviewStagesNavigation)
                .Include(p => p.RecruitJobNavigation)
                .ThenInclude(r=> r.PositionNavigation)
                .Include(p => p.ForeignerUserNavigation)
                .Include(p => p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation)
                .AsQueryable();
            return models;
        }
        public IEnumerable<RecruitEmployee> GetAll()
        {
             // Loads the whole table into memory with change tracking, unlike GetAllQueryable.
             var dataList = _context.RecruitEmployees.ToList();

            return dataList;
        }
        public IQueryable<RecruitEmployee> GetAllQueryable()
        {
           var dataList = _context.RecruitEmployees.AsNoTracking().AsQueryable();

            return dataList;
        }
        public void Edit(int id, RecruitEmployee entity)
        {
            throw new NotImplementedException();
        }

       

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Only marks the entity as deleted in the context; nothing in this class calls
        /// SaveChanges.
        /// </summary>
        public void Remove(RecruitEmployee entity)
        {
            _context.RecruitEmployees.Remove(entity);
        }

        public void Edit(RecruitEmployee entity)
        {
            throw new NotImplementedException();
        }
        public void Add(RecruitEmployee entity)
        {
            throw new NotImplementedException();
        }
    }
}
