/*
 * Carries one job application as plain properties. It holds the job and user link codes,
 * submission and evaluation state with dates in both DateTime and string form, stage progress,
 * flags, and display names. SmurmyCV is the only member with an initializer.
 */
using System;

namespace Models.Recruitment
{
	public class ApplyForJobDto
	{
		public int? ApplyForJobCode { get; set; }
		public int RecruitJobCode { get; set; }
		public int ForeignerUserCode { get; set; }
		public bool IsSubmitted { get; set; }
		public DateTime? SubmissionDate { get; set; }
		public string SubmissionDateHijri { get; set; }
		public int TotalGrade { get; set; }
		public byte? EvaluationStatus { get; set; }
		public DateTime? EvaluationDate { get; set; }
		public string EvaluationDateHijri { get; set; }
		public int? PersonalInterviewStageCode { get; set; }
		public byte? PassedStages { get; set; }
		public bool? HaveOffers { get; set; }
		public bool? IsHired { get; set; }
		public bool IsInternal { get; set; }
		public bool SendEmailEvalStatus { get; set; }
		public byte? GeneralTypeCode { get; set; }
		public bool? HaveQuestion { get; set; }
		public byte? killerQuestion { get; set; }
		public string NotificationUrl { get; set; }
		/// <summary>
		/// Starts as an empty string rather than null, unlike every other string here, so a reader
		/// sees "" until a value is assigned.
		/// </summary>
		public string SmurmyCV { get; set; } = string.Empty;
		public string PersonalInterviewStageName { get; set; }
		/// <summary>
		/// A non-nullable bool kept beside the nullable HaveQuestion; they are separate properties
		/// and nothing here keeps them in step.
		/// </summary>
		public bool HaveQuestions { get; set; }
		public string CandidateName { get; set; }
		public string Email { get; set; }
		public string PositionName { get; set; }
		public string WorkSiteName { get; set; }
		public string PositionCode { get; set; }
		public int? NewEmployeesRequestCode { get; set; }
		public double? MatchjobPercentage { get; set; }
		public byte? AiApprovalStatus { get; set; }

	}
}
