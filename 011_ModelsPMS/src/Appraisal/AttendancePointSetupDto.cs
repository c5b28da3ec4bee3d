/*
 * Carries one attendance point setup: names, an active flag, the percentage and point values per
 * attendance category, and child rule lists for vacations, penalties, time permissions, missing
 * fingerprints, and short and late records. Creation and modification data come from
 * CreateModifyHijriDto.
 */
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class AttendancePointSetupDto : SharedKernel.Global.Dto.CreateModifyHijriDto
    {
        public int? AttendancePointSetupCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public double PointVacationPercentage { get; set; }
        public double PointPenaltyPercentage { get; set; }
        public double PointTimePermissionPercentage { get; set; }
        public double PointShortPercentage { get; set; }
        public double PointLatePercentage { get; set; }
        public double PointMissingFingerprintPercentage { get; set; }
        /// <summary>
        /// Missing fingerprint entry and exit each pair a double point value with an integer
        /// exemption value.
        /// </summary>
        public double PointMissingFingerEntry { get; set; }
        public int ExemptionMissingFingerEntry { get; set; }
        public double PointMissingFingerExit { get; set; }
        public int ExemptionMissingFingerExit { get; set; }
        /// <summary>
        /// These five lists start empty, so they are not null unless a caller assigns null.
        /// </summary>
        public List<AttendancePointVacationDto> AttendancePointVacations { get; set; } = new List<AttendancePointVacationDto>();
        public List<AttendancePointPenaltyDto> AttendancePointPenalties { get; set; } = new List<AttendancePointPenaltyDto>();
        public List<AttendancePointTimePermissionDto> AttendancePointTimePermissions { get; set; } = new List<AttendancePointTimePermissionDto>();
        public List<AttendancePointMissingFingerprintDto> AttendancePointMissingFingerprints { get; set; } = new List<AttendancePointMissingFingerprintDto>();
        public List<AttendancePointShortAndLateDto> AttendancePointShortAndLate { get; set; } = new List<AttendancePointShortAndLateDto>();
        /// <summary>
        /// Unlike the lists above, the short and late lists have no initializer and stay null until
        /// assigned. They use the same element type as AttendancePointShortAndLate.
        /// </summary>
        public List<AttendancePointShortAndLateDto> AttendancePointShortList { get; set; }
        public List<AttendancePointShortAndLateDto> AttendancePointLateList { get; set; }
    }
}
