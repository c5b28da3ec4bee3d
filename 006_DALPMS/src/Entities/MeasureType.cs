/*
 * Defines a measure type by pairing a HowToMeasure method with a TargetValueType, flagged by
 * IsPredeFined. It lists the measure settings built on it and implements IAudit through a nullable
 * CreateModify record.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class MeasureType : IAudit
    {
        public int MeasureTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int HowToMeasureCode { get; set; }

        public int TargetValueTypeCode { get; set; }

        public bool IsPredeFined { get; set; }

        public virtual CreateModify? Audit { get; set; }

        public virtual HowToMeasure HowToMeasure { get; set; }
        public virtual TargetValueType TargetValueType { get; set; }
        public virtual ICollection<MeasureSetting> MeasureSettings { get; set; }
    }
}
