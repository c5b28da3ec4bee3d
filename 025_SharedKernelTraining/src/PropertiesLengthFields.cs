/*
 * Gives maximum field lengths as fixed integers, and each underscore-named member returns the
 * number in its name.
 */
namespace SharedKernel.Training
{
    public static class PropertiesLengthFields
    {
        public static int NameMaxLength => 150;
        public static int Arabic_NameMaxLength => 150;
        public static int TitleMaxLength => 150;


        public static int _50_ => 50;
        public static int _200_ => 200;
        public static int _500_ => 500;
    }
}
