/*
 * Declares the hiring step: a paged list of candidates to hire, saving hiring details, and setting
 * an application's hired flag.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods.Paging;
using System;

namespace DAL.Recruitment.IRepositories
{
    public interface IHireCandidatesRepository:IDisposable
    {
        PagingResult<RecruitJobCandidatesDto> GetCandidatesForHire(RecruitJobCandidatesSearchDto search);
        void SaveHiringDetails(HirinigDetails entity);
        /// <summary>
        /// isHired is nullable, so null can be stored as a third value.
        /// </summary>
        void UpdateCandidateIsHired(int applyForJobCode, bool? isHired);


    }
}
