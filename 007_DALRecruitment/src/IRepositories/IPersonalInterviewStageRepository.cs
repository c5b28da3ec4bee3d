/*
 * Declares reads of personal interview stages: a list, a queryable, one by code, its name alone,
 * and the evaluation parameters linked to a stage.
 */
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface IPersonalInterviewStageRepository<PersonalInterviewStages> : IDisposable, IDomainRepository<PersonalInterviewStages>
    {

        IEnumerable<PersonalInterviewStages> GetAll();
        IQueryable<PersonalInterviewStages> GetAllQueryable();
        string GetPersonalInterviewStageName(int personalInterviewStageCode);
        PersonalInterviewStages GetById(int PersonalInterviewStageCode);

        /// <summary>
        /// parameterTypeCode is nullable, so it may be left out; the stage code is always required.
        /// </summary>
        IQueryable<EvaluationInterviewStage> GetEvaluationInterviewStage(int? parameterTypeCode, int personalInterviewStageCode);


    }
}
