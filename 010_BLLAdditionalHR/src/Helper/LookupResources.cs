/*
 * Returns a fixed lookup list of four languages with codes 1 to 4, building a new list on every
 * call.
 */
using Models.AdditionalHR;
using Models.AdditionalHR.CommonResources;
using System.Collections.Generic;

namespace BLL.AdditionalHR.Helper
{
    public class LookupResources
    {
        public static List<LookupDto> GetLanguage()
        {
            // Both name fields read the same resource string, so the displayed text depends on the
            // culture used for the resource lookup and not on which field is read.
            return new List<LookupDto>() {
                new LookupDto(){LookupCode = 1, LookupNameAr = CommonResource.MsgArabic , LookupName = CommonResource.MsgArabic},
                new LookupDto(){LookupCode = 2, LookupNameAr = CommonResource.MsgEnglish , LookupName = CommonResource.MsgEnglish},
                new LookupDto(){LookupCode = 3, LookupNameAr = CommonResource.MsgHindi , LookupName = CommonResource.MsgHindi},
                new LookupDto(){LookupCode = 4, LookupNameAr = CommonResource.MsgUrdu , LookupName = CommonResource.MsgUrdu},
            };
        }
    }
}
