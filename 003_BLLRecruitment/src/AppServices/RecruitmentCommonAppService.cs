/*
 * Supplies fixed lookup lists for recruitment screens: killer-question status, evaluation status,
 * result status, rating icons, rating numbers and AI approval status. Each method builds a new
 * list on every call. The codes come from enums or literals, and the labels come from the
 * RecruitmentCommonRes resources, so they follow the current culture. No method here reads data
 * through the unit of work.
 */
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using Models.Recruitment;
using Models.Recruitment.Resource;
using System.Collections.Generic;

namespace BLL.Recruitment.AppServices
{
    public class RecruitmentCommonAppService : IRecruitmentCommonAppService
    {
        private readonly IUnitOfWork _unitOfWork;
        public RecruitmentCommonAppService(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        #region Data source


        /// <summary>
        /// The codes are the integer values of the KillerQuestionStatus enum, in the order
        /// Compatible, InCompatible, NotExist.
        /// </summary>
        public List<LookupDto> GetKillerQuestionStatus()
        {
            return new List<LookupDto>
            {
                new LookupDto{ LookupCode = (int)KillerQuestionStatus.Compatible , LookupName = RecruitmentCommonRes.MsgCompatible },
                new LookupDto{ LookupCode = (int)KillerQuestionStatus.InCompatible , LookupName = RecruitmentCommonRes.MsgInCompatible },
                new LookupDto{ LookupCode = (int)KillerQuestionStatus.NotExist , LookupName = RecruitmentCommonRes.MsgNotExist },
            };
        }
        /// <summary>
        /// Evaluation codes are literals: 0 not evaluated, 1 acceptable, 2 rejected. Code 0 stands
        /// for "no evaluation yet".
        /// </summary>
        public List<LookupDto> GetEvaluationStatus()
        {
            return new List<LookupDto>
            {
                new LookupDto{ LookupCode = 0,  LookupName =RecruitmentCommonRes.MsgNotEvaluated  } ,
                new LookupDto{ LookupCode = 1 , LookupName= RecruitmentCommonRes.MsgAcceptable} ,
                new LookupDto{ LookupCode = 2 , LookupName = RecruitmentCommonRes.MsgRejected} ,
            };
        }

        /// <summary>
        /// Result codes reuse the labels for 1 and 2 from the evaluation list but have no 0 and add
        /// 3 for pending, so the two lists are not interchangeable.
        /// </summary>
        public List<LookupDto> GetResultStatus()
        {
            return new List<LookupDto>
            {
                new LookupDto{ LookupCode = 1, LookupName = RecruitmentCommonRes.MsgAcceptable},
                new LookupDto{ LookupCode = 2, LookupName = RecruitmentCommonRes.MsgRejected},
                new LookupDto{ LookupCode = 3, LookupName = RecruitmentCommonRes.MSGPending},
            };
        }

        /// <summary>
        /// Returns ten rating symbols. Each one pairs a code string, a localized label and a ready
        /// HTML snippet that uses Font Awesome classes. The list order is the order shown to
        /// callers.
        /// </summary>
        public List<SymbolDto> GetSymbol()
        {
            return new List<SymbolDto>
            {
                new SymbolDto
                {
                    SymbolCode = "f005",
                    SymbolName = RecruitmentCommonRes.StarLabel,
                    SymbolIcon = "<i class='fa-regular fa-star'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f0cb",
                    SymbolName = RecruitmentCommonRes.NumberLabel,
                    SymbolIcon = "<i class='fa-solid fa-list-ol'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f004",
                    SymbolName = RecruitmentCommonRes.HeartLabel,
                    SymbolIcon = "<i class='fa-regular fa-heart'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f5a2",
                    SymbolName = RecruitmentCommonRes.RibbonLabel,
                    SymbolIcon = "<i class='fa-solid fa-medal'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f164",
                    SymbolName = RecruitmentCommonRes.ThumblikeLabel,
                    SymbolIcon = "<i class='fa-regular fa-thumbs-up'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f118",
                    SymbolName = RecruitmentCommonRes.SmileFaceLabe,
                    SymbolIcon = "<i class='fa-regular fa-face-smile'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f024",
                    SymbolName = RecruitmentCommonRes.FlagLabel,
                    SymbolIcon = "<i class='fa-regular fa-flag'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f0eb",
                    SymbolName = RecruitmentCommonRes.LightbulbLabel,
                    SymbolIcon = "<i class='fa-regular fa-lightbulb'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f091",
                    SymbolName = RecruitmentCommonRes.TrophyLabel,
                    SymbolIcon = "<i class='fa-solid fa-trophy'></i>"
                },
                new SymbolDto
                {
                    SymbolCode = "f058",
                    SymbolName = RecruitmentCommonRes.CheckmarkLabel,
                    SymbolIcon = "<i class='fa-regular fa-circle-check'></i>"
                }
            };
        }

        /// <summary>
        /// Enumerable.Range(2, 9) yields nine values starting at 2, which gives 2 through 10. Each
        /// value is both the code and, as text, the name.
        /// </summary>
        public List<LookupDto> GetRatingNumber()
        {
            return Enumerable.Range(2, 9).Select(i => new LookupDto
            {
                LookupCode = i,
                LookupName = $"{i}"
            }).ToList();
        }



        /// <summary>
        /// The four AI approval statuses use their enum values as codes. CompletlyRejected is shown
        /// with the general RejectedLabel.
        /// </summary>
        public List<LookupDto> GetAiApprovalStatus()
        {
            return new List<LookupDto>
            {
                new LookupDto{ LookupCode = (int)SharedKernel.Recruitment.Enums.AiApprovalStatus.Approved , LookupName = RecruitmentCommonRes.ApprovedLabel },
                new LookupDto{ LookupCode = (int)SharedKernel.Recruitment.Enums.AiApprovalStatus.Review , LookupName = RecruitmentCommonRes.ReviewLabel },
                new LookupDto{ LookupCode =(int)SharedKernel.Recruitment.Enums.AiApprovalStatus.WeakMatch, LookupName = RecruitmentCommonRes.WeakMatchLabel },
                new LookupDto{ LookupCode = (int)SharedKernel.Recruitment.Enums.AiApprovalStatus.CompletlyRejected , LookupName = RecruitmentCommonRes.RejectedLabel },
            };
        }

        #endregion
    }
}
