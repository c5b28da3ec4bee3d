/*
 * Two dependency choices with explicit fixed values 85 and 86.
 */
namespace SharedKernel.PMS;
public enum WeightElementDependOn
{
    Position = 85,
    Employee = 86
}
