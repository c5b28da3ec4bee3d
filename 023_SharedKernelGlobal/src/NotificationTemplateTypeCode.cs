/*
 * Holds one code, 30; the member of the same name in EmailTemplateTypesCode is 503.
 */
namespace SharedKernel.Global
{
    public enum NotificationTemplateTypeCode
    {
        SendCompetencyEvaluatorEmployee = 30,
    }
}
