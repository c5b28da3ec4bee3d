/*
 * Arabic is 1 and English 2; an unset value of 0 matches neither.
 */
namespace SharedKernel.Global {
    public enum Languages {
        Arabic = 1,
        English = 2,
    }
}
