/*
 * Declares adding stage records for foreigner users, singly or in bulk, and reading one user's
 * stages for one recruit job.
 */
using DAL.Recruitment.Entities;
using System.Collections.Generic;

namespace DAL.Recruitment.IRepositories
{
    public interface IForeignerJobStagesRepository
    {
        void Add(ForeignerJobStage foreignerJobStage);
        void AddRange(List<ForeignerJobStage> listForeignerJobStage);


        List<ForeignerJobStage> GetForeignerJobStageForRecJob(int recruitJobCode, int foreignerUserCode);

    }
}
