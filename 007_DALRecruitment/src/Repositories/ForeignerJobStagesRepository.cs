/*
 * Stores and reads the ordered stages that a foreign user goes through for one recruit job. Add
 * and AddRange only stage inserts in the context; saving happens outside this class. The class has
 * no access modifier, so it is internal to this assembly.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    class ForeignerJobStagesRepository : IForeignerJobStagesRepository
    {
        private readonly RecruitmentContext context;

        public ForeignerJobStagesRepository(RecruitmentContext context)
        {
            this.context = context;
        }

        public void Add(ForeignerJobStage foreignerJobStage)
        {
            context.ForeignerJobStages.Add(foreignerJobStage);
        }

        public void AddRange(List<ForeignerJobStage> listForeignerJobStage)
        {
            context.ForeignerJobStages.AddRange(listForeignerJobStage);
        }

        /// <summary>
        /// Returns an untracked list for the job and user pair, with
        /// PersonalInterviewStageNavigation loaded and StepNumber ascending. The list is empty, not
        /// null, when nothing matches.
        /// </summary>
        public List<ForeignerJobStage> GetForeignerJobStageForRecJob(int recruitJobCode, int foreignerUserCode)
        {
            var model = context.ForeignerJobStages
                .AsNoTracking()

                .Include(p => p.PersonalInterviewStageNavigation)
                .Where(p => p.RecruitJobCode == recruitJobCode && 
                p.ForeignerUserCode == foreignerUserCode)
                .OrderBy(p => p.StepNumber)
                .ToList();
            return model;
        }

    }

}
