/*
 * Holds SQL text that reads one configuration value, plus the key names used to fill it; callers
 * format the query with one of these key constants.
 */
namespace DAL.PMS
{
    public static class ConfigParametersKeys
    {
        /// <summary>
        /// The {0} placeholder takes a key such as WFMaxUserTypeIndex and sits inside single
        /// quotes, so the query returns the ConfigValue of rows whose ConfigKey matches.
        /// </summary>
        public const string QueryGetConfigParameterValueByKey = "SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{0}'";

        public const string APPrCalcEvaluationByWeightElements = "APPrCalcEvaluationByWeightElements";

        public const string APPEvaluationElementWeightDependOn = "APPEvaluationElementWeightDependOn";

        public const string WFStartUserTypeIndex = "WFStartUserTypeIndex";

        public const string WFMaxUserTypeIndex = "WFMaxUserTypeIndex";

        public const string AddOrganizationStructureFrom = "AddOrganizationStructureFrom";

        public const string EvaluatorNumStartCompetencySignature = "EvaluatorNumStartCompetencySignature";

        public const string MustEmployeeOpinionOnEvaluationElement = "MustEmployeeOpinionOnEvaluationElement";

    }

}
