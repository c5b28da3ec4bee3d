/*
 * Stages course plans and their child rows (medias, outlines, sections, positions, levels,
 * employees, sessions) in an EF Core TrainingContext, and answers searches over them. The command
 * methods only add, remove or modify tracked entities and never call SaveChanges, so the caller
 * must save the context afterwards. The search methods build filters with WhereIf. The eligibility
 * helpers decide which employees a plan targets: the whole company, named employees, or employees
 * matched by section, position and level who count as active. Active means the Active flag when
 * AppConfiguration.CountryCode is "EG", and otherwise an HRStatus code with HRActive=1, read
 * through Dapper on a separate connection.
 */
using System.Data;
using System.Data.SqlClient;
using Dapper;
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using DAL.Training.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using DALTATO.Dapper;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using SqlServerStandIn;

namespace DAL.Training.Repositories;

public partial class CoursePlanRepo : ICoursePlanRepo<CoursePlan>
{
    #region Properties

    /// <summary>
    /// Dispose disposes this context and sets the field to null, so any later call on the same
    /// repository instance fails with a null reference.
    /// </summary>
    private TrainingContext _context;

    #endregion

    /// <summary>
    /// The repository keeps the given context and disposes it in Dispose, so the context should not
    /// be shared with code that outlives this repository.
    /// </summary>
    public CoursePlanRepo(TrainingContext context)
    {
        _context = context;

    }

    #region Dispose
    public void Dispose()
    {
        Dispose(true);
        // Suppress finalization.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// When disposing is false nothing is released. Only the managed context is held, so there is
    /// nothing else to free on that path.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;

        //If disposing equals true, dispose all managed
        // and unmanaged resources.

        if (_context == null)
            return;

        _context.Dispose();
        // Clearing the field makes a second Dispose call return at the null check instead of
        // disposing twice.
        _context = null;
    }
    #endregion

    #region Commands

    /// <summary>
    /// Stages the plan and its children for insertion. Nothing reaches the database until the
    /// caller saves the context.
    /// </summary>
    public void Add(CoursePlan entity)
    {

        // Incoming media rows are replaced by rows built from stored CourseMedias matched on
        // CourseMediaCode. Codes with no stored media are dropped, and a code sent twice yields
        // one row, because each stored media matches once.
        if (entity.CoursePlanMedias?.Any() == true)
        {
            var courseMedias = _context.CourseMedias
                    .Where(x => entity.CoursePlanMedias
                    .Select(p => p.CourseMediaCode).Contains(x.CourseMediaCode)
                    ).ToList();

            entity.CoursePlanMedias = courseMedias.Select(x => x.ConvertToCoursePlanMedia(entity.Audit,
                                                                      entity.CoursePlanCode)).ToList()!;
            _context.CoursePlanMedias.AddRange(entity.CoursePlanMedias);
        }

        _context.CoursePlans.Add(entity);
        if (entity.CoursePlanOutLines?.Any() == true)
        {
            // Each outline gets a fresh Guid, and outlines whose ParentCode held its old code are
            // repointed first. For example, A(code g1) and B(parent g1) become A(n1) and B(parent
            // n1). The loop walks a ToList snapshot, so changing codes does not disturb the
            // iteration.
            entity.CoursePlanOutLines.ToList().ForEach(p =>
            {
                var newCode = Guid.NewGuid();
                entity.CoursePlanOutLines.Where(x => x.ParentCode == p.CoursePlanOutLineCode).ToList()
                .ForEach(x => x.ParentCode = newCode);
                p.CoursePlanOutLineCode = newCode;
            });

            // A ParentCode of Guid.Empty marks a root outline and is stored as null. This runs
            // after re-keying, so the parent links between outlines are already rewritten.
            entity.CoursePlanOutLines.Where(p => p.ParentCode == Guid.Empty).ToList()
                .ForEach(p => { p.ParentCode = null; });

            entity.CoursePlanOutLines.ToList().ForEach(p =>
            {
                // Every outline receives a new audit record filled from the plan's audit with all
                // properties.
                p.Audit = CreateModify.FillAuditProperty(entity.Audit, new CreateModify(), CreateModify.FillOptions.AllProperties);

            });
            _context.CoursePlanOutLines.AddRange(entity.CoursePlanOutLines);
        }

        // Sections, positions, levels and employees are added exactly as supplied, without
        // re-keying or lookups.
        if (entity.CoursePlanSections?.Any() == true)
        {
            _context.CoursePlanSections.AddRange(entity.CoursePlanSections);
        }


        if (entity.CoursePlanPositions?.Any() == true)
        {
            _context.CoursePlanPositions.AddRange(entity.CoursePlanPositions);
        }

        if (entity.CoursePlanLevels?.Any() == true)
        {
            _context.CoursePlanLevels.AddRange(entity.CoursePlanLevels);
        }


        if (entity.CoursePlanEmployees?.Any() == true)
        {
            _context.CoursePlanEmployees.AddRange(entity.CoursePlanEmployees);
        }
    }

    /// <summary>
    /// Updates a tracked plan. Scalar values are copied over, outlines are diffed by code, medias
    /// are replaced only when new ones are sent, and the other child collections are always
    /// replaced.
    /// </summary>
    public void Edit(CoursePlan entity)
    {

        // The plan is loaded with tracking, so the SetValues calls below are recorded as
        // modifications to save.
        var dbCoursePlan = _context.CoursePlans.SingleOrDefault(c => c.CoursePlanCode == entity.CoursePlanCode);
        _context.Entry(dbCoursePlan).Reference(p => p.Audit).Load();
        // The creation fields are copied from the stored audit, so the incoming entity cannot
        // change who created the plan or when.
        entity.Audit.CreationDate = dbCoursePlan.Audit.CreationDate;
        entity.Audit.CreatedBy = dbCoursePlan.Audit.CreatedBy;

        // SetValues copies only scalar properties, not navigation collections, which is why the
        // child rows are handled by hand below.
        _context.Entry(dbCoursePlan).CurrentValues.SetValues(entity);
        _context.Entry(dbCoursePlan.Audit).CurrentValues.SetValues(entity.Audit);

        // Root markers must become null before the comparison and update below, so matched
        // outlines are written with a null parent rather than Guid.Empty.
        entity.CoursePlanOutLines.Where(p => p.ParentCode == Guid.Empty).ToList()
            .ForEach(p => { p.ParentCode = null; });

        // Stored outlines whose code is absent from the incoming list are deleted.
        var removedCoursePlanOutLines = dbCoursePlan.CoursePlanOutLines
                                  .Where(p => !entity.CoursePlanOutLines.Select(x => x.CoursePlanOutLineCode)
                                  .Contains(p.CoursePlanOutLineCode)).ToList();

        // Incoming outlines whose code is not stored yet are treated as new.
        var addedCoursePlanOutLines = entity.CoursePlanOutLines
                                  .Where(p => !dbCoursePlan.CoursePlanOutLines.Select(x => x.CoursePlanOutLineCode).Contains(p.CoursePlanOutLineCode)).ToList();

        // Outlines present on both sides are matched by code, and the incoming values are copied
        // onto the tracked stored row.
        entity.CoursePlanOutLines
      .Join(dbCoursePlan.CoursePlanOutLines,
          e => e.CoursePlanOutLineCode,
          dbE => dbE.CoursePlanOutLineCode,
          (e, dbE) => e)
      .ToList()
      .ForEach(e => _context.Entry(dbCoursePlan.CoursePlanOutLines.SingleOrDefault(x => x.CoursePlanOutLineCode == e.CoursePlanOutLineCode))
                                  .CurrentValues.SetValues(e));

        if (addedCoursePlanOutLines?.Any() == true)
        {
            // Only parent links among the new outlines are rewritten to the fresh Guids. A new
            // outline whose parent is an existing outline keeps that existing code.
            addedCoursePlanOutLines.ToList().ForEach(p =>
            {
                var newCode = Guid.NewGuid();
                addedCoursePlanOutLines.Where(x => x.ParentCode == p.CoursePlanOutLineCode).ToList()
                .ForEach(x => x.ParentCode = newCode);
                p.CoursePlanOutLineCode = newCode;
            });

            addedCoursePlanOutLines.Where(p => p.ParentCode == Guid.Empty).ToList()
                .ForEach(p => { p.ParentCode = null; });

            _context.CoursePlanOutLines.AddRange(addedCoursePlanOutLines);
        }
        _context.CoursePlanOutLines.RemoveRange(removedCoursePlanOutLines);

        // If no media is sent, the stored medias are left untouched. If any is sent, all stored
        // medias are replaced by the rebuilt set.
        if (entity.CoursePlanMedias?.Any() == true)
        {
            var courseMedias = _context.CourseMedias
                     .Where(x => entity.CoursePlanMedias
                     .Select(p => p.CourseMediaCode).Contains(x.CourseMediaCode)
                     ).ToList();

            entity.CoursePlanMedias = courseMedias.Select(x => x.ConvertToCoursePlanMedia(entity.Audit,
                                                                      entity.CoursePlanCode)).ToList()!;


            _context.CoursePlanMedias.RemoveRange(dbCoursePlan.CoursePlanMedias);
            _context.CoursePlanMedias.AddRange(entity.CoursePlanMedias);
        }


        // These four collections are always replaced wholesale, so an empty incoming list removes
        // every stored row of that kind.
        _context.CoursePlanPositions.RemoveRange(dbCoursePlan.CoursePlanPositions);
        _context.CoursePlanPositions.AddRange(entity.CoursePlanPositions);

        _context.CoursePlanSections.RemoveRange(dbCoursePlan.CoursePlanSections);
        _context.CoursePlanSections.AddRange(entity.CoursePlanSections);

        _context.CoursePlanLevels.RemoveRange(dbCoursePlan.CoursePlanLevels);
        _context.CoursePlanLevels.AddRange(entity.CoursePlanLevels);

        _context.CoursePlanEmployees.RemoveRange(dbCoursePlan.CoursePlanEmployees);
        _context.CoursePlanEmployees.AddRange(entity.CoursePlanEmployees);


    }

    #endregion

    #region Queries

    public IEnumerable<CoursePlan> GetAll()
    {
        // Loads untracked plans only, without navigation properties.
        return _context.CoursePlans.AsNoTracking().ToList();
    }

    public IEnumerable<CoursePlan> GetByCourseCode(int? courseCode)
    {
        // A null courseCode applies no filter and returns every plan.
        return _context.CoursePlans.AsNoTracking()
                   .WhereIf(courseCode.HasValue, p => p.CourseCode == courseCode)
                   .ToList();
    }
    /// <summary>
    /// Composes an untracked query without running it. The advanced filters apply only when
    /// IsQuickSearch is false. A quick search with empty text applies no filter at all.
    /// </summary>
    private IQueryable<CoursePlan> GetSearch(SearchCoursePlanDto search)
    {
        var all = _context.CoursePlans.AsNoTracking().AsQueryable();

        if (!search.IsQuickSearch)
        {
            // The date filters require the plan to lie inside the range: FromDate on or after
            // search.FromDate and ToDate on or before search.ToDate.
            all = all
            .WhereIf(search.CourseCode.HasValue, p => p.CourseCode == search.CourseCode)
            .WhereIf(search.FromDate.HasValue, p => p.FromDate >= search.FromDate)
            .WhereIf(search.ToDate.HasValue, p => p.ToDate <= search.ToDate)
            .WhereIf(search.ExternalTrainerCode.HasValue, p => p.ExternalTrainerCode == search.ExternalTrainerCode)
            .WhereIf(search.InternalTrainerCode.HasValue, p => p.InternalTrainerCode == search.InternalTrainerCode)
            .WhereIf(search.Status.HasValue, p => p.Status == search.Status)
            .WhereIf(search.IsHasDegrees.HasValue, p => p.IsHasDegrees == search.IsHasDegrees);
        }
        else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            // The text is matched against course category, course and trainer names in both name
            // columns, plus the course text fields. It is evaluated in the database, so case
            // sensitivity follows its collation.
            all = all.Where(p => p.Course.CourseCategory.Arabic_Name.Contains(search.SrchQuickSearch!)
            || p.Course.CourseCategory.Name.Contains(search.SrchQuickSearch!)
            || p.Course.Arabic_Name.Contains(search.SrchQuickSearch!)
            || p.Course.Name.Contains(search.SrchQuickSearch!)
           || p.Course.CourseDescription!.Contains(search.SrchQuickSearch!)
            || p.Course.CourseRequirments!.Contains(search.SrchQuickSearch!)
            || p.Course.CourseInfo!.Contains(search.SrchQuickSearch!)
            || p.Course.CourseContents!.Contains(search.SrchQuickSearch!)
            || p.InternalTrainer.Name.Contains(search.SrchQuickSearch!)
            || p.InternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch!)
            || p.ExternalTrainer.Name.Contains(search.SrchQuickSearch!)
            || p.ExternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch!));
        }
        return all;
    }
    public PagingResult<CoursePlan> GetPagedSearch(SearchCoursePlanDto search)
    {
        // Paging is applied to the composed query, so filtering happens before the page is cut.
        return GetSearch(search).ToPagingResult(search.PagingRequest);
    }

    /// <summary>
    /// Returns every match. When ManagerUserCode is set, the result is narrowed in memory to plans
    /// that concern the manager's employees.
    /// </summary>
    public IList<CoursePlan> GetAllSearch(SearchCoursePlanDto search)
    {
        var courseList = GetSearch(search).ToList();

        if (search.ManagerUserCode.HasValue)
        {
            var isForAllList = courseList.Where(p => p.IsForAllCompany).ToList();

            // The employee codes linked to the manager's security user are read once and reused
            // for all plans.
            var employeeCodesOfManagerList = GetEmployeeCodesByManagerUserCode(search.ManagerUserCode!.Value);
            var dependsOnEmployeeList = courseList
                                    .Where(p => p.IsDependOnEmployee
                                          && p.CoursePlanEmployees.Select(x => x.EmployeeCode)
                                                            .Intersect(employeeCodesOfManagerList)
                                               .Any())
                                    .ToList();

            // Plans that are neither company-wide nor tied to named employees match when any
            // employee selected by their sections, positions and levels belongs to the manager.
            // Each such plan costs an HRStatus query plus an Employees query.
            var dependsOnOtherList = courseList
                                    .Where(p => !p.IsForAllCompany && !p.IsDependOnEmployee
                                          && GetEmployeesCodeByPositionsAndLevelsAndSections(
                                                p.CoursePlanSections.Select(x => x.SectionCode).ToList(),
                                                p.CoursePlanPositions.Select(x => x.PositionCode).ToList(),
                                           p.CoursePlanLevels.Select(x => x.LevelCode).ToList())
                                               .ToList()
                                               .Intersect(employeeCodesOfManagerList)
                                               .Any())
                                    .ToList();
            // The result is grouped as company-wide plans, then employee-based plans, then the
            // rest, not in the original search order.
            var totalList = new List<CoursePlan>();

            totalList.AddRange(isForAllList);
            totalList.AddRange(dependsOnEmployeeList);
            totalList.AddRange(dependsOnOtherList);


            return totalList;
        }

        return courseList;
    }

    public bool CheckCourseMediaFileExistsInCoursePlanMedias(string fileName)
    {
        // Lowercasing both sides makes the file name comparison case-insensitive.
        return _context.CoursePlanMedias.Any(x => x.FileName.ToLower() == fileName.ToLower());
    }

    public int GetNextCoursePlanNumber()
    {
        // The next number is the highest CoursePlanNumber plus one, or 1 when there are no plans.
        // For example, a highest number of 41 gives 42.
        return (_context.CoursePlans.AsNoTracking().Any() ? _context.CoursePlans.AsNoTracking().Max(x => x.CoursePlanNumber) : 0) + 1;
    }

    public CoursePlan GetById(int id)
    {
        // Returns a tracked plan, or null when the code is unknown.
        return _context.CoursePlans.FirstOrDefault(x => x.CoursePlanCode == id);
    }

    /// <summary>
    /// Every child collection, including sessions, is removed before the plan itself. The
    /// collections on the passed entity must be populated for their rows to be removed.
    /// </summary>
    public void Remove(CoursePlan entity)
    {
        _context.CoursePlanMedias.RemoveRange(entity.CoursePlanMedias);
        _context.CoursePlanOutLines.RemoveRange(entity.CoursePlanOutLines);
        _context.CoursePlanSections.RemoveRange(entity.CoursePlanSections);
        _context.CoursePlanPositions.RemoveRange(entity.CoursePlanPositions);
        _context.CoursePlanLevels.RemoveRange(entity.CoursePlanLevels);
        _context.CoursePlanEmployees.RemoveRange(entity.CoursePlanEmployees);

        _context.CoursePlanSessions.RemoveRange(entity.CoursePlanSessions);

        _context.CoursePlans.Remove(entity);
    }

    /// <summary>
    /// Updates only the status and the audit fields, keeping the stored creation fields.
    /// </summary>
    public void ChangeCoursePlanStatus(CoursePlan entity)
    {
        var dbCoursePlan = _context.CoursePlans.FirstOrDefault(x => x.CoursePlanCode == entity.CoursePlanCode);
        _context.Entry(dbCoursePlan).Reference(p => p.Audit).Load();
        entity.Audit.CreationDate = dbCoursePlan.Audit.CreationDate;
        entity.Audit.CreatedBy = dbCoursePlan.Audit.CreatedBy;

        _context.Entry(dbCoursePlan.Audit).CurrentValues.SetValues(entity.Audit);
        dbCoursePlan.Status = entity.Status;

        _context.CoursePlans.Attach(dbCoursePlan);
        // Marking Status as modified makes sure the status column is written even though the plan
        // is already tracked.
        _context.Entry(dbCoursePlan).Property(x => x.Status).IsModified = true;
    }

    #endregion

    #region public methods

    /// <summary>
    /// A plan that names its employees yields those; otherwise each of sections, positions and levels
    /// filters only when the plan has entries for it. A plan with none, or an unknown plan code,
    /// yields every active employee.
    /// </summary>
    public List<Employee> GetEmployeesCodeByPositionsAndLevelsAndSections(int coursePlanCode)
    {
        // The null-forgiving operator has no effect at runtime. A null plan turns every WhereIf
        // condition below false.
        var coursePlan = GetById(coursePlanCode)!;

        var statusList = new List<int>();

        using (IDbConnection dbConnection = DatabaseSwitch.CreateConnection(
                                               _context.Database.GetConnectionString()))
        {
            // The active HR status codes are read through a separate connection built from the
            // context's own connection string.
            statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
        }


        // The filters combine with AND. A plan flagged IsDependOnEmployee that also has sections,
        // positions or levels is narrowed further by them. The final filter keeps only active
        // employees.
        var employeeList = _context.Employees
                                   .WhereIf(coursePlan?.IsDependOnEmployee == true,
                                       p => coursePlan.CoursePlanEmployees.Select(x => x.EmployeeCode).Contains(p.EmployeeCode))
                                   .WhereIf(coursePlan?.CoursePlanSections?.Any() == true,
                                       p => coursePlan.CoursePlanSections.Select(x => x.SectionCode).Contains(p.SectionCode))
                                   .WhereIf(coursePlan?.CoursePlanPositions?.Any() == true,
                                        p => coursePlan.CoursePlanPositions.Select(x => x.PositionCode).Contains(p.PositionCode))
                                    .WhereIf(coursePlan?.CoursePlanLevels?.Any() == true,
                                        p => coursePlan.CoursePlanLevels.Select(x => x.LevelCode).Contains((byte)p.LevelCode))
                                    .Where(p => AppConfiguration.CountryCode == "EG"
                                               ? p.Active == 1
                                               : statusList.Contains(p.HRStatusCode.Value))
                                    .ToList();

        return employeeList;

    }

    /// <summary>
    /// Returns tracked-free employee rows the manager may register. Company-wide plans allow all of
    /// the manager's employees, with no active-status check. The other plans intersect their target
    /// employees with the manager's.
    /// </summary>
    public List<Employee> GetCoursePlanAllowedToRegisterEmployees(int coursePlanCode, int managerUserCode)
    {
        var coursePlan = GetById(coursePlanCode);
        var employeeCodesOfManagerList = GetEmployeeCodesByManagerUserCode(managerUserCode);
        var allowedCodes = coursePlan.IsForAllCompany
            ? employeeCodesOfManagerList
            : coursePlan.IsDependOnEmployee
                ? coursePlan.CoursePlanEmployees.Select(x => x.EmployeeCode).Intersect(employeeCodesOfManagerList).ToList()
                : GetEmployeesCodeByPositionsAndLevelsAndSections(coursePlanCode).Select(x => x.EmployeeCode).Intersect(employeeCodesOfManagerList).ToList();

        return _context.Employees.AsNoTracking().Where(p => allowedCodes.Contains(p.EmployeeCode)).ToList();
    }

    public CoursePlanEmployee GetCoursePlanForRegistrationByEmployeeCode(int coursePlanCode, int employeeCode)
    {
        // Builds an unsaved registration object. The plan (with its Course) and the employee are
        // loaded separately and are null when not found.
        return new CoursePlanEmployee
        {
            CoursePlanCode = coursePlanCode,
            EmployeeCode = employeeCode,
            CoursePlan = _context.CoursePlans.Include(p => p.Course).FirstOrDefault(p => p.CoursePlanCode == coursePlanCode),
            Employee = _context.Employees.FirstOrDefault(p => p.EmployeeCode == employeeCode)
        };
    }

    public int GetCoursePlanAllowedToRegisterEmployeesCount(int employeeCode)
    {
        // Counts the plans the employee may register for, using the registration search with only
        // EmployeeCode set.
        return GetPagedSearch(new SearchCoursePlanRegistrationDto { EmployeeCode = employeeCode }).TotalCount;
    }

    public PagingResult<CoursePlan> GetPagedSearch(SearchCoursePlanRegistrationDto search)
    {

        // Only plans with Status 1 are considered. The filters up to the ToList run in the
        // database, and the eligibility filter then runs in memory, because it calls a method that
        // queries per plan.
        var query = _context.CoursePlans.AsNoTracking().Where(p => p.Status == 1)
         .WhereIf(search.CourseCategoryCode.HasValue, p => p.Course.CourseCategoryCode == search.CourseCategoryCode)
            .WhereIf(search.IsHasFees.HasValue, p => p.Fees.HasValue == search.IsHasFees)
            .WhereIf(search.CourseCode.HasValue, p => p.CourseCode == search.CourseCode)
            .WhereIf(search.FromDate.HasValue, p => p.FromDate >= search.FromDate)
            .WhereIf(search.ToDate.HasValue, p => p.ToDate <= search.ToDate)
            .WhereIf(search.CoursePlanCode.HasValue, p => p.CoursePlanCode == search.CoursePlanCode)
            .WhereIf(search.InternalTrainerCode.HasValue, p => p.InternalTrainerCode == search.InternalTrainerCode)
            .WhereIf(search.ExternalTrainerCode.HasValue, p => p.ExternalTrainerCode == search.ExternalTrainerCode)
            .WhereIf(search.CourseLevel.HasValue, p => p.Course.CourseLevel == search.CourseLevel)
            .WhereIf(search.LanguageCode.HasValue, p => p.LanguageCode == search.LanguageCode)
            .WhereIf((search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch)), p => p.Course.CourseCategory.Arabic_Name.Contains(search.SrchQuickSearch!)
            || p.Course.CourseCategory.Name.Contains(search.SrchQuickSearch!)
            || p.Course.Arabic_Name.Contains(search.SrchQuickSearch!)
            || p.Course.Name.Contains(search.SrchQuickSearch!)
           || p.Course.CourseDescription!.Contains(search.SrchQuickSearch!)
            || p.Course.CourseRequirments!.Contains(search.SrchQuickSearch!)
            || p.Course.CourseInfo!.Contains(search.SrchQuickSearch!)
            || p.Course.CourseContents!.Contains(search.SrchQuickSearch!)
            || p.InternalTrainer.Name.Contains(search.SrchQuickSearch!)
            || p.InternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch!)
            || p.ExternalTrainer.Name.Contains(search.SrchQuickSearch!)
            || p.ExternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch!))
            .ToList()

            .WhereIf(search.EmployeeCode.HasValue,
                    p => (!p.IsForAllCompany && p.IsDependOnEmployee
                                          && p.CoursePlanEmployees.Any(x => x.EmployeeCode == search.EmployeeCode))
                                       || (!p.IsForAllCompany && !p.IsDependOnEmployee
                                          && GetEmployeesCodeByPositionsAndLevelsAndSections(
                                                p.CoursePlanSections.Select(x => x.SectionCode).ToList(),
                                                p.CoursePlanPositions.Select(x => x.PositionCode).ToList(),
                                                p.CoursePlanLevels.Select(x => x.LevelCode).ToList()
                                                )
                                               .Contains(search.EmployeeCode!.Value))
                                       || p.IsForAllCompany);

        // Ordering by FromDate and paging happen in memory on the filtered list, so TotalCount
        // reflects the eligibility filter.
        return query
        .ToList()
        .AsQueryable().OrderBy(p => p.FromDate)
        .ToPagingResult(search.PagingRequest);
    }

    #endregion

    #region private methods


    /// <summary>
    /// An empty list disables the filter for that dimension, so three empty lists return the codes
    /// of every active employee.
    /// </summary>
    private List<int> GetEmployeesCodeByPositionsAndLevelsAndSections(List<string?> sectionCodes, List<string> positionCodes, List<byte> levelCodes)
    {
        List<int> statusList;
        using (IDbConnection dbConnection = DatabaseSwitch.CreateConnection(_context.Database.GetConnectionString()))
        {
            statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
        }

        return _context.Employees
                       .WhereIf(sectionCodes.Any(), p => sectionCodes.Contains(p.SectionCode))
                       .WhereIf(positionCodes.Any(), p => positionCodes.Contains(p.PositionCode))
                       .WhereIf(levelCodes.Any(), p => levelCodes.Contains((byte)p.LevelCode))
                       .Where(p => AppConfiguration.CountryCode == "EG"
                                  ? p.Active == 1
                                  : statusList.Contains(p.HRStatusCode.Value))
                       .Select(p => p.EmployeeCode)
                       .ToList();
    }

    /// <summary>
    /// This query uses the branch connection string, not the context's database, and passes the
    /// manager code as a parameter.
    /// </summary>
    private static List<int> GetEmployeeCodesByManagerUserCode(int managerUserCode)
    {
        var sql = "SELECT EmployeeCode FROM SecurityUserEmployee WHERE SecurityUserCode=@managerUserCode";
        var parameters = new Dictionary<string, object> { { "managerUserCode", managerUserCode } };
        return DapperDataLayer.Query<int>(ConnectionManager.BranchConnectionString, sql, parameters).ToList();

    }

    #endregion

    #region Public

    public IQueryable<CoursePlan> GetIQueryable()
    {
        // Returns a tracked, unexecuted query that includes CoursePlanEmployees, so callers can
        // compose filters before it runs.
        return _context.CoursePlans.Include(x => x.CoursePlanEmployees);
    }

    #endregion
}
