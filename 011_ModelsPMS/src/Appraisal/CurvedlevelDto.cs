/*
 * Joins one curve to one appraisal level by code. It can also hold both full objects, which refer
 * back to this type through their Curvedlevels collections.
 */
namespace Models.PMS.Appraisal
{
    public class CurvedlevelDto
    {
        public int CurvedlevelCode { get; set; }

        public int CurveCode { get; set; }

        public int AppraisallevelCode { get; set; }

        public bool HandleDifferenceRound { get; set; }

        public CurveDto Curve { get; set; }

        public AppraisallevelDto Appraisallevel { get; set; }

    }
}
