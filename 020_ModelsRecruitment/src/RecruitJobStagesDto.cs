/*
 * Holds one interview stage chosen for a recruit job at a StepNumber. The responsible interviewers
 * appear both as a string and as an int list, and nothing in this class keeps the two in step.
 */
using System.Collections.Generic;
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;


namespace Models.Recruitment
{
    public class RecruitJobStagesDto
    {
       public int? RecruitJobStageCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int StepNumber { get; set; }
        public string UserCodeResponsibleInterview { get; set; }
        public List<int> UserCodeResponsibleList { get; set; } 
        public bool IsSelected { get; set; }
        public string PersonalInterviewStageName { get; set; }
    }
}
