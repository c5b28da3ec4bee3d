/*
 * Extends the creation and modification audit DTO with Hijri date strings that are filled
 * alongside the Gregorian values. FillProperties lets the base class set the user and date from
 * DateUtilities.GetClientDateTime, then converts that same result to a Hijri string. CreateFactory
 * builds a new instance from the raw actionDate, with no branch involved.
 */
using SharedKernel.Global.Helper;
using System;
namespace SharedKernel.Global.Dto
{
    public class CreateModifyHijriNavigationDto : CreateModifyNavigationDto
    {
        public string CreationDateHijri { get; set; }
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// AllProperties or any unlisted option reaches default, so the Hijri strings stay
        /// untouched, just as the base leaves its own fields.
        /// </summary>
        public override void FillProperties(
            int actionBy, DateTime actionDate, BranchModel branch, FillOptions fillOption)
        {
            base.FillProperties(actionBy, actionDate, branch, fillOption);
            switch (fillOption)
            {
                case FillOptions.CreationProperties:
                    // Calling GetClientDateTime with the same actionDate and branch as the base
                    // call keeps the Hijri string derived from the value stored in CreationDate,
                    // not from the raw actionDate.
                    CreationDateHijri = DateUtilities.ConvertDateToHijri(DateUtilities.GetClientDateTime(actionDate, branch), 0);
                    break;

                case FillOptions.ModificationProperties:
                    ModificationDateHijri = DateUtilities.ConvertDateToHijri(DateUtilities.GetClientDateTime(actionDate, branch), 0);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Declared with new, so it hides rather than overrides the base factory: a call made
        /// through CreateModifyNavigationDto.CreateFactory returns a base instance with no Hijri
        /// fields.
        /// </summary>
        public new static CreateModifyHijriNavigationDto CreateFactory(
            int actionBy, DateTime actionDate, FillOptions fillOption)
        {
            switch (fillOption)
            {
                case FillOptions.CreationProperties:
                    return new CreateModifyHijriNavigationDto
                    {
                        CreatedBy = actionBy,
                        CreationDate = actionDate,
                        CreationDateHijri = actionDate.ConvertDateToHijri(0),
                    };

                case FillOptions.ModificationProperties:
                    return new CreateModifyHijriNavigationDto
                    {
                        ModifiedBy = actionBy,
                        ModificationDate = actionDate,
                        ModificationDateHijri = actionDate.ConvertDateToHijri(0),
                    };

                default:
                    return new CreateModifyHijriNavigationDto();
            }
        }
    }
}
