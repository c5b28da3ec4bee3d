/*
 * Describes one penalty with a short code, names, four amounts with English and Arabic
 * descriptions, an amount value and a category. It also carries flags, drop months, a yearly
 * evaluation point and an attachment requirement. Audit data is kept as plain columns rather than
 * a CreateModify object.
 */
using System;

namespace DAL.PMS.Entities
{
    public class PenaltiesList   
    {
        public short PenaltyCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        /// <summary>
        /// Amount1 to Amount4 are numbered like DescriptionEnglish1–4 and DescriptionArabic1–4. All
        /// four amounts are nullable.
        /// </summary>
        public double? Amount1 { get; set; }

        public double? Amount2 { get; set; }

        public double? Amount3 { get; set; }

        public double? Amount4 { get; set; }

        public string DescriptionEnglish1 { get; set; }

        public string DescriptionEnglish2 { get; set; }

        public string DescriptionEnglish3 { get; set; }

        public string DescriptionEnglish4 { get; set; }

        public string DescriptionArabic1 { get; set; }

        public string DescriptionArabic2 { get; set; }

        public string DescriptionArabic3 { get; set; }

        public string DescriptionArabic4 { get; set; }

        public double? AmountValue { get; set; }

        public bool? Closed { get; set; }

        public bool? CloseModification { get; set; }

        public string ItemNumber { get; set; }

        public int? PenaltyCategoryCode { get; set; }

        public bool ShowInRequest { get; set; }

        /// <summary>
        /// CreatedBy and CreationDate are required. ModifiedBy and ModificationDate are nullable,
        /// so they stay empty for a penalty that was never modified.
        /// </summary>
        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string PenaltiesListSerial { get; set; }

        public int? DropMonths { get; set; }

        public bool? IgnoreDelayedDays { get; set; }

        public double? YealyEvaluationPoint { get; set; }

        public bool IsAttachmentMandatory { get; set; }
    }
}
