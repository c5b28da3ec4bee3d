/*
 * One signature step of a competency approval: the signing user and user type, step number, turn
 * marker, approval byte, date and comment.
 */
using System;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyApprovalSignature
    {
        #region Properties

        public int CompetencyApprovalSignCode { get; set; }

        public int CompetencyApprovalCode { get; set; }

        public int UserCode { get; set; }

        public int UserTypeCode { get; set; }

        /// <summary>
        /// StepNumber and Turn are stored as given, and this class checks neither the order of
        /// steps nor whose turn it is.
        /// </summary>
        public int StepNumber { get; set; }

        public byte Turn { get; set; }

        public byte Approved { get; set; }

        /// <summary>
        /// Null until a signature date is stored.
        /// </summary>
        public DateTime? SignatureDate { get; set; }

        public string SignatureComment { get; set; }

        #endregion Properties
        /// <summary>
        ///0= متوافق جزئيا
        ///1= غير متوافق
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        #region Navigation Properties

        public virtual CompetencyApproval CompetencyApproval { get; set; }
        #endregion Navigation Properties
    }
}
