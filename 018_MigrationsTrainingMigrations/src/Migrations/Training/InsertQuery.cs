/*
 * Holds a T-SQL script that creates the Training schema and its Courses table only when each is
 * absent, so running it again leaves the existing ones untouched.
 */
namespace Migrations.Training
{

    public static class InsertQuery
    {

        /// <summary>
        /// The schema is created through EXEC because CREATE SCHEMA must be the only statement in
        /// its batch. The table check uses OBJECT_ID with type 'U', which matches only user tables.
        /// </summary>
        public static string CheckIFNOTExistCreateTableCourses()
        {
            // CourseCode is an identity column starting at 1 and rising by 1, and it is the
            // clustered primary key. The closing GO is a batch separator read by client tools such
            // as sqlcmd, not by the server.
            return @"
                     IF SCHEMA_ID('Training') IS NULL
BEGIN
    EXEC('CREATE SCHEMA Training')
END

                IF OBJECT_ID('Training.Courses', 'U') IS NULL
                BEGIN
                    
                CREATE TABLE [Training].[Courses](
                [CourseCode] [int] IDENTITY(1,1) NOT NULL,[Name] [nvarchar](150) NOT NULL,[Arabic_Name] [nvarchar](150) NOT NULL,
                [CourseCategoryCode] [int] NOT NULL,[CourseInfo] [nvarchar](500) NULL,[CourseDescription] [nvarchar](500) NULL,
                [CourseLevel] [int] NOT NULL,[CourseRequirments] [nvarchar](500) NULL,[CourseContents] [nvarchar](500) NULL,
                [CoverPhotoFileName] [nvarchar](50) NULL,[Audit_CreatedBy] [int] NULL,[Audit_CreationDate] [datetime] NULL,
                [Audit_ModifiedBy] [int] NULL,[Audit_ModificationDate] [datetime] NULL,[AcademicYearCode] [int] NULL,
                    	
                CONSTRAINT [PK_Courses] PRIMARY KEY CLUSTERED 
                (
                [CourseCode] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]
                end
                GO
                    
                    ";
        }
    }

}
