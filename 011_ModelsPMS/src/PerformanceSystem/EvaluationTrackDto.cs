/*
 * Data shapes for evaluation tracks. The records share one set of fields from a common base and
 * are used for grid, list and by-id reads. The class is the write shape: it adds an audit block
 * and the EvaluationTrack value, and drops the indicator type name.
 */
using System.Collections.Generic;
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public record EvaluationTrackBaseDto
{
    /// <summary>
    /// The code is nullable here, so a read shape can carry a track with no code.
    /// </summary>
    public int? EvaluationTrackCode { get; set; }
    public int IndicatorTypeCode { get; set; }
    public string IndicatorTypeName { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public bool SendToEmployeesOpinion { get; set; }
    public int MaximumDays { get; set; }
    public virtual ICollection<EvaluationTrackDetailDto> EvaluationTrackDetail { get; set; }
}

public class EvaluationTrackDto
{
    public int? EvaluationTrackCode { get; set; }
    public int EvaluationTrack { get; set; }
    public int IndicatorTypeCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public bool SendToEmployeesOpinion { get; set; }
    public int MaximumDays { get; set; }
    public virtual ICollection<EvaluationTrackDetailDto> EvaluationTrackDetail { get; set; }
    /// <summary>
    /// Audit carries create and modify data and is present only on the write shape.
    /// </summary>
    public CreateModifyDto Audit { get; set; }
}
public record EvaluationTrackGridDto : EvaluationTrackBaseDto;

public record EvaluationTrackListDto : EvaluationTrackBaseDto;


public record EvaluationTrackByIdDto : EvaluationTrackBaseDto;
