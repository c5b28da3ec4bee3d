/*
 * Row shape for one application in a job's candidate list: it copies application state from
 * ApplyForJob, adds candidate, job and location names, and carries Position, City and Country
 * navigation entities next to the plain name strings.
 */
using DAL.Recruitment.Entities;
namespace DAL.Recruitment.Models
{
    public class RecruitJobCandidatesDto
    {
        public int ApplyForJobCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int GenderCode { get; set; }
        public byte? EvaluationStatus { get; set; }
        /// <summary>
        /// The grades are non-nullable ints, unlike the nullable TotalGrade on ApplyForJob, so a
        /// null grade there has to become a concrete number here.
        /// </summary>
        public int CandidateTotalGrade { get; set; }
        public int TotalQuestionGrade { get; set; }
        public string StrUserCode { get; set; } = null!;
        public bool SendEmailEvalStatus { get; set; }
        public byte? KillerQuestion { get; set; }
        public bool? IsHired { get; set; }
        public bool? HaveOffers { get; set; }
        public bool IsInternal { get; set; }
        public bool? JobHaveQuestion { get; set; }
        public string CountryName { get; set; } = null!;
        public string CityName { get; set; } = null!;
        public string JobPositionName { get; set; } = null!;
        public string CandidateNmae { get; set; } = null!;
        public DateTime? SubmissionDate { get; set; }
        /// <summary>
        /// These navigations are nullable, while the matching name strings use null! and stay null
        /// until assigned.
        /// </summary>
        public virtual Position? PositionNavigation { get; set; }
        public virtual City? CityNavigation { get; set; }
        public virtual Country? CountryNavigation { get; set; }
        public double? MatchjobPercentage { get; set; }
        public byte? AiApprovalStatus { get; set; }
        /// <summary>
        /// Holds a display name alongside the AiApprovalStatus byte code; the two are set
        /// separately.
        /// </summary>
        public string? AiApprovalStatusName { get; set; }
        /// <summary>
        /// Defaults to 0 when no offer code is assigned.
        /// </summary>
        public int JobOfferCode { get; set; }
    }
}
