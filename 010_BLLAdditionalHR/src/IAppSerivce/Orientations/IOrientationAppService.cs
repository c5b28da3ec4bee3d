/*
 * Declares the administrative contract for orientations. It covers paged quick search, lookup by
 * id or by id and employee, add, edit, save and delete. It also manages an orientation's
 * questions, files and file subtitles, lists assigned employees, and reports closure. Besides
 * LogData it inherits ISendMailData, so an implementer carries mail settings alongside these
 * calls.
 */
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce;
using SharedKernel.Global.SendEmailSetting;
using Models.AdditionalHR.Orientations;
using Models.AdditionalHR;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;

namespace BLL.AdditionalHR.IAppSerivce.Orientations
{
    public interface IOrientationAppService : ILogData, ISendMailData
    {
        OrientationDto GetById(int id);
        List<OrientationsFilesSubtitleDto> GetOrientationSubtitledFiles(int orientationFileCode);
        PagingResult<OrientationDto> GetAll(QuickSearchDto quickSearch);
        List<EmployeeOrientationDto> GetEmployeesFromHiringDate(DateTime fromHiringDate, int? orientationCode, int durationDisplayOrientation);
        List<QuestionTemplateDtoAdditionalHR> GetOrientationsQuestion(int? questionTypeCode, int orientationCode);
        bool EmployeOrientationIsClosed(int orientationCode);
        int Edit(OrientationDto model);
        int Add(OrientationDto model);
        int Delete(int id);
        /// <summary>
        /// Unlike Add and Edit, Save also takes the acting user's code.
        /// </summary>
        int Save(OrientationDto model, int actionBy);
        /// <summary>
        /// The full namespace selects the SharedKernel.Global.Dto EmployeeListDto; closedStatus is
        /// nullable.
        /// </summary>
        List<SharedKernel.Global.Dto.EmployeeListDto> GetOrientationsEmployee(int orientationCode, int? closedStatus);
        int SaveOrientationsQuestion(List<OrientationsQuestionDto> orientationsQuestions);
        List<OrientationQuestionAnswerDto> GetListOrientationQuestionAnswerGrouping(int employeeCode, int orientationCode);
        List<OrientationFileDto> GetOrientationFiles(int? orientationCode);
        List<OrientationFileDto> GetOrientationFilesByOrientationCode(int orientationCode);
        /// <summary>
        /// Saves a batch of subtitles under one orientation code and takes the acting user's code.
        /// </summary>
        int SaveOrientationsFilesSubtitle(List<OrientationsFilesSubtitleDto> orientationsFilesSubtitle, int orientationCode, int actionBy);
        List<OrientationsFilesSubtitleDto> GetOrientationsFilesSubtitles(int orientationFileCode);
        OrientationDto GetByIdByEmployeeCode(int id, int employeeCode);
    }
}
