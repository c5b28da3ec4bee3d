/*
 * Holds who created and who last modified a record and when, and offers several ways to fill those
 * two pairs. CreateFactory and FillProperties each set one pair chosen by FillOptions.
 * FillProperties passes the date through DateUtilities.GetClientDateTime with a branch, while the
 * factory stores the date as given. The three FillAuditProperty overloads either copy pairs from
 * another instance or build them from a date and user code, delegating to private
 * FillCreateProperties and FillModifyProperties. Only the FillAuditProperty overloads act on
 * AllProperties.
 */
using System;
using SharedKernel.Global.Helper;
using NodaTime;
namespace SharedKernel.Global.Dto
{
    public class CreateModifyNavigationDto
    {
        /// <summary>
        /// Both properties are still null when this runs, so every new instance starts with
        /// CreatedBy 0 and CreationDate default(DateTime), while ModifiedBy and ModificationDate
        /// start as null.
        /// </summary>
        public CreateModifyNavigationDto()
        {
            this.CreatedBy   = CreatedBy.GetValueOrDefault();
            this.CreationDate = CreationDate.GetValueOrDefault();
        }

        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// Example: ModificationProperties with actionBy 5 gives ModifiedBy 5 alongside the
        /// constructor's CreatedBy 0. Any other option gives an instance holding only those
        /// defaults.
        /// </summary>
        public static CreateModifyNavigationDto CreateFactory(
            int actionBy, DateTime actionDate, FillOptions fillOption)
        {
            switch (fillOption)
            {
                case FillOptions.CreationProperties:
                    return new CreateModifyNavigationDto
                    {
                        CreatedBy = actionBy,
                        CreationDate = actionDate,
                    };

                case FillOptions.ModificationProperties:
                    return new CreateModifyNavigationDto
                    {
                        ModifiedBy = actionBy,
                        ModificationDate = actionDate,
                    };

                default:
                    return new CreateModifyNavigationDto();
            }
        }

        /// <summary>
        /// Mutates this instance in place and is virtual so the Hijri subclass can add its own
        /// field after calling it. Only the chosen pair changes.
        /// </summary>
        public virtual void FillProperties(
            int actionBy, DateTime actionDate, BranchModel branch, FillOptions fillOption)
        {
            switch (fillOption)
            {
                case FillOptions.CreationProperties:
                    this.CreatedBy   = actionBy;
                    this.CreationDate = DateUtilities.GetClientDateTime(actionDate, branch);
                    break;

                case FillOptions.ModificationProperties:
                    this.ModifiedBy       = actionBy;
                    this.ModificationDate = DateUtilities.GetClientDateTime(actionDate, branch);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the same destination reference it was given. Both arguments are dereferenced for
        /// the three named options, so neither may be null then. Any other option returns
        /// destination as it came in. A null in source overwrites a value in destination.
        /// </summary>
        public static CreateModifyNavigationDto FillAuditProperty(
            CreateModifyNavigationDto source, CreateModifyNavigationDto destination,
            FillOptions fillOptions)
        {
            switch (fillOptions)
            {
                case FillOptions.CreationProperties:
                    destination = FillCreateProperties(source, destination);
                    break;

                case FillOptions.ModificationProperties:
                    destination = FillModifyProperties(source, destination);
                    break;

                case FillOptions.AllProperties:
                    destination = FillCreateProperties(source, destination);
                    destination = FillModifyProperties(source, destination);
                    break;

                default:
                    break;
            }

            return destination;
        }

        /// <summary>
        /// For CreationProperties or ModificationProperties createDto is ignored and may be null.
        /// For AllProperties it must be non-null and supplies the creation pair, with null values
        /// turned into 0 or default(DateTime). Example: createDto.CreatedBy 7 and userCode 12 give
        /// CreatedBy 7 and ModifiedBy 12.
        /// </summary>
        public static CreateModifyNavigationDto FillAuditProperty(
            DateTime date, int userCode, FillOptions fillOptions,
            CreateModifyNavigationDto createDto)
        {
            CreateModifyNavigationDto p = new CreateModifyNavigationDto();
            switch (fillOptions)
            {
                case FillOptions.CreationProperties:
                    p = FillCreateProperties(date, userCode);
                    break;

                case FillOptions.ModificationProperties:
                    p = FillModifyProperties(date, userCode);
                    break;

                case FillOptions.AllProperties:
                    p = FillCreateProperties(createDto.CreationDate.GetValueOrDefault(), createDto.CreatedBy.GetValueOrDefault());
                    // Passing p makes the modification step fill the instance just built instead
                    // of creating a new one that would lack the creation pair.
                    p = FillModifyProperties(date, userCode, p);
                    break;

                default:
                    break;
            }

            return p;
        }

        /// <summary>
        /// For AllProperties, both pairs get the same date and userCode.
        /// </summary>
        public static CreateModifyNavigationDto FillAuditProperty(
            DateTime date, int userCode, FillOptions fillOptions)
        {
            CreateModifyNavigationDto p = new CreateModifyNavigationDto();
            switch (fillOptions)
            {
                case FillOptions.CreationProperties:
                    p = FillCreateProperties(date, userCode);
                    break;

                case FillOptions.ModificationProperties:
                    p = FillModifyProperties(date, userCode);
                    break;

                case FillOptions.AllProperties:
                    p = FillCreateProperties(date, userCode);
                    p = FillModifyProperties(date, userCode, p);
                    break;

                default:
                    break;
            }

            return p;
        }

        private static CreateModifyNavigationDto FillModifyProperties(
            CreateModifyNavigationDto source, CreateModifyNavigationDto destination)
        {
            destination.ModificationDate = source.ModificationDate;
            destination.ModifiedBy       = source.ModifiedBy;

            return destination;
        }

        /// <summary>
        /// With no obj, it returns a new instance that also carries the constructor's CreatedBy 0.
        /// With obj, it overwrites only the modification pair and returns that same reference.
        /// </summary>
        private static CreateModifyNavigationDto FillModifyProperties(
            DateTime date, int userCode, CreateModifyNavigationDto obj = null)
        {
            if (obj == null)
            {
                return new CreateModifyNavigationDto
                {
                    ModificationDate = date,
                    ModifiedBy = userCode,
                };
            }

            obj.ModificationDate = date;
            obj.ModifiedBy       = userCode;
            return obj;
        }

        private static CreateModifyNavigationDto FillCreateProperties(
            CreateModifyNavigationDto source, CreateModifyNavigationDto destination)
        {
            destination.CreationDate = source.CreationDate;
            destination.CreatedBy   = source.CreatedBy;

            return destination;
        }

        /// <summary>
        /// Mirrors the modification version; a new instance made here keeps its modification pair
        /// null.
        /// </summary>
        private static CreateModifyNavigationDto FillCreateProperties(
            DateTime date, int userCode, CreateModifyNavigationDto obj = null)
        {
            if (obj == null)
            {
                return new CreateModifyNavigationDto
                {
                    CreationDate = date,
                    CreatedBy = userCode,
                };
            }

            obj.CreationDate = date;
            obj.CreatedBy   = userCode;
            return obj;
        }
    }
}
