/*
 * Records a non-nullable creator and creation date. CreateFactory builds a new instance, and the
 * virtual FillProperties overwrites an existing one with the same two values, stored as given.
 */
using System;

namespace SharedKernel.Global.Dto
{
    public class CreationDto
    {
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }

        public static CreationDto CreateFactory(int actionBy, DateTime actionDate)
        {
            return new CreationDto
            {
                CreatedBy   = actionBy,
                CreationDate = actionDate,
            };
        }

        public virtual void FillProperties(int actionBy, DateTime actionDate)
        {
            this.CreatedBy   = actionBy;
            this.CreationDate = actionDate;
        }
    }
}
