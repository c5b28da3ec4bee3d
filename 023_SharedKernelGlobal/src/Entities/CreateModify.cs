/*
 * Audit stamp holding who created a record and when, plus an optional modifier and modification
 * time. The static members build or fill these stamps for a chosen FillOptions value. The factory
 * and the date/user overloads return objects that hold only the pair or pairs asked for. The
 * source/destination overload copies pairs onto an existing object. The private Fill helpers do
 * the field work; the overload that takes an object lets AllProperties write both pairs into one
 * instance.
 */
using System;
using System.ComponentModel.DataAnnotations;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class CreateModify
    {
        #region Properties

        [Required]
        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        #endregion Properties

        #region Factory

        /// <summary>
        /// Sets only one pair. AllProperties and any undefined value fall to the default arm and
        /// return an object with every field at its default, such as CreatedBy 0 and CreationDate
        /// DateTime.MinValue.
        /// </summary>
        public static CreateModify CreateFactory(int actionBy, DateTime actionDate, FillOptions fillOption)
        {
            return fillOption switch
            {
                FillOptions.CreationProperties => new CreateModify() { CreatedBy = actionBy, CreationDate = actionDate },
                FillOptions.ModificationProperties => new CreateModify() { ModifiedBy = actionBy, ModificationDate = actionDate },
                _ => new CreateModify(),
            };
        }

        #endregion Factory

        #region Methods [Fill Audit Props]

        /// <summary>
        /// Copies the selected pairs from source onto destination in place and returns that same
        /// destination. Both must be non-null for the three named options. An undefined option
        /// returns destination untouched. Null modifier values in source are copied as nulls.
        /// </summary>
        public static CreateModify FillAuditProperty(CreateModify source, CreateModify destination, FillOptions fillOptions)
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
        /// Builds a fresh object; only AllProperties reads createDto, so it must be non-null in
        /// that case. Example: createDto created by 5 at time D, called with user 9 and time E,
        /// gives CreatedBy 5, CreationDate D, ModifiedBy 9 and ModificationDate E.
        /// </summary>
        public static CreateModify FillAuditProperty(DateTime date, int userCode, FillOptions fillOptions, CreateModify createDto)
        {
            // This empty instance is returned only when fillOptions matches no case; every case
            // replaces it.
            var obj = new CreateModify();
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
                    // Passing obj keeps the creation pair just built; with null, a new object
                    // would drop it.
                    obj = FillModifyProperties(date, userCode, obj);
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Same as the overload above, except AllProperties stamps the same date and user into both
        /// pairs.
        /// </summary>
        public static CreateModify FillAuditProperty(DateTime date, int userCode, FillOptions fillOptions)
        {
            var obj = new CreateModify();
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

        private static CreateModify FillModifyProperties(CreateModify source, CreateModify destination)
        {
            destination.ModificationDate = source.ModificationDate;
            destination.ModifiedBy = source.ModifiedBy;
            return destination;
        }

        /// <summary>
        /// With a null obj, returns a new instance holding only the modification pair; otherwise
        /// mutates obj and returns it, which is how AllProperties chains onto the creation pass.
        /// </summary>
        private static CreateModify FillModifyProperties(DateTime date, int userCode, CreateModify obj = null)
        {
            if (obj is null)
            {
                return new CreateModify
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

        private static CreateModify FillCreateProperties(CreateModify source, CreateModify destination)
        {
            destination.CreationDate = source.CreationDate;
            destination.CreatedBy = source.CreatedBy;
            return destination;
        }

        /// <summary>
        /// Mirrors FillModifyProperties for the creation pair: a new object on null, otherwise obj
        /// is filled in place.
        /// </summary>
        private static CreateModify FillCreateProperties(DateTime date, int userCode, CreateModify obj = null)
        {
            if (obj is null)
            {
                return new CreateModify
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
        /// Values 0 to 2 select which pairs the methods touch; any other value cast to this enum
        /// matches no case.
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
