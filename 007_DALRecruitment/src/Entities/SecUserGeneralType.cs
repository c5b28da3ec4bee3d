/*
 * Links a SecurityUser, by SecurityUserCode, to a byte GeneralTypeCode. Only the user side has a
 * navigation.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class SecUserGeneralType
{
    public int SecUserGeneralTypeCode { get; set; }

    public byte GeneralTypeCode { get; set; }

    public int SecurityUserCode { get; set; }

    public virtual SecurityUser SecurityUser { get; set; }
}
