/*
 * Adds a Hijri creation string computed from actionDate through ConvertDateToHijri. This happens
 * both when CreateFactory builds an instance and when FillProperties runs after the base has set
 * CreatedBy and CreationDate.
 */
using SharedKernel.Global.Helper;
using System;
namespace SharedKernel.Global.Dto
{
    public class CreationHijriDto : CreationDto
    {
        public string CreationDateHijri { get; set; }
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Hides rather than overrides the base factory, so a call made through CreationDto yields
        /// no Hijri value.
        /// </summary>
        public new static CreationHijriDto CreateFactory(int actionBy, DateTime actionDate)
        {
            return new CreationHijriDto
            {
                CreatedBy         = actionBy,
                CreationDate       = actionDate,
                CreationDateHijri = actionDate.ConvertDateToHijri(0),
            };
        }

        public override void FillProperties(int actionBy, DateTime actionDate)
        {
            base.FillProperties(actionBy, actionDate);
            CreationDateHijri = actionDate.ConvertDateToHijri(0);
        }
    }
}
