/*
 * Catalog entry for a competency element, with bilingual names and descriptions, a company-wide
 * flag and CreateModify audit data. It links to competencies, levels, sections and positions
 * through child rows, and it collects per-element evaluation results.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyElement : IAudit
    {
        #region propeties
        public int CompetencyElementCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        /// <summary>
        ///true: العنصر عام وليس خاصاً بالكفاءة , false : العنصر خاص بالكفاءة
        /// </summary>
        public bool ForAllCompany { get; set; }

        #endregion
        #region NavigationProperties
        public virtual CreateModify Audit { get; set; }
        #region List
        public virtual ICollection<CompetencyElementCompetency> CompetencyElementCompetencies { get; set; }

        /// <summary>
        /// Levels, sections and positions each store one code per row, so an element with three
        /// levels has three CompetencyElementLevel rows.
        /// </summary>
        public virtual ICollection<CompetencyElementLevel> CompetencyElementLevels { get; set; }

        public virtual ICollection<CompetencyElementSection> CompetencyElementSections { get; set; }

        public virtual ICollection<CompetencyElementPosition> CompetencyElementPositions { get; set; }

        public virtual ICollection<CompetencyElementEvaluation> CompetencyElementEvaluations { get; set; }


        #endregion

        #endregion


    }
}
