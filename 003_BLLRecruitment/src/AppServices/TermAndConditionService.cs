/*
 * Keeps the recruitment terms and conditions as a single stored record and lists the users who
 * approved it. Save edits that record when it exists and creates it otherwise. It can also reset
 * every user's approval so the terms are shown again.
 */
using AutoMapper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using Models.Recruitment;
using BLL.Recruitment._IAppServices;

namespace BLL.Recruitment.AppServices
{
    public class TermAndConditionService : ITermAndConditionService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public TermAndConditionService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public TermAndConditionDto GetTermAndCondition()
        {
            // Maps the stored record. Save also treats this call's result as one record or null.
            return _mapper.Map<TermAndConditionDto>(_unitOfWork.TermAndConditionRepository.GetAllQueryab());
        }

        public int Save(TermAndConditionDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<TermAndConditionDto, TermAndCondition>(model);
            entity.IsRecruitment = true;
            var stored = _unitOfWork.TermAndConditionRepository.GetAllQueryab();
            // Creation audit falls back to the modification values when CreatedBy or CreationDate
            // is missing.
            if (stored == null)
            {
                entity.CreatedBy = model.Audit?.CreatedBy ?? model.Audit?.ModifiedBy;
                entity.CreationDate = model.Audit?.CreationDate ?? model.Audit?.ModificationDate;
                _unitOfWork.TermAndConditionRepository.Add(entity);
            }
            else
            {
                // Reuses the stored key, so this method never adds a second record.
                entity.TermsAndConditionsId = stored.TermsAndConditionsId;
                entity.ModifiedBy = model.Audit?.ModifiedBy;
                entity.ModificationDate = model.Audit?.ModificationDate;
                _unitOfWork.TermAndConditionRepository.Edit(entity);
            }

            // The approval reset is staged before Commit, so the new text and the reset are
            // committed together.
            if (model.SaveWithRedisplayForAllUser)
            {
                _unitOfWork.TermAndConditionRepository.SetAllApproveTermsAndConditionsToFalse();
            }

            var result = _unitOfWork.Commit();
            model.TermsAndConditionsId = entity.TermsAndConditionsId;
            return result;
        }

        public List<ForeignerUserDto> GetApproveTermsAndConditions()
        {
            // Returns only the users whose ApproveTermsAndConditions is true.
            return _unitOfWork.ForeignerUsersRepository.GetAllQueryable().Where(p => p.ApproveTermsAndConditions)
                .Select(p => new ForeignerUserDto
                {
                    ForeignerUserCode = p.ForeignerUserCode,
                    UserName = p.UserName,
                    Email = p.Email,
                    IsActive = p.IsActive,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    PhoneNumber = p.PhoneNumber,
                    ApproveTermsAndConditions = p.ApproveTermsAndConditions
                }).ToList();
        }
    }
}
