/*
 * Assigns a measure setting to one employee with a sequence, a contribution rate, and target and
 * bound values held in both numeric and date columns. It can copy itself into a history row.
 */
using SharedKernel.Global.Entities;
using System;

namespace DAL.PMS.Entities
{
    public class MeasureSettingAssignation  
    {
        public int MeasureSettingAssignationCode { get; set; }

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

        public virtual Creation? Audit { get; set; }

        public virtual MeasureSetting MeasureSetting { get; set; }

        /// <summary>
        /// Copies every value field into a new history object. ActionDate and ActionBy come from
        /// the creation audit, not the current time. MeasureSettingAssignationCode is not carried
        /// over, and the history key is left at 0. Audit must be non-null, or reading CreationDate
        /// throws NullReferenceException.
        /// </summary>
        public MeasureSettingAssignationHistory ConvertToHistory()
        {
            return new MeasureSettingAssignationHistory()
            {
                ActionDate = Audit.CreationDate, 
                ActionBy = Audit.CreatedBy,
                ContributionRate = ContributionRate,
                DateLowerValue = DateLowerValue,
                DateTargetValue = DateTargetValue,
                DateUpperValue = DateUpperValue,
                EmployeeCode = EmployeeCode,
                MeasureSettingCode = MeasureSettingCode,
                NumericLowerValue = NumericLowerValue,
                NumericTargetValue = NumericTargetValue,
                NumericUpperValue = NumericUpperValue,
                Sequence = Sequence
            };
        }
    }
}
