/*
 * Adds Hijri text to the audit stamp: after the base fill sets the chosen dates, each of those
 * dates is converted with ConvertDateToHijri.
 */
using SharedKernel.Global.Helper;
using System;
namespace SharedKernel.Global.Dto
{
    public class CreateModifyHijriDto : CreateModifyDto
    {
        public string CreationDateHijri { get; set; }
        public string ModificationDateHijri { get; set; }

        public override void FillProperties(
            int actionBy, DateTime actionDate, BranchModel branch, FillOptions fillOption)
        {
            // The base call must come first, because the conversions read CreationDate.Value and
            // ModificationDate.Value, which throw while still null.
            base.FillProperties(actionBy, actionDate, branch, fillOption);
            if (fillOption != FillOptions.ModificationProperties)
                CreationDateHijri = CreationDate.Value.ConvertDateToHijri(0);
            if (fillOption != FillOptions.CreationProperties)
                ModificationDateHijri = ModificationDate.Value.ConvertDateToHijri(0);
        }
    }
}
