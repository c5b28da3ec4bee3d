/*
 * Fills the created-by and modified-by stamp of a DTO. CreateFactory and FillProperties both end
 * in the private Fill. FillProperties first passes the date through
 * DateUtilities.GetClientDateTime with the branch, while CreateFactory stamps the date as given.
 */
using SharedKernel.Global.Helper;
using System;
namespace SharedKernel.Global.Dto
{
    /// <summary>
    /// The audit stamp of a DTO; the entity side is Entities.CreateModify.
    /// </summary>
    public class CreateModifyDto
    {
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public static CreateModifyDto CreateFactory(
            int actionBy, DateTime actionDate, FillOptions fillOption = FillOptions.CreationProperties)
        {
            var dto = new CreateModifyDto();
            dto.Fill(actionBy, actionDate, fillOption);
            return dto;
        }

        /// <summary>
        /// Virtual so that CreateModifyHijriDto can add Hijri text once the base stamp is set.
        /// </summary>
        public virtual void FillProperties(
            int actionBy, DateTime actionDate, BranchModel branch, FillOptions fillOption)
        {
            Fill(actionBy, DateUtilities.GetClientDateTime(actionDate, branch), fillOption);
        }

        private void Fill(int actionBy, DateTime actionDate, FillOptions fillOption)
        {
            // CreationProperties sets only the Created pair and ModificationProperties only the
            // Modified pair, while any other value sets both; fields that are not filled keep
            // their earlier values.
            if (fillOption != FillOptions.ModificationProperties)
            {
                CreatedBy = actionBy;
                CreationDate = actionDate;
            }
            if (fillOption != FillOptions.CreationProperties)
            {
                ModifiedBy = actionBy;
                ModificationDate = actionDate;
            }
        }
    }
}
