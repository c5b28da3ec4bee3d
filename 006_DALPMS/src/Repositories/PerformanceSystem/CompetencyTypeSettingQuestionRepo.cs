/*
 * Implements the question repository over a PMSContext passed to the constructor. Add, edit and
 * remove calls only change the context's tracked state, so nothing is written until the caller
 * saves the context. Disposing the repository also disposes the context and clears the field,
 * after which the other methods throw on the null context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.PerformanceSystem
{
	public class CompetencyTypeSettingQuestionRepo : ICompetencyTypeSettingQuestionRepo<CompetencyTypeSettingQuestion>
	{
		private PMSContext _context;

		public CompetencyTypeSettingQuestionRepo(PMSContext context)
		{
			_context = context;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			if (_context == null)
			{
				return;
			}
			_context.Dispose();
			_context = null;
		}

		public void AddRange(List<CompetencyTypeSettingQuestion> entities)
		{
			_context.CompetencyTypeSettingQuestions.AddRange(entities);
		}

		public void Edit(CompetencyTypeSettingQuestion entity)
		{
			// The primary key allows at most one match, so SingleOrDefault returns either that
			// tracked row or null.
			var p = _context.CompetencyTypeSettingQuestions.SingleOrDefault(q => q.CompetencyTypeSettingQuestionCode == entity.CompetencyTypeSettingQuestionCode);
			if (p != null)
			{
				// SetValues copies the incoming scalar values onto the tracked row, so only the
				// columns that differ are marked modified. An unknown code is ignored silently.
				_context.Entry(p).CurrentValues.SetValues(entity);
			}
		}


		public IQueryable<CompetencyTypeSettingQuestion> GetAllQueryable()
		{
			return _context.CompetencyTypeSettingQuestions.AsQueryable();
		}

		public CompetencyTypeSettingQuestion GetById(int id)
		{
			return _context.CompetencyTypeSettingQuestions.FirstOrDefault(x => x.CompetencyTypeSettingQuestionCode == id);
		}

		public void Remove(CompetencyTypeSettingQuestion entity)
		{
			_context.CompetencyTypeSettingQuestions.Remove(entity);
		}

		public void RemoveRange(List<CompetencyTypeSettingQuestion> entities)
		{
			_context.CompetencyTypeSettingQuestions.RemoveRange(entities);
		}

		public List<QuestionTemplate> GetQuestionTemplateDefaultForPMS()
		{
			// Returns only templates flagged IsDefaultForPMS whose SystemMenuCode is 1094, loaded
			// into a list.
			return _context.Rec_QuestionTemplates.Where(x => x.SystemMenuCode == 1094 && x.IsDefaultForPMS).ToList();
		}
	}
}
