/*
 * Declares reads and saves for candidates moving through a recruit job's applying stages: lists
 * for the invitation and interview result screens, stage detail and attached file lookups, and
 * saving an interview result together with its files. Invitation results come back as IEnumerable,
 * while interview results and applying stages stay IQueryable for further composition.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.IRepositories
{
    public interface ICandidateApplyingStagesRepository : IDisposable
    {
        IEnumerable<CandidateApplyingStagesModel> GetCandidatesForInvitation(CandidateApplyingStagesSearchDto search);
        IQueryable<CandidateApplyingStagesModel> GetCandidatesForInterviewResult(CandidateApplyingStagesSearchDto search);

        JobApplyingStageDetail GetJobApplyingStageById(int jobApplyingStageCode);

        List<JobApplyingStageFiles> GetJobApplyingStageFiles(int id);

        List<JobApplyingStageDetail> GetJobApplyingStageLst(
            int jobApplyingStageCode);


        void SaveInterviewResult(JobApplyingStageDetail interviewResult,
            List<JobApplyingStageFiles> jobApplyingStageFiles);


        IQueryable<JobApplyingStages> GetCandidateApplyingStages(
            CandidateApplyingStagesSearchDto search);

    }
}
