/*
 * Declares interview scheduling: a candidates queryable for scheduling, saving a batch of schedule
 * slots, listing the slots of one applying stage, reading one slot, and marking a slot as
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;

namespace DAL.Recruitment.IRepositories
{
    public interface IInterviewScheduleRepository : IDisposable
    {
        IQueryable<CandidateApplyingStagesModel> GetCandidatesForInterviewSchedule(CandidateApplyingStagesSearchDto search);

        void SaveInterviewSchedule(List<InterviewSchedule> listInterviewSchedule);
        List<InterviewSchedule> GetInterviewSchedule(int jobApplyingStageCode);

        InterviewSchedule GetInterviewScheduleById(int id);


        void UpdateScheduleSelected(int id);
 

    }
}
