/*
 * Stores appraisal settings, with their detail rows and each detail's question links, through a
 * shared Entity Framework context, and builds raw SQL employee lists run through Dapper on the
 * same connection string. The write methods (Add, Edit, Remove, the audit and responsible-user
 * updates, and the question add and remove calls) only stage changes in the tracked context; none
 * of them calls SaveChanges, so the caller must save afterwards. The read methods use
 * AsNoTracking, so the entities they return are detached snapshots. The employee queries all start
 * from GetEmployeeBaseQuary and then append their own WHERE clause, with @LanguageId passed as a
 * parameter.
 */
using Dapper;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using DAL.PMS.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;
using DALTATO.Dapper;
using DALTATO.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class AppraisalSettingRepo : IAppraisalSettingRepo<AppraisalSetting>, IDisposable
    {
        /// <summary>
        /// The context handed in by the constructor; it is disposed and set to null in Dispose,
        /// after which every other method would fail on it.
        /// </summary>
        private PMSContext _context;
        public AppraisalSettingRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting the field to null makes a second Dispose call return early instead of disposing
        /// the context twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }
        /// <summary>
        /// Only marks the entity as Added; its children in AppraisalSettingDetails are staged with
        /// it by the change tracker.
        /// </summary>
        public void Add(AppraisalSetting entity)
        {
            _context.AppraisalSettings.Add(entity);
        }
        public void Edit(AppraisalSetting entity)
        {
            // The stored setting is loaded tracked, together with its details and their questions,
            // so the values and collections below are updated on tracked rows. A missing code
            // makes abm null, and the Entry call then throws.
            var abm = _context.AppraisalSettings.Include(p => p.AppraisalSettingDetails)
                .ThenInclude(d => d.AppraisalSettingDetailQuestions)
                .SingleOrDefault(c => c.AppraisalSettingCode == entity.AppraisalSettingCode);
            // The creation fields and the three responsible and approval values are copied from
            // the stored row into the incoming entity, so SetValues rewrites them with their
            // current values and an edit can never change them.
            _context.Entry(abm).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = abm.Audit.CreationDate;
            entity.Audit.CreatedBy = abm.Audit.CreatedBy;
            entity.ResponsibleKPIUserId = abm.ResponsibleKPIUserId;
            entity.ResponsibleCompetencyUserId = abm.ResponsibleCompetencyUserId;
            entity.ApproveEmployeesKPI = abm.ApproveEmployeesKPI;
            _context.Entry(abm).CurrentValues.SetValues(entity);
            _context.Entry(abm.Audit).CurrentValues.SetValues(entity.Audit);
            // Incoming details with code 0 or less count as new, so they never protect a stored
            // detail from deletion. Example: stored details 3 and 5, incoming 5 and a new one with
            // code 0, gives ids [5], deletes 3, updates 5 and adds the new detail.
            var incomingDetailIds = entity.AppraisalSettingDetails.Where(d => d.AppraisalSettingDetailCode > 0).Select(d => d.AppraisalSettingDetailCode).ToList();
            // The list is built before the loop, because once new details are attached the stored
            // collection might change while being filtered.
            var detailsToDelete = abm.AppraisalSettingDetails.Where(d => !incomingDetailIds.Contains(d.AppraisalSettingDetailCode)).ToList();
            if (detailsToDelete.Any())
                _context.AppraisalSettingDetails.RemoveRange(detailsToDelete);
            foreach (var detail in entity.AppraisalSettingDetails)
            {
                var dbDetail = abm.AppraisalSettingDetails
                    .FirstOrDefault(d => d.AppraisalSettingDetailCode == detail.AppraisalSettingDetailCode);
                // A matching stored detail keeps its own EmployeeFilter, because the incoming
                // value is overwritten before SetValues. Its questions are then swapped wholesale
                // rather than merged.
                if (dbDetail != null)
                {
                    detail.EmployeeFilter = dbDetail.EmployeeFilter;
                    _context.Entry(dbDetail).CurrentValues.SetValues(detail);
                    ReplaceDetailQuestions(dbDetail, detail.AppraisalSettingDetailQuestions);
                }
                else
                    _context.AppraisalSettingDetails.Add(detail);
            }
        }

        /// <summary>
        /// Marks every question stored on the detail for deletion, then adds the given questions to
        /// the detail's collection. A null list therefore leaves the detail with no questions.
        /// </summary>
        private void ReplaceDetailQuestions(AppraisalSettingDetail dbDetail, ICollection<AppraisalSettingDetailQuestion> newQuestions)
        {
            if (newQuestions == null)
                newQuestions = new List<AppraisalSettingDetailQuestion>();
            if (dbDetail.AppraisalSettingDetailQuestions != null && dbDetail.AppraisalSettingDetailQuestions.Any())
                _context.AppraisalSettingDetailQuestions.RemoveRange(dbDetail.AppraisalSettingDetailQuestions);
            foreach (var p in newQuestions)
                dbDetail.AppraisalSettingDetailQuestions.Add(p);
        }
        /// <summary>
        /// Loads the setting and its Audit reference, then writes only the modifier and the
        /// modification time; creation fields stay as stored.
        /// </summary>
        public void UpdateAppraisalSettingAudit(int appraisalSettingCode, int modifiedBy, DateTime modificationDate)
        {
            var abm = _context.AppraisalSettings.SingleOrDefault(c => c.AppraisalSettingCode == appraisalSettingCode);
            _context.Entry(abm).Reference(p => p.Audit).Load();
            abm.Audit.ModifiedBy = modifiedBy;
            abm.Audit.ModificationDate = modificationDate;
            _context.Entry(abm.Audit).CurrentValues.SetValues(abm.Audit);
        }

        /// <summary>
        /// GetAllQueryable and GetAllSearch return the same untracked query; callers compose
        /// filters on it before it runs.
        /// </summary>
        public IQueryable<AppraisalSetting> GetAllQueryable()
        {
            return _context.AppraisalSettings.AsNoTracking().AsQueryable();
        }
        public IQueryable<AppraisalSetting> GetAllSearch()
        {
            return _context.AppraisalSettings.AsNoTracking().AsQueryable();
        }

        /// <summary>
        /// Includes details and their questions but no other detail navigation; returns null when
        /// the code is not found.
        /// </summary>
        public AppraisalSetting GetById(int appraisalSettingCode)
        {

            return _context.AppraisalSettings.AsNoTracking()
                .Include(p => p.AppraisalSettingDetails)
                .ThenInclude(d => d.AppraisalSettingDetailQuestions)
                .            FirstOrDefault(x => x.AppraisalSettingCode == appraisalSettingCode);
        }

        /// <summary>
        /// AsSplitQuery makes EF Core run the detail includes as separate SQL statements, so each
        /// detail's SubEvaluation and CompetencyTrack do not multiply the joined rows. Questions
        /// are not loaded here.
        /// </summary>
        public AppraisalSetting GetDetails(int appraisalSettingCode)
        {

            return _context.AppraisalSettings
                .AsNoTracking()
                .Include(p => p.AppraisalSettingDetails)
                .ThenInclude(x => x.SubEvaluation)
                .Include(p => p.AppraisalSettingDetails)
                .ThenInclude(x => x.CompetencyTrack).AsSplitQuery()
                .FirstOrDefault(x => x.AppraisalSettingCode == appraisalSettingCode);
            
        }

        public AppraisalSetting GetByIdWithoutRelation(int appraisalSettingCode)
        {

            return _context.AppraisalSettings.AsNoTracking()
                .FirstOrDefault(x => x.AppraisalSettingCode == appraisalSettingCode);
        }

        /// <summary>
        /// Questions are marked before their details, and details before the setting, so every
        /// child row is staged for deletion along with its parent. It works on the navigation
        /// collections already loaded on the given entity.
        /// </summary>
        public void Remove(AppraisalSetting entity)
        {
            if (entity.AppraisalSettingDetails.Any())
            {
                foreach (var appraisalSettingDetails in entity.AppraisalSettingDetails)
                {
                    if (appraisalSettingDetails.AppraisalSettingDetailQuestions != null && appraisalSettingDetails.AppraisalSettingDetailQuestions.Any())
                    {
                        _context.AppraisalSettingDetailQuestions.RemoveRange(appraisalSettingDetails.AppraisalSettingDetailQuestions);
                    }
                }
            }
            if (entity.AppraisalSettingDetails != null && entity.AppraisalSettingDetails.Any())
                _context.AppraisalSettingDetails.RemoveRange(entity.AppraisalSettingDetails);

            _context.AppraisalSettings.Remove(entity);
        }


        /// <summary>
        /// Returns employees whose code is in a subquery built from the filter text. When that text
        /// mentions the alias emp., the subquery joins divisions, departments, Positions and
        /// Sections under those aliases so the filter can refer to their columns; otherwise it
        /// reads the Employees table alone.
        /// </summary>
        public List<EmployeeFilterModel> GetAppraisalSettingEmployeeFilter(string employeeFilter, Languages LanguageId)
        {
            var query = new StringBuilder();

            GetEmployeeBaseQuary(query);

            query.AppendLine(" where e.EmployeeCode in(  ");

            if (employeeFilter.Contains("emp."))
            {

                // Table names come from the entity type name plus "s", so Employee gives
                // Employees.
                query.AppendLine($" SELECT emp.EmployeeCode  FROM {nameof(Employee)}s emp ");
                query.AppendLine($" LEFT JOIN {nameof(Division)}s divisions ON emp.DivisionCode =divisions.DivisionCode ");
                query.AppendLine($" LEFT JOIN {nameof(Department)}s departments ON emp.DepartmentCode = departments.DepartmentCode ");
                query.AppendLine($" LEFT JOIN {nameof(Position)}s Positions  ON emp.PositionCode = Positions.PositionCode  ");
                query.AppendLine($" LEFT JOIN {nameof(Section)}s Sections  ON emp.SectionCode = Sections.SectionCode ");
            }
            else {
                query.AppendLine($" SELECT EmployeeCode  FROM {nameof(Employee)}s  ");
            }
            // The filter text is appended straight after "where 1=1", so it has to begin with its
            // own connector such as AND, or be empty.
            query.AppendLine($" where 1=1  ");
            query.AppendLine($"{employeeFilter}");
            query.AppendLine(")  ");


            var parameters = new Dictionary<String, Object> {
                { "LanguageId", (int)LanguageId  }
            };
            return DapperDataLayer.Query<EmployeeFilterModel>(
                    _context.Database.GetConnectionString(),   
                    query.ToString(),
                    parameters).ToList();
        }
        /// <summary>
        /// Runs the same filter text against Employees with no joins and returns only the matching
        /// employee codes, with no parameters.
        /// </summary>
        public List<int> GetListEmployeeFilterCode(string employeeFilter)
        {
            var query = new StringBuilder();

            query.AppendLine($" SELECT EmployeeCode  FROM {nameof(Employee)}s  ");
            query.AppendLine($" where 1=1  ");
            query.AppendLine($"{employeeFilter}");
            return DapperDataLayer.Query<int>(
                    _context.Database.GetConnectionString(),   
                    query.ToString(),
                    null).ToList();
        }

        /// <summary>
        /// Returns employees outside the given list. Example: [4, 9] appends "WHERE e.EmployeeCode
        /// Not in(4,9)". An empty list appends no WHERE clause, so every employee is returned.
        /// </summary>
        public List<EmployeeFilterModel> GetListEmployeeOutFilter(List<int> listEmployeeInFilter, Languages LanguageId)
        {
            string employeeCodeFromFilterIn = string.Join(",", listEmployeeInFilter);
            var query = new StringBuilder();

            GetEmployeeBaseQuary(query);
            if (listEmployeeInFilter.Any())
                query.AppendLine($"WHERE e.EmployeeCode Not in({employeeCodeFromFilterIn})");
            var parameters = new Dictionary<String, Object> {
                { "LanguageId", (int)LanguageId  }
            };

            return DapperDataLayer.Query<EmployeeFilterModel>(
                   _context.Database.GetConnectionString(),
                   query.ToString(),
                   parameters).ToList();
        }

        public List<EmployeeFilterModel> GetAppraisalSettingEmployeeInfo(List<int> employeeCodeList, Languages LanguageId)
        {

            // Returns early because an empty list would produce "in()", which SQL rejects.
            if (!employeeCodeList.Any())
                return new List<EmployeeFilterModel>();
            string employeeCodesString = string.Join(",", employeeCodeList);
            var query = new StringBuilder();

            GetEmployeeBaseQuary(query);
            query.AppendLine($"WHERE e.EmployeeCode in({employeeCodesString})");
            var parameters = new Dictionary<String, Object> {
                { "LanguageId", (int)LanguageId  }
            };


            return DapperDataLayer.Query<EmployeeFilterModel>(
                _context.Database.GetConnectionString(),                
                query.ToString(),
                parameters
            ).ToList();
        }
        private static void GetEmployeeBaseQuary(StringBuilder query)
        {
            query.AppendLine("SELECT  CASE WHEN @LanguageId = 1 THEN e.Arabic_Name ELSE e.Name END AS EmployeeName,");

            query.AppendLine(" e.EmployeeCode as EmployeeCode, ");
            query.AppendLine(" CASE WHEN @LanguageId = 1 THEN d.Arabic_Name ELSE d.Name END AS DepartmentName,");
            query.AppendLine(" CASE WHEN @LanguageId = 1 THEN s.Arabic_Name ELSE s.Name END AS SectionName,");
            query.AppendLine(" CASE WHEN @LanguageId = 1 THEN  p.Arabic_Name ELSE  p.Name END AS PositionName,");
            // COALESCE gives an empty string instead of null when an employee has no extend row or
            // no matching SecurityUser for the manager.
            query.AppendLine(" CASE WHEN @LanguageId = 1 THEN  COALESCE(dm.Arabic_Name, '')  ELSE  COALESCE(dm.Name, '') END AS DirectManagerName,");

            query.AppendLine("  e.BirthDate,");
            query.AppendLine(" e.HiringDate,  e.HiringDateHijri,");

            query.AppendLine(" CASE WHEN @LanguageId = 1 THEN div.Arabic_Name ELSE div.Name END AS DivisionName,");
            query.AppendLine("  e.SectionCode,  e.DepartmentCode, e.DivisionCode,");
            query.AppendLine(" e.PositionCode as PositionCode,ee.ManagerCode");
            query.AppendLine("  FROM Employees e");
            query.AppendLine("  LEFT JOIN EmployeesExtend ee ON e.EmployeeCode = ee.EmployeeExtendCode");
            query.AppendLine(" LEFT JOIN Divisions div ON e.DivisionCode = div.DivisionCode");
            query.AppendLine("  LEFT JOIN Departments d ON e.DepartmentCode = d.DepartmentCode");
            query.AppendLine("  LEFT JOIN Sections s ON e.SectionCode = s.SectionCode");
            query.AppendLine("  LEFT JOIN Positions p ON e.PositionCode = p.PositionCode");
            query.AppendLine(" LEFT JOIN SecurityUser dm ON ee.ManagerCode = dm.EmployeeCode");
        }

        /// <summary>
        /// Unlike Edit, this copies every scalar from the incoming entity, including the
        /// responsible-user fields, and leaves details and questions untouched. The details are
        /// loaded but not changed.
        /// </summary>
        public void UpdateAppraisalSettingUserResponsible(AppraisalSetting entity)
        {
            var abm = _context.AppraisalSettings
            .Include(p => p.AppraisalSettingDetails)
            .SingleOrDefault(c => c.AppraisalSettingCode == entity.AppraisalSettingCode);
            _context.Entry(abm).Reference(p => p.Audit).Load();
            _context.Entry(abm).CurrentValues.SetValues(entity);
            _context.Entry(abm.Audit).CurrentValues.SetValues(entity.Audit);
        }


        /// <summary>
        /// Projects only EvaluationCode; a code that is not found yields 0, the default int.
        /// </summary>
        public int GetAppraisalSettingEvaluationCode(int appraisalSettingCode)

        => _context.AppraisalSettings.Where(x => x.AppraisalSettingCode == appraisalSettingCode).Select(x => x.EvaluationCode).FirstOrDefault();

        /// <summary>
        /// The query is returned unexecuted and untracked, with question templates and their types
        /// included, and it is always limited to the given detail code.
        /// </summary>
        public IQueryable<AppraisalSettingDetailQuestion> GetAllAppraisalSettingDetailQuestionsSearch(AppraisalSettingDetailQuestionSearch search)
        {
            var query = _context.AppraisalSettingDetailQuestions.AsNoTracking()
                .Include(p => p.QuestionTemplates).ThenInclude(q => q.QuestionTypeNavigation)
                .WhereIf(search.QuestionTypeCode.HasValue, p => p.QuestionTemplates.QuestionTypeCode == search.QuestionTypeCode)
                .Where(p=>p.AppraisalSettingDetailCode == search.AppraisalSettingDetailCode);
            return query;
        }
        public void AddRange(IEnumerable<AppraisalSettingDetailQuestion> entities)
        {
            _context.AppraisalSettingDetailQuestions.AddRange(entities);
        }
        public AppraisalSettingDetailQuestion GetAppraisalSettingDetailQuestionById(int appraisalSettingDetailQuestionCode)
        {
            var appraisalSettingDetailQuestions = _context.AppraisalSettingDetailQuestions.AsNoTracking().Include(q => q.QuestionTemplates).FirstOrDefault(p => p.AppraisalSettingDetailQuestionCode == appraisalSettingDetailQuestionCode);
            return appraisalSettingDetailQuestions;
        }
        /// <summary>
        /// The question is loaded tracked, so the answer collections reached through its template
        /// can be staged for deletion before the question row itself. The template row is not
        /// removed. A missing id does nothing.
        /// </summary>
        public void RemoveAppraisalSettingDetailQuestion(int id)
        {
            var entity = _context.AppraisalSettingDetailQuestions.Include(q => q.QuestionTemplates).FirstOrDefault(q => q.AppraisalSettingDetailQuestionCode == id);
            if (entity == null)
            {
                return;
            }
            // The query above returns a tracked entity, so this branch only attaches one that is
            // somehow still detached.
            if (_context.Entry(entity).State == EntityState.Detached)
            {
                _context.AppraisalSettingDetailQuestions.Attach(entity);
            }
            var question = entity.QuestionTemplates;

            // Remove child rows
            if (question != null)
            {
                _context.ClosedAnswers.RemoveRange(question.ClosedAnswers);
                _context.DateRangeAnswers.RemoveRange(question.DateRangeAnswers);
                _context.MultiChoiceAnswers.RemoveRange(question.MultiChoiceAnswers);
                _context.NumRangeAnswers.RemoveRange(question.NumRangeAnswers);
                _context.RatingAnswers.RemoveRange(question.RatingAnswers);
            }
            _context.AppraisalSettingDetailQuestions.Remove(entity);
        }
        public void RemoveRange(List<AppraisalSettingDetailQuestion> entities)
        {

            _context.AppraisalSettingDetailQuestions.RemoveRange(entities);
        }
        public List<QuestionTemplate> GetQuestionTemplateDefaultForPMS()
        {
            return _context.Rec_QuestionTemplates.AsNoTracking().Where(x=>x.SystemMenuCode == (int)SystemMenuCode.PerformanceSystemPMS && x.IsDefaultForPMS && x.IsActive).ToList();
        }
        /// <summary>
        /// Returns the templates linked to a detail, in place of the link rows themselves.
        /// </summary>
        public List<QuestionTemplate> GetAppraisalSettingQuestionsForPMS(int appraisalSettingDetailCode)
        {
            return _context.AppraisalSettingDetailQuestions.AsNoTracking().Include(q => q.QuestionTemplates).Where(q => q.AppraisalSettingDetailCode == appraisalSettingDetailCode).Select(q=>q.QuestionTemplates).ToList();
        }

        // Active PMS question templates that the detail does not hold yet.
        public IEnumerable<QuestionTemplate> GetQuestionTemplateForAppraisalSettingDetail(int? questionTypeCode, int AppraisalSettingDetailDetailCode)
        {
            // usedTemplates is left as an IQueryable, so the Contains below becomes a subquery in
            // the same SQL statement rather than a separate read.
            var usedTemplates = _context.AppraisalSettingDetailQuestions
                .Where(q => q.AppraisalSettingDetailCode == AppraisalSettingDetailDetailCode)
                .Select(q => q.QuestionTemplateCode);
            return _context.Rec_QuestionTemplates.AsNoTracking().Include(q => q.QuestionTypeNavigation)
                .Where(x => x.SystemMenuCode == (int)SystemMenuCode.PerformanceSystemPMS && x.IsActive && !usedTemplates.Contains(x.QuestionTemplateCode))
                .WhereIf(questionTypeCode.HasValue, x => x.QuestionTypeCode == questionTypeCode)
                .ToList();
        }
    }
}
