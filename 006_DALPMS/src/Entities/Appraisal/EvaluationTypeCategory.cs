/*
 * Attaches an AppraisalCategory to an EvaluationType with a mandatory flag, a Percentage,
 * competency and KPI weights, and a flag to ignore hierarchy evaluation.
 */
namespace DAL.PMS.Entities.Appraisal
{
   public class EvaluationTypeCategory
    {
      public int EvaluationTypeCategoryCode { get; set; }
      public int AppraisalCategoryCode { get; set; }
      public int EvaluationTypeCode { get; set; }
      public bool IsMandatory { get; set; }
      public double Percentage { get; set; }
      public double WeightCompetency { get; set; }
      public double WeightKPI { get; set; }
      /// <summary>
      /// AttendancePointSetupCode is nullable, so the AttendancePointSetup navigation may be empty
      /// for categories with no attendance setup.
      /// </summary>
      public int? AttendancePointSetupCode { get; set; }
      public bool IgnoreHierarchyEvaluation { get; set; }
      /*Navigator*/
      public virtual EvaluationType EvaluationType { get; set; }
      public virtual AppraisalCategory AppraisalCategory { get; set; }
      public virtual AttendancePointSetup AttendancePointSetup { get; set; }
      
    }
}
