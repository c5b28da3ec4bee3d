/*
 * Declares data access for foreigner users, the users whose codes appear on job applications:
 * lookups by id or by a list of codes, email fetches, a password change, and an update of
 * terms-and-conditions approval.
 */
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface IForeignerUsersRepository<ForeignerUser> : IDisposable, IDomainRepository<ForeignerUser>
    {


        List<ForeignerUser> GetAll();
        IQueryable<ForeignerUser> GetAllQueryable();
        ForeignerUser GetById(int id);

        List<ForeignerUser> GetByForeignerUserCodeList(List<int> lstForeignerUser);

        ForeignerUser GetForeignerById(int id);

        List<ForeignerUser> GetForeignerUserAndDetailsById(int id);


        List<ForeignerUser> GetEmailForeignerUser(List<int> lstForeignerUser);
        /// <summary>
        /// Takes the password already hashed, so hashing happens before this call.
        /// </summary>
        bool ForgotPassword(int foreignerUserCode, string passwordHashed);


        void UpdateStateApproveTermsAndConditions();


    }
}
