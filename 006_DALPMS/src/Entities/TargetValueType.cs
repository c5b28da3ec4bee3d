/*
 * Names a target value type and lists the measure types using it through TargetValueTypeCode.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class TargetValueType  
    {
        public int TargetValueTypeCode { get; set; }

        public string Name { get; set; } 

        public string Arabic_Name { get; set; }

        public virtual ICollection<MeasureType> MeasureTypes { get; set; }
    }
}
