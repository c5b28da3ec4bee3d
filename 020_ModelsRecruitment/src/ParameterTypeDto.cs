/*
 * A parameter type with an optional byte code, English and Arabic names, and an active flag.
 */
namespace Models.Recruitment;
public class ParameterTypeDto
{
    public byte? ParameterTypeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }
    public bool IsActive { get; set; }
}
