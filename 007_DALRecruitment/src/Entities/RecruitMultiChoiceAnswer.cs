/*
 * Holds one option of a multiple-choice job question, with English and Arabic text. IsTrue flags
 * whether the option is correct.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitMultiChoiceAnswer
{
    public int RecruitMultiChoiceAnswerCode { get; set; }

    public int RecruitJobQuestionCode { get; set; }

    public string AnswerDescription { get; set; }

    public string AnswerDescription_Arabic { get; set; }

    public bool IsTrue { get; set; }

    public virtual RecruitJobQuestion RecruitJobQuestionNavigation { get; set; }
}
