/*
 * Manages objective records through the unit of work's objective repository, turning them into
 * list, grid and detail DTOs and saving adds, edits and removals. Every read method throws a
 * CustomException carrying the not-exist message when it finds nothing, so callers get an
 * exception rather than an empty result. Each write method first copies this service's LogData
 * onto the unit of work, then stages the change and calls Commit. An objective saved with no
 * department codes is marked general; otherwise it gets one ObjectiveDepartment link per supplied
 * code.
 */
using AutoMapper;
using DAL.PMS;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.ExtensionMethods;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    /// <summary>
    /// Whatever LogData holds when Remove, Add or Edit runs is handed to the shared unit of work
    /// before anything is staged.
    /// </summary>
    public class ObjectiveAppService : IObjectiveAppService, ILogData
    {
        private readonly IMapper _mapper;

        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { set; get; }

        public ObjectiveAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }


        public IList<ObjectiveListDto> GetAll()
        {
            var modelList = _unitOfWork.ObjectiveRepository.GetAllQueryable().Select(p => new ObjectiveListDto()
            {
                ObjectiveCode = p.ObjectiveCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                DescriptionAr = p.DescriptionAr,
                DescriptionEn = p.DescriptionEn,

            }).ToList();
            
            // An empty objective table is reported as an error, not returned as an empty list.
            if (modelList is null || !modelList.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }
            return modelList;
        }

        /// <summary>
        /// Returns general objectives plus non-general ones linked to the given department. For
        /// department "D1", a general objective A and an objective B linked to D1 are returned,
        /// while C linked only to D2 is not.
        /// </summary>
        public List<ObjectiveListDto> GetObjectiveListByDepartmentCode(string departmentCode)
        {
            // جلب الأهداف العامة أو الخاصة بقسم معيّن
            var query = _unitOfWork.ObjectiveRepository.GetAllQueryable()
                .Where(p => (!p.IsGeneral && p.ObjectiveDepartments.Any(p => p.DepartmentCode == departmentCode))
                || p.IsGeneral);

            var modelList = query.Select(p => new ObjectiveListDto()
            {
                ObjectiveCode = p.ObjectiveCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                DescriptionAr = p.DescriptionAr,
                DescriptionEn = p.DescriptionEn,
                
            }).ToList();

            if (modelList is null || !modelList.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return modelList;
        }

        public PagingResult<ObjectiveGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {
            var dbList = _unitOfWork.ObjectiveRepository.GetAllQueryable()
                .Include(p => p.MeasureTool)
                .AsQueryable();
            // Quick search and the measure-tool filter are exclusive. With quick-search text, the
            // text is matched against the objective's two names, its two descriptions and the
            // measure tool's two names, and SerchMeasureToolCode is ignored. Without it, the code
            // filter applies only when a code is given.
            if(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                dbList = dbList.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                  p => (p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch) || p.DescriptionAr.Contains(search.SrchQuickSearch) || p.DescriptionEn.Contains(search.SrchQuickSearch)
                  || p.MeasureTool.Name.Contains(search.SrchQuickSearch) || p.MeasureTool.Arabic_Name.Contains(search.SrchQuickSearch )
                  ));
            }
            else
            {
                
                dbList = dbList.WhereIf(search.SerchMeasureToolCode.HasValue,
                               p => (p.MeasureToolCode == search.SerchMeasureToolCode));
            }

            // MeasureToolName is the Arabic name when the current language value is 1, and the
            // English Name for any other value. Paging is applied to the projected query.
            var modelList= dbList.Select(p =>
                new ObjectiveGridDto()
                {
                    ObjectiveCode = p.ObjectiveCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    DescriptionAr = p.DescriptionAr,
                    DescriptionEn = p.DescriptionEn,
                    MeasureToolName = (int)AppConfiguration.CurrentLanguage == 1 ? p.MeasureTool.Arabic_Name:p.MeasureTool.Name,
                }
            ).ToPagingResult(search.PagingRequest);

            // The emptiness check looks only at the returned page's Items.
            if (modelList.Items is null || !modelList.Items.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return modelList;

        }

        public ObjectiveByIdDto GetById(int id)
        {
            var objective = _unitOfWork.ObjectiveRepository.GetById(id);

            if (objective == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            // ListDepartments flattens the objective's link rows to their department codes.
            var model = new ObjectiveByIdDto()
            {
                ObjectiveCode = objective.ObjectiveCode,
                Name = objective.Name,
                MeasureToolCode = objective.MeasureToolCode,
                Arabic_Name = objective.Arabic_Name,
                DescriptionAr = objective.DescriptionAr,
                DescriptionEn = objective.DescriptionEn,
                ListDepartments = objective.ObjectiveDepartments.Select(p => p.DepartmentCode).ToList()
            };
            return model;
        }


        /// <summary>
        /// Returns whatever Commit returns.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = this.LogData;

            var modelDb = _unitOfWork.ObjectiveRepository.GetById(id);
            if (modelDb == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            _unitOfWork.ObjectiveRepository.Remove(modelDb);

            return _unitOfWork.Commit();
        }


        /// <summary>
        /// The entity is built from the DTO by the mapper, and department links are then attached
        /// to it as child entities, so one Commit saves the objective and its links together.
        /// </summary>
        public void Add(ObjectiveDto model)
        {
            _unitOfWork.LogData = this.LogData;

            var objective = _mapper.Map<ObjectiveDto, Objective>(model);

            // بناء علاقات الأقسام داخل الكيان مباشرة
            if (model.ListDepartments is not null && model.ListDepartments.Any())
            {
                // Each link carries only the department code; the objective key is left to the
                // save of the parent entity.
                objective.ObjectiveDepartments = model.ListDepartments
                    .Select(p => new ObjectiveDepartment
                    {
                        DepartmentCode = p
                    })
                    .ToList();
            }
            else
            {
                // A null or empty department list makes the objective general. When departments
                // are given, IsGeneral keeps whatever the mapper set.
                objective.IsGeneral = true;
            }

            // حفظ الكيان الرئيسي مع العلاقات
            _unitOfWork.ObjectiveRepository.Add(objective);

            // تنفيذ الحفظ
            _unitOfWork.Commit();
        }
        public void Edit(ObjectiveDto model)
        {
            _unitOfWork.LogData = this.LogData;

            // A new, detached entity is mapped from the DTO, and it is this entity that is passed
            // to Edit, not the one loaded below.
            var objective = _mapper.Map<ObjectiveDto, Objective>(model);

            // بناء علاقات الأقسام داخل الكيان مباشرة
            if (model.ListDepartments is not null && model.ListDepartments.Any())
            {
                // Unlike Add, each link gets the objective code explicitly; a null ObjectiveCode
                // becomes 0.
                objective.ObjectiveDepartments = model.ListDepartments
                    .Select(p => new ObjectiveDepartment
                    {
                        ObjectiveCode = model.ObjectiveCode.GetValueOrDefault(),
                        DepartmentCode = p
                    })
                    .ToList();
            }
            else
            {
                objective.IsGeneral = true;
            }

            // The lookup only confirms the record exists, so a missing objective throws before
            // Edit or Commit can stage any change.
            var oldObjective = _unitOfWork.ObjectiveRepository.GetById(objective.ObjectiveCode);
            if (oldObjective is null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            // حفظ الكيان الرئيسي مع العلاقات
            _unitOfWork.ObjectiveRepository.Edit(objective);

            // تنفيذ الحفظ
            _unitOfWork.Commit();
        }



    }
}
