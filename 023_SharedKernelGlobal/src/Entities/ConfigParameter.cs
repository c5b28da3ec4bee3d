/*
 * Plain record for one configuration entry keyed by a string. It carries the value as text, a
 * category code, a display order, a type byte and a visibility flag. Optional fields hold who last
 * modified it and when.
 */
using System;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class ConfigParameter
    {
        public string ConfigKey { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string ConfigValue { get; set; }
        public int ConfigCategoryCode { get; set; }
        public int OrderNo { get; set; }
        public byte ConfigType { get; set; }
        public bool IsVisible { get; set; }
        public int? ModifiedBy { get; set; }
        public int? RequestTypeId { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
}
