/*
 * Stores and queries trainers through a TrainingContext and flags employees as internal trainers.
 * Add, Edit, Remove and SetEmployeeAsInternalTrainer only stage changes on the context for the
 * caller to save. GetInternalTrainers combines a Dapper query on the context's own connection
 * string with an EF query. Which employees count as active there depends on
 * AppConfiguration.CountryCode.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using DAL.Training.Model;
using Dapper;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.Data;
using System.Data.SqlClient;
using SqlServerStandIn;

namespace DAL.Training.Repositories
{
    public class TrainerRepo : ITrainerRepo<Trainer>, IDisposable
    {
        /// <summary>
        /// Disposing the repo disposes this context and nulls the field, so a repeated Dispose
        /// returns early.
        /// </summary>
        private TrainingContext _context;

        public TrainerRepo(TrainingContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (_context == null)
            {
                return;
            }

            _context.Dispose();
            _context = null;
        }

        public void Add(Trainer entity)
        {
            _context.Trainers.Add(entity);
        }

        /// <summary>
        /// Loads the tracked trainer and its Audit, then carries over CreationDate and CreatedBy so
        /// they are not overwritten. After that it copies the incoming values onto both tracked
        /// entities.
        /// </summary>
        public void Edit(Trainer entity)
        {
            var dbTrainer = _context.Trainers.SingleOrDefault(c => c.TrainerCode == entity.TrainerCode);


            _context.Entry(dbTrainer).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = dbTrainer.Audit.CreationDate;
            entity.Audit.CreatedBy = dbTrainer.Audit.CreatedBy;

            _context.Entry(dbTrainer).CurrentValues.SetValues(entity);
            _context.Entry(dbTrainer.Audit).CurrentValues.SetValues(entity.Audit);

        }

        public IEnumerable<Trainer> GetAll()
        {
            return _context.Trainers.AsNoTracking().ToList();
        }

        /// <summary>
        /// Quick search matches the text as a substring in the trainer's Arabic and English names
        /// and in the linked SecurityUser's names. A null or empty search text leaves the list
        /// unfiltered before paging.
        /// </summary>
        public PagingResult<Trainer> GetAllSearch(SearchTrainerDto search)
        {
            return _context.Trainers.AsNoTracking()
                .WhereIf(!string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch)
                || p.Name.Contains(search.SrchQuickSearch)
                 || p.SecurityUser.Name.Contains(search.SrchQuickSearch)
                 || p.SecurityUser.Arabic_Name.Contains(search.SrchQuickSearch)


                )
                .AsQueryable()
                .ToPagingResult(search.PagingRequest);
        }

        public Trainer GetById(int id)
        {
            return _context.Trainers.AsNoTracking().FirstOrDefault(x => x.TrainerCode == id);
        }

        public void Remove(Trainer entity)
        {
            _context.Trainers.Remove(entity);
        }


        /// <summary>
        /// The employee is loaded tracked, then attached, and IsInternalTrainer is flagged as
        /// modified, so saving writes the new flag value.
        /// </summary>
        public void SetEmployeeAsInternalTrainer(int employeeCode, bool status)
        {
            var employee = _context.Employees.FirstOrDefault(x => x.EmployeeCode == employeeCode);
            employee.IsInternalTrainer = status;

            _context.Employees.Attach(employee);
            _context.Entry(employee).Property(x => x.IsInternalTrainer).IsModified = true;
        }

        public IEnumerable<Employee> GetInternalTrainers()
        {
            List<int> statusList = new List<int>();
            // Active HR status codes are read first with Dapper from the same database the context
            // uses. The list is then used inside the EF query as a membership filter.
            using (var db = DatabaseSwitch.CreateConnection(_context.Database.GetConnectionString()))
            {
                statusList = db.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }

            return _context.Employees.AsNoTracking()
                .Where(x => (AppConfiguration.CountryCode == "EG" ? x.Active == 1 : statusList.Contains(x.HRStatusCode.Value)) && x.IsInternalTrainer)
                .ToList();
        }
    }
}
