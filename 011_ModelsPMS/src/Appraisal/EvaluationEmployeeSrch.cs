/*
 * Employee filter criteria for evaluations. Location, division, department, section, position and
 * level each have a From/To pair and a plural string field. Hiring, contract and probation dates
 * have optional From/To bounds, and a flag asks for active employees only.
 */
using System;

namespace Models.PMS.Appraisal
{
    public class EvaluationEmployeeSrch
    {
        /// <summary>
        /// Typed as nullable bytes, like the level bounds, so these codes fit in 0 to 255 and a
        /// null means no bound.
        /// </summary>
        public byte? FromLocationCode { get; set; }
        public byte? ToLocationCode { get; set; }
        /// <summary>
        /// A single string, separate from the From/To pair; how multiple codes are packed into it
        /// is decided by whatever reads it.
        /// </summary>
        public string LocationCodes { get; set; }
        public string FromDivisionCode { get; set; }
        public string ToDivisionCode { get; set; }
        public string DivisionCodes { get; set; }
        public string FromDepartmentCode { get; set; }
        public string ToDepartmentCode { get; set; }
        public string DepartmentCodes { get; set; }
        public string FromSectionCode { get; set; }
        public string ToSectionCode { get; set; }
        public string SectionCodes { get; set; }
        public string FromPositionCode { get; set; }
        public string ToPositionCode { get; set; }
        public string PositionCodes { get; set; }
        public byte? FromLevelCode { get; set; }
        public byte? ToLevelCode { get; set; }
        public string LevelCodes { get; set; }
        /// <summary>
        /// Each date bound is nullable, so either end of a range can be left open.
        /// </summary>
        public DateTime? FromHiringDate { get; set; }
        public DateTime? ToHiringDate { get; set; }
        public DateTime? FromContractDate { get; set; }
        public DateTime? ToContractDate { get; set; }
        public DateTime? FromProbationDate { get; set; }
        public DateTime? ToProbationDate { get; set; }
        public bool IsActiveOnly { get; set; }

    }
}
