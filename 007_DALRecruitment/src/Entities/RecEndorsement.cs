/*
 * Entity holding an endorsement text in English and Arabic, with audit columns and a flag for
 * displaying both languages together.
 */
namespace DAL.Recruitment.Entities;

public class RecEndorsement
{
    public int EndorsementCode { get; set; }

    public string Endorsement { get; set; }

    public string Arabic_Endorsement { get; set; }

    public int CreatedBy { get; set; }

    public DateTime CreationDate { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModificationDate { get; set; }

    public bool DisplayArabicAndEnglishEndorsement { get; set; }
}
