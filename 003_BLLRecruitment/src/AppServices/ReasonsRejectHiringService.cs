/*
 * Manages the reasons for rejecting a hiring: it lists them, runs a paged quick search, looks one
 * up by key, deletes one and adds or edits one. All data goes through one unit of work, with
 * entities mapped to and from DTOs by AutoMapper. The read methods throw CustomException with the
 * not-exist message when nothing is found, instead of returning an empty result. Remove and Save
 * copy the LogData property onto the unit of work before staging changes and committing.
 */
using AutoMapper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Recruitment.AppServices
{
    public class ReasonsRejectHiringService : _IAppServices.IReasonsRejectHiringService, _IAppServices.ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }//تعريف كائن نوع لاج داتا

        public ReasonsRejectHiringService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public IList<ReasonsRejectHiringDto> GetAll()
        {
            IEnumerable<DAL.Recruitment.Entities.ReasonsRejectHiring> Reasons_RejectHiring = _unitOfWork.ReasonsRejectHiringRepository.GetAll();
            // An empty table is treated as an error, so callers get an exception and never an
            // empty list.
            if (Reasons_RejectHiring is null || !Reasons_RejectHiring.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<IList<ReasonsRejectHiringDto>>(Reasons_RejectHiring);
        }

        public PagingResult<ReasonsRejectHiringDto> GetAllSearch(QuickSearchDto search)
        {

            var Reason_RejectHiring = _unitOfWork.ReasonsRejectHiringRepository.GetAllQueryable();

            // The filter keeps rows whose Arabic_Name or Name contains the text. With quick search
            // off or empty text, every row goes on to paging.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                Reason_RejectHiring = Reason_RejectHiring.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Arabic_Name
            .Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch)).AsQueryable();
            }

            // Paging runs on the query, so a page past the last one comes back empty and also
            // throws below.
            var ReasonResult = Reason_RejectHiring.ToPagingResult(search.PagingRequest);
            if (ReasonResult.Items == null || !ReasonResult.Items.Any())
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<PagingResult<ReasonsRejectHiringDto>>(ReasonResult);
        }

        public ReasonsRejectHiringDto GetById(int id)
        {
            var Reason_RejectHiring = _unitOfWork.ReasonsRejectHiringRepository.GetById(id);
            if (Reason_RejectHiring is not null)
                return _mapper.Map<ReasonsRejectHiringDto>(Reason_RejectHiring);
            throw new CustomException(RecruitmentCommonRes.NotExistdata);
        }
        public int Remove(int id)
        {
            // LogData is set before any change is staged, so the commit below carries it.
            _unitOfWork.LogData = LogData;//عند كل حملية
            //يتم التحقق من نوع الرفض للتعيين فيتم التحقق هل توجد تعينات بهذا النوع من الرفض او لا
            var RejectHiringCode = _unitOfWork.HirinigDetailsRepository.GetAllQueryable().Any(p => p.RejectHiringCode == id);
            if (RejectHiringCode)
                throw new CustomException(RecruitmentCommonRes.MsgRejectHiringRelatedToHiringDetails);

            var Reason_RejectHiring = _unitOfWork.ReasonsRejectHiringRepository.GetById(id);
            if (Reason_RejectHiring is null)
                throw new CustomException(RecruitmentCommonRes.NotExistdata);

            _unitOfWork.ReasonsRejectHiringRepository.Remove(Reason_RejectHiring);
            return _unitOfWork.Commit();
        }


        public int Save(ReasonsRejectHiringDto model, int id = 0)
        {
            //---------------------------حفظ ---سجل العمليات---------------
            _unitOfWork.LogData = LogData;//عند كل حملية
            DAL.Recruitment.Entities.ReasonsRejectHiring entity = _mapper.Map<ReasonsRejectHiringDto, DAL.Recruitment.Entities.ReasonsRejectHiring>(model);
            // An id of 0 adds a new record. Any other id edits that record, and the mapped key is
            // replaced with id, so the DTO's own key is ignored.
            if (id == 0)
                _unitOfWork.ReasonsRejectHiringRepository.Add(entity);
            else
            {
                entity.RejectHiringCode = id;
                _unitOfWork.ReasonsRejectHiringRepository.Edit(id, entity);
            }
            int result = _unitOfWork.Commit();
            // After the commit, the key the entity now holds is copied back onto the caller's
            // model.
            model.RejectHiringCode = entity.RejectHiringCode;
            return result;
        }
    }
}
