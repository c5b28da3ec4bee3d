/*
 * Provides basic create, read, update and delete over Rec_EvaluationParameters. Add, Edit and
 * Remove only stage changes in the context; no method here calls SaveChanges. Dispose releases the
 * context, after which any further call fails.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using DALTATO.ArchitectureBase;
using System;
using System.Collections.Generic;
using System.Linq;
using DALTATO.ExtensionMethods;

namespace DAL.Recruitment.Repositories
{
    public class EvaluationParameterRepo : IEvaluationParameterRepo<EvaluationParameter>
    {
        private DAL.Recruitment.ApplicationContext.RecruitmentContext _context;
        public EvaluationParameterRepo(DAL.Recruitment.ApplicationContext.RecruitmentContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
           Dispose(true);
            GC.SuppressFinalize(this);

        }

         protected virtual void Dispose(Boolean disposing)
        {
            if (!disposing)
            {
                return;
            }
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;

        }

        

        public void Add(EvaluationParameter entity)
        {
            _context.Rec_EvaluationParameters.Add(entity);
        }

        /// <summary>
        /// Loads the tracked row with the same EvaluationParameterCode, then copies the incoming
        /// entity's property values onto it, so only changed columns are marked modified. If no row
        /// has that code, model is null and the Entry call throws. Duplicate codes make
        /// SingleOrDefault throw.
        /// </summary>
        public void Edit(EvaluationParameter entity)
        {
            var model = _context.Rec_EvaluationParameters.SingleOrDefault(c => c.EvaluationParameterCode == entity.EvaluationParameterCode);
            _context.Entry(model).CurrentValues.SetValues(entity);
        }

        public IEnumerable<EvaluationParameter> GetAll()
        {
            // Returns the whole table, tracked, materialised into a list.
            var dataList = _context.Rec_EvaluationParameters.ToList();
            return dataList;

        }

        /// <summary>
        /// Tracked lookup; returns null when no parameter has the code.
        /// </summary>
        public EvaluationParameter GetById(int safeCode)
        {
            var model = _context.Rec_EvaluationParameters.FirstOrDefault(x => x.EvaluationParameterCode == safeCode);
            return model;
        }

        public void Remove(EvaluationParameter entity)
        {
            _context.Rec_EvaluationParameters.Remove(entity);
        }
    }
}
