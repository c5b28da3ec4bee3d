// Menu action codes of the recruitment screens, handed to DALTATOPermissionAction.
namespace SharedKernel.AP
{
    /// <summary>
    /// Codes come in blocks of five per screen, ending in 1 to 5 for Index, Detail, Add, Edit and
    /// Delete. JobType takes 24201 to 24205 and JobRole takes 24211 to 24215, after the 241xx and
    /// 24191 recruitment codes.
    /// </summary>
    public static class APMenuActions
    {
        public const int Recruitment_JobType_Index = 24201;
        public const int Recruitment_JobType_Detail = 24202;
        public const int Recruitment_JobType_Add = 24203;
        public const int Recruitment_JobType_Edit = 24204;
        public const int Recruitment_JobType_Delete = 24205;
        public const int Recruitment_JobRole_Index = 24211;
        public const int Recruitment_JobRole_Detail = 24212;
        public const int Recruitment_JobRole_Add = 24213;
        public const int Recruitment_JobRole_Edit = 24214;
        public const int Recruitment_JobRole_Delete = 24215;
    }
}
