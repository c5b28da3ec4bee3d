/*
 * Reads training data through three routes: scalar SQL against the ConfigParameter key/value table
 * through the context, LINQ queries over the context's entity sets, and Dapper queries on a branch
 * connection string. The repository takes ownership of the injected TrainingContext and disposes
 * it. Most read queries use AsNoTracking, so the entities they return are detached from the
 * context. AddNotification is the only write, and it only stages an entity in the context.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALTATO.Dapper;
using Dapper;
using System.Data.SqlClient;
using SharedKernel.Global.Dto;
using System.Text;
using SqlServerStandIn;


namespace DAL.Training.Repositories
{
    public class CommonRepo : ICommonRepo
    {
        private TrainingContext _context;
        public CommonRepo(TrainingContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing=true path releases the context. Nulling the field makes a second
        /// Dispose call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }
        public bool GetIsAzureWorked()
        {
            // The stored ConfigValue text is converted with Convert.ToBoolean, so it must read as
            // a boolean such as True or False.
            return Convert.ToBoolean(_context.GetSqlQueryScalar(
                    @"SELECT TOP (1) [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]=N'AzureWorked'"
           ));
        }
        public string GetAppPath()
        {
            return _context.GetSqlQueryScalar(
                    @"SELECT TOP (1) [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]=N'AppPath'"
           ).ToString();
        }


        public EmailTemplate GetEmailTemplate(int templateTypeCode)
        {
            // Bypasses the context and queries through Dapper on the branch connection.
            // FirstOrDefault yields null when no template has this type code.
            return DapperDataLayer.Query<EmailTemplate>(ConnectionManager.BranchConnectionString, $@"select Subject,Body,SubjectAppendCode,EmailTemplateTypeCode from EmailTemplate  where EmailTemplateTypeCode='{templateTypeCode}'", null).FirstOrDefault();
        }

        public Employee? GetEmployee(int employeeCode)
        {
            return _context.Employees.FirstOrDefault(p => p.EmployeeCode == employeeCode);
        }

        public Employee? GetEmployeeByUser(int userCode)
        {

            var user = _context.SecurityUser.FirstOrDefault(p => p.SecurityUserCode == userCode);
            if (user == null) return null;
            return _context.Employees.FirstOrDefault(p => p.EmployeeCode == user.EmployeeCode);
        }
        /// <summary>
        /// Adds the entity to the context's change tracker only; this class never calls
        /// SaveChanges, so nothing is written here.
        /// </summary>
        public void AddNotification(Notification entity)
        {
            _context.Notifications.Add(entity);
        }
        public int GetMaximumCourseLevel()
        {
            // The setting is stored as text and parsed with Convert.ToInt32, so a non-numeric
            // value makes this throw.
            return Convert.ToInt32(_context.GetSqlQueryScalar(
              @"SELECT TOP (1) [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]=N'TRNGMaximumCourseLevel'"
              ));
        }
        public List<LanguageDto> GetLanguages()
        {
            using IDbConnection con = DatabaseSwitch.CreateConnection(AppConfiguration.BranchConnectionString);
            // The using declaration above disposes the connection when the method returns.
            var builder = new StringBuilder();
            builder.AppendLine(@"SELECT LanguageCode ,Name ,Arabic_Name  from Languages");
            return con.Query<LanguageDto>(builder.ToString()).ToList();
        }
        List<int> GetHRStatusCodes(bool includeInactive = false)
        {
            // With includeInactive false, only statuses with HRActive equal to 1 are returned;
            // with true, every status code is returned.
            return _context.HRStatus.AsNoTracking().Where(x => includeInactive || x.HRActive == 1).Select(x => x.HRStatusCode).ToList();
        }
        public byte GetLocationCodeByUserCode(int userCode, out int employeeCode)
        {
            // If no user matches, empCode is null and the employeeCode out value becomes 0.
            int? empCode = _context.SecurityUser.AsNoTracking().Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).FirstOrDefault();
            employeeCode = empCode.GetValueOrDefault();
            var empLocation = _context.Employees.AsNoTracking().Where(p => p.EmployeeCode == empCode).Select(p => p.LocationCode).FirstOrDefault();

            // The location is returned only when it is not closed; otherwise FirstOrDefault yields
            // 0 for the byte.
            return _context.Locations.AsNoTracking().Where(p => p.Closed == false && p.LocationCode == empLocation).Select(p => p.LocationCode).FirstOrDefault();

        }
        public List<Position> GetPositionIsActive()
        {
            return _context.Positions.AsNoTracking().Where(x => x.Closed == false).ToList();
        }
        public List<SecurityUser> GetUsersByEmployees(List<int> employeeCodes)
        {
            return _context.SecurityUser.AsNoTracking().Where(p => p.EmployeeCode != null && employeeCodes.Contains(p.EmployeeCode.Value)).ToList();
        }
        /// <summary>
        /// Returns an unexecuted query, so callers can add more filters before it runs. The
        /// location filter applies only when isLocationMandatory is true.
        /// </summary>
        public IQueryable<Employee> GetUserAccessibleEmployees(EmployeeSearchDto search, bool isLocationMandatory, int securityUserCode, int activeCode)
        {
            return _context.Employees.AsNoTracking()
                .Where(p => p.Active == activeCode)
                .Where(p => !isLocationMandatory || p.LocationCode == search.LocationCode);
        }
        public List<Employee> GetEmployees(List<int> emplpyeeCodeLst)
        {

            // Include loads each employee's Section in the same query.
            return _context.Employees.AsNoTracking().Include(x => x.Section).Where(x => emplpyeeCodeLst.Contains(x.EmployeeCode)).ToList();
        }
    }
}
