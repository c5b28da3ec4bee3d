/*
 * Names one way of measuring and lists the measure types that use it through
 * MeasureType.HowToMeasureCode.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class HowToMeasure  
    {
        public int HowToMeasureCode { get; set; }

        public string Name { get; set; } 

        public string? Arabic_Name { get; set; }

        public virtual ICollection<MeasureType> MeasureTypes { get; set; }
    }
}
