namespace DAL.PMS
{
    /// <summary>
    /// Element type codes of question templates and appraisal elements.
    /// </summary>
    public enum EvaluationProcessElementType
    {
        Competency = 2
    }
}
