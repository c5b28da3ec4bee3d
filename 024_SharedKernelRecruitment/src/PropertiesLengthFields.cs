/*
 * Supplies fixed integer length limits as static read-only properties, each returning the same
 * constant on every read.
 */
namespace SharedKernel.Recruitment
{
    public static class PropertiesLengthFields
    {
        public static int NameMaxLength => 150;

        /// <summary>
        /// The Arabic name limits match their plain counterparts, 150 and 250.
        /// </summary>
        public static int Arabic_NameMaxLength => 150;

        public static int NameMaxLength250 => 250;
        public static int Arabic_NameMaxLength250 => 250;

        public static int _50_ => 50;

        public static int _30_ => 30;

        public static int _200_ => 200;

        public static int _500_ => 500;
    }
}
