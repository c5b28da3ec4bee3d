/*
 * Carries one approval decision on an appraisal goal objective detail and validates it, requiring
 * a comment only when the decision is a rejection.
 */
using FluentValidation;
using Models.PMS.Resource;
using EnumsApprovalStatus = SharedKernel.PMS.ApprovalStatus;

namespace Models.PMS.PerformanceSystem
{
    public class ApproveAppraisalObjectiveDetailDto
    {
        public int AppraisalGoalObjectiveDetailCode { get; set; }

        /// <summary>
        /// Holds an ApprovalStatus value as a byte. The validator accepts 1 up to the byte value of
        /// Rejected.
        /// </summary>
        public byte Approved { get; set; }

        public string? Comment { get; set; }
     
    }

    public class ApproveAppraisalObjectiveDetailValidator : AbstractValidator<ApproveAppraisalObjectiveDetailDto>

    {
        public ApproveAppraisalObjectiveDetailValidator()
        {
            // NotEmpty treats 0, the int default, as empty.
            RuleFor(x => x.AppraisalGoalObjectiveDetailCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.AppraisalGoalObjectiveDetailCodeValidation);
            RuleFor(x => x.Approved).NotNull().GreaterThan((byte)0).LessThanOrEqualTo((byte)EnumsApprovalStatus.Rejected).WithMessage(PerformanceSystemCommonRes.ApprovedStatusRequired);
            When(x => x.Approved == (byte)EnumsApprovalStatus.Rejected, () =>
            {
                // NotEmpty also rejects an empty or whitespace-only comment.
                RuleFor(x => x.Comment).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.CommentRequired);
            });

        }
    }
}
