/*
 * Employee states, where no member has value 2 and the default is NotActive.
 */
namespace SharedKernel.Training
{
    public enum EmployeeActive
    {
        NotActive = 0,
        Active = 1,
        Resignation =3,
        ResignationWithActive = 4
    }
}
