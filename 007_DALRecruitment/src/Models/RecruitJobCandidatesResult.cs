/*
 * Groups the application, its applying stage, its user and a recruit employee into a single result
 * object for one candidate.
 */
using DAL.Recruitment.Entities;

namespace DAL.Recruitment.Models
{
    public class RecruitJobCandidatesResult
    {
        public ApplyForJob Entity { get; set; }
        public JobApplyingStages Stage { get; set; }
        public ForeignerUser User { get; set; }
        public RecruitEmployee Employee { get; set; }
    }
}
