/*
 * Reads and writes the per-evaluation-type detail rows of a competency type setting, working
 * through a unit of work and AutoMapper. GetById merges the stored detail rows with the full list
 * of evaluation types, so each evaluation type appears once in the result and is marked selected
 * only where a stored row matches it. Save reconciles a submitted list against the stored rows of
 * one setting by removing, editing and adding rows. SaveCompetencyManagerEvaluationSettingDetail
 * builds rows from appraisal-setting selections and replaces the existing rows of the matched
 * settings. Both save methods copy LogData to the unit of work first and end with a single Commit.
 */
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.VisualBasic;
using Models.PMS;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.PMS;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    [SuppressMessage("Nullability", "CS8618:Non-nullable field 'LogData' must contain a value when exiting constructor. Consider declaring it as nullable.", Justification = "<Pending>")]
    public class CompetencyTypeSettingDetailAppService : ICompetencyTypeSettingDetailAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Set by the caller rather than the constructor, and handed to the unit of work at the
        /// start of each save method.
        /// </summary>
        public LogData LogData { get; set; }
        public CompetencyTypeSettingDetailAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        [SuppressMessage("Nullability", "CS8603:Possible null reference return.", Justification = "<Pending>")]
        public CompetencyTypeSettingDetailByIdMasterDto GetById(int competencyTypeSettingCode)
        {
            // All detail rows of the requested setting are loaded into memory once, and the
            // per-type matching below then runs against this list.
            var db_CompetencyTypeSettingDetails = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
                                                                          .Where(p => p.CompetencyTypeSettingCode == competencyTypeSettingCode).ToList();
            var competencyName = string.Empty;
            // With no detail rows, the competency name comes straight from the setting. Otherwise
            // it is read through the first detail's setting and competency. In both cases
            // HeaderDataProperties.IsArabicLanguage picks between the Arabic and the default name.
            // FirstOrDefault yields null when no setting has this code, so CompetencyName can be
            // null in the result.
            if (db_CompetencyTypeSettingDetails == null || db_CompetencyTypeSettingDetails.Count == 0)
            {
                competencyName = _unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable()
                                                       .Where(p => p.CompetencyTypeSettingCode == competencyTypeSettingCode)
                                                       .Select(p => HeaderDataProperties.IsArabicLanguage ? p.Competency!.Arabic_Name : p.Competency!.Name)
                                                       .FirstOrDefault();
            }
            else
            {
                competencyName = HeaderDataProperties.IsArabicLanguage ? db_CompetencyTypeSettingDetails.FirstOrDefault()!.CompetencyTypeSetting!.Competency!.Arabic_Name : db_CompetencyTypeSettingDetails.FirstOrDefault()!.CompetencyTypeSetting!.Competency!.Name;
            }
            
            // The output always has one row for each evaluation type returned here, whatever the
            // number of stored details.
            var db_EvaluationTypes = _unitOfWork.PerformanceSysCommonRepo.GetEvaluationTypes();
            List<CompetencyTypeSettingDetailByIdDto> competencyTypeSettingDetails = [];
            foreach (var item in db_EvaluationTypes)
            {
                // If two stored rows share an evaluation type, only the first one found is
                // reported.
                var db_Model = db_CompetencyTypeSettingDetails!.Where(p => p.EvaluationTypeCode == item.EvaluationTypeCode
                                                                            && p.CompetencyTypeSettingCode == competencyTypeSettingCode)
                                                               .FirstOrDefault();
                var model = new CompetencyTypeSettingDetailByIdDto();
                // An unmatched type keeps IsSelected false and detail code 0, so the caller can
                // tell new rows from stored ones. Example: evaluation types A, B and C with a
                // stored row only for B give three rows, and only B is selected and carries its
                // effect and comment flag.
                if (db_Model == null)
                {
                    model = new CompetencyTypeSettingDetailByIdDto
                    {
                        CompetencyTypeSettingCode = competencyTypeSettingCode,
                        EvaluationTypeCode = item.EvaluationTypeCode,
                        EvaluationTypeName = HeaderDataProperties.IsArabicLanguage ? item.Arabic_Name : item.Name
                    };
                }
                else
                {
                    model = new CompetencyTypeSettingDetailByIdDto
                    {
                        IsSelected = true,
                        CompetencyTypeSettingDetailCode = db_Model.CompetencyTypeSettingDetailCode,
                        CompetencyTypeSettingCode = db_Model.CompetencyTypeSettingCode,
                        EvaluationTypeCode = db_Model.EvaluationTypeCode,
                        EvaluationTypeName = HeaderDataProperties.IsArabicLanguage ? db_Model.EvaluationType!.Arabic_Name : db_Model.EvaluationType!.Name,
                        EffectInEvaluation = db_Model.EffectInEvaluation,
                        DegreeMandatoryComment=db_Model.DegreeMandatoryComment
                    };
                }
                competencyTypeSettingDetails.Add(model);
            }
            return new CompetencyTypeSettingDetailByIdMasterDto
            {
                CompetencyName = competencyName,
                CompetencyTypeSettingDetails = competencyTypeSettingDetails
            };
        }

        public void Save(List<CompetencyTypeSettingDetailDto> modelList)
        {
            // An empty or null list is rejected with the select-at-least-one message before
            // anything is touched.
            if (modelList == null || modelList.Count == 0)
            {
                throw new CustomException(PerformanceSystemCommonRes.ValidationSelectOneItemAtlest);
            }
            // LogData is passed on before any repository change, so the unit of work already holds
            // it when the changes and the Commit below happen.
            _unitOfWork.LogData = LogData;
            var entities = _mapper.Map<List<CompetencyTypeSettingDetail>>(modelList);
            // The stored rows are scoped by the first item's setting code only, so all submitted
            // items are expected to share that setting.
            var db_Entities = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
                                                         .Where(p => p.CompetencyTypeSettingCode == modelList.FirstOrDefault()!.CompetencyTypeSettingCode)
                                                         .ToList();
            if(db_Entities != null && db_Entities.Count > 0)
            {
                // Stored rows whose codes are missing from the submitted positive codes are
                // removed, submitted rows with a positive code are edited, and rows with code 0
                // are added. Example: stored codes 5, 6 and 7 with submitted codes 5, 7 and 0
                // remove 6, edit 5 and 7, and add one row.
                var entityCompetencyTypeSettingDetailCodeList = entities.Where(p => p.CompetencyTypeSettingDetailCode > 0).Select(p => p.CompetencyTypeSettingDetailCode).ToList();
                var db_EntitiesForRemove = db_Entities.Where(p=>!entityCompetencyTypeSettingDetailCodeList.Contains(p.CompetencyTypeSettingDetailCode)).ToList();
                if (db_EntitiesForRemove != null && db_EntitiesForRemove.Any())
                {
                    foreach (var item in db_EntitiesForRemove)
                    {
                        _unitOfWork.CompetencyTypeSettingDetailRepo.Remove(item);
                    }
                }
                var db_EntitiesForEdit=entities.Where(p=>p.CompetencyTypeSettingDetailCode > 0).ToList();
                if (db_EntitiesForEdit != null && db_EntitiesForEdit.Any())
                {
                    foreach (var item in db_EntitiesForEdit)
                    {
                        _unitOfWork.CompetencyTypeSettingDetailRepo.Edit(item);
                    }
                }
            }
            // This runs whether or not stored rows exist. When none exist, submitted items with a
            // positive code are neither edited nor added.
            var entitiesForAdd= entities.Where(p => p.CompetencyTypeSettingDetailCode == 0).ToList();
            if (entitiesForAdd != null && entitiesForAdd.Any())
            {
                _unitOfWork.CompetencyTypeSettingDetailRepo.AddRange(entitiesForAdd);
            }
            // One Commit follows all removes, edits and adds.
            _unitOfWork.Commit();
        }

        public void SaveCompetencyManagerEvaluationSettingDetail(List<CompetencyTypeSettingManagerDetailDto> modelList)
        {
            // Unlike Save, an empty list is not rejected. It builds no entities, so nothing is
            // removed or added, and Commit still runs.
            _unitOfWork.LogData = LogData;
            var entities = new List<CompetencyTypeSettingDetail>();
            foreach (var competencyManager in modelList)
            {
                // Collects the codes of the competency settings under this appraisal detail that
                // have rule code 1. ToList runs the query, so the Contains on the next query works
                // against the in-memory codes.
                var competencySettings = _unitOfWork.CompetencySettingRepo.GetAllQueryable().Where(p=>p.AppraisalSettingDetailCode== competencyManager.AppraisalSettingDetailCode && p.CompetencyRuleCode==1)
                    .ToList().Select(x => x.CompetencySettingCode);

                // Each matching type setting gets one new detail row with the manager entry's
                // evaluation type, effect and comment flag. Example: two entries matching three
                // type settings each produce six rows. Entries that match the same type setting
                // and evaluation type produce duplicate rows.
                foreach (var item in _unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable().Where(x => competencySettings.Contains(x.CompetencySettingCode)).ToList())
                {
                    // The audit creator and creation date are copied from the entry's Audit
                    // values.
                    var entity = new CompetencyTypeSettingDetail()
                    {
                        CompetencyTypeSettingCode = item.CompetencyTypeSettingCode,
                        EvaluationTypeCode = competencyManager.EvaluationTypeCode,
                        EffectInEvaluation = competencyManager.EffectInEvaluation,
                        DegreeMandatoryComment = competencyManager.DegreeMandatoryComment,
                        Audit = new SharedKernel.Global.Entities.CreateModify()
                        {
                            CreatedBy = competencyManager.Audit.CreatedBy.Value,
                            CreationDate = competencyManager.Audit.CreationDate.Value
                        }
                    };
                    entities.Add(entity);
                }

                    
            }

            // Existing rows are looked up for every setting code built above.
            var db_Entities = _unitOfWork.CompetencyTypeSettingDetailRepo.GetAllQueryable()
                                                         .Where(p => entities.Select(e => e.CompetencyTypeSettingCode).Contains(p.CompetencyTypeSettingCode))
                                                         .ToList();
            if (db_Entities != null && db_Entities.Count > 0)
            {
                // Entities built above never carry a detail code, so this list is always empty and
                // every existing row for those setting codes is removed before the new rows are
                // added.
                var entityCompetencyTypeSettingDetailCodeList = entities.Where(p => p.CompetencyTypeSettingDetailCode > 0).Select(p => p.CompetencyTypeSettingDetailCode).ToList();
                var db_EntitiesForRemove = db_Entities.Where(p => !entityCompetencyTypeSettingDetailCodeList.Contains(p.CompetencyTypeSettingDetailCode)).ToList();
                if (db_EntitiesForRemove != null && db_EntitiesForRemove.Any())
                {
                    foreach (var item in db_EntitiesForRemove)
                    {
                        _unitOfWork.CompetencyTypeSettingDetailRepo.Remove(item);
                    }
                }
                // The edit list is empty for the same reason as the removal list above, so this
                // loop does nothing here.
                var db_EntitiesForEdit = entities.Where(p => p.CompetencyTypeSettingDetailCode > 0).ToList();
                if (db_EntitiesForEdit != null && db_EntitiesForEdit.Any())
                {
                    foreach (var item in db_EntitiesForEdit)
                    {
                        _unitOfWork.CompetencyTypeSettingDetailRepo.Edit(item);
                    }
                }
            }
            // Every built entity has detail code 0, so all of them are added in a single AddRange
            // after the old rows are removed.
            var entitiesForAdd = entities.Where(p => p.CompetencyTypeSettingDetailCode == 0).ToList();
            if (entitiesForAdd != null && entitiesForAdd.Any())
            {
                _unitOfWork.CompetencyTypeSettingDetailRepo.AddRange(entitiesForAdd);
            }
            _unitOfWork.Commit();
        }
    }
}
