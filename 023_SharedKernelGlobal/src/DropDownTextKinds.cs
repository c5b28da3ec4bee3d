/*
 * Two choices numbered 1 and 2; an unset field holds 0, matching neither.
 */
namespace SharedKernel.Global
{
    public enum DropDownTextKinds
    {
        NameOnly = 1,
        CodeAndName = 2
    }
}
