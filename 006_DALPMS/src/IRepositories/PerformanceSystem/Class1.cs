/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace DAL.PMS.IRepositories.PerformanceSystem
{


    internal class Class1
    {
    }
}
