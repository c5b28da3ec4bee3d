/*
 * Builds the list of employee-course training needs that are not yet planned. It first finds the
 * employees the acting user may see, then collects two kinds of rows: courses their positions
 * require and courses they asked for. Each row is tagged with its source. Any employee-course pair
 * already in a required-position course plan is removed. The rows are then narrowed either by
 * quick search or by section and position. GetEmployeeDataByCourseCode reuses the same list for
 * one course and flattens it into code lists.
 */
using AutoMapper;
using BLL.Training._IAppServices;
using DAL.Training;
using Models.Training;
using Models.Training.Resource;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Log;
using SharedKernel.Training;


namespace BLL.Training.AppServices;

public class RequiredPositionCoursesService : IRequiredPositionCoursesService
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;
    public LogData LogData { get; set; }
    public RequiredPositionCoursesService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper     = mapper;
    }

    public List<PositionCourseRequestsDto> GetRequiredPositionCourses(RequiredPositionCoursesSearch search)
    {
        // A missing acting user becomes user code 0, and that code is used for every lookup below.
        var actionBy = search.ActionBy ?? 0;
        _unitOfWork.CommonRepo.GetLocationCodeByUserCode(actionBy, out int empCode);        
        _unitOfWork.CommonRepo.GetPositionIsActive().Select(x => x.PositionCode).ToList();

        // The stored configuration value for this key is read as a boolean and only passed on to
        // the accessible-employee lookup.
        var eitherPosOrCourseMandatory = Convert.ToBoolean(_unitOfWork.ConfigParametersRepo.GetConfigParameterValueByKey(Convert.ToString(ConfigParametersKeys.LocationManadatory)));

        // The acting user's location and employee code define whose accessible employees are
        // returned.
        var loginEmp = new EmployeeSearchDto
        {
            LocationCode = _unitOfWork.CommonRepo.GetLocationCodeByUserCode(actionBy, out int uempCode),
            EmpCode = uempCode
        };

        List<int> empCodes;
        // With an employee id, the accessible list is cut down to that one code. An id the caller
        // cannot access leaves no codes at all.
        if (search.SrchEmployeeId != null)
        {
             empCodes = _unitOfWork.CommonRepo.GetUserAccessibleEmployees(loginEmp, eitherPosOrCourseMandatory, actionBy, activeCode: 1)
                                        .Select(x => x.EmployeeCode)
                                        .Where(e => e == search.SrchEmployeeId)
                                        .ToList();
        } else
        {
             empCodes = _unitOfWork.CommonRepo.GetUserAccessibleEmployees(loginEmp, eitherPosOrCourseMandatory, actionBy, activeCode: 1)
                                            .Select(x => x.EmployeeCode)                                           
                                            .ToList();

        }

        // Name fields join code and name. For example, position code 12 with name Clerk gives
        // "12-Clerk", and quick search matches against these joined strings.
        var allPosListPlans = _unitOfWork.RequiredPositionCoursesRepo.GetPositionCoursesByEmployees(empCodes, 1, search.CourseCode)
            .Select(x => new PositionCourseRequestsDto
            {
                CourseCode = x.CourseCode,
                CourseCategoryCode = x.CourseCategoryCode,
                CourseName = x.CourseName,
                PositionCode = x.PositionCode,
                PositionName = x.PositionCode + "-" + x.PositionName,                
                SectionCode = x.SectionCode,
                SectionName = x.SectionCode + "-" + x.SectionName,            
                EmployeeCode = x.EmployeeCode,
                EmployeeName = x.EmployeeCode + "-" + x.EmployeeName,
                SourceType = TrainingCommonRes.PositionRequirementLabel,
                SourceTypeCode = (byte)SourceTypeEnum.PositionRequirement,
            })
            .ToList();
        // These are the same fields as the position rows, but they come from employee requests and
        // carry the request source label and code.
        var allRequestsListPlans = _unitOfWork.RequiredPositionCoursesRepo.GetTrainingCoursFormEmpolyeeRequests(empCodes, search.CourseCode)
           .Select(c => new PositionCourseRequestsDto
           {
               CourseCode = c.CourseCode,
               CourseCategoryCode = c.CourseCategoryCode, 
               CourseName = c.CourseName,
               PositionCode = c.PositionCode,
               PositionName = c.PositionCode + "-" + c.PositionName,
               SectionCode = c.SectionCode,
               SectionName = c.SectionCode + "-" + c.SectionName,
               EmployeeCode = c.EmployeeCode,
               EmployeeName = c.EmployeeCode + "-" + c.EmployeeName,
               SourceType = TrainingCommonRes.RequestRequirementLabel,
               SourceTypeCode = (byte)SourceTypeEnum.RequestRequirement,
           })
           .ToList();
        // Only plans flagged as required-position courses count as already planned. Each is
        // reduced to its course and its employees' codes.
        var existingPairs = _unitOfWork.CoursePlanRepository
                                 .GetIQueryable()
                                 .Where(x => x.IsRequiredPositionCourse == true)
                                 .Select(x => new
                                 {
                                     EmployeeCodes = x.CoursePlanEmployees.Select(e => e.EmployeeCode).ToList(),
                                     x.CourseCode
                                 })
                                 .ToList();

        // Each plan is flattened into (employee, course) tuples in a hash set. For example, a plan
        // for course 7 with employees 3 and 5 gives (3,7) and (5,7).
        var plannedPairs = existingPairs
            .SelectMany(cp => cp.EmployeeCodes.Select(empCode => (empCode, cp.CourseCode)))
            .ToHashSet();

        // Filter out any entries that exist in the planned pairs
        var allListPlans = allPosListPlans.Concat(allRequestsListPlans)
         .Where(x => !plannedPairs.Contains((x.EmployeeCode, x.CourseCode)))
         .ToList();


        // Quick search runs only when the flag is set and the text is non-empty; otherwise the
        // section and position filters apply. Codes must match exactly, while names match by
        // case-sensitive substring, so "12" also matches "12-Clerk".
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            allListPlans = allListPlans.Where(x => x.EmployeeCode.ToString() == search.SrchQuickSearch
              || x.EmployeeName.Contains(search.SrchQuickSearch)
              || x.SectionName.Contains(search.SrchQuickSearch)
              || x.SectionCode == search.SrchQuickSearch
              || x.PositionCode == search.SrchQuickSearch
              || x.PositionName.Contains(search.SrchQuickSearch)
              ).ToList();
        }
        else
        {
            // Section and position filters are combined, so a row must match both when both are
            // given.
            if (!string.IsNullOrEmpty(search.SrchSection))
            {
                allListPlans = allListPlans.Where(x => x.SectionCode.ToString() == search.SrchSection).ToList();
            }
            if (!string.IsNullOrEmpty(search.SrchPositionCode))
            {
                allListPlans = allListPlans.Where(x => x.PositionCode.ToString() == search.SrchPositionCode).ToList();
            }


        }


        return allListPlans;
    }

    /// <summary>
    /// The search carries only the course and the actor, so no employee, section or position filter
    /// applies. The category comes from the first row, or 0 when there are none. The three code
    /// lists are parallel by row and may repeat values.
    /// </summary>
    public RequiredPositionCourseItemDto GetEmployeeDataByCourseCode(int actionBy,int courseCode)
    {
        var search = new RequiredPositionCoursesSearch();
        search.CourseCode = courseCode;
        search.ActionBy = actionBy;
        var empsDataByCourse = GetRequiredPositionCourses(search);

        return new RequiredPositionCourseItemDto()
        {
            CourseCode = courseCode,
            CourseCategoryCode = empsDataByCourse.FirstOrDefault()?.CourseCategoryCode ?? 0,
            SectionCodes = empsDataByCourse.Select(x => x.SectionCode).ToList(),
            PositionCodes = empsDataByCourse.Select(x => x.PositionCode).ToList(),
            EmployeeCodes = empsDataByCourse.Select(x => x.EmployeeCode).ToList(),

        };




    }



}
