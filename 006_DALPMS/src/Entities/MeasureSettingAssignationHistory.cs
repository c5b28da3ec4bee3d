/*
 * Snapshots an assignation's values together with who acted and when.
 * MeasureSettingAssignation.ConvertToHistory fills every field except the history key. No link to
 * the assignation row is kept, only the setting and employee codes.
 */
using System;

namespace DAL.PMS.Entities
{
    public class MeasureSettingAssignationHistory  
    {
        public int MeasureSettingAssignationHistoryCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public int EmployeeCode { get; set; }

        public int Sequence { get; set; }

        public double ContributionRate { get; set; }

        public double? NumericTargetValue { get; set; }

        public double? NumericLowerValue { get; set; }

        public double? NumericUpperValue { get; set; }

        public DateTime? DateTargetValue { get; set; }

        public DateTime? DateLowerValue { get; set; }

        public DateTime? DateUpperValue { get; set; }

        public int ActionBy { get; set; }

        public DateTime ActionDate { get; set; }
    }
}
