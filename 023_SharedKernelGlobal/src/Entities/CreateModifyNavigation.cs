/*
 * Audit stamp with creator and modifier codes, times, and two SecurityUser navigation properties.
 * Its factory and fill methods behave like the plain audit stamp, but with this type. They write
 * only the four scalar fields: new objects leave both navigations null, and in-place copies leave
 * the destination's navigations as they were. AllProperties uses the overload that takes an
 * object, so both pairs land in one instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DALTATO.ExtensionMethods;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class CreateModifyNavigation
    {
        #region Properties

        [Required]
        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// No method in this class sets either navigation, so they are filled only by whatever
        /// loads or assigns the entity.
        /// </summary>
        public virtual SecurityUser CreatorUserCodeNavigation { get; set; }
        public virtual SecurityUser ModifierUserCodeNavigation { get; set; }

        #endregion Properties

        #region Factory

        /// <summary>
        /// Produces one pair only; AllProperties and unknown values reach the default arm and yield
        /// an object whose fields and navigations are all default.
        /// </summary>
        public static CreateModifyNavigation CreateFactory(int actionBy, DateTime actionDate, FillOptions fillOption)
        {
            return fillOption switch
            {
                FillOptions.CreationProperties => new CreateModifyNavigation() { CreatedBy = actionBy, CreationDate = actionDate },
                FillOptions.ModificationProperties => new CreateModifyNavigation() { ModifiedBy = actionBy, ModificationDate = actionDate },
                _ => new CreateModifyNavigation(),
            };
        }

        #endregion Factory

        #region Methods [Fill Audit Props]

        /// <summary>
        /// Writes the chosen pairs from source into destination in place and returns destination.
        /// Both must be non-null for named options; an unknown option returns destination
        /// unchanged.
        /// </summary>
        public static CreateModifyNavigation FillAuditProperty(CreateModifyNavigation source, CreateModifyNavigation destination, FillOptions fillOptions)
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
            }
            return destination;
        }

        /// <summary>
        /// Only the AllProperties case reads createDto, keeping its creation pair while stamping
        /// date and userCode as the modifier; createDto must not be null there. Example: created by
        /// 3 at D, then called with user 7 at E, gives 3/D for creation and 7/E for modification.
        /// </summary>
        public static CreateModifyNavigation FillAuditProperty(DateTime date, int userCode, FillOptions fillOptions, CreateModifyNavigation createDto)
        {
            // Survives only when fillOptions matches no case.
            var obj = new CreateModifyNavigation();
            switch (fillOptions)
            {
                case FillOptions.CreationProperties:
                    obj = FillCreateProperties(date, userCode, null);
                    break;

                case FillOptions.ModificationProperties:
                    obj = FillModifyProperties(date, userCode, null);
                    break;

                case FillOptions.AllProperties:
                    obj = FillCreateProperties(createDto.CreationDate, createDto.CreatedBy, null);
                    obj = FillModifyProperties(date, userCode, obj);
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Like the overload above, but AllProperties uses the same date and user for creation and
        /// modification.
        /// </summary>
        public static CreateModifyNavigation FillAuditProperty(DateTime date, int userCode, FillOptions fillOptions)
        {
            var obj = new CreateModifyNavigation();
            switch (fillOptions)
            {
                case FillOptions.CreationProperties:
                    obj = FillCreateProperties(date, userCode, null);
                    break;

                case FillOptions.ModificationProperties:
                    obj = FillModifyProperties(date, userCode, null);
                    break;

                case FillOptions.AllProperties:
                    obj = FillCreateProperties(date, userCode, null);
                    obj = FillModifyProperties(date, userCode, obj);
                    break;
            }
            return obj;
        }

        private static CreateModifyNavigation FillModifyProperties(CreateModifyNavigation source, CreateModifyNavigation destination)
        {
            destination.ModificationDate = source.ModificationDate;
            destination.ModifiedBy = source.ModifiedBy;
            return destination;
        }

        /// <summary>
        /// A null obj yields a new object with just the modification pair; a given obj is filled in
        /// place and returned, allowing the AllProperties chain.
        /// </summary>
        private static CreateModifyNavigation FillModifyProperties(DateTime date, int userCode, CreateModifyNavigation obj = null)
        {
            if (obj is null)
            {
                return new CreateModifyNavigation
                {
                    ModificationDate = date,
                    ModifiedBy = userCode,
                };
            }
            else
            {
                obj.ModificationDate = date;
                obj.ModifiedBy = userCode;
            }
            return obj;
        }

        private static CreateModifyNavigation FillCreateProperties(CreateModifyNavigation source, CreateModifyNavigation destination)
        {
            destination.CreationDate = source.CreationDate;
            destination.CreatedBy = source.CreatedBy;
            return destination;
        }

        /// <summary>
        /// Same in-place-or-new behaviour as FillModifyProperties, applied to the creation pair.
        /// </summary>
        private static CreateModifyNavigation FillCreateProperties(DateTime date, int userCode, CreateModifyNavigation obj = null)
        {
            if (obj is null)
            {
                return new CreateModifyNavigation
                {
                    CreationDate = date,
                    CreatedBy = userCode,
                };
            }
            else
            {
                obj.CreationDate = date;
                obj.CreatedBy = userCode;
            }
            return obj;
        }

        #endregion Methods [Fill Audit Props]

        #region Enum

        /// <summary>
        /// Values 0 to 2 choose the pairs to fill; other cast values fall through every switch
        /// unmatched.
        /// </summary>
        public enum FillOptions
        {
            CreationProperties = 0,
            ModificationProperties = 1,
            AllProperties = 2
        }

        #endregion Enum
    }
}
