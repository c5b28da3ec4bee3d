/*
 * Declares reads of a recruit employee's profile sections, each keyed by employee code: contacts,
 * references, experience, education, skills, trainings and certificates, returned as queryables so
 * callers can filter further.
 */
using DAL.Recruitment.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitEmployeeDataRepository:IDisposable
    {

        IQueryable<RecruitEmployeeContact> GetRecruitEmployeeContacts(int employeeCode);
        IQueryable<RecruitEmployeeReference> GetRecruitEmployeeReferences(int employeeCode);
        IQueryable<RecruitEmployeeExperiance> GetRecruitEmployeeExperiances(int employeeCode);
        IQueryable<RecruitEmployeeEducation> GetRecruitEmployeeEducations(int employeeCode);

        IQueryable<RecruitEmployeeSkill> GetRecruitEmployeeSkills(int employeeCode);

        IQueryable<RecruitEmployeeTraining> GetRecruitEmployeeTrainings(int employeeCode);
        IQueryable<RecruitEmployeeCertificate> GetRecruitEmployeeCertificates(int employeeCode);
        /// <summary>
        /// Returns RecruitEmployeeTraining records as an already materialized list rather than a
        /// queryable.
        /// </summary>
        List<RecruitEmployeeTraining> GetRecruitEmployeeContactByemployeeCode(int employeeCode);
    }
}
