/*
 * Holds a recruit column with English and Arabic names and the per-job online settings that carry
 * its column code.
 */
using System.Collections.Generic;

namespace Models.Recruitment
{
   public class ShowOnlineRecruitColumnDto
    {
        public int RecruitColumnCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual ICollection<RecruitJobOnlineColumnDto> RecruitJobOnlineColumns { get; set; }        
    }
}
