/*
 * Plain holder of Info, Description, Requirments and Contents text, with no behaviour.
 */
namespace DAL.Training.Entities.ValueObjects;

public class InfoObject
{
    public string Info { get; set; }
    public string Description { get; set; }
    public string Requirments { get; set; }
    public string Contents { get; set; }
}
