/*
 * Codes 1 and 2; default(MissingFingerprintType) is 0, naming no member.
 */
namespace SharedKernel.Global
{
    public enum MissingFingerprintType
    {
        FingerprintIn = 1,
        FingerprintOut =2
    }
}
