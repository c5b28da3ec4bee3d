/*
 * Declares shared recruitment lookups: two boolean settings, an employee queryable, and one
 * security group by its code.
 */
using DAL.Recruitment.Entities;
using SharedKernel.Global.Entities;
using System;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface ICommonRepo : IDisposable
    {
        bool GetIsAzureWorked();
        bool GetAddingJobOfferRequest();
         IQueryable<Entities.Employee> GetEmployees();
        SecurityGroup GetSecurityGroups(int securityGroupCode);
    }
}
