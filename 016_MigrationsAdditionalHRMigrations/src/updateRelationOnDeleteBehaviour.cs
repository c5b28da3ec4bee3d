/*
 * Switches every foreign key between the Survey-schema tables and their principals from cascading
 * deletes to restricted deletes, and back again on rollback. Up and Down follow the same two-phase
 * shape: drop all eleven constraints, then re-create each one under the same name with the new
 * delete rule. MigrationBuilder has no operation for altering an existing foreign key, so
 * drop-and-add is how the rule changes. Only constraint definitions change: no columns, indexes or
 * data are touched. The DbContext and Migration attributes bind this step to AdditionalHRContext
 * and fix its place in the migration sequence by its identifier.
 */
#nullable disable

using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251015074045_updateRelationOnDeleteBehaviour")]
    public partial class updateRelationOnDeleteBehaviour : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All drops run before any add because each constraint is re-created under its old
            // name. Adding a constraint while one with that name still exists on the schema would
            // fail, so this order must be kept.
            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurvey_Employees_EmployeeCode",
                schema: "Survey",
                table: "EmployeeSurvey");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurvey_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurvey");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");

            // Survey is both a dependent, here and in the next drop, and a principal for three
            // other tables. Its own outgoing keys are re-created too, so the new rule applies in
            // both directions around it.
            migrationBuilder.DropForeignKey(
                name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey");

            migrationBuilder.DropForeignKey(
                name: "FK_Survey_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "Survey");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_Survey_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyTypeCategory");

            // From here each key is re-created with Restrict, so a principal row that still has
            // dependents can no longer be deleted. Employees has no principalSchema, unlike the
            // Survey-schema principals, so the provider's default schema applies to it. For
            // example, deleting an employee who still has an EmployeeSurvey row is now rejected,
            // where before that row was removed with the employee.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurvey_Employees_EmployeeCode",
                schema: "Survey",
                table: "EmployeeSurvey",
                column: "EmployeeCode",
                principalTable: "Employees",
                principalColumn: "EmployeeCode",
                onDelete: ReferentialAction.Restrict);

            // Survey is the principal for this key and for the ones added for
            // EmployeeSurveyQuestionAnswer and SurveyQuestion. After Up, deleting a Survey row
            // succeeds only once its rows in all three tables are gone. Callers must remove those
            // dependents first or the delete fails.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurvey_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurvey",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Restrict);

            // Rec_QuestionTemplate is referenced both here and from SurveyQuestion, with no
            // principalSchema set. After Up, a question template used by any answer or survey
            // question cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "QuestionTemplateCode",
                principalTable: "Rec_QuestionTemplate",
                principalColumn: "QuestionTemplateCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Restrict);

            // Like Employees and Rec_QuestionTemplate, EmployeeRuleFilter is named without a
            // schema. A filter still attached to a survey can no longer be deleted. Under Cascade,
            // deleting it removed the survey, and that could spread further to the survey's own
            // dependents.
            migrationBuilder.AddForeignKey(
                name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey",
                column: "EmployeeRuleFilterId",
                principalTable: "EmployeeRuleFilter",
                principalColumn: "EmployeeRuleFilterId",
                onDelete: ReferentialAction.Restrict);

            // SurveyType is referenced here and from SurveyTypeCategory. A type can only be
            // deleted once no Survey row and no SurveyTypeCategory row points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_Survey_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "Survey",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "QuestionTemplateCode",
                principalTable: "Rec_QuestionTemplate",
                principalColumn: "QuestionTemplateCode",
                onDelete: ReferentialAction.Restrict);

            // Up gives this key Restrict explicitly. Down re-creates it without a delete rule,
            // unlike its ten siblings, so the two directions differ for this one constraint.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCategoryCode",
                principalSchema: "Survey",
                principalTable: "SurveyCategory",
                principalColumn: "SurveyCategoryCode",
                onDelete: ReferentialAction.Restrict);

            // This is the third Survey-to-dependent link re-created with Restrict. Together with
            // those for EmployeeSurvey and EmployeeSurveyQuestionAnswer, it closes every path by
            // which deleting a survey once removed rows in other tables.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_Survey_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Restrict);

            // SurveyTypeCategory rows link a type to a category. Both keys on it are restricted,
            // so deleting either a category or a type first needs its link rows removed.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyCategoryCode",
                principalSchema: "Survey",
                principalTable: "SurveyCategory",
                principalColumn: "SurveyCategoryCode",
                onDelete: ReferentialAction.Restrict);

            // This is the last add. After it, all eleven constraints exist again with the same
            // names and columns as before, and only their delete rule differs.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up in the same two phases. It drops the eleven restricted constraints by
            // the names Up created, so it expects Up to have run. Every drop again comes before
            // any add to avoid name clashes.
            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurvey_Employees_EmployeeCode",
                schema: "Survey",
                table: "EmployeeSurvey");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurvey_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurvey");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");

            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");

            migrationBuilder.DropForeignKey(
                name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey");

            migrationBuilder.DropForeignKey(
                name: "FK_Survey_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "Survey");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyQuestion_Survey_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory");

            migrationBuilder.DropForeignKey(
                name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyTypeCategory");

            // From here Down restores Cascade: deleting a principal row also deletes the rows that
            // reference it. For example, deleting an Employees row removes every EmployeeSurvey
            // row carrying that EmployeeCode.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurvey_Employees_EmployeeCode",
                schema: "Survey",
                table: "EmployeeSurvey",
                column: "EmployeeCode",
                principalTable: "Employees",
                principalColumn: "EmployeeCode",
                onDelete: ReferentialAction.Cascade);

            // With Cascade restored here and on the EmployeeSurveyQuestionAnswer and
            // SurveyQuestion keys, deleting one Survey row removes its rows in all three dependent
            // tables in one statement.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurvey_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurvey",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Cascade);

            // Deleting a Rec_QuestionTemplate row again removes its answers here and, through the
            // SurveyQuestion key below, its survey questions as well.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "QuestionTemplateCode",
                principalTable: "Rec_QuestionTemplate",
                principalColumn: "QuestionTemplateCode",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_Survey_SurveyCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Cascade);

            // Restoring Cascade here means that deleting an EmployeeRuleFilter row deletes the
            // surveys using it. Those surveys then cascade to their own employee surveys, answers
            // and questions.
            migrationBuilder.AddForeignKey(
                name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
                schema: "Survey",
                table: "Survey",
                column: "EmployeeRuleFilterId",
                principalTable: "EmployeeRuleFilter",
                principalColumn: "EmployeeRuleFilterId",
                onDelete: ReferentialAction.Cascade);

            // Deleting a SurveyType again removes its surveys here and its SurveyTypeCategory
            // links through the final key in this method.
            migrationBuilder.AddForeignKey(
                name: "FK_Survey_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "Survey",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_Rec_QuestionTemplate_QuestionTemplateCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "QuestionTemplateCode",
                principalTable: "Rec_QuestionTemplate",
                principalColumn: "QuestionTemplateCode",
                onDelete: ReferentialAction.Cascade);

            // No onDelete is passed here, so MigrationBuilder.AddForeignKey applies its default,
            // ReferentialAction.NoAction. A category that survey questions still reference
            // therefore cannot be deleted after rollback either, even though its other keys
            // cascade.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCategoryCode",
                principalSchema: "Survey",
                principalTable: "SurveyCategory",
                principalColumn: "SurveyCategoryCode");

            migrationBuilder.AddForeignKey(
                name: "FK_SurveyQuestion_Survey_SurveyCode",
                schema: "Survey",
                table: "SurveyQuestion",
                column: "SurveyCode",
                principalSchema: "Survey",
                principalTable: "Survey",
                principalColumn: "SurveyCode",
                onDelete: ReferentialAction.Cascade);

            // Both SurveyTypeCategory keys return to Cascade. Deleting a category or a type again
            // silently removes the link rows that join them.
            migrationBuilder.AddForeignKey(
                name: "FK_SurveyTypeCategory_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyCategoryCode",
                principalSchema: "Survey",
                principalTable: "SurveyCategory",
                principalColumn: "SurveyCategoryCode",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_SurveyTypeCategory_SurveyType_SurveyTypeCode",
                schema: "Survey",
                table: "SurveyTypeCategory",
                column: "SurveyTypeCode",
                principalSchema: "Survey",
                principalTable: "SurveyType",
                principalColumn: "SurveyTypeCode",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
