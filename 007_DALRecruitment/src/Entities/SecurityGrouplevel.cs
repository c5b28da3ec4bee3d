/*
 * Pairs a security group code with a byte LevelCode. Only Level has a navigation; the group is a
 * bare code.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class SecurityGrouplevel
{
    public int SecurityGrouplevelCode { get; set; }

    public int SecurityGroupCode { get; set; }

    public byte LevelCode { get; set; }

    public virtual Level Level { get; set; }
}
