/*
 * Snapshot of a measure setting assignation: the same employee, sequence, contribution rate and
 * numeric or date bounds as MeasureSettingAssignationDto, stamped with an ActionDate, but without
 * names, audit data or navigation objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.PMS
{
    public class MeasureSettingAssignationHistoryDto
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

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime ActionDate { get; set; }
    }
}
