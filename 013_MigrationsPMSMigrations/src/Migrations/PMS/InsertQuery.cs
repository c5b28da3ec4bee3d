/*
 * Builds T-SQL seed scripts for lookup tables in the Appraisal and PMS schemas, each method
 * returning one script as a string for a caller to execute. Every method writes statements into a
 * StringBuilder, one per line, and returns the text without touching a database. Most scripts
 * insert fixed rows with explicit codes and English and Arabic names, wrapping the inserts in
 * IDENTITY_INSERT ON and OFF. One script instead updates the IsGeneral flag on every row of two
 * tables.
 */
namespace Migrations.PMS
{
    public static class InsertQuery
    {
        public static string GetInsertQueryForHowToMeasure()
        {

            // AppendLine ends each statement with Environment.NewLine, so the statements run as
            // one batch separated only by line breaks, which T-SQL accepts without semicolons.
            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // IDENTITY_INSERT lets the INSERTs supply their own codes instead of generated ones.
            // It is switched OFF at the end because SQL Server allows it ON for only one table per
            // session. Without the OFF line, the next seed script would fail when it enables it
            // for another table.
            b
            .AppendLine("SET IDENTITY_INSERT [Appraisal].[Trgt_HowToMeasures] ON")
            .AppendLine("INSERT [Appraisal].[Trgt_HowToMeasures] ([HowToMeasureCode], [Name], [Arabic_Name]) VALUES (N'1', N'Figure', N'Figure')")
            .AppendLine("INSERT [Appraisal].[Trgt_HowToMeasures] ([HowToMeasureCode], [Name], [Arabic_Name]) VALUES (N'2', N'Saving', N'Saving')")
            .AppendLine("SET IDENTITY_INSERT [Appraisal].[Trgt_HowToMeasures] OFF");

            return b.ToString();
        }
        public static string GetInsertQueryForTargetValueType()
        {

            // Seeds the codes 1 and 2. The MeasureTypes script refers to these codes through its
            // TargetValueTypeCode column.
            System.Text.StringBuilder b = new System.Text.StringBuilder();

            b
                .AppendLine("SET IDENTITY_INSERT [Appraisal].[Trgt_TargetValueTypes] ON")
                .AppendLine("INSERT [Appraisal].[Trgt_TargetValueTypes] ([TargetValueTypeCode], [Name], [Arabic_Name]) VALUES (N'1', N'Date', N'تاريخ')")
                .AppendLine("INSERT [Appraisal].[Trgt_TargetValueTypes] ([TargetValueTypeCode], [Name], [Arabic_Name]) VALUES (N'2', N'Numeric', N'رقمي')")
                .AppendLine("SET IDENTITY_INSERT [Appraisal].[Trgt_TargetValueTypes] OFF");

            return b.ToString();
        }
        public static string GetInsertQueryForMeasureType()
        {

            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // The fourth and fifth values are HowToMeasureCode and TargetValueTypeCode, and every
            // one of them is a code seeded by the two methods above. For example, row 3 uses 2 and
            // 2, so it refers to HowToMeasure code 2 and TargetValueType code 2. If those columns
            // carry foreign keys, those two scripts must run before this one. Audit_CreationDate
            // is set on the server by GETDATE() when the script runs.
            b
                .AppendLine("SET IDENTITY_INSERT [Appraisal].[Trgt_MeasureTypes] ON")
                .AppendLine("INSERT [Appraisal].[Trgt_MeasureTypes] ([MeasureTypeCode], [Name], [Arabic_Name],[HowToMeasureCode],[TargetValueTypeCode],[IsPredeFined],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (N'1', N'Date',N'Date',2,1,1,1,GETDATE())")
                .AppendLine("INSERT [Appraisal].[Trgt_MeasureTypes] ([MeasureTypeCode], [Name], [Arabic_Name],[HowToMeasureCode],[TargetValueTypeCode],[IsPredeFined],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (N'2', N'Figure',N'Figure',1,2,1,1,GETDATE())")
                .AppendLine("INSERT [Appraisal].[Trgt_MeasureTypes] ([MeasureTypeCode], [Name], [Arabic_Name],[HowToMeasureCode],[TargetValueTypeCode],[IsPredeFined],[Audit_CreatedBy],[Audit_CreationDate]) VALUES (N'3', N'Saving',N'Saving',2,2,1,1,GETDATE())")
                .AppendLine("SET IDENTITY_INSERT [Appraisal].[Trgt_MeasureTypes] OFF");

            return b.ToString();
        }
        public static string GetInsertQueryForMeasureToolType()
        {

            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // These codes are written as bare integers, while the Appraisal scripts quote theirs
            // as N'1'-style literals.
            b
                .AppendLine("SET IDENTITY_INSERT [PMS].[MeasureToolTypes] ON")
                .AppendLine("INSERT [PMS].[MeasureToolTypes] ([MeasureTypeCode], [Name], [Arabic_Name]) VALUES (1, N'Number', N'رقم')")
                .AppendLine("INSERT [PMS].[MeasureToolTypes] ([MeasureTypeCode], [Name], [Arabic_Name]) VALUES (2, N'Rate', N'معدل')")
                .AppendLine("INSERT [PMS].[MeasureToolTypes] ([MeasureTypeCode], [Name], [Arabic_Name]) VALUES (3, N'Amount', N'مبلغ')")
                .AppendLine("SET IDENTITY_INSERT [PMS].[MeasureToolTypes] OFF");

            return b.ToString();
        }
        public static string GetInsertQueryForCompetencyRules()
        {

            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // Each script leaves IDENTITY_INSERT OFF, so this one can run right after the
            // MeasureToolTypes script in the same session.
            b
                .AppendLine("SET IDENTITY_INSERT [PMS].[CompetencyRules] ON")
                .AppendLine("INSERT [PMS].[CompetencyRules] ([CompetencyRuleCode], [Name], [Arabic_Name]) VALUES (1, N'Competency Indicators', N'مؤشرات الكفاءة')")
                .AppendLine("INSERT [PMS].[CompetencyRules] ([CompetencyRuleCode], [Name], [Arabic_Name]) VALUES (2, N'Attendance Rules', N'قواعد الحضور')")
                .AppendLine("INSERT [PMS].[CompetencyRules] ([CompetencyRuleCode], [Name], [Arabic_Name]) VALUES (3, N'Activities Bonus', N'الحوافز')")
                .AppendLine("SET IDENTITY_INSERT [PMS].[CompetencyRules] OFF");

            return b.ToString();
        }
        public static string GetInsertQueryForKPICalculationMethods()
        {

            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // Only two calculation methods are seeded, with codes 1 and 2.
            b
                .AppendLine("SET IDENTITY_INSERT [PMS].[KPICalculationMethods] ON")
                .AppendLine("INSERT [PMS].[KPICalculationMethods] ([CalculationMethodCode], [Name], [Arabic_Name]) VALUES (1, N'Target +', N'Target +')")
                .AppendLine("INSERT [PMS].[KPICalculationMethods] ([CalculationMethodCode], [Name], [Arabic_Name]) VALUES (2, N'Saving -', N'Saving -')")
                .AppendLine("SET IDENTITY_INSERT [PMS].[KPICalculationMethods] OFF");

            return b.ToString();
        }
        public static string GetUpdateQueryForKPIElementAndObjectiveIsGeneral()
        {

            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // Neither statement has a WHERE clause, so IsGeneral becomes 1 on every row already in
            // KPIElements and in Objectives. Rows added after this runs are not affected.
            b
                .AppendLine("update[PMS].[KPIElements] set[IsGeneral] = 1")
                .AppendLine("update[PMS].Objectives set[IsGeneral] = 1");

            return b.ToString();
        }
        public static string GetUpdateQueryForEvaluationTypes()
        {

            System.Text.StringBuilder b = new System.Text.StringBuilder();

            // Despite the method name, this builds inserts, not updates. Four evaluation types are
            // created, and codes 3 and 4 are stored with IsActive 0 while codes 1 and 2 are stored
            // with 1.
            b
                .AppendLine(" SET IDENTITY_INSERT[PMS].[EvaluationTypes] ON ")
                .AppendLine(" INSERT [PMS].[EvaluationTypes] ([EvaluationTypeCode], [Name], [Arabic_Name], [IsActive]) VALUES (1, N'Self Evaluation', N'تقييم الذات', 1)")
                .AppendLine(" INSERT [PMS].[EvaluationTypes] ([EvaluationTypeCode], [Name], [Arabic_Name], [IsActive]) VALUES (2, N'Managers Evaluation', N'تقييم المديرين', 1)")
                .AppendLine(" INSERT [PMS].[EvaluationTypes] ([EvaluationTypeCode], [Name], [Arabic_Name], [IsActive]) VALUES (3, N'Subordinates Evaluation', N'تقييم المرؤوسين', 0)")
                .AppendLine(" INSERT [PMS].[EvaluationTypes] ([EvaluationTypeCode], [Name], [Arabic_Name], [IsActive]) VALUES (4, N'Peers Evaluation', N'تقييم الزملاء', 0)")
                .AppendLine(" SET IDENTITY_INSERT [PMS].[EvaluationTypes] OFF");

            return b.ToString();
        }

    }
}
