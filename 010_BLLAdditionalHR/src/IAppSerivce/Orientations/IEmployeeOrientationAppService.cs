/*
 * Declares the employee side of orientations: an employee's orientation list, questions for an
 * orientation and optional file, saving answers, marking an orientation read with a closing date,
 * checking closure, and loading media by file name.
 */
using BLL.AdditionalHR.IAppSerivce;
using Models.AdditionalHR.Orientations;

namespace BLL.AdditionalHR.IAppSerivce.Orientations
{
    public interface IEmployeeOrientationAppService : ILogData
    {
        List<EmployeeOrientationDto> GetAll(int employeCode);
        int SaveOrientationQuestionAnswer(List<OrientationQuestionAnswerDto> questionLst);
        int SetEmployeeOrientationRead(int orientationCode, int employeeCode, DateTime closingDate);
        List<OrientationsQuestionDto> GetOrientationQuestion(int orientaionCode, int employeeCode, int? orientationFileCode);
        bool IsEmployeOrientationClosed(int orientaionCode, int employeCode);
        FileMediaResult GetFileMedia(string fileName, int orientationCode);
    }
}
