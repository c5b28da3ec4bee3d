/*
 * Common training fields plus registration status and acting user, both held as strings.
 */
namespace Models.Training
{
    public class CoursePlanRegistrationFields : TrainingFields
    {
        public string RegistrationStatus { get; set; }
        public string ActionBy { get; set; }
    }
}
