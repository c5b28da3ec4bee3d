/*
 * Capacity and current registration count for the basic list and for the waiting list, as whole
 * numbers.
 */
namespace Models.Training
{
    public class CoursePlanRegistrationStatisticsDto
    {
        public int CapacityBasic { get; set; }

        public int CapacityWaitingList { get; set; }

        public int CountRegistrationBasic { get; set; }

        public int CountRegistrationWaitingList { get; set; }        
        
    }
}
