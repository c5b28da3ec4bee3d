/*
 * Holds one choice of a multiple-choice job question, linked by RecruitJobQuestionCode, with
 * English and Arabic text and whether it is true.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class RecruitMultiChoiceAnswerDto
    {
        public int RecruitMultiChoiceAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public bool IsTrue { get; set; }
    }
}
