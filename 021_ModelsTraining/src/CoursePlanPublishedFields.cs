/*
 * Adds no fields to the common training fields it inherits.
 */
namespace Models.Training
{
    public class CoursePlanPublishedFields : TrainingFields
    {
    }
}
