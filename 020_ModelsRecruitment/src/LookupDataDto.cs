/*
 * Two lookup row shapes with English and Arabic names, one keyed by an int and one by a string.
 */
namespace Models.Recruitment;
public class LookupDataDto
{
    public int LookUpCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}

public class LookupDataStrDto
{
    public string LookUpCodeStr { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
