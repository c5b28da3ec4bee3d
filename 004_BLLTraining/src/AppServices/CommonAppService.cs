/*
 * Supplies lookup values for training screens. Three lists are built in memory, each pairing a
 * fixed numeric code with text from the TrainingCommonRes resources, so names follow the resource
 * culture while codes stay stable. The maximum course level and the language list are read through
 * the unit of work's CommonRepo.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global.Dto;

namespace BLL.Training.AppServices
{
    public class CommonAppService : ICommonAppService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public CommonAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public List<LookupDto> GetCoursePlanStatus()
        {
            // Codes 0, 1 and 2 stand for pending, published and closed; a new list is built on
            // each call.
            var list = new List<LookupDto>
            {
            new LookupDto(){LookupCode=0, LookupName= TrainingCommonRes.CoursePlanStatus_Pending},
            new LookupDto(){LookupCode=1, LookupName= TrainingCommonRes.CoursePlanStatus_Published},
            new LookupDto(){LookupCode=2, LookupName=TrainingCommonRes.CoursePlanStatus_Closed }
            };
            return list;
        }
        public int GetMaximumCourseLevel()
        {
            // Passes the repository's value through with no mapping.
            return _unitOfWork.CommonRepo.GetMaximumCourseLevel();
        }
        public List<LanguageDto> GetLanguages()
        {
            return _unitOfWork.CommonRepo.GetLanguages();
        }
        public List<LookupDto> GetRegistrationStatus()
        {
            var list = new List<LookupDto>
            {
            new LookupDto(){LookupCode=-1, LookupName=TrainingCommonRes.RegistrationStatus_NotRegistered},
            new LookupDto(){LookupCode=0, LookupName= TrainingCommonRes.RegistrationStatus_WaitingList},
            new LookupDto(){LookupCode=1, LookupName=TrainingCommonRes.RegistrationStatus_Basic }
            };
            return list;
        }
        public List<LookupDto> GetSemesterType()
        {
            // Semester codes start at 1, not 0.
            var list = new List<LookupDto>
            {
            new LookupDto(){LookupCode=1, LookupName=TrainingCommonRes.SemesterType_Semester1},
            new LookupDto(){LookupCode=2, LookupName= TrainingCommonRes.SemesterType_Semester2},
            };
            return list;
        }
    }
}
