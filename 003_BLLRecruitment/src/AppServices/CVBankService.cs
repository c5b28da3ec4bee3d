/*
 * Serves the recruitment CV bank: it reads candidate records as DTOs, runs filtered and paged
 * searches, lists the applications for a recruitment job, removes candidates and saves offline
 * CVs. Lookup names are picked by HeaderDataProperties.IsSecondLang, taking Arabic_Name when it is
 * set and Name otherwise. Most read methods throw CustomException with NotExistdata when nothing
 * is found instead of returning an empty result. SaveOfflineCv drives the write path:
 * SaveForeignerUser saves and commits the linked foreign user, then the candidate is added or
 * edited and committed, and SaveCvFile moves the uploaded CV out of the acting user's temp archive
 * folder.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using ApplicationContext = DAL.Recruitment.ApplicationContext;

namespace BLL.Recruitment.AppServices
{
	public class CVBankService : CommonFunctionsService, ICVBankService , ILogData
	{
		private readonly IMapper _mapper;
		private readonly IUnitOfWork _unitOfWork;
		public int OperationResult { get; set; }
        /// <summary>
        /// Remove copies this onto the unit of work before it commits.
        /// </summary>
        public LogData LogData { get; set; }

        public CVBankService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
		{
			_unitOfWork = unitOfWork;
			_mapper = mapper;
		}

		public RecruitEmployeeDto GetDetails(int id)
		{
			var candidate = _unitOfWork.RecruitEmployeeRepository.GetCandidateDetials(id);
            

            // Built by hand from the loaded candidate. The ?. operators give null names when a
            // related record is missing. The military name is filled only when MilitaryCode is set
            // and is an empty string otherwise.
            var model = new RecruitEmployeeDto()
            {
                RecruitEmployeeCode = candidate.RecruitEmployeeCode,
                ForeignerUserCode = candidate.ForeignerUserCode,
                Arabic_Name = candidate.ForeignerUserNavigation?.Arabic_Name,
                Name = candidate.ForeignerUserNavigation?.Name,
                Email = candidate.ForeignerUserNavigation?.Email,
                PhoneNumber = candidate.ForeignerUserNavigation?.PhoneNumber,
                PersonalPhoto = candidate.ForeignerUserNavigation?.PersonalPhoto,
				IdentityNumber = candidate.IdentityNumber,
                BirthDate = candidate.BirthDate,
                GenderCode = candidate.GenderCode,
                NationalityCode = candidate.NationalityCode,
                NationalityName = HeaderDataProperties.IsSecondLang ? candidate.NationalityNavigation?.Arabic_Name : candidate.NationalityNavigation?.Name,
                CountryName = HeaderDataProperties.IsSecondLang ? candidate.CountryNavigation?.Arabic_Name : candidate.CountryNavigation?.Name,
                CityName = HeaderDataProperties.IsSecondLang ? candidate.CityNavigation?.Arabic_Name : candidate.CityNavigation?.Name,
                VisaStatusName = HeaderDataProperties.IsSecondLang ? candidate.VisaStatusNavigation?.Arabic_Name : candidate.VisaStatusNavigation?.Name,
				MaritalStatusName = HeaderDataProperties.IsSecondLang ? candidate.MaritalStatuNavigation?.Arabic_Name : candidate.MaritalStatuNavigation?.Name,
                MilitaryStatusName = candidate.MilitaryCode != null ? HeaderDataProperties.IsSecondLang ? candidate.MilitaryNavigation?.Arabic_Name : candidate.MilitaryNavigation?.Name : string.Empty,
                DrivingLicenseIssuePlace = candidate.DrivingLicenseIssuePlace,
				CVFilePath = candidate.CVFilePath,
                MilitaryCode =candidate.MilitaryCode,
                MaritalCode =candidate.MaritalCode,
                CityCode =candidate.CityCode,
                CountryCode = candidate.CountryCode
            };

            return model;
		}

		public IList<RecruitEmployeeDto> GetAll()
		{
			var result = _unitOfWork.CVBankRepository.GetAll();

			// A null or empty repository result throws rather than returning an empty list.
			if (result == null || !result.Any())
			{
				throw new CustomException(RecruitmentCommonRes.NotExistdata);
			}
			else
			{
				return _mapper.Map<IList<RecruitEmployeeDto>>(result);
			}
		}

		public PagingResult<RecruitEmployeeDto> GetAllSearch(CVBankSearchDto search)
		{

			// Loads every navigation that the filters and the projection below read.
			IQueryable<RecruitEmployee> query = _unitOfWork.CVBankRepository.GetAllQueryable()
				.Include(x => x.ForeignerUserNavigation)
				.Include(x => x.NationalityNavigation)
				.Include(x => x.CountryNavigation)
				.Include(x => x.CityNavigation)
				.Include(x => x.VisaStatusNavigation)
				.Include(x => x.MaritalStatuNavigation)
				.Include(x => x.MilitaryNavigation)
				;

			// Quick search and field filters exclude each other. With the flag set and some text,
			// only the text match applies. With the flag set but empty text, the field filters run
			// instead.
			if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
			{
				// The text is matched as a substring of the user's name, Arabic name, email or
				// phone, or of the identity number.
				query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
				p => p.ForeignerUserNavigation.Name.Contains(search.SrchQuickSearch)
				|| p.ForeignerUserNavigation.Arabic_Name.Contains(search.SrchQuickSearch)
				|| p.IdentityNumber.Contains(search.SrchQuickSearch)
				|| p.ForeignerUserNavigation.Email.Contains(search.SrchQuickSearch)
				|| p.ForeignerUserNavigation.PhoneNumber.Contains(search.SrchQuickSearch));
			}
			else
			{
				// Each WhereIf adds its predicate only when the search value is present. For
				// example, with only SrchCityCode = 5 set, the sole filter is CityCode == 5.
				query = query
					.WhereIf(search.SrchNationalityCode.HasValue, p => (int)p.NationalityCode == search.SrchNationalityCode)
					.WhereIf(search.SrchCountryCode.HasValue, p => p.CountryCode == search.SrchCountryCode)
					.WhereIf(search.SrchCityCode.HasValue, p => p.CityCode == search.SrchCityCode)
					.WhereIf(search.SrchVisaStatusCode.HasValue, p => p.VisaStatusCode == search.SrchVisaStatusCode)
					.WhereIf(search.SrchMaritalCode.HasValue, p => (int)p.MaritalCode == search.SrchMaritalCode)
					.WhereIf(search.SrchMilitaryCode.HasValue, p => p.MilitaryCode == search.SrchMilitaryCode)
					.WhereIf(!string.IsNullOrEmpty(search.SrchPositionCode), p => p.RecruitEmployeeExperiances.Any(x => x.PositionCode == search.SrchPositionCode))

				;
			}

			// Projects inside the query before paging, so the entities are never mapped whole.
			// Names follow the same language switch and military rule as GetDetails.
			PagingResult<RecruitEmployeeDto> result = query
				.Select(p => new RecruitEmployeeDto
				{
					RecruitEmployeeCode = p.RecruitEmployeeCode,
					ForeignerUserCode = p.ForeignerUserCode,
					Arabic_Name = p.ForeignerUserNavigation.Arabic_Name,
					Name = p.ForeignerUserNavigation.Name,
					Email = p.ForeignerUserNavigation.Email,
					PhoneNumber = p.ForeignerUserNavigation.PhoneNumber,
					IdentityNumber = p.IdentityNumber,
					PersonalPhoto = p.ForeignerUserNavigation.PersonalPhoto,
					BirthDate = p.BirthDate,
					GenderCode = p.GenderCode,
					NationalityName = HeaderDataProperties.IsSecondLang ? p.NationalityNavigation.Arabic_Name : p.NationalityNavigation.Name,
					CountryName = HeaderDataProperties.IsSecondLang ? p.CountryNavigation.Arabic_Name : p.CountryNavigation.Name,
					CityName = HeaderDataProperties.IsSecondLang ? p.CityNavigation.Arabic_Name : p.CityNavigation.Name,
					VisaStatusName = HeaderDataProperties.IsSecondLang ? p.VisaStatusNavigation.Arabic_Name : p.VisaStatusNavigation.Name,
					MaritalStatusName = HeaderDataProperties.IsSecondLang ? p.MaritalStatuNavigation.Arabic_Name : p.MaritalStatuNavigation.Name,
					MilitaryStatusName = p.MilitaryCode != null ? HeaderDataProperties.IsSecondLang ? p.MilitaryNavigation.Arabic_Name : p.MilitaryNavigation.Name : string.Empty,
				}).ToPagingResult(search.PagingRequest);

			// A page with no items throws NotExistdata.
			if (result.Items == null || !result.Items.Any())
			{
				throw new CustomException(RecruitmentCommonRes.NotExistdata);
			}
			else
			{
				return _mapper.Map<PagingResult<RecruitEmployeeDto>>(result);
			}


		}

		public RecruitEmployeeDto GetById(int id)
		{
			var result = _unitOfWork.CVBankRepository.GetById(id);

			if (result != null)
			{
				return _mapper.Map<RecruitEmployeeDto>(result);
			}
			else
			{
				throw new CustomException(RecruitmentCommonRes.NotExistdata);
			}
		}

		public PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
		{
			// The repository builds the filtered query from the search DTO.
			var query = _unitOfWork.CVBankRepository.GetCandidatesAppliedJobsByRecJob(search);

            // Null grade, evaluation status and passed stages become 0 in the DTO.
            var result = query.Select(p => new ApplyForJobDto
			{
                ApplyForJobCode = p.ApplyForJobCode,
                RecruitJobCode = p.RecruitJobCode,
                ForeignerUserCode = p.ForeignerUserCode,
                IsSubmitted = p.IsSubmitted,
                TotalGrade = p.TotalGrade ?? 0,
                EvaluationStatus = p.EvaluationStatus ?? 0,
                HaveOffers = p.HaveOffers,
                IsHired = p.IsHired,
                PassedStages = p.PassedStages ?? 0,
                WorkSiteName = HeaderDataProperties.IsSecondLang ? p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation.Arabic_Name : p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation.Name,
                PositionName = HeaderDataProperties.IsSecondLang ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name : p.RecruitJobNavigation.PositionNavigation.Name,
                NewEmployeesRequestCode = p.RecruitJobNavigation.NewEmployeesRequestCode
            }).ToPagingResult(search.PagingRequest);


            // As in the other searches, an empty page throws rather than returning.
            if (!(result.Items != null && result.Items.Any()))
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return result;
		}

		public int Remove(int id)
		{
            // Set before the removal so the unit of work holds the log data when Commit runs. The
            // method returns Commit's result.
            _unitOfWork.LogData = LogData;
            var result = _unitOfWork.CVBankRepository.GetById(id);

			if (result == null)
			{
				throw new CustomException(RecruitmentCommonRes.NotExistdata);
			}
			_unitOfWork.CVBankRepository.Remove(result);
			return _unitOfWork.Commit();
		}

		public int SaveOfflineCv(RecruitEmployeeDto model, int actionBy)
		{
			// Keeps only the file name. For example, "temp/abc/cv.pdf" becomes "cv.pdf", which
			// SaveCvFile later joins to both the temp and destination folders.
			model.CVFilePath = Path.GetFileName(model.CVFilePath);
			var RecruitEmployee = _mapper.Map<RecruitEmployee>(model);

			// For an existing candidate, the foreign user code comes from the stored record, not
			// from the incoming DTO. It is written back to the model so SaveForeignerUser edits
			// that same user.
			if (model.RecruitEmployeeCode > 0)
			{
				RecruitEmployee.ForeignerUserCode = _unitOfWork.RecruitEmployeeRepository.GetById(RecruitEmployee.RecruitEmployeeCode).ForeignerUserCode;
				model.ForeignerUserCode = RecruitEmployee.ForeignerUserCode;
				SaveForeignerUser(model);
				_unitOfWork.RecruitEmployeeRepository.Edit(RecruitEmployee);
			}
			else
			{
				// A new foreign user is saved and committed first. The candidate is added only
				// when the returned code is non-zero.
				int res = SaveForeignerUser(model);
				if (res != 0)
				{
					RecruitEmployee.ForeignerUserCode = res;
					_unitOfWork.RecruitEmployeeRepository.Add(RecruitEmployee);
				}
			}

			// After the commit, the candidate's generated code is copied to the model, because
			// SaveCvFile names the destination folder from it.
			_unitOfWork.Commit();
			model.RecruitEmployeeCode = RecruitEmployee.RecruitEmployeeCode;

			SaveCvFile(model, actionBy);

			return RecruitEmployee.RecruitEmployeeCode;
		}

		private int SaveForeignerUser(RecruitEmployeeDto model)
		{
			// Counts other users with the same email, leaving out this user's own record, so an
			// edit that keeps the email passes the check.
			int emailCount = _unitOfWork.ForeignerUsersRepository.GetAllQueryable().Where(f => f.Email == model.Email && f.ForeignerUserCode != model.ForeignerUserCode).Count();

			ForeignerUser foreignerUser = new ForeignerUser
			{
				UserName = model.Email.Split('@')[0],
				Email = model.Email,
				Name = model.Name,
				Arabic_Name = model.Arabic_Name,
                PhoneNumber = model.PhoneNumber,
                IsActive = true,
                IsOffline = true
            };

			if (!string.IsNullOrEmpty(model.PersonalPhoto))
			{
				// The photo is stored as a data URI produced by GetUserImage.
				foreignerUser.PersonalPhoto = GetUserImage(model.PersonalPhoto);
			}

			if (model.ForeignerUserCode > 0)
			{
				if (emailCount > 0)
				{
					throw new CustomException(RecruitmentCommonRes.MsgEmailIsExist);
				}


				// The edited entity is new and carries no password, so the stored password is
				// copied onto it before Edit.
				foreignerUser.ForeignerUserCode = model.ForeignerUserCode;

				var tempFU = _unitOfWork.ForeignerUsersRepository.GetById(foreignerUser.ForeignerUserCode);
				foreignerUser.Password = tempFU.Password;

				_unitOfWork.ForeignerUsersRepository.Edit(foreignerUser);
			}
			else
			{
                if (emailCount > 0)
                {
                    throw new CustomException(RecruitmentCommonRes.MsgEmailIsExist);
                }
                // Only a new user takes its password from the DTO.
                foreignerUser.Password = model.ForeignerUserPassword;
				_unitOfWork.ForeignerUsersRepository.Add(foreignerUser);
			}

			// Committed here, apart from the caller's commit, so a new user's generated code is
			// available to return.
			_unitOfWork.Commit();

			// The source photo file is deleted once its content is stored in the record.
			ClearTempImage(model.PersonalPhoto);

			return foreignerUser.ForeignerUserCode;


		}

		/// <summary>
		/// Maps and adds the entry, returning Commit's result.
		/// </summary>
		public int AddEmployeeExperianceCv(RecruitEmployeeExperianceDto model)
		{
			var experiance = _mapper.Map<RecruitEmployeeExperiance>(model);

			_unitOfWork.RecruitEmployeeExperianceRepo.Add(experiance);

			return _unitOfWork.Commit();
		}

		/// <summary>
		/// Maps the DTO and replaces the entry with the same key, returning Commit's result.
		/// </summary>
		public int EditEmployeeExperianceCv(RecruitEmployeeExperianceDto model)
		{
			var experiance = _mapper.Map<RecruitEmployeeExperiance>(model);

			_unitOfWork.RecruitEmployeeExperianceRepo.Edit(experiance.RecruitEmployeeExperianceCode, experiance);

			return _unitOfWork.Commit();
		}

		private void SaveCvFile(RecruitEmployeeDto model, int actionBy)
		{
			// The destination is RecruitmentFolder/PersonalData/ followed by the candidate code
			// padded to seven digits, so code 42 gives "0000042". actionBy is padded the same way
			// and appended directly to TempArchiveFolder.
			var destinationPath = Path.Combine(ApplicationContext.AppConfiguration.RecruitmentFolder + "/PersonalData", model.RecruitEmployeeCode.Value.ToString("0000000"));
			var archiveFolder = actionBy.ToString("0000000");
			if (!string.IsNullOrEmpty(model.CVFilePath))
			{
				var sourceFile = Path.Combine(ApplicationContext.AppConfiguration.TempArchiveFolder + archiveFolder, model.CVFilePath);
				var destinationFile = Path.Combine(destinationPath, model.CVFilePath);

				if (File.Exists(sourceFile))
				{
					if (!Directory.Exists(destinationPath))
					{
						Directory.CreateDirectory(destinationPath);
					}

					// A file already at the destination with the same name is removed first,
					// because the two-argument File.Move throws when the target exists.
					if (File.Exists(destinationFile))
					{
						File.Delete(destinationFile);
					}

					File.Move(sourceFile, destinationFile);
				}
			}

			// Then every other file in the candidate folder is deleted, leaving only the current
			// CV. When CVFilePath is empty or null, no name matches, so all files are removed.
			if (Directory.Exists(destinationPath))
			{
				var myDir = new DirectoryInfo(destinationPath).GetFiles()
					.Where(file => model.CVFilePath != file.Name
					).ToList();

				foreach (var file in myDir)
				{
					file.Delete();
				}
			}
		}

		public string GetUserImage(string userImage)
		{
			// A value that is already a data URI is returned unchanged.
			if (userImage.StartsWith("data:image"))
			{
				return userImage;
			}
			// Leading slashes are trimmed so Path.Combine does not treat the value as rooted and
			// drop the base path.
			var FileUrl = userImage.TrimStart('/', '\\');
			var physicalPhotoPath = Path.GetFullPath(Path.Combine(ApplicationContext.AppConfiguration.ErpPhysicalPath, FileUrl));
			// The resolved full path must stay under ErpPhysicalPath. A value such as "../x.png"
			// that resolves outside it throws NotExistdata.
			if (!physicalPhotoPath.StartsWith(Path.GetFullPath(ApplicationContext.AppConfiguration.ErpPhysicalPath + "/"), StringComparison.Ordinal))
			{
				throw new CustomException(RecruitmentCommonRes.NotExistdata);
			}
			Byte[] bytes = File.ReadAllBytes(physicalPhotoPath);
			String file = Convert.ToBase64String(bytes);
			// The prefix always says image/gif, whatever the file's real format.
			return "data:image/gif;base64," + file;
		}

		private void ClearTempImage(string userImage)
		{
			// Null or empty values need no cleanup.
			if (string.IsNullOrEmpty(userImage))
			{
				return;
			}
			var FileUrl = userImage.TrimStart('/', '\\');
			var physicalPhotoPath = Path.GetFullPath(Path.Combine(ApplicationContext.AppConfiguration.ErpPhysicalPath, FileUrl));
			// Uses the same containment check as GetUserImage and deletes only a file that exists
			// inside the base path.
			if (physicalPhotoPath.StartsWith(Path.GetFullPath(ApplicationContext.AppConfiguration.ErpPhysicalPath + "/"), StringComparison.Ordinal) && File.Exists(physicalPhotoPath))
			{

				File.Delete(physicalPhotoPath);

			}
		}
	}
}
