/*
 * Two semesters numbered from 1, so no member has value 0.
 */
namespace SharedKernel.Training
{  
    public enum SemesterType
    {
        Semester1 = 1,
        Semester2 = 2
    }
}
