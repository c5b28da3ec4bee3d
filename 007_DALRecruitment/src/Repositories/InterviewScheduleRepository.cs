/*
 * Lists stage candidates for interview scheduling and manages the InterviewSchedule rows of a job
 * applying stage. The candidate search and projection come from CandidateApplyingStagesRepository.
 * Schedule reads are untracked, while UpdateScheduleSelected and SaveInterviewSchedule stage
 * changes that the caller must save.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    internal class InterviewScheduleRepository : IInterviewScheduleRepository
    {
        private RecruitmentContext _context;
        public InterviewScheduleRepository(RecruitmentContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        public IQueryable<CandidateApplyingStagesModel> GetCandidatesForInterviewSchedule(CandidateApplyingStagesSearchDto search)
        {
            // A row is kept when SendInvetation differs from SrchInvetationSent. For example,
            // SrchInvetationSent true keeps stages whose SendInvetation is false.
            return CandidateApplyingStagesRepository.SelectCandidates(CandidateApplyingStagesRepository.SearchStages(_context, search).Where(p => p.SendInvetation == !search.SrchInvetationSent));
        }

        public List<InterviewSchedule> GetInterviewSchedule(int jobApplyingStageCode)
        {
            return _context.InterviewSchedules.AsNoTracking().Where(p => p.JobApplyingStageCode == jobApplyingStageCode).ToList();
        }
        public InterviewSchedule GetInterviewScheduleById(int id)
        {
            return _context.InterviewSchedules.AsNoTracking().Where(p => p.InterviewScheduleCode == id).FirstOrDefault();
        }

        public void UpdateScheduleSelected(int id)
        {
            var interview = _context.InterviewSchedules.Where(p => p.InterviewScheduleCode == id).FirstOrDefault();
            interview.IsSelected = true;
            // Marking the whole entity Modified makes the save write every column, not just
            // IsSelected.
            _context.Entry(interview).State = EntityState.Modified;
        }

        public void SaveInterviewSchedule(List<InterviewSchedule> listInterviewSchedule)
        {
            // The list must hold at least one item. The first item's stage code alone decides
            // which existing schedules are deleted, so items for any other stage are added
            // alongside their old schedules.
            int jobApplyingStageCode  = listInterviewSchedule.FirstOrDefault().JobApplyingStageCode;
            var data = _context.InterviewSchedules.Where(p => p.JobApplyingStageCode == jobApplyingStageCode).ToList();
            // Removing and then adding makes the save replace the stage's whole schedule set
            // instead of merging into it.
            _context.InterviewSchedules.RemoveRange(data);
            _context.InterviewSchedules.AddRange(listInterviewSchedule);
        }

    }
}
