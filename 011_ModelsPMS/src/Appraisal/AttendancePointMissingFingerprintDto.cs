/*
 * Ties a missing-fingerprint code to an attendance point setup, with a fractional Points value and
 * an integer Exemption; it is a plain data holder.
 */
namespace Models.PMS.Appraisal
{
    public class AttendancePointMissingFingerprintDto
    {
        public int AttendancePointMissingFingerprintCode { get; set; }
        public int AttendancePointSetupCode { get; set; }
        public int MissingFingerprintCode { get; set; }
        public double Points { get; set; }
        public int Exemption { get; set; }

    }
}
