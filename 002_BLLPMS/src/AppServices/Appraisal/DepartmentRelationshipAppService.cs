/*
 * Reads and rewrites links between departments and, inside each link, between their sections. A
 * department pair is stored as one row with DepartmentCode and RelatedDepartmentCode. Every lookup
 * matches that row in either orientation, so (D1, D2) is found when asked for D1 with D2 or for D2
 * with D1. Section pairs hang off the row as SectionRelationships and are matched the same way.
 * Reads go through IUnitOfWork repositories and AutoMapper, and writes end with one Commit whose
 * int result is returned.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.PMS._IAppServices;
using BLL.PMS._IAppServices.Appraisal;
using DAL.PMS;
using DAL.PMS.Entities.Appraisal;
using Models.PMS.Appraisal;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace BLL.PMS.AppServices.Appraisal
{
    public class DepartmentRelationshipAppService : IDepartmentRelationshipAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        /// <summary>
        /// Plain settable property required by ILogData; nothing in this class reads it.
        /// </summary>
        public LogData LogData { get; set; }
        public DepartmentRelationshipAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        //sectionCode: source, relatedDepartmentCode:target
        public List<SectionRelationshipDto> GetByDepartment(byte locationCode, string sectionCode, string departmentCode, string relatedDepartmentCode)
        {
            // Loads the target department's sections for the location, then the stored pair for
            // the two departments in either orientation. IsSelected is true only if that pair
            // exists and one of its section links joins the section with sectionCode, in either
            // order. For example, with link (S1, T2) and sectionCode S1, section T2 is selected
            // and T3 is not. Without a stored pair every section comes back unselected.
            var sections = _unitOfWork.SectionRepo.GetSections(locationCode, relatedDepartmentCode);
            var relatedDepartments = _unitOfWork.DepartmentRelationshipRepo.GetAll()
                .Where(p => p.DepartmentCode == departmentCode || p.RelatedDepartmentCode == departmentCode)
                .FirstOrDefault(p => p.DepartmentCode == relatedDepartmentCode || p.RelatedDepartmentCode == relatedDepartmentCode);
            // Arabic gets Arabic_Name; any other current language falls back to Name.
            var sectionRelationshipDtos = sections.Select(section => new SectionRelationshipDto
            {
                RelatedSectionCode = section.SectionCode,
                RelatedSectionName = HeaderDataProperties.CurrentLanguage == Languages.Arabic
                    ? section.Arabic_Name
                    : section.Name,
                IsSelected = relatedDepartments != null &&
                             relatedDepartments.SectionRelationships.Any(p =>
                                 (p.SectionCode == section.SectionCode || p.RelatedSectionCode == section.SectionCode) &&
                                 (p.SectionCode == sectionCode || p.RelatedSectionCode == sectionCode)),

            }).ToList();

            return sectionRelationshipDtos;

        }
        public DepartmentRelationshipDto GetByDepartment(string departmentCode, string relatedDepartmentCode)
        {
            // When no row links the two departments, the source handed to the mapper is null;
            // DeleteDepartmentRelation treats a null result as nothing to delete.
            var relatedDepartments = _unitOfWork.DepartmentRelationshipRepo.GetAll()
                .Where(p => p.DepartmentCode == departmentCode || p.RelatedDepartmentCode == departmentCode)
                .FirstOrDefault(p => p.DepartmentCode == relatedDepartmentCode || p.RelatedDepartmentCode == relatedDepartmentCode);

            return _mapper.Map<DepartmentRelationship, DepartmentRelationshipDto>(relatedDepartments);
        }

        public IList<DepartmentRelationshipDto> GetDepartmentRelationships(string departmentCode)
        {
            // The department may sit on either side of each returned row, as DepartmentCode or as
            // RelatedDepartmentCode.
            var entity = _unitOfWork.DepartmentRelationshipRepo.GetAll()
                .Where(p => p.DepartmentCode == departmentCode || p.RelatedDepartmentCode == departmentCode)
                .ToList();
            return _mapper.Map<IList<DepartmentRelationship>, IList<DepartmentRelationshipDto>>(entity);
        }

        public int SaveDepartmentRelationships(IList<DepartmentRelationshipDto> lstRelatedDepartments)
        {
            // The first item's DepartmentCode decides which stored rows are removed, so the list
            // stands for the whole new set of one department. An empty list fails here before
            // anything is removed or added.
            var departmentCode = lstRelatedDepartments[0].DepartmentCode;
            var model = _mapper.Map<IList<DepartmentRelationshipDto>, IList<DepartmentRelationship>>(lstRelatedDepartments);
            _unitOfWork.DepartmentRelationshipRepo.Remove(departmentCode);
            _unitOfWork.DepartmentRelationshipRepo.Add(model);
            return _unitOfWork.Commit();
        }
        public DepartmentRelationshipDto GetById(int id)
        {
            var entity = _unitOfWork.DepartmentRelationshipRepo.GetById(id);
            return _mapper.Map<DepartmentRelationship, DepartmentRelationshipDto>(entity);
        }
        public int Save(DepartmentRelationshipDto model)
        {
            // Clears any existing link between the two departments, in either orientation and with
            // its section links, so saving replaces a pair instead of adding a second row for it.
            DeleteDepartmentRelation(model.DepartmentCode, model.RelatedDepartmentCode);
            var entity = _mapper.Map<DepartmentRelationshipDto, DepartmentRelationship>(model);
            _unitOfWork.DepartmentRelationshipRepo.Add(entity);
            return _unitOfWork.Commit();
        }
        private void DeleteDepartmentRelation(string departmentCode, string relatedDepartmentCode)
        {
            // Goes through the public GetByDepartment so deletion finds rows by the same
            // either-orientation rule as the reads.
            var model = GetByDepartment(departmentCode, relatedDepartmentCode);
            if (model != null)
            {
                if (model.SectionRelationships != null)
                {
                    foreach (var sectionRelationship in model.SectionRelationships)
                    {

                        // The predicate names only the two section codes, in either order, so it
                        // matches any link between those sections in the repository, not just
                        // links under this department pair. The department row is then removed by
                        // the same either-order match, so a pair stored as (D2, D1) is cleared
                        // when saving (D1, D2).
                        _unitOfWork.SectionRelationshipRepo.Remove(p => (p.SectionCode == sectionRelationship.SectionCode
                                                                         || p.RelatedSectionCode ==
                                                                         sectionRelationship.SectionCode)
                                                                        && (p.SectionCode == sectionRelationship.RelatedSectionCode
                                                                            || p.RelatedSectionCode ==
                                                                            sectionRelationship.RelatedSectionCode));
                    }
                }
                // کامل حذف
                _unitOfWork.DepartmentRelationshipRepo.Remove(p => (p.DepartmentCode == model.DepartmentCode
                                                                    || p.RelatedDepartmentCode == model.DepartmentCode)
                                                                   && (p.DepartmentCode == model.RelatedDepartmentCode
                                                                       || p.RelatedDepartmentCode ==
                                                                       model.RelatedDepartmentCode));
            }
        }

        public List<string> GetRelatedSectionLst(string sectionCode)
        {
            // Collects the other side of every link that touches sectionCode: RelatedSectionCode
            // where it is the source and SectionCode where it is the target. Union drops repeats,
            // so links (S1, S2) and (S2, S1) give S1 just [S2].
            return _unitOfWork.SectionRelationshipRepo.GetAll().Where(p => p.SectionCode == sectionCode)
                .Select(p => p.RelatedSectionCode)
                .Union(_unitOfWork.SectionRelationshipRepo.GetAll().Where(p => p.RelatedSectionCode == sectionCode)
                    .Select(p => p.SectionCode)).ToList();

        }
        public List<DepartmentDto> GetRelatedDepartmentLst(string departmentCode)
        {

            // Uses the same either-side collection as GetRelatedSectionLst, but for departments.
            // The codes go to DepartmentRepo.GetUserDepartments with an empty string and the
            // NameOnly text kind, and the returned entities are mapped to DTOs.
            var departmentCodes = _unitOfWork.DepartmentRelationshipRepo.GetAll().Where(p => p.DepartmentCode == departmentCode).Select(p => p.RelatedDepartmentCode)
                .Union(_unitOfWork.DepartmentRelationshipRepo.GetAll().Where(p => p.RelatedDepartmentCode == departmentCode).Select(p => p.DepartmentCode)).ToList();

            var entity = _unitOfWork.DepartmentRepo.GetUserDepartments(departmentCodes, string.Empty, DropDownTextKinds.NameOnly);

            return _mapper.Map<List<Department>, List<DepartmentDto>>(entity);

        }

        public List<string> GetRelatedSectionByDepartment(string departmentCode, string relatedDepartmentCode, string sectionCode)
        {
            // Starts empty, so the caller gets an empty list rather than null when the pair is not
            // stored or has no section links.
            var lstsection = new List<string>();
            var relatedDepartment = _unitOfWork.DepartmentRelationshipRepo.GetAll()
                .Where(p => p.DepartmentCode == departmentCode || p.RelatedDepartmentCode == departmentCode)
                .FirstOrDefault(p => p.DepartmentCode == relatedDepartmentCode || p.RelatedDepartmentCode == relatedDepartmentCode);
            if (relatedDepartment?.SectionRelationships != null)
            {
                // Searches only the section links under this department pair, unlike
                // GetRelatedSectionLst, which scans every link in the repository.
                lstsection = relatedDepartment.SectionRelationships.Where(p => p.SectionCode == sectionCode).Select(p => p.RelatedSectionCode)
                    .Union(relatedDepartment.SectionRelationships.Where(p => p.RelatedSectionCode == sectionCode)
                        .Select(p => p.SectionCode)).ToList();
            }
            return lstsection;
        }
    }
}
