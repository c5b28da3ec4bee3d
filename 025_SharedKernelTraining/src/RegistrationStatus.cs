/*
 * NotRegistered is -1, so an unset value of 0 means WaitingList.
 */
namespace SharedKernel.Training
{
    public enum RegistrationStatus
    {
        NotRegistered = -1,
        WaitingList = 0,
        Basic = 1
    }
}
