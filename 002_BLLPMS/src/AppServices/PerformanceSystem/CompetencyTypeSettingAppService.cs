/*
 * Reads and saves the weight each competency carries within one competency setting. GetById
 * returns the stored weight rows for a setting. If the setting has none, it builds a starting list
 * from the competencies linked to the setting's competency type, each with weight 0. Save checks
 * that the weights total 100 and that no competency appears twice. It then compares the incoming
 * list with the stored rows, removing, editing and adding rows before one commit.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DAL.PMS;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using DALTATO.Exceptions;
using SharedKernel.PMS;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DAL.PMS.Entities.PerformanceSystem;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class CompetencyTypeSettingAppService : ICompetencyTypeSettingAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Set by the caller; Save copies it onto the unit of work before any change is made.
        /// </summary>
        public LogData LogData { get; set; }


        public CompetencyTypeSettingAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public CompetencyTypeSettingByIdMasterDto GetById(int appraisalCompetencySettingCode)
        {
            var entity = _unitOfWork.CompetencyTypeSettingRepo
                .GetAllQueryable()
                .Where(p => p.CompetencySettingCode == appraisalCompetencySettingCode)
                .ToList();
            // A setting with no stored rows gets a default list instead of an empty result.
            if (entity == null || entity.Count == 0)
            {
                var competencySetting = _unitOfWork.CompetencySettingRepo.GetAllQueryable().Where(p => p.CompetencySettingCode == appraisalCompetencySettingCode)
                    .FirstOrDefault();
                // The competencies are found through the competency-to-type link rows for the
                // setting's type, then projected to the competency itself.
                var competencyList = _unitOfWork.CompetencyCompetencyTypeRepo.GetAllQueryable()
                    .Include(p=>p.Competency)
                    .Where(p => p.CompetencyTypeCode == competencySetting.CompetencyTypeCode)
                    .Select(p => p.Competency).ToList();



                return new CompetencyTypeSettingByIdMasterDto
                {
                    CompetencyTypeName = HeaderDataProperties.IsArabicLanguage ?competencySetting.CompetencyType.Arabic_Name: competencySetting.CompetencyType.Name,

                    CompetencyTypeSettings = (from p in competencyList
                                              select new CompetencyTypeSettingByIdDto
                                              {
                                                  // The row code is left unset here and weights start
                                                  // at 0, so the user must enter weights totalling 100
                                                  // before Save accepts the list.
                                                  CompetencySettingCode = appraisalCompetencySettingCode,
                                                  CompetencyCode = p.CompetencyCode,
                                                  Weight = 0
                                              }).ToList()
                };

            }

            return new CompetencyTypeSettingByIdMasterDto
            {
                CompetencyTypeName = HeaderDataProperties.IsArabicLanguage ? entity.FirstOrDefault().CompetencySetting.CompetencyType.Arabic_Name: entity.FirstOrDefault().CompetencySetting.CompetencyType.Name,
                CompetencyTypeSettings = entity.Select(p => new CompetencyTypeSettingByIdDto
                {
                    CompetencyTypeSettingCode = p.CompetencyTypeSettingCode,
                    CompetencySettingCode = p.CompetencySettingCode,
                    CompetencyCode = p.CompetencyCode,
                    Weight = p.Weight
                }).ToList()
            };
        }


        public void Save(List<CompetencyTypeSettingDto> modelList)
        {
            // Weights 40, 35 and 25 pass, while 40 and 35 (total 75) throw. An empty list totals 0
            // and throws too, so the FirstOrDefault calls below always get an item.
            if(modelList.Sum(p => p.Weight) != 100)
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgWeightPercentMustBe100);
            }

            // Two items with the same competency code are rejected even when their weights total
            // 100.
            if (modelList.GroupBy(e => e.CompetencyCode)
                 .Any(g => g.Count() > 1))
            {
                throw new CustomException(PerformanceSystemCommonRes.MsgDuplicateCompetency);
            }



            _unitOfWork.LogData = LogData;
            var entityData = _mapper.Map<List<CompetencyTypeSetting>>(modelList);
          

            // Only the first item's setting code selects the stored rows to compare against.
            var oldData = _unitOfWork.CompetencyTypeSettingRepo.GetAllQueryable().Where(p => p.CompetencySettingCode == modelList.FirstOrDefault().CompetencySettingCode)
                .ToList();

            if (oldData != null && oldData.Count != 0)
            {
                // For example, with stored codes 5, 6 and 7 and an incoming list of 5, 7 and a new
                // item with code 0: row 6 is removed, rows 5 and 7 are edited, and the new item is
                // added.
                var entityCompetencyTypeSettingCodeList = entityData.Where(p => p.CompetencyTypeSettingCode > 0)
                    .Select(p => p.CompetencyTypeSettingCode).ToList();
                var remove = oldData.Where(p => !entityCompetencyTypeSettingCodeList.Contains(p.CompetencyTypeSettingCode)).ToList();
                if (remove != null && remove.Any())
                {
                    foreach (var item in remove)
                    {
                        _unitOfWork.CompetencyTypeSettingRepo.Remove(item);
                    }
                }
                var update = entityData.Where(p => p.CompetencyTypeSettingCode > 0).ToList();
                if (update != null && update.Any())
                {
                    foreach (var item in update)
                    {
                        _unitOfWork.CompetencyTypeSettingRepo.Edit(item);
                    }
                }
            }

            // New rows are added whether or not the setting already had stored rows.
            var add = entityData.Where(p => p.CompetencyTypeSettingCode == 0).ToList();
            if (add != null && add.Any())
            {
                _unitOfWork.CompetencyTypeSettingRepo.AddRange(add);
            }
            // The removals, edits and additions are saved in one call.
            _unitOfWork.Commit();

        }
    }
}
