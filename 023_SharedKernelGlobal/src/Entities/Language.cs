/*
 * Maps a language by code, with English and Arabic names and a CreateModify audit navigation.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Language
    {
        public int LanguageCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }

        public virtual CreateModify Audit { get; set; }
    }
}
