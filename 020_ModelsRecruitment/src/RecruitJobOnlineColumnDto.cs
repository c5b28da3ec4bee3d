/*
 * Holds the per-job setting for one recruit column: whether it is online, its name, and a
 * ShowConditionJob flag that RecruitJobDto also carries.
 */
using FluentValidation;
using SharedKernel.Recruitment;


namespace Models.Recruitment
{
    public class RecruitJobOnlineColumnDto
    {
        public int RecruitJobOnlineColumnCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int RecruitColumnCode { get; set; }
        public bool IsOnline { get; set; }
        public string RecruitColumnName { get; set; }
        public bool ShowConditionJob { get; set; }
    }
}
