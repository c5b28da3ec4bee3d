/*
 * One numeric answer range tied to a question template by code, with both bounds optional.
 */
namespace Models.Recruitment;
public class NumRangeAnswerDto
{
    public int? NumRangeAnswerCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int? FromNumber { get; set; }
    public int? ToNumber { get; set; }
}
