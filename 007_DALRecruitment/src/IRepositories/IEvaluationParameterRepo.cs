/*
 * Declares read access to evaluation parameters, all or one by code; EvaluationParameter here is
 * the generic type parameter.
 */
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;

namespace DAL.Recruitment.IRepositories
{
    public interface IEvaluationParameterRepo<EvaluationParameter> : IDisposable, IDomainRepository<EvaluationParameter>
    {
        IEnumerable<EvaluationParameter> GetAll();
        EvaluationParameter GetById(int safeCode);
    }
}
