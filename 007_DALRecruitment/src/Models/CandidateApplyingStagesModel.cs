/*
 * Flattened read model for a candidate's place in the applying stages, combining the stage,
 * application, job and user codes with contact, location, position and interview stage names.
 */
namespace DAL.Recruitment.Models;

public class CandidateApplyingStagesModel
{
    public int JobApplyingStageCode { get; set; }

    public int ForeignerUserCode { get; set; }

    public int RecruitJobCode { get; set; }

    public int ApplyForJobCode { get; set; }

    public string CandidateNmae { get; set; } = null!;

    public string CandidateAddress { get; set; } = null!;

    public string CandidatePhone { get; set; } = null!;

    public int GenderCode { get; set; }

    public string CountryName { get; set; } = null!;

    public string CityName { get; set; } = null!;

    public string JobPositionName { get; set; } = null!;

    public bool SendInvitation { get; set; }

    /// <summary>
    /// TestResult is nullable, so a missing result differs from a result of 0.
    /// </summary>
    public byte? TestResult { get; set; }

    public bool SendToManger { get; set; }

    public int PersonalInterviewStageCode { get; set; }

    public string PersonalInterviewStageName { get; set; } = null!;

    /// <summary>
    /// CandidateOpinion is the only text field here that may be null.
    /// </summary>
    public string? CandidateOpinion { get; set; }
}
