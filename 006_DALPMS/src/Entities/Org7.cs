/*
 * Holds one Org7 unit with string code, bilingual names, FatherCode, nullable Closed flag, and an
 * optional group code, MDT and manager code.
 */
using System;

namespace DAL.PMS.Entities
{
    public class Org7
    {
        public string Org7Code { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string FatherCode { get; set; }

        public bool? Closed { get; set; }

        public int? Org7GroupCode { get; set; }

        public DateTime? MDT { get; set; }

        public int? ManagerCode { get; set; }
    }
}
