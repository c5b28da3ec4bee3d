/*
 * Values run 0, 1, 2, so default(FillOptions) is CreationProperties.
 */
namespace SharedKernel.Global
{
    public enum FillOptions
    {
        CreationProperties =0,
        ModificationProperties,
        AllProperties
    }
}
