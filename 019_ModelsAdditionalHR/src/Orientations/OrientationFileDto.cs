/*
 * Holds one file attached to an orientation, linked by OrientationCode or the optional Orientation
 * navigation; FileName must be set when the object is created.
 */
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Orientations;

public class OrientationFileDto
{
    public int OrientationFileCode { get; set; }
    public int OrientationCode { get; set; }
    public required string FileName { get; set; }
    public string? FileDescriptionEn { get; set; }
    public string? FileDescriptionAr { get; set; }
    public bool IsFileAnswered { get; set; }

    public virtual OrientationCustomDto? Orientation { get; set; }
}
