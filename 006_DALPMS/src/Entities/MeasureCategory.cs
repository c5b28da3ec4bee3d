/*
 * Groups measure settings under a category that has bilingual names and an entry window running
 * from EntryStartDate to EntryEndDate. It implements IAudit through a nullable CreateModify
 * record.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class MeasureCategory : IAudit
    {
        public int MeasureCategoryCode { get; set; }

        public string Name { get; set; } 

        public string Arabic_Name { get; set; }

        public DateTime EntryStartDate { get; set; }

        public DateTime EntryEndDate { get; set; }
        public virtual CreateModify? Audit { get; set; }

        public virtual ICollection<MeasureSetting> MeasureSettings { get; set; }
    }
}
