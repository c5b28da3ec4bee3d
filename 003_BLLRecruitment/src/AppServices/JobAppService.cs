/*
 * Manages job positions: a paged quick search, a full list, a single position with its required
 * courses, and editing. Edit writes the position, replaces its course links and commits through
 * the unit of work. Only after that commit does it move the uploaded job description from the
 * acting user's temporary archive folder into the position's folder. Every projection takes the
 * category name in English or Arabic by HeaderDataProperties.IsSecondLang. LogData is copied onto
 * the unit of work before any change is staged.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BLL.Recruitment.AppServices
{
    public class JobAppService : IJobAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public JobAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        public LogData LogData { get ;  set; }

        public PagingResult<PositionDto> GetAll(SharedKernel.Global.Dto.QuickSearchDto quickSearch)
        {
            // WhereIf adds the filter only when quick search is on and the text is not empty. The
            // text may then match the English or Arabic name of the position or of its category;
            // otherwise all positions are paged.
            var entities = _unitOfWork.PositionRepository.GetAllQueryable().WhereIf(quickSearch.IsQuickSearch
                && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
                     p.Name.Contains(quickSearch.SrchQuickSearch) ||
                     p.JobCategoryNavigation.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
                     p.JobCategoryNavigation.Name.Contains(quickSearch.SrchQuickSearch))
                           .Select(p => new PositionDto
                           {
                               PositionCode = p.PositionCode,
                               Name = p.Name,
                               Arabic_Name = p.Arabic_Name,
                               JobCategoryCode = p.JobCategoryCode,
                               JobCategoryName = HeaderDataProperties.IsSecondLang ? p.JobCategoryNavigation.Arabic_Name : p.JobCategoryNavigation.Name

                           }).ToPagingResult(quickSearch.PagingRequest); ;
             return entities;
        }

        public List<PositionDto> GetAllPosition()
        {
            var entities = _unitOfWork.PositionRepository.GetAllQueryable()
                              .Include(p => p.JobCategoryNavigation)                                                                   
                              .Include(x=>x.PositionCourses)                                                             
                            .Select(p => new PositionDto
                            {
                                PositionCode = p.PositionCode,
                                Name = p.Name,
                                Arabic_Name = p.Arabic_Name,
                                JobCategoryCode = p.JobCategoryCode,
                                JobCategoryName = HeaderDataProperties.IsSecondLang ? p.JobCategoryNavigation.Arabic_Name : p.JobCategoryNavigation.Name
                            })
                            .ToList();
            return entities;
        }

        public PositionDto GetById(string id)
        {

            // The filter on PositionCode runs after projection, and the result is null when no
            // position matches. PositionCourses carries only the course codes.
            var items = _unitOfWork.PositionRepository.GetAllQueryable()
                                                   .Include(x => x.PositionCourses)
                                                   .Select(p => new PositionDto
                                                   {
                                                       PositionCode = p.PositionCode,
                                                       Name = p.Name,
                                                       Arabic_Name = p.Arabic_Name,
                                                       JobCategoryCode = p.JobCategoryCode,
                                                       JobCategoryName = HeaderDataProperties.IsSecondLang ? p.JobCategoryNavigation.Arabic_Name : p.JobCategoryNavigation.Name,
                                                       JobDescriptionFileName = p.JobDescriptionFileName ,
                                                       JobRequirementsAr = p.JobRequirementsAr,
                                                       JobRequirementsEn = p.JobRequirementsEn, 
                                                       PositionCourses = p.PositionCourses.Select(pc => new PositionCourseDto
                                                       {
                                                           CourseCode = pc.CourseCode
                                                       }).ToList()
                                                     })
                                                   .Where(p => p.PositionCode == id)
                                                   .FirstOrDefault();
            
            return items;

        }
        public int Edit(PositionDto entityModel, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<Position>(entityModel);
            _unitOfWork.PositionRepository.Edit(entityModel.PositionCode, entity);
            
                // A null PositionCourses leaves the stored courses as they are. Any list, even an
                // empty one, replaces them all: the existing rows are removed and the mapped ones
                // added, so an empty list clears the position's courses.
                if (entityModel.PositionCourses != null)
                {
                    //remove all existing courses of the position
                    var positionCourses= _unitOfWork.PositionCourseRepository.GetAllQueryable().Where(x=>x.PositionCode== entityModel.PositionCode).ToList();
                    if (positionCourses.Any())
                    {
                        _unitOfWork.PositionCourseRepository.RemoveRange(positionCourses);
                    }                    
                    var courseList = _mapper.Map<IEnumerable<PositionCourse>>(entityModel.PositionCourses);
                    _unitOfWork.PositionCourseRepository.AddRange(courseList);
                }
            // Commit returns the number of written rows. The file is moved only after a write that
            // changed something and only when a description file name is given. Because the move
            // comes after the commit, a failed move does not undo the saved data.
            int res= _unitOfWork.Commit();
            if (res > 0 && !string.IsNullOrEmpty(entityModel.JobDescriptionFileName))
            {
                SaveAttachementFile(entityModel, actionBy);
            }
            return res;
        }
        /// <summary>
        /// Moves the job description from the user's temp folder into the position's folder, then
        /// deletes every other file in that folder.
        /// </summary>
        private static void SaveAttachementFile(PositionDto entityModel, int actionBy)
        {
            //Save File In Position Folder
            var userCode = actionBy.ToString("0000000");
            var folderName = "0000" + entityModel.PositionCode;
            // Returns without touching any file if the folder name or the file name would carry a
            // directory part or is "." or "..". This keeps both as single names inside their
            // parent folders.
            if (Path.GetFileName(folderName) != folderName
                || Path.GetFileName(entityModel.JobDescriptionFileName) != entityModel.JobDescriptionFileName
                || entityModel.JobDescriptionFileName == "." || entityModel.JobDescriptionFileName == "..")
            {
                return;
            }
            // For example, PositionCode "12" gives the folder "000012" under RecruitmentFolder +
            // "Positions".
            var path = Path.Combine(DAL.Recruitment.ApplicationContext.AppConfiguration.RecruitmentFolder + "Positions", folderName);
            string sourcePath = Path.Combine(Path.Combine([DAL.Recruitment.ApplicationContext.AppConfiguration.TempArchiveFolder + userCode]), entityModel.JobDescriptionFileName);
            string destPath = Path.Combine(path, entityModel.JobDescriptionFileName);
            if (File.Exists(sourcePath))
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // A file with the same name is deleted first because File.Move does not overwrite
                // an existing destination.
                if (File.Exists(destPath))
                {
                    File.Delete(destPath);
                }
                File.Move(sourcePath, destPath);
            }
            // This step runs even when no upload was found in the temp folder. Every file other
            // than JobDescriptionFileName is deleted, so the folder keeps at most one description.
            if (Directory.Exists(path))
            {
                var dir = new DirectoryInfo(path);
                foreach (var file in dir.GetFiles().Where(file => entityModel.JobDescriptionFileName != file.Name))
                    file.Delete();
            }
        }
    }
}
