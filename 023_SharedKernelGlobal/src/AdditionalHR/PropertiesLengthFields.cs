/*
 * Fixes the AdditionalHR English and Arabic name limits at 150 characters.
 */
namespace SharedKernel.AdditionalHR
{
    public static class PropertiesLengthFields
    {
        public static int NameMaxLength => 150;
        public static int Arabic_NameMaxLength => 150;
    }
}
