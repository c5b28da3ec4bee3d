/*
 * Reads configuration flags and a few lookups through the recruitment context it is given, and
 * disposes that context when it is disposed itself. The flag methods run raw SQL for a single
 * value and convert it to bool, while the other methods query entity sets.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using SharedKernel.Global.Entities;
using System.Data;

namespace DAL.Recruitment.Repositories;

public class CommonRepo(RecruitmentContext context) : ICommonRepo
{
    #region IDisposable Implementation

    private RecruitmentContext _context = context;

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
        // Clearing the field makes a second Dispose do nothing, but any later query on this
        // instance then hits a null context.
        _context = null;
    }

    #endregion

    public bool GetIsAzureWorked()
    {
        // The scalar goes through Convert.ToBoolean, so a null result reads as false.
        var ok = _context.GetSqlQueryScalar("SELECT TOP (1) [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]=N'AzureWorked'");

        return Convert.ToBoolean(ok);
    }

    public bool GetAddingJobOfferRequest()
    {
        var ok = _context.GetSqlQueryScalar("SELECT TOP (1) [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]=N'AddingJobOfferRequest'");

        return Convert.ToBoolean(ok);
    }

    public IQueryable<Entities.Employee> GetEmployees()
    {
        return _context.Employees.AsQueryable();
    }

    public SecurityGroup GetSecurityGroups(int securityGroupCode)
    {
        // ToList loads every group with this code before FirstOrDefault picks one, and the result
        // is null when none match.
        return _context.SecurityGroup.Where(g => g.SecurityGroupCode == securityGroupCode).ToList().FirstOrDefault();
    }
}
