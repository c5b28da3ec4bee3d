using DAL.PMS.Entities;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Defines data access for these questions: querying, batch add and remove, edit, lookup by
    /// code, and a read of default question templates. The type parameter has the same name as the
    /// entity class, so inside this interface that name refers to the parameter.
    /// </summary>
    public interface ICompetencyTypeSettingQuestionRepo<CompetencyTypeSettingQuestion> : IDisposable
    {
        IQueryable<CompetencyTypeSettingQuestion> GetAllQueryable();
        void AddRange(List<CompetencyTypeSettingQuestion> entities);
        void Edit(CompetencyTypeSettingQuestion entity);
        CompetencyTypeSettingQuestion GetById(int id);
        void Remove(CompetencyTypeSettingQuestion entity);
        void RemoveRange(List<CompetencyTypeSettingQuestion> entities);
        List<QuestionTemplate> GetQuestionTemplateDefaultForPMS();
    }
}
