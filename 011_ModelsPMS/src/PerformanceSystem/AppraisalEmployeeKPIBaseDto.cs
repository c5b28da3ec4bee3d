/*
 * Abstract base holding a nullable weight and four repeated period groups (each a code, target,
 * maximum and minimum) that the add and display KPI types inherit.
 */
namespace Models.PMS.PerformanceSystem;

public abstract class AppraisalEmployeeKPIBaseDto
{
    /// <summary>
    /// Nullable, so an unset weight stays distinct from zero.
    /// </summary>
    public float? Weight { get; set; }
    /// <summary>
    /// Each period group repeats these four fields; only the number suffix changes.
    /// </summary>
    public int? Period1Code { get; set; }
    public float? Period1Target { get; set; }
    public float? Period1Maximum { get; set; }
    public float? Period1Minimum { get; set; }
    public int? Period2Code { get; set; }
    public float? Period2Target { get; set; }
    public float? Period2Maximum { get; set; }
    public float? Period2Minimum { get; set; }
    public int? Period3Code { get; set; }
    public float? Period3Target { get; set; }
    public float? Period3Maximum { get; set; }
    public float? Period3Minimum { get; set; }
    public int? Period4Code { get; set; }
    public float? Period4Target { get; set; }
    public float? Period4Maximum { get; set; }
    public float? Period4Minimum { get; set; }
}
