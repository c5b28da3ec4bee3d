/*
 * Serves an employee's orientations. It lists the orientations whose display window covers the
 * current time, and returns an orientation's questions with the employee's saved answers. It also
 * grades and stores submitted answers, marks an orientation closed, and returns a stored
 * orientation file as Base64. Grading runs in SaveOrientationQuestionAnswer, which picks a checker
 * by QuestionTypeCode, zeroes the grade of any answer not judged true, and replaces the earlier
 * answer through Save. The write methods stage their changes on the shared unit of work, first
 * copying LogData onto it, and persist them with a single Commit.
 */
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using DAL.AdditionalHR;
using DAL.AdditionalHR.Entities;
using DAL.AdditionalHR.Entities.Orientations;
using DAL.AdditionalHR.UnitOfWork;
using RankingAnswer = DAL.Recruitment.Entities.RankingAnswer;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.EntityFrameworkCore;
using Models.AdditionalHR;
using Models.AdditionalHR.Orientations;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using DALTATO.Exceptions;

namespace BLL.AdditionalHR.AppService.Orientations
{
    public class EmployeeOrientationAppService(IUnitOfWork unitOfWork, IMapper mapper) : IEmployeeOrientationAppService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork = unitOfWork;
        private readonly IMapper _mapper = mapper;
        /// <summary>
        /// Set by the caller before any write method is used, because each write method copies it
        /// onto the unit of work before committing. The null! initializer only silences the
        /// nullable warning.
        /// </summary>
        public LogData LogData { get; set; } = null!;

        public List<EmployeeOrientationDto> GetAll(int employeCode)
        {
            // Both ends of the display window are inclusive and compared with the server's local
            // time. If an end date is stored at midnight on 10 March, the row disappears just
            // after 00:00 that day. The projection builds a new OrientationDto from a subset of
            // fields, so its other members keep their defaults.
            return _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable()
                .Include(x => x.OrientationCodeNavigation).ThenInclude(x => x.Audit)
                .AsNoTracking()
                .Where(x => x.EmployeCode == employeCode)
                .Where(p => DateTime.Now >= p.DisplayOrientationFromDate)
                .Where(p => DateTime.Now <= p.DisplayOrientationToDate)
            .Select(x => new EmployeeOrientationDto
            {
                EmployeOrientationCode = x.EmployeOrientationCode,
                OrientationCode = x.OrientationCode,
                EmployeCode = x.EmployeCode,
                Closed = x.Closed,
                ClosedDate = x.ClosedDate,
                EmployeNote = x.EmployeNote,
                DisplayOrientationFromDate = x.DisplayOrientationFromDate,
                DisplayOrientationToDate = x.DisplayOrientationToDate,
                Orientation = new OrientationDto { 
                    Name = x.OrientationCodeNavigation.Name, 
                    Arabic_Name = x.OrientationCodeNavigation.Arabic_Name, 
                    Audit = new CreateModifyDto { CreationDate = x.OrientationCodeNavigation.Audit.CreationDate },
                    SendNotifications = x.OrientationCodeNavigation.SendNotifications,
                    DisplayFromHiringDate = x.OrientationCodeNavigation.DisplayFromHiringDate,
                    DurationDisplayOrientations = x.OrientationCodeNavigation.DurationDisplayOrientations,
                    AllNewEmployee = x.OrientationCodeNavigation.AllNewEmployee
                }
            }).ToList();
        }


        /// <summary>
        /// Type 2 checker. It is true when any ClosedAnswer row of the template stores exactly the
        /// submitted value.
        /// </summary>
        private bool IsClosedAnswerCorrect(int questionTemplateCode, int questionAnswer)
        {
            return _unitOfWork.Repository<ClosedAnswer>().GetAllQueryable().Any(p => p.QuestionTemplateCode == questionTemplateCode && p.AnswerValue == questionAnswer);
        }

        /// <summary>
        /// Type 3 checker. It is true when the number lies in at least one stored range, with both
        /// bounds inclusive: for 10–20, both 10 and 20 pass and 21 fails.
        /// </summary>
        private bool IsNumRangeAnswerCorrect(int questionTemplateCode, int questionAnswer)
        {
            return _unitOfWork.Repository<NumRangeAnswer>().GetAllQueryable().Any(p => p.QuestionTemplateCode == questionTemplateCode && (questionAnswer >= p.FromNumber && questionAnswer <= p.ToNumber));
        }

        private bool IsDateRangeAnswerCorrect(int questionTemplateCode, DateTime questionAnswer)
        {
            // Type 4 checker. It works like the numeric range check, with inclusive dates, so a
            // value equal to FromDate or ToDate passes.
            return _unitOfWork.Repository<DateRangeAnswer>().GetAllQueryable().Any(p => p.QuestionTemplateCode == questionTemplateCode && (questionAnswer >= p.FromDate && questionAnswer <= p.ToDate));
        }

        private bool IsMultiChoiceAnswerCorrect(int questionTemplateCode, int questionAnswer)
        {
            // Type 5 checker. The submitted value is a MultiChoiceAnswerCode, and it counts only
            // if that choice belongs to the template and is flagged IsTrue.
            return _unitOfWork.Repository<MultiChoiceAnswer>().GetAllQueryable().Any(p => p.QuestionTemplateCode == questionTemplateCode && p.MultiChoiceAnswerCode == questionAnswer && p.IsTrue);
        }

        private bool IsRankingAnswerCorrect(int questionTemplateCode, List<int> questionAnswers)
        {
            // The expected order is the template's answer codes sorted by RankingAnswerCorrect.
            // With rows code 8/rank 1 and code 5/rank 2, only [8, 5] passes: [5, 8] and [8] fail.
            List<int> rightAnwerssLst = _unitOfWork.Repository<RankingAnswer>().GetAllQueryable().Where(p => p.QuestionTemplateCode == questionTemplateCode)
                                                    .OrderBy(p => p.RankingAnswerCorrect)
                                                    .Select(p => p.RankingAnswerCode)
                                                    .ToList();
            // Returning early on a length mismatch also keeps the index loop below within both
            // lists.
            if (rightAnwerssLst.Count != questionAnswers.Count) return false;

            for (var i = 0; i < rightAnwerssLst.Count; i++)
            {
                if (rightAnwerssLst[i] != questionAnswers[i]) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Maps the DTO to a new entity and queues the removal of every stored answer with the same
        /// orientation, employee and template. Nothing is written until the caller commits.
        /// </summary>
        private void Save(OrientationQuestionAnswerDto model)
        {
            var data = _mapper.Map<OrientationQuestionAnswerDto, OrientationQuestionAnswer>(model);
            var questionAnswers = _unitOfWork.Repository<OrientationQuestionAnswer>().GetAllQueryable().Where(p => p.OrientationCode == model.OrientationCode
            && p.EmployeCode == model.EmployeCode
            && p.QuestionTemplateCode == model.QuestionTemplateCode);
            // Removing before adding leaves one answer per orientation, employee and template.
            // GetOrientationQuestion depends on this, because its ToDictionary throws on a
            // repeated template code.
            _unitOfWork.Repository<OrientationQuestionAnswer>().RemoveRange(questionAnswers);
            _unitOfWork.Repository<OrientationQuestionAnswer>().Add(data);
        }

        /// <summary>
        /// Grades each answer in place on the DTO, then queues its replacement. The whole list is
        /// persisted by the single Commit at the end.
        /// </summary>
        public int SaveOrientationQuestionAnswer(List<OrientationQuestionAnswerDto> questionLst)
        {
            _unitOfWork.LogData = LogData;

            foreach (OrientationQuestionAnswerDto question in questionLst)
            {
                try
                {
                    // Answers arrive as strings, and Convert throws on text that is not a number
                    // or date. Type codes with no branch here skip grading and keep whatever
                    // IsTrue the caller sent.
                    if (question.QuestionTypeCode == 2)
                    {
                        var questionAnswer = Convert.ToInt32(question.QuestionAnswer);
                        bool isTrue = IsClosedAnswerCorrect(question.QuestionTemplateCode, questionAnswer);
                        question.IsTrue = isTrue;
                    }
                    if (question.QuestionTypeCode == 3)
                    {
                        var questionAnswer = Convert.ToInt32(question.QuestionAnswer);
                        bool isTrue = IsNumRangeAnswerCorrect(question.QuestionTemplateCode, questionAnswer);
                        question.IsTrue = isTrue;
                    }
                    if (question.QuestionTypeCode == 4)
                    {
                        var questionAnswer = Convert.ToDateTime(question.QuestionAnswer);
                        bool isTrue = IsDateRangeAnswerCorrect(question.QuestionTemplateCode, questionAnswer);
                        question.IsTrue = isTrue;
                    }
                    if (question.QuestionTypeCode == 5)
                    {
                        var questionAnswer = Convert.ToInt32(question.QuestionAnswer);
                        bool isTrue = IsMultiChoiceAnswerCorrect(question.QuestionTemplateCode, questionAnswer);
                        question.IsTrue = isTrue;
                    }
                    if (question.QuestionTypeCode == 7)
                    {
                        // Empty or blank pieces are dropped, so "4,2,,7" yields [4, 2, 7]. A null
                        // answer yields an empty list, which counts as correct only when the
                        // template has no ranking rows.
                        var questionAnswerLst = question.QuestionAnswer?.Split(',')
                                                                        .Where(a => !string.IsNullOrWhiteSpace(a))
                                                                        .Select(int.Parse)
                                                                        .ToList() ?? [];
                        bool isTrue = IsRankingAnswerCorrect(question.QuestionTemplateCode, questionAnswerLst);
                        question.IsTrue = isTrue;
                    }
                    // A null or false IsTrue sets the grade to 0, and only true keeps the grade
                    // the caller sent.
                    question.AnswerGrade = question.IsTrue ?? false ? question.AnswerGrade : 0; //بالوصف لا يتم حساب النقاط
                    Save(question);
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed conversion, surfaces as a CustomException
                    // with the original message. Commit is then never reached, so none of the
                    // batch is saved.
                    throw new CustomException(ex.Message);
                }
            }
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Marks the first matching employee orientation as closed, using the caller's date rather
        /// than the current time. It throws MsgNoData when the employee has no such orientation.
        /// </summary>
        public int SetEmployeeOrientationRead(int orientationCode, int employeeCode, DateTime closingDate)
        {
            _unitOfWork.LogData = LogData;
            var employeeOrientation = _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable().FirstOrDefault(p => p.OrientationCode == orientationCode && p.EmployeCode == employeeCode);
            if (employeeOrientation == null) throw new CustomException(CommonRes.MsgNoData);

            employeeOrientation.Closed = true;
            employeeOrientation.ClosedDate = closingDate;
            _unitOfWork.Repository<EmployeeOrientation>().Edit(employeeOrientation.EmployeOrientationCode, employeeOrientation);
            return _unitOfWork.Commit();
        }

        public List<OrientationsQuestionDto> GetOrientationQuestion(int orientaionCode, int employeeCode, int? orientationFileCode)
        {
            // Picks Arabic or default names for the question type, the description and the
            // orientation name below.
            var isArabic = DAL.AdditionalHR.ApplicationContext.AppConfiguration.CurrentLanguage == SharedKernel.Global.Languages.Arabic;
            // A null orientationFileCode returns questions from every file, while a value keeps
            // only that file's questions.
            var questions = _unitOfWork.Repository<OrientationsQuestion>().GetAllQueryable()
                .Include(p => p.OrientationCodeNavigation)
                .Include(p => p.QuestionTemplateCodeNavigation).ThenInclude(p => p.QuestionTypeNavigation)
                .Include(p => p.QuestionTemplateCodeNavigation.MultiChoiceAnswers)
                .Include(p => p.QuestionTemplateCodeNavigation.RatingAnswers)
                .Include(p => p.QuestionTemplateCodeNavigation.RankingAnswers)
                .AsNoTracking()
                .Where(p => p.OrientationCode == orientaionCode)
                .Where(p => orientationFileCode == null || p.FileCode == orientationFileCode)
                .ToList();
            // Maps the template code to the saved answer text for this employee, so each question
            // can pick up its own answer.
            var answers = _unitOfWork.Repository<OrientationQuestionAnswer>().GetAllQueryable()
                .Where(p => p.OrientationCode == orientaionCode && p.EmployeCode == employeeCode)
                .ToDictionary(p => p.QuestionTemplateCode, p => p.QuestionAnswer);
            // Questions the employee has not answered get a null QuestionAnswer from
            // GetValueOrDefault, and a question without a file gets FileCode 0.
            return questions.Select(p => new OrientationsQuestionDto
            {
                OrientationQuestionCode = p.OrientationQuestionCode,
                QuestionTemplateCode = p.QuestionTemplateCode,
                OrientationCode = p.OrientationCode,
                FileCode = p.FileCode ?? 0,
                QuestionTypeCode = p.QuestionTemplateCodeNavigation.QuestionTypeCode,
                QuestionTypeName = isArabic ? p.QuestionTemplateCodeNavigation.QuestionTypeNavigation.Arabic_Name : p.QuestionTemplateCodeNavigation.QuestionTypeNavigation.Name,
                QuestionKind = p.QuestionTemplateCodeNavigation.QuestionKind,
                QuestionDescription = isArabic ? p.QuestionTemplateCodeNavigation.QuestionDescription_Arabic : p.QuestionTemplateCodeNavigation.QuestionDescription,
                QuestionGrade = p.QuestionTemplateCodeNavigation.QuestionGrade,
                QuestionTemplate = _mapper.Map<QuestionTemplateDtoAdditionalHR>(p.QuestionTemplateCodeNavigation),
                QuestionAnswer = answers.GetValueOrDefault(p.QuestionTemplateCode),
                OrientationName = isArabic ? p.OrientationCodeNavigation.Arabic_Name : p.OrientationCodeNavigation.Name
            }).ToList();
        }

        /// <summary>
        /// Throws MsgNoData instead of returning false when the employee has no such orientation.
        /// </summary>
        public bool IsEmployeOrientationClosed(int orientaionCode, int employeCode)
        {
            var employeeOrientation = _unitOfWork.Repository<EmployeeOrientation>().GetAllQueryable().Where(p => p.OrientationCode == orientaionCode && p.EmployeCode == employeCode).FirstOrDefault();
            if (employeeOrientation == null) throw new CustomException(CommonRes.MsgNoData);
            return employeeOrientation.Closed;
        }
        /// <summary>
        /// Reads a file from the orientation's folder under the branch folder and returns it as
        /// Base64 with a content type taken from its extension.
        /// </summary>
        public FileMediaResult GetFileMedia(string fileName, int orientationCode)
        {
            var folder = Path.GetFullPath($"{DAL.AdditionalHR.ApplicationContext.AppConfiguration.BranchFolder}/OrientationFils/{orientationCode}");
            var path = Path.GetFullPath(Path.Combine(folder, fileName));
            // The trailing separator keeps sibling folders out: for folder ".../12", a path in
            // ".../123" does not start with ".../12/". A name such as "../x", which resolves
            // outside the folder, is rejected with MsgNoData.
            var folderPrefix = folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!path.StartsWith(folderPrefix, StringComparison.Ordinal))
            {
                throw new CustomException(CommonRes.MsgNoData);
            }
            var base64 = Convert.ToBase64String(File.ReadAllBytes(path));
            var provider = new FileExtensionContentTypeProvider();
            string contentType;
            // Unknown extensions fall back to the generic binary type.
            if (!provider.TryGetContentType(path, out contentType))
            {
                contentType = "application/octet-stream";
            }
            return new FileMediaResult
            {
                FileName = fileName,
                ContentType = contentType,
                Base64 = base64
            };
        }
    }
}
