/*
 * PMS indicator kinds; CompetencyAndKPI is 3, the sum of the others, without a flags attribute.
 */
namespace SharedKernel.PMS;
public enum IndicatorType
{
    Competency = 1,
    KeyPerformanceIndicator = 2,
    CompetencyAndKPI = 3
}
