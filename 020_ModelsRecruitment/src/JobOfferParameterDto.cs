/*
 * Describes a job offer parameter with its names, byte type, display order, active flag, optional
 * group code and step number, along with creation and modification audit fields kept directly on
 * the class.
 */
using SharedKernel.Global.Dto;
using System;

namespace Models.Recruitment
{
    public class JobOfferParameterDto
    {
        public int? JobOfferParameterCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte ParameterType { get; set; }
        public int OrderNo { get; set; }
        public bool IsActive { get; set; }
        public int? JobOfferParameterGroupCode { get; set; }
        public int StepNumber { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
}
