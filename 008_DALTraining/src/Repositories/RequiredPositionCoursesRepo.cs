/*
 * Lists which training courses employees need, from two sources that fill the same
 * RequiredPositionCoursesDto. The first is training course workflow requests, read with raw SQL
 * through Dapper. The second is the courses assigned to each employee's position, read through the
 * EF TrainingContext. Display names come in Arabic or English according to
 * AppConfiguration.CurrentLanguage. Both queries take a list of employee codes and an optional
 * course code that narrows the result to one course. The Dapper query opens its own connection
 * from the branch connection string, separate from the context.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.IRepositories;
using Dapper;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using SharedKernel.Global;
using SqlServerStandIn;

namespace DAL.Training.Repositories
{
    public class RequiredPositionCoursesRepo : IRequiredPositionCoursesRepo, IDisposable
    {
        /// <summary>
        /// Disposing the repo disposes this context and nulls the field, so a second Dispose call
        /// returns early.
        /// </summary>
        private TrainingContext _context;

        public RequiredPositionCoursesRepo(TrainingContext context)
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

        public List<RequiredPositionCoursesDto> GetTrainingCoursFormEmpolyeeRequests(List<int> emplpyeeCodeLst, int? courseCode)
        {
            using (IDbConnection db = DatabaseSwitch.CreateConnection(ConnectionManager.BranchConnectionString))
            {
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine("SELECT ");
                sqlQuery.AppendLine("e.EmployeeCode, s.SectionCode, p.PositionCode, Cat.CourseCategoryCode, c.CourseCode,");
                // Each name column switches on @LanguageId: with 1 the Arabic_Name column is
                // returned, otherwise Name.
                sqlQuery.AppendLine("CASE WHEN @LanguageId = 1 THEN e.Arabic_Name ELSE e.Name END AS EmployeeName,");
                sqlQuery.AppendLine("CASE WHEN @LanguageId = 1 THEN s.Arabic_Name ELSE s.Name END AS SectionName,");
                sqlQuery.AppendLine("CASE WHEN @LanguageId = 1 THEN p.Arabic_Name ELSE p.Name END AS PositionName,");
                sqlQuery.AppendLine("CASE WHEN @LanguageId = 1 THEN c.Arabic_Name ELSE c.Name END AS CourseName,");
                sqlQuery.AppendLine("CASE WHEN @LanguageId = 1 THEN Cat.Arabic_Name ELSE Cat.Name END AS CourseCategoryName");
                sqlQuery.AppendLine("FROM WF_MasterRequests AS m");
                sqlQuery.AppendLine("INNER JOIN Employees AS e ON m.EmployeeCode = e.EmployeeCode");
                // Sections and positions are left joined, so an employee lacking either still
                // appears with null section or position fields. The course and category joins are
                // inner, so a request whose course or category row is missing is dropped.
                sqlQuery.AppendLine("LEFT JOIN Sections AS s ON e.SectionCode = s.SectionCode");
                sqlQuery.AppendLine("LEFT JOIN Positions AS p ON e.PositionCode = p.PositionCode");
                sqlQuery.AppendLine("INNER JOIN WF_TrainingCourseRequest AS t ON m.MasterRequestCode = t.MasterRequestCode");
                sqlQuery.AppendLine("INNER JOIN Training.Courses AS c ON t.CourseCode = c.CourseCode");
                sqlQuery.AppendLine("INNER JOIN Training.CourseCategories AS Cat ON Cat.CourseCategoryCode = c.CourseCategoryCode");
                sqlQuery.AppendLine("WHERE m.DepartmentApproval = 1");
                sqlQuery.AppendLine("AND m.MainType != 1");
                sqlQuery.AppendLine("AND m.RequestTypeCode = 70");
                sqlQuery.AppendLine("AND m.EmployeeCode IN @EmployeeCodes");

                // The course filter line is appended only when a code is given. The CourseCode
                // parameter is sent either way and is simply unused when the line is absent.
                if (courseCode.HasValue)
                    sqlQuery.AppendLine("AND c.CourseCode = @CourseCode");

                // The column aliases match the DTO property names, which is how Dapper maps each
                // row onto RequiredPositionCoursesDto.
                return db.Query<RequiredPositionCoursesDto>(sqlQuery.ToString(), new { LanguageId = (int)AppConfiguration.CurrentLanguage, EmployeeCodes = emplpyeeCodeLst, CourseCode = courseCode }).ToList();
            }
        }


        /// <summary>
        /// Derives required courses from the position each employee holds, joining employees to
        /// PositionCourses on PositionCode and then to Positions for the name. Active is compared
        /// for equality, so the caller chooses which active value to return. A null courseCode
        /// disables the course condition.
        /// </summary>
        public List<RequiredPositionCoursesDto> GetPositionCoursesByEmployees(List<int> employeeCodes, int Active, int? courseCode)
        {
            // Computed once before the query, so the projection captures a plain bool for every
            // row.
            var isArabic = AppConfiguration.CurrentLanguage == Languages.Arabic;
            return (from e in _context.Employees.AsNoTracking()
                    join pc in _context.PositionCourses.AsNoTracking() on e.PositionCode equals pc.PositionCode
                    join p in _context.Positions.AsNoTracking() on pc.PositionCode equals p.PositionCode
                    where employeeCodes.Contains(e.EmployeeCode) && e.Active == Active
                          && (!courseCode.HasValue || pc.CourseCode == courseCode)
                    select new RequiredPositionCoursesDto
                    {
                        EmployeeCode = e.EmployeeCode,
                        EmployeeName = isArabic ? e.Arabic_Name : e.Name,
                        SectionCode = e.SectionCode,
                        SectionName = e.Section == null ? null : isArabic ? e.Section.Arabic_Name : e.Section.Name,
                        PositionCode = pc.PositionCode,
                        PositionName = isArabic ? p.Arabic_Name : p.Name,
                        CourseCode = pc.CourseCode,
                        CourseName = isArabic ? pc.Course.Arabic_Name : pc.Course.Name,
                        CourseCategoryCode = pc.Course.CourseCategoryCode
                    }).ToList();
        }

        /// <summary>
        /// Returns the codes of HR statuses with HRActive equal to 1, or every status code when
        /// includeInactive is true.
        /// </summary>
        private List<int> GetHRStatusCodes(bool includeInactive = false)
        {
            return _context.HRStatus.AsNoTracking().Where(x => includeInactive || x.HRActive == 1).Select(x => x.HRStatusCode).ToList();
        }

    }
}
