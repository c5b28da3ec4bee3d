/*
 * Slim question type shape with code and both names, without audit data or templates.
 */
namespace Models.Recruitment
{
    public class QuestionTypeListDto
    {
        public int? QuestionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
