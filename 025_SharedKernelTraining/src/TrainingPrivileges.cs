/*
 * Privilege codes for the training area, one enum member per code. Most entities get five
 * consecutive codes in View, Add, Edit, Delete, Save order, for example Trainer 24007 to 24011.
 * Declaration order does not follow numeric order, so check every value before adding one, because
 * C# accepts duplicate enum values without error.
 */
namespace SharedKernel.Training
{
    public enum TrainingPrivileges
    {
        AcademicYearView = 24081,
        AcademicYearAdd = 24082,
        AcademicYearEdit = 24083,
        AcademicYearDelete = 24084,
        AcademicYearSave = 24085,    
        /// <summary>
        /// CourseCategory codes 24001 to 24005 are the lowest here, even though they are declared
        /// after AcademicYear.
        /// </summary>
        CourseCategoryView= 24001,
        CourseCategoryAdd= 24002,
        CourseCategoryEdit= 24003,
        CourseCategoryDelete= 24004,
        CourseCategorySave= 24005,
        TrainerView = 24007,
        TrainerAdd = 24008,
        TrainerEdit = 24009,
        TrainerDelete = 24010,
        TrainerSave = 24011,
        CourseView = 24017,
        CourseAdd = 24018,
        CourseEdit = 24019,
        CourseDelete = 24020,
        CourseSave = 24021,      
        CoursePlanView = 24023,
        CoursePlanAdd = 24024,
        CoursePlanEdit = 24025,
        CoursePlanDelete = 24026,
        CoursePlanSave = 24027,       
        CourseMediaView = 24029,
        CourseMediaAdd = 24030,
        CourseMediaEdit = 24031,
        CourseMediaDelete = 24032,
        CourseMediaSave = 24033,
        CoursePlanMediaView = 24049,
        CoursePlanMediaAdd = 24050,
        CoursePlanMediaEdit = 24051,
        CoursePlanMediaDelete = 24052,
        CoursePlanMediaSave = 24053,
        CoursePlanRegistrationView = 24055, 
        CoursePlanRegistrationAdd = 24056,
        CoursePlanRegistrationEdit = 24057,
        CoursePlanRegistrationDelete = 24058,
        CoursePlanRegistrationSave = 24059,
        CoursePlanSessionView = 24061, 
        CoursePlanSessionAdd = 24062,
        CoursePlanSessionEdit = 24063,
        CoursePlanSessionDelete = 24064,
        CoursePlanSessionSave = 24065,
        /// <summary>
        /// The attendance and degree blocks sit numerically below CoursePlanMedia even though they
        /// are declared after it.
        /// </summary>
        CoursePlanEmployeeAttendanceView= 24043,
        CoursePlanEmployeeAttendanceAdd= 24044,
        CoursePlanEmployeeAttendanceEdit= 24045,
        CoursePlanEmployeeAttendanceDelete= 24046,
        CoursePlanEmployeeAttendanceSave = 24047,
        CoursePlanEmployeeDegreeView= 24037,
        CoursePlanEmployeeDegreeAdd= 24038,
        CoursePlanEmployeeDegreeEdit= 24039,
        CoursePlanEmployeeDegreeDelete= 24040,
        CoursePlanEmployeeDegreeSave= 24041,
        /// <summary>
        /// From here the entries break the five-code pattern, and RegistrationForOthers has three
        /// codes, 24066 to 24068.
        /// </summary>
        RegistrationForOthersView= 24066,
        RegistrationForOthersSave= 24067,
        RegistrationForOthersCancellation = 24068,
        /// <summary>
        /// No member has 24069, and 24070 and 24071 are single codes.
        /// </summary>
        TransferCoursePlanRegistrarsManagement= 24070,
         DeleteCoursePlanRegistrarsManagement = 24071,
         RequiredPositionCoursesView = 24087
    }
}
