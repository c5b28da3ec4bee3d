/*
 * Manages orientations and everything attached to them: employee assignments, files, file
 * subtitles, linked question templates and employee answers. Reads compose IUnitOfWork repository
 * queries into DTOs, picking Arabic or English text through IsArabic. Each write method first
 * copies LogData to the unit of work and stages adds and removes, then finishes with a single
 * Commit and returns its result. Save sends a new model to Add and an existing one to Edit. Edit
 * and the question and subtitle saves reconcile stored child rows against the incoming lists.
 */
using AutoMapper;
using BLL.AdditionalHR.Helper;
using BLL.AdditionalHR.IAppSerivce;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using DAL.AdditionalHR;
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Orientations;
using DAL.AdditionalHR.UnitOfWork;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using Models.AdditionalHR;
using Models.AdditionalHR.Orientations;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using SharedKernel.Global.SendEmailSetting;
using AppConfiguration = DAL.AdditionalHR.ApplicationContext.AppConfiguration;

namespace BLL.AdditionalHR.AppService.Orientations
{
    public class OrientationAppService(IUnitOfWork unitOfWork, IMapper mapper) : IOrientationAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        private readonly IMapper _mapper = mapper;
        /// <summary>
        /// Assigned by the caller. Every write method copies it onto the unit of work before
        /// committing, so it must be set before Save, Delete or the other save methods.
        /// </summary>
        public LogData LogData { get; set; } = null!;
        public SendMailData SendMailData { get; set; } = null!;

        /// <summary>
        /// Static and re-evaluated on each access, so it follows the current AppConfiguration
        /// language.
        /// </summary>
        private static bool IsArabic => AppConfiguration.CurrentLanguage == Languages.Arabic;

        /// <summary>
        /// Throws CustomException with CommonRes.MsgNoData when the code is unknown. Stored
        /// assignments come back with IsSelected true because they are already saved. IsClosed is
        /// true if any employee has closed the orientation, and IsOrientationStarted is true if any
        /// display window begins at or before DateTime.Now. Example: with two assignments, one
        /// closed and both starting tomorrow, IsClosed is true and IsOrientationStarted is false.
        /// </summary>
        public OrientationDto GetById(int id)
        {
            var entity = _unitOfWork.Repository<Orientation>().GetAllQueryable().AsNoTracking()
                .FirstOrDefault(p => p.OrientationCode == id) ?? throw new CustomException(CommonRes.MsgNoData);
            var dto = ToDto(entity);
            dto.EmployeOrientations = _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable()
                .Where(p => p.OrientationCode == id).Select(p => new EmployeeOrientationDto
                {
                    EmployeOrientationCode = p.EmployeOrientationCode,
                    OrientationCode = p.OrientationCode,
                    EmployeCode = p.EmployeCode,
                    Closed = p.Closed,
                    ClosedDate = p.ClosedDate,
                    EmployeNote = p.EmployeNote,
                    LastRemindTime = p.LastRemindTime,
                    DisplayOrientationFromDate = p.DisplayOrientationFromDate,
                    DisplayOrientationToDate = p.DisplayOrientationToDate,
                    IsSelected = true
                }).ToList();
            dto.OrientationFiles = GetOrientationFilesByOrientationCode(id);
            dto.IsClosed = dto.EmployeOrientations.Any(p => p.Closed);
            dto.IsOrientationStarted = dto.EmployeOrientations.Any(p => p.DisplayOrientationFromDate <= DateTime.Now);
            return dto;
        }

        /// <summary>
        /// Reuses GetById, then narrows the result to one employee. Example: if the employee
        /// answered question template 3 and that template is linked to file 7, file 7 gets
        /// IsFileAnswered true.
        /// </summary>
        public OrientationDto GetByIdByEmployeeCode(int id, int employeeCode)
        {
            var dto = GetById(id);
            // GetById always fills EmployeOrientations and OrientationFiles, so the null-forgiving
            // operators here and below hold. An employee without an assignment gets an empty list.
            var employeeOrientation = dto.EmployeOrientations!.FirstOrDefault(p => p.EmployeCode == employeeCode);
            dto.EmployeOrientations = employeeOrientation == null ? [] : [employeeOrientation];
            // IsClosed is replaced by this employee's own Closed flag. It is false when the
            // employee has no assignment.
            dto.IsClosed = employeeOrientation?.Closed ?? false;
            // Kept as an unexecuted query so its Any is composed into the question query below
            // rather than loaded on its own.
            var answers = _unitOfWork.Repository<OrientationQuestionAnswer>().GetAllQueryable()
                .Where(a => a.OrientationCode == id && a.EmployeCode == employeeCode);
            var answeredFiles = _unitOfWork.Repository<OrientationsQuestion>().GetAllQueryable()
                .Where(q => q.OrientationCode == id && q.FileCode != null)
                .Where(q => answers.Any(a => a.QuestionTemplateCode == q.QuestionTemplateCode))
                .Select(q => q.FileCode!.Value).ToList();
            dto.OrientationFiles!.ForEach(f => f.IsFileAnswered = answeredFiles.Contains(f.OrientationFileCode));
            return dto;
        }

        public PagingResult<OrientationDto> GetAll(QuickSearchDto quickSearch)
        {
            // The name filter applies only when quick search is on and the text is non-empty, and
            // it matches a substring of either Name or Arabic_Name. IsClosed is computed per row
            // from its assignments before paging.
            return _unitOfWork.Repository<Orientation>().GetAllQueryable()
                .WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                    p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch))
                .Select(p => new OrientationDto
                {
                    OrientationCode = p.OrientationCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    DisplayFromHiringDate = p.DisplayFromHiringDate,
                    SendNotifications = p.SendNotifications,
                    SendNotificationsAfterHour = p.SendNotificationsAfterHour,
                    Note = p.Note,
                    AllNewEmployee = p.AllNewEmployee,
                    DurationDisplayOrientations = p.DurationDisplayOrientations,
                    IsClosed = p.EmployeOrientations.Any(e => e.Closed)
                })
                .ToPagingResult(quickSearch.PagingRequest);
        }

        /// <summary>
        /// Lists employees hired from fromHiringDate and overlays any assignment already stored for
        /// the orientation. Stored values win; otherwise the display window runs from the hiring
        /// date to hiring date plus durationDisplayOrientation days. Example: an unassigned
        /// employee hired on day D with duration 10 gets window D to D+10 and IsSelected false.
        /// </summary>
        public List<EmployeeOrientationDto> GetEmployeesFromHiringDate(DateTime fromHiringDate, int? orientationCode, int durationDisplayOrientation)
        {
            var existing = _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientationCode).ToDictionary(p => p.EmployeCode);
            return _unitOfWork.EmployeeRepo.GetEmployeesFromHiringDate(fromHiringDate).Select(e =>
            {
                existing.TryGetValue(e.EmployeeCode, out var stored);
                return new EmployeeOrientationDto
                {
                    EmployeOrientationCode = stored?.EmployeOrientationCode,
                    OrientationCode = orientationCode ?? 0,
                    EmployeCode = e.EmployeeCode,
                    EmployeeName = IsArabic ? e.Arabic_Name : e.Name,
                    HiringDate = e.HiringDate,
                    Closed = stored?.Closed ?? false,
                    ClosedDate = stored?.ClosedDate,
                    DisplayOrientationFromDate = stored?.DisplayOrientationFromDate ?? e.HiringDate,
                    DisplayOrientationToDate = stored?.DisplayOrientationToDate ?? e.HiringDate?.AddDays(durationDisplayOrientation),
                    IsSelected = stored != null
                };
            }).ToList();
        }

        /// <summary>
        /// Returns every question template, filtered by type when questionTypeCode is given, and
        /// marks those already linked to the orientation. FileCode is 0 both for unlinked templates
        /// and for linked ones without a file.
        /// </summary>
        public List<QuestionTemplateDtoAdditionalHR> GetOrientationsQuestion(int? questionTypeCode, int orientationCode)
        {
            var selected = _unitOfWork.Repository<OrientationsQuestion>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientationCode).ToList();
            var templates = _unitOfWork.Repository<QuestionTemplate>().GetAllQueryable().AsNoTracking()
                .Include(p => p.QuestionTypeNavigation)
                .Where(p => questionTypeCode == null || p.QuestionTypeCode == questionTypeCode).ToList();
            return templates.Select(t =>
            {
                var dto = _mapper.Map<QuestionTemplateDtoAdditionalHR>(t);
                var question = selected.FirstOrDefault(q => q.QuestionTemplateCode == t.QuestionTemplateCode);
                dto.QuestionTypeName = IsArabic ? t.QuestionTypeNavigation.Arabic_Name : t.QuestionTypeNavigation.Name;
                dto.IsSelect = question != null;
                dto.FileCode = question?.FileCode ?? 0;
                return dto;
            }).ToList();
        }

        public bool EmployeOrientationIsClosed(int orientationCode)
        {
            // True as soon as any single employee has closed this orientation.
            return _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable().Any(p => p.OrientationCode == orientationCode && p.Closed);
        }

        public int Save(OrientationDto model, int actionBy)
        {
            // A null or 0 OrientationCode means a new orientation.
            return model.OrientationCode.GetValueOrDefault() == 0 ? Add(model) : Edit(model);
        }

        /// <summary>
        /// Only selected employees and all files are attached as children of the new orientation,
        /// so one commit inserts the whole graph.
        /// </summary>
        public int Add(OrientationDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<Orientation>(model);
            entity.EmployeOrientations = _mapper.Map<List<EmployeeOrientation>>(model.EmployeOrientations?.Where(p => p.IsSelected) ?? []);
            entity.OrientationFiles = _mapper.Map<List<OrientationFile>>(model.OrientationFiles ?? []);
            _unitOfWork.Repository<Orientation>().Add(entity);
            return _unitOfWork.Commit();
        }

        public int Edit(OrientationDto model)
        {
            _unitOfWork.LogData = LogData;
            var code = model.OrientationCode.GetValueOrDefault();
            var entity = _mapper.Map<Orientation>(model);
            // The mapped children are cleared here; assignments and files are reconciled below
            // against what is stored.
            entity.EmployeOrientations = [];
            entity.OrientationFiles = [];
            _unitOfWork.Repository<Orientation>().Edit(code, entity);

            var selected = model.EmployeOrientations?.Where(p => p.IsSelected).ToList() ?? [];
            var storedEmployees = _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable().Where(p => p.OrientationCode == code).ToList();
            // Stored assignments that are no longer selected are removed, but closed ones are
            // kept. Example: stored A (closed), B and C with B and D selected removes only C, adds
            // D and keeps A.
            _unitOfWork.Repository<EmployeeOrientation>().RemoveRange(storedEmployees.Where(p => !p.Closed && !selected.Any(s => s.EmployeCode == p.EmployeCode)));
            // Only selected employees without a stored row are inserted, stamped with the
            // orientation code.
            foreach (var employee in selected.Where(s => !storedEmployees.Any(p => p.EmployeCode == s.EmployeCode)))
            {
                employee.OrientationCode = code;
                _unitOfWork.Repository<EmployeeOrientation>().Add(_mapper.Map<EmployeeOrientation>(employee));
            }

            var files = model.OrientationFiles ?? [];
            var storedFiles = _unitOfWork.Repository<OrientationFile>().GetAllQueryable().Where(p => p.OrientationCode == code).ToList();
            // A stored file whose code is absent from the model counts as removed. Its subtitles
            // are staged for deletion along with it.
            var removedFiles = storedFiles.Where(p => !files.Any(f => f.OrientationFileCode == p.OrientationFileCode)).Select(p => p.OrientationFileCode).ToList();
            _unitOfWork.Repository<OrientationsFilesSubtitle>().RemoveRange(_unitOfWork.Repository<OrientationsFilesSubtitle>().GetAllQueryable()
                .Where(p => removedFiles.Contains(p.OrientationFileCode)).ToList());
            _unitOfWork.Repository<OrientationFile>().RemoveRange(storedFiles.Where(p => removedFiles.Contains(p.OrientationFileCode)));
            // Only files with code 0 are treated as new and inserted. Files that already have
            // codes are left as stored.
            foreach (var file in files.Where(f => f.OrientationFileCode == 0))
            {
                file.OrientationCode = code;
                _unitOfWork.Repository<OrientationFile>().Add(_mapper.Map<OrientationFile>(file));
            }
            return _unitOfWork.Commit();
        }

        public int Delete(int id)
        {
            _unitOfWork.LogData = LogData;
            // Throws CustomException when the orientation does not exist, before anything is
            // staged.
            var entity = _unitOfWork.Repository<Orientation>().GetById(id) ?? throw new CustomException(CommonRes.MsgNoData);
            // What Add and the question, subtitle and answer saves stored with the orientation goes with it.
            _unitOfWork.Repository<OrientationQuestionAnswer>().RemoveRange(_unitOfWork.Repository<OrientationQuestionAnswer>().GetAllQueryable().Where(p => p.OrientationCode == id).ToList());
            _unitOfWork.Repository<OrientationsQuestion>().RemoveRange(_unitOfWork.Repository<OrientationsQuestion>().GetAllQueryable().Where(p => p.OrientationCode == id).ToList());
            // Subtitles are matched through their file's OrientationCode.
            _unitOfWork.Repository<OrientationsFilesSubtitle>().RemoveRange(_unitOfWork.Repository<OrientationsFilesSubtitle>().GetAllQueryable()
                .Where(p => p.OrientationFileCodeNavigation.OrientationCode == id).ToList());
            _unitOfWork.Repository<OrientationFile>().RemoveRange(_unitOfWork.Repository<OrientationFile>().GetAllQueryable().Where(p => p.OrientationCode == id).ToList());
            _unitOfWork.Repository<EmployeeOrientation>().RemoveRange(_unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable().Where(p => p.OrientationCode == id).ToList());
            // The orientation itself is staged last, and everything goes in the single commit
            // below.
            _unitOfWork.Repository<Orientation>().Remove(entity);
            return _unitOfWork.Commit();
        }

        public List<EmployeeListDto> GetOrientationsEmployee(int orientationCode, int? closedStatus)
        {
            // A null closedStatus returns all assigned employees, 1 returns closed ones, and any
            // other value, such as 0 or 2, returns open ones.
            var employeeCodes = _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientationCode)
                .Where(p => closedStatus == null || p.Closed == (closedStatus == 1))
                .Select(p => p.EmployeCode).ToList();
            return _unitOfWork.EmployeeRepo.GetEmployeesByEmployeeList(employeeCodes)
                .Select(e => new EmployeeListDto { EmployeeCode = e.EmployeeCode, Name = e.Name, Arabic_Name = e.Arabic_Name }).ToList();
        }

        public int SaveOrientationsQuestion(List<OrientationsQuestionDto> orientationsQuestions)
        {
            _unitOfWork.LogData = LogData;
            // For each orientation, stored links for the templates named in the request are
            // deleted, then only the selected ones are re-added. Templates not in the request are
            // untouched. Example: a request with template 5 unselected deletes its link and adds
            // nothing.
            foreach (var group in orientationsQuestions.GroupBy(p => p.OrientationCode))
            {
                var templateCodes = group.Select(p => p.QuestionTemplateCode).ToList();
                var stored = _unitOfWork.Repository<OrientationsQuestion>().GetAllQueryable()
                    .Where(p => p.OrientationCode == group.Key && templateCodes.Contains(p.QuestionTemplateCode)).ToList();
                _unitOfWork.Repository<OrientationsQuestion>().RemoveRange(stored);
                foreach (var question in group.Where(p => p.IsSelected))
                {
                    _unitOfWork.Repository<OrientationsQuestion>().Add(new OrientationsQuestion
                    {
                        OrientationCode = question.OrientationCode,
                        QuestionTemplateCode = question.QuestionTemplateCode,
                        FileCode = question.FileCode == 0 ? null : question.FileCode
                    });
                }
            }
            return _unitOfWork.Commit();
        }

        public List<OrientationQuestionAnswerDto> GetListOrientationQuestionAnswerGrouping(int employeeCode, int orientationCode)
        {
            // Maps file code to file name so each answer can show the file its question belongs
            // to.
            var files = _unitOfWork.Repository<OrientationFile>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientationCode).ToDictionary(p => p.OrientationFileCode, p => p.FileName);
            var questions = _unitOfWork.Repository<OrientationsQuestion>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientationCode).ToList();
            var answers = _unitOfWork.Repository<OrientationQuestionAnswer>().GetAllQueryable().AsNoTracking()
                .Include(p => p.QuestionTemplateCodeNavigation).ThenInclude(p => p.MultiChoiceAnswers)
                .Include(p => p.QuestionTemplateCodeNavigation.RatingAnswers)
                .Include(p => p.QuestionTemplateCodeNavigation.RankingAnswers)
                .Where(p => p.OrientationCode == orientationCode && p.EmployeCode == employeeCode).ToList();
            return answers.Select(a =>
            {
                var dto = _mapper.Map<OrientationQuestionAnswerDto>(a);
                // Answers are matched to the orientation's question by template code. If none
                // matches, OrientationQuestionCode becomes 0 and FileCode and FileName stay null.
                var question = questions.FirstOrDefault(q => q.QuestionTemplateCode == a.QuestionTemplateCode);
                var template = _mapper.Map<QuestionTemplateDtoAdditionalHR>(a.QuestionTemplateCodeNavigation);
                dto.QuestionTypeCode = template.QuestionTypeCode;
                dto.QuestionDescription = IsArabic ? template.QuestionDescription_Arabic : template.QuestionDescription;
                dto.OrientationQuestionCode = question?.OrientationQuestionCode ?? 0;
                dto.LstMultiChoiceAnswerModel = template.LstMultiChoiceAnswerModel;
                dto.RatingAnswers = template.RatingAnswers;
                dto.RankingAnswers = template.RankingAnswers;
                dto.FileCode = question?.FileCode;
                // Resolves to null when the question has no file or the file code is not among
                // this orientation's files.
                dto.FileName = question?.FileCode is int fileCode ? files.GetValueOrDefault(fileCode) : null;
                return dto;
            }).OrderBy(p => p.FileCode).ToList();
        }

        public List<OrientationFileDto> GetOrientationFiles(int? orientationCode)
        {
            // A null orientationCode returns the files of every orientation.
            return _unitOfWork.Repository<OrientationFile>().GetAllQueryable()
                .Where(p => orientationCode == null || p.OrientationCode == orientationCode)
                .Select(p => new OrientationFileDto
                {
                    OrientationFileCode = p.OrientationFileCode,
                    OrientationCode = p.OrientationCode,
                    FileName = p.FileName,
                    FileDescriptionEn = p.FileDescriptionEn,
                    FileDescriptionAr = p.FileDescriptionAr
                }).ToList();
        }

        public List<OrientationFileDto> GetOrientationFilesByOrientationCode(int orientationCode)
        {
            return GetOrientationFiles(orientationCode);
        }

        public int SaveOrientationsFilesSubtitle(List<OrientationsFilesSubtitleDto> orientationsFilesSubtitle, int orientationCode, int actionBy)
        {
            _unitOfWork.LogData = LogData;
            // Subtitles for files that do not belong to this orientation are dropped from the
            // request.
            var fileCodes = _unitOfWork.Repository<OrientationFile>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientationCode).Select(p => p.OrientationFileCode).ToList();
            var subtitles = orientationsFilesSubtitle.Where(p => fileCodes.Contains(p.OrientationFileCode)).ToList();
            var savedFileCodes = subtitles.Select(p => p.OrientationFileCode).Distinct().ToList();
            // Every stored subtitle of a file named in the request is deleted. The file then keeps
            // only the selected entries with a non-empty FileName, so sending a file with nothing
            // selected clears its subtitles.
            _unitOfWork.Repository<OrientationsFilesSubtitle>().RemoveRange(_unitOfWork.Repository<OrientationsFilesSubtitle>().GetAllQueryable()
                .Where(p => savedFileCodes.Contains(p.OrientationFileCode)).ToList());
            foreach (var subtitle in subtitles.Where(p => p.IsSelected && !string.IsNullOrEmpty(p.FileName)))
            {
                _unitOfWork.Repository<OrientationsFilesSubtitle>().Add(new OrientationsFilesSubtitle
                {
                    OrientationFileCode = subtitle.OrientationFileCode,
                    FileName = subtitle.FileName,
                    LanguageId = subtitle.LanguageId
                });
            }
            return _unitOfWork.Commit();
        }

        public List<OrientationsFilesSubtitleDto> GetOrientationsFilesSubtitles(int orientationFileCode)
        {
            var languages = LookupResources.GetLanguage();
            // The rows are loaded with ToList first, so the language lookup runs in memory.
            // LanguageName is null for a LanguageId that the lookup does not list.
            return _unitOfWork.Repository<OrientationsFilesSubtitle>().GetAllQueryable()
                .Where(p => p.OrientationFileCode == orientationFileCode).ToList()
                .Select(p => new OrientationsFilesSubtitleDto
                {
                    FileTranslationCode = p.FileTranslationCode,
                    OrientationFileCode = p.OrientationFileCode,
                    FileName = p.FileName,
                    LanguageId = p.LanguageId,
                    IsSelected = true,
                    LanguageName = languages.FirstOrDefault(l => l.LookupCode == p.LanguageId)?.LookupName
                }).ToList();
        }

        public List<OrientationsFilesSubtitleDto> GetOrientationSubtitledFiles(int orientationFileCode)
        {
            var stored = GetOrientationsFilesSubtitles(orientationFileCode);
            // Returns one entry per listed language: the stored subtitle if one exists, otherwise
            // a placeholder with an empty FileName. Stored subtitles in languages the lookup does
            // not list are left out. Example: with three languages and one stored subtitle, the
            // result has one stored entry and two placeholders.
            return LookupResources.GetLanguage().Select(l => stored.FirstOrDefault(s => s.LanguageId == l.LookupCode)
                ?? new OrientationsFilesSubtitleDto { OrientationFileCode = orientationFileCode, FileName = string.Empty, LanguageId = l.LookupCode, LanguageName = l.LookupName })
                .ToList();
        }

        /// <summary>
        /// Copies only the orientation's own fields and audit data. GetById fills in the employee
        /// and file lists.
        /// </summary>
        private OrientationDto ToDto(Orientation entity) => new()
        {
            OrientationCode = entity.OrientationCode,
            Name = entity.Name,
            Arabic_Name = entity.Arabic_Name,
            DisplayFromHiringDate = entity.DisplayFromHiringDate,
            SendNotifications = entity.SendNotifications,
            SendNotificationsAfterHour = entity.SendNotificationsAfterHour,
            Note = entity.Note,
            AllNewEmployee = entity.AllNewEmployee,
            DurationDisplayOrientations = entity.DurationDisplayOrientations,
            Audit = _mapper.Map<CreateModifyDto>(entity.Audit)
        };
    }
}
