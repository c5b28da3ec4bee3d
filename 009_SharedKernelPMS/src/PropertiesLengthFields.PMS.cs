/*
 * Maximum field lengths as static properties, which cannot serve as attribute arguments.
 */
namespace SharedKernel.PMS;

public static class PropertiesLengthFields
{
    public static int NameMaxLength => 150;
    public static int Arabic_NameMaxLength =>150;
    /// <summary>
    /// Each underscored name returns the number it contains; for example, _150_ gives 150, the same
    /// as NameMaxLength.
    /// </summary>
    public static int _10_ => 10;
    public static int _20_=> 20;
    public static int _30_=> 30;
    public static int _50_=> 50;
    public static int _150_=> 150;
    public static int _200_=> 200;
    public static int _250_=> 250;
    public static int _500_=> 500;
    public static int _1000_=> 1000;
}
