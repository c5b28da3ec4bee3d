/*
 * Two measurement kinds numbered 1 and 2; zero matches neither.
 */
namespace SharedKernel.PMS
{
    public enum HowToMeasures
    {
        Figure=1,
        Saving=2
    }
}
