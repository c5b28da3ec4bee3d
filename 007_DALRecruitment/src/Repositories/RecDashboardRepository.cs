/*
 * Builds the candidate lists for the recruitment dashboard as deferred IQueryable queries. Each
 * method starts from ApplyForJobs or JobApplyingStages and narrows by job code, and in one case by
 * interview stage code, only when that code is positive. It then narrows by a status picked by the
 * integer filter code, and inner-joins ForeignerUsers and RecruitEmployees on ForeignerUserCode to
 * build RecruitJobCandidatesResult rows. A filter code that matches no branch leaves the status
 * filter off, so all statuses come back.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    public class RecDashboardRepository : IRecDashboardRepository
    {
        /// <summary>
        /// Every returned query uses this context, so the context must stay alive until the caller
        /// enumerates the result.
        /// </summary>
        private readonly RecruitmentContext _context;


        public RecDashboardRepository(RecruitmentContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Only applications whose PassedStages equals Acceptance are counted. Accepted keeps
        /// HaveOffers true, while Refused keeps false and also null, so a candidate who never
        /// answered an offer is listed as refused.
        /// </summary>
        public IQueryable<RecruitJobCandidatesResult> GetCandidateHvaeJobOffer(
            int srchFieldCode, int? srchRecruitJobCode)
        {
            var query = _context.ApplyForJobs
                .Where(p => (int?)p.PassedStages == (int)StageResult.Acceptance);

            // A null code already makes the first comparison false, so null, zero and negative
            // codes all mean every job; for example, 5 keeps only job 5.
            if (srchRecruitJobCode > 0 && srchRecruitJobCode != null)
            {
                query = query.Where(p => p.RecruitJobCode ==
                    srchRecruitJobCode);
            }

            if (srchFieldCode == (int)FilterWithJobOffer.Accepted)
            {
                query = query.Where(p => p.HaveOffers == true);
            }
            else if (srchFieldCode == (int)FilterWithJobOffer.Refused)
            {
                query = query.Where(p => p.HaveOffers == null || 
                p.HaveOffers == false);
            }
            // Both joins are inner joins, so an application with no matching user or employee row
            // is dropped. A user with two employee rows yields two results.
            var result = query.Join(_context.ForeignerUsers, 
                entity => entity.ForeignerUserCode,
                user => user.ForeignerUserCode,
                (entity, user) => new { entity, user })
                .Join(_context.RecruitEmployees,
                h => h.user.ForeignerUserCode,
                employee => employee.ForeignerUserCode,
                (h, employee) => new RecruitJobCandidatesResult
                {
                    Entity = h.entity,
                    User = h.user,
                    Employee = employee
                });
            return result;
        }


        /// <summary>
        /// Only submitted applications are considered; unsubmitted drafts never reach any of the
        /// status filters below.
        /// </summary>
        public IQueryable<RecruitJobCandidatesResult>
            GetCandidateAcceptedAndRejectedInJobs(int srchFieldCode,
            int? srchRecruitJobCode)
        {

            var query = _context.ApplyForJobs.Where(p => p.IsSubmitted)
                .AsQueryable();

            if (srchRecruitJobCode > 0 && srchRecruitJobCode != null)
            {
                query = query.AsQueryable().Where(p => p.RecruitJobCode ==
                    srchRecruitJobCode);
            }

            // EvaluationStatus is compared with the filter enum's own numbers, so Successful and
            // Failure work only while both enums keep the same numeric values.
            if (srchFieldCode == (int)FilterWithEvaluationStatus.
                EvalautionSucessfull)
            {
                query = query.Where(p => (int?)p.EvaluationStatus == (int)
                FilterWithEvaluationStatus.EvalautionSucessfull);
            }
            else if (srchFieldCode == (int)
                FilterWithEvaluationStatus.EvalautionFailurre)
            {
                query = query.Where(p => (int?)p.EvaluationStatus == (int)
                FilterWithEvaluationStatus.EvalautionFailurre);
            }
            else if (srchFieldCode == (int)FilterWithEvaluationStatus.Pending)
            {
                // Pending means no evaluation yet and not rejected by the killer question, so it
                // excludes everything the Rejected branch returns.
                query = query.Where(p => p.EvaluationStatus == null
                && (int?)p.killerQuestion != (int)KillerQuestionStatus.Rejected);
            }
            else if (srchFieldCode == (int)FilterWithEvaluationStatus.Rejected)
            {
                // Rejected ignores EvaluationStatus, so a killer-question rejection with an
                // evaluation recorded can appear under both this filter and Successful or Failure.
                query = query.Where(p => (int?)p.killerQuestion == (int)
                KillerQuestionStatus.Rejected);
            }
            var result = query.Join(_context.ForeignerUsers,
                entity => entity.ForeignerUserCode,
                user => user.ForeignerUserCode,
                (entity, user) => new { entity, user })
                .Join(_context.RecruitEmployees,
                h => h.user.ForeignerUserCode,
                employee => employee.ForeignerUserCode,
                (h, employee) => new RecruitJobCandidatesResult
                {
                    Entity = h.entity,
                    User = h.user,
                    Employee = employee
                });

            return result;
        }


        /// <summary>
        /// The base set is applications that reached Acceptance and whose HaveOffers is true, which
        /// means candidates who accepted an offer.
        /// </summary>
        public IQueryable<RecruitJobCandidatesResult> GetCandidatesHired(
            int srchFieldCode, int? srchRecruitJobCode)
        {
            var query = _context.ApplyForJobs
                .Where(p => (int?)p.PassedStages == (int)StageResult.Acceptance
                && p.HaveOffers.Value).AsQueryable();

            if (srchRecruitJobCode > 0 && srchRecruitJobCode != null)
            {
                query = query.AsQueryable().Where(p => p.RecruitJobCode ==
                    srchRecruitJobCode);
            }

            // IsHired is three-valued: true is Hired, false is Rejected, and null, meaning no
            // decision yet, is listed under Modified.
            if (srchFieldCode == (int)FilterWithHired.Hired)
            {
                query = query.Where(p => p.IsHired == true);
            }
            else if (srchFieldCode == (int)FilterWithHired.Rejected)
            {
                query = query.Where(p => p.IsHired == false);
            }
            else if (srchFieldCode == (int)FilterWithHired.Modified)
            {
                query = query.Where(p => p.IsHired == null);
            }
            var result = query.Join(_context.ForeignerUsers,
                entity => entity.ForeignerUserCode,
                user => user.ForeignerUserCode,
                (entity, user) => new { entity, user })
                .Join(_context.RecruitEmployees,
                h => h.user.ForeignerUserCode,
                employee => employee.ForeignerUserCode,
                (h, employee) => new RecruitJobCandidatesResult
                {
                    Entity = h.entity,
                    User = h.user,
                    Employee = employee
                });

            return result;
        }


        /// <summary>
        /// Works on stage rows, not applications, and keeps only rows where SendInvetation is
        /// false. The job and stage filters each apply only when their code is positive.
        /// </summary>
        public IQueryable<RecruitJobCandidatesResult>
            GetCandidateAcceptedAndRejectedInStage(
            int srchFieldCode, int? recruitJobCode,
            int? personalInterviewStagesCode)
        {

            var query = _context.JobApplyingStages.Where(p =>
            p.SendInvetation == false).AsQueryable();

            if (recruitJobCode > 0 && recruitJobCode != null)
            {
                query = query.AsQueryable().Where(p => p.RecruitJobCode ==
                    recruitJobCode);
            }

            if (personalInterviewStagesCode > 0 &&
                personalInterviewStagesCode != null)
            {
                query = query.AsQueryable().Where(p => p.PersonalInterviewStageCode ==
                    personalInterviewStagesCode);
            }

            if (srchFieldCode == (int)FilterWithStageResult.AcceptedInStage)
            {
                // TestResult is compared with FilterWithStageResult numbers, so those enum values
                // must match the stored results.
                query = query.Where(p => (int?)p.TestResult == (int)
                FilterWithStageResult.AcceptedInStage);
            }
            else if (srchFieldCode == (int)
                FilterWithStageResult.RejectedInStage)
            {
                query = query.Where(p => (int?)p.TestResult == (int)
                FilterWithStageResult.RejectedInStage);
            }
            else if (srchFieldCode == (int)FilterWithStageResult.EvaluationOfTheStage)
            {
                // EvaluationOfTheStage treats both null and 0 as a stage with no result yet.
                query = query.Where(p => p.TestResult == null ||
                (int?)p.TestResult == 0);
            }
            // The join matches the other methods, but it fills Stage instead of Entity, so callers
            // of this method must read the Stage property.
            var result = query.Join(_context.ForeignerUsers,
                stage => stage.ForeignerUserCode,
                user => user.ForeignerUserCode,
                (stage, user) => new { stage, user })
                .Join(_context.RecruitEmployees,
                h => h.user.ForeignerUserCode,
                employee => employee.ForeignerUserCode,
                (h, employee) => new RecruitJobCandidatesResult
                {
                    Stage = h.stage,
                    User = h.user,
                    Employee = employee
                });

            return result;
        }
    }
}
