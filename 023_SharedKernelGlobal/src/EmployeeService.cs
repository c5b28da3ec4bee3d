// Permission codes of the PMS screens, named by the controllers as SharedKernel.Global.EmployeeService.PerformanceSystem.X.
namespace SharedKernel.Global
{
    /// <summary>
    /// Codes end in 1 to 4 for Search, Add, Edit and Delete, one block of ten per screen:
    /// Competency takes 26291 to 26294 and CompetencyElement 26301 to 26304.
    /// </summary>
    public static class EmployeeService
    {
        public static class PerformanceSystem
        {
            public static class Competency
            {
                public const int Search = 26291;
                public const int Add = 26292;
                public const int Edit = 26293;
                public const int Delete = 26294;
            }

            public static class CompetencyElement
            {
                public const int Search = 26301;
                public const int Add = 26302;
                public const int Edit = 26303;
                public const int Delete = 26304;
            }

            /// <summary>
            /// Has only Details and Edit, at 26311 and 26312; this Competency family is separate
            /// from SharedPermission.Competency at 26221.
            /// </summary>
            public static class CompetencyManagerEvaluation
            {
                public const int Details = 26311;
                public const int Edit = 26312;
            }
        }
    }
}
