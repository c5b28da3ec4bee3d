/*
 * Describes a required file with bilingual names, a description, a file name and an IsForHirinig
 * flag. Audit data is kept in CreateModify, and HirinigRequiredFiles rows reference this record.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitRequiredFiles : IAudit
{
    public int RecruitRequiredFileCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string Description { get; set; }

    public string FileName { get; set; }

    public bool IsForHirinig { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<HirinigRequiredFiles> HirinigRequiredFiles { get; set; }

}
