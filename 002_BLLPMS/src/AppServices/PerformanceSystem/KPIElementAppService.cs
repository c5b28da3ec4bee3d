/*
 * Reads and writes KPI elements through the unit of work's repositories. Reads project entities
 * into DTOs, choosing Arabic or English text from AppConfiguration.CurrentLanguage. When nothing
 * is found, they throw CustomException with PMSCommonRes.NotExistdata instead of returning an
 * empty result. Add, Edit and Remove first copy the service's LogData onto the unit of work, then
 * change the repository and call Commit. Department links decide whether an element is general,
 * and the department-filtered read returns general elements for every department.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DAL.PMS;
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Models.PMS.PerformanceSystem;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.PMS.AppServices.PerformanceSystem
{
    public class KPIElementAppService : IKPIElementAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Copied onto the unit of work at the start of each write, so whatever value is set here
        /// travels with that write's Commit.
        /// </summary>
        public LogData LogData { get; set; }

        public KPIElementAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<KPIElementListDto> GetAll()
        {
            // The projection runs inside the query, so only these columns are read. The language
            // check picks DescriptionAr or DescriptionEn for the single Description field.
            var result = _unitOfWork.KPIElementRepository.GetAllQueryable().
                Select(p => new KPIElementListDto
                {
                    KPIElementCode = p.KPIElementCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    Description = AppConfiguration.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.DescriptionAr : p.DescriptionEn,
                    MeasureToolCode = p.MeasureToolCode,
                }).ToList();

            // An empty table is reported as an error rather than as an empty list, so callers must
            // handle CustomException.
            if (result == null || !result.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return result;
        }

        public List<KPIElementListDto> GetKPIElementListByDepartmentCode(string departmentCode)
        {
            // Keeps every general element plus the non-general elements linked to departmentCode.
            // For example, with A general, B linked to D1 and C linked to D2, a request for D1
            // returns A and B. The inner lambda's p is the department link, not the element.
            var result = _unitOfWork.KPIElementRepository.GetAllQueryable().
                Where(p => (!p.IsGeneral && p.KPIElementDepartments.Any(p => p.DepartmentCode == departmentCode)) || p.IsGeneral)
                .Select(p => new KPIElementListDto
                {
                    KPIElementCode = p.KPIElementCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    Description = AppConfiguration.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.DescriptionAr : p.DescriptionEn,
                    MeasureToolCode = p.MeasureToolCode,
                }).ToList();

            if (result == null || !result.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return result;

        }

        public PagingResult<KPIElementGridDto> GetAllSearch(PerformanceCommonSearchDto search)
        {
            var result = _unitOfWork.KPIElementRepository.GetAllQueryable().Include(p => p.MeasureTool).AsQueryable();

            // With quick search on and non-empty text, the text is matched as a substring of
            // either name, either description, or either measure tool name. Otherwise only the
            // measure tool filter applies, and only when SerchMeasureToolCode has a value. The two
            // modes never combine.
            if (search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch))
            {
                result = result.WhereIf(search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch) || p.DescriptionAr.Contains(search.SrchQuickSearch) || p.DescriptionEn.Contains(search.SrchQuickSearch) || p.MeasureTool.Name.Contains(search.SrchQuickSearch) || p.MeasureTool.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }
            else
            {
                result = result.WhereIf(search.SerchMeasureToolCode.HasValue, p => p.MeasureToolCode == search.SerchMeasureToolCode);
            }

            // ToPagingResult applies search.PagingRequest to the projected query.
            var res = result.Select(p => new KPIElementGridDto
            {
                KPIElementCode = p.KPIElementCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                MeasureToolName = AppConfiguration.CurrentLanguage == SharedKernel.Global.Languages.Arabic ? p.MeasureTool.Arabic_Name : p.MeasureTool.Name
            }).ToPagingResult(search.PagingRequest);

            // An empty page throws, whether the filter matched nothing or the request asked for a
            // page beyond the matches.
            if (res.Items == null || !res.Items.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return res;
        }

        public KPIElementByIdDto GetById(int id)
        {
            var itemResult = _unitOfWork.KPIElementRepository.GetById(id);

            if (itemResult == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            // Unlike the list reads, this DTO carries both language descriptions, the calculation
            // method and the user types. Departments are flattened to their codes.
            var model = new KPIElementByIdDto
            {
                KPIElementCode = itemResult.KPIElementCode,
                Name = itemResult.Name,
                MeasureToolCode = itemResult.MeasureToolCode,
                Arabic_Name = itemResult.Arabic_Name,
                DescriptionAr = itemResult.DescriptionAr,
                DescriptionEn = itemResult.DescriptionEn,
                ISEnableReferenceRequest = itemResult.ISEnableReferenceRequest,
                CalculationMethodCode = itemResult.CalculationMethodCode,
                KPIElementUserType = itemResult.KPIElementUserType.Select(userType => new KPIElementUserTypeDto
                {
                    KPIElementUserTypeCode = userType.KPIElementUserTypeCode,
                    KPIElementCode = userType.KPIElementCode,
                    UserTypeCode= userType.UserTypeCode,
                }).ToList(), // Map User Types
                ListDepartments = itemResult.KPIElementDepartments.Select(p => p.DepartmentCode).ToList(),
            };
            return model;
        }

        public int Remove(int id)
        {
            // Set before the change so the commit below carries the current LogData.
            _unitOfWork.LogData = LogData;

            var entity = _unitOfWork.KPIElementRepository.GetById(id);

            if (entity == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            _unitOfWork.KPIElementRepository.Remove(entity);

            // Returns whatever count Commit reports.
            return _unitOfWork.Commit();
        }

        public void Add(KPIElementDto model)
        {
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<KPIElementDto, KPIElement>(model);

            // A non-empty department list creates one link per entry, duplicates included, and
            // marks the element as not general. A null or empty list marks it general.
            if (model.ListDepartments != null && model.ListDepartments.Any())
            {
                // Links are attached through the navigation collection, so their KPIElementCode is
                // left unset here.
                entity.KPIElementDepartments = model.ListDepartments
                    .Select(p => new KPIElementDepartment
                    { DepartmentCode = p })
                    .ToList();

                entity.IsGeneral = false;
            }
            else
            {
                entity.IsGeneral = true;
            }

            _unitOfWork.KPIElementRepository.Add(entity);
            _unitOfWork.Commit();
        }

        public void Edit(KPIElementDto model)
        {
            _unitOfWork.LogData = LogData;

            // The freshly mapped entity is the one passed to Edit. entityResult only confirms that
            // the key exists.
            var entity = _mapper.Map<KPIElementDto, KPIElement>(model);

            var entityResult = _unitOfWork.KPIElementRepository.GetById(entity.KPIElementCode);

            if (entityResult == null)
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

           
                // With departments present, IsGeneral keeps the value the mapper produced from the
                // model instead of being set to false.
                if (model.ListDepartments != null && model.ListDepartments.Any())
                {
                    entity.KPIElementDepartments = model.ListDepartments
                        .Select(p => new KPIElementDepartment
                        {
                            KPIElementCode = model.KPIElementCode ?? 0,
                            DepartmentCode = p
                        })
                        .ToList();
                }
                else
                {
                    // With no departments, the element becomes general. Any department rows the
                    // stored element had are not listed on this entity.
                    entity.IsGeneral = true;
                }

                if (entity.KPIElementUserType != null)
                {
                    // Each mapped user type is pointed at the edited element's code before saving.
                    foreach (var userType in entity.KPIElementUserType)
                    {
                        userType.KPIElementCode = entity.KPIElementCode;
                    }
                }

              
            // The whole mapped entity is handed to the repository, so its fields replace the
            // stored element's values.
            _unitOfWork.KPIElementRepository.Edit(entity);

            _unitOfWork.Commit();
        }

        public IList<KPICalculationMethodDto> GetKPICalculationMethodList()
        {
            var entities = _unitOfWork.KPICalculationMethodRepository.GetAll();

            // An empty calculation method table throws rather than returning an empty list.
            if (entities == null || !entities.Any())
            {
                throw new CustomException(PMSCommonRes.NotExistdata);
            }

            return entities.Select(p => new KPICalculationMethodDto
            {
                CalculationMethodCode = p.CalculationMethodCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
            }).ToList();
        }
    }
}
