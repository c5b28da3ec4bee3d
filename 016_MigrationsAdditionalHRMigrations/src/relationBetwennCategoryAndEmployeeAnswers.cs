/*
 * Links each employee survey answer to an optional survey category in the Survey schema. Up adds
 * the reference column, indexes it and ties it to SurveyCategory, and Down undoes these steps in
 * reverse order.
 */
using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251014120615_relationBetwennCategoryAndEmployeeAnswers")]
    public partial class relationBetwennCategoryAndEmployeeAnswers : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing answer rows take null and need no backfill, and answers may
            // have no category.
            migrationBuilder.AddColumn<int>(
                name: "SurveyCategoryCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                type: "int",
                nullable: true);

            // Indexes the foreign key column so looking up answers by category does not scan the
            // whole table.
            migrationBuilder.CreateIndex(
                name: "IX_EmployeeSurveyQuestionAnswer_SurveyCategoryCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "SurveyCategoryCode");

            // With Restrict, deleting a category that answers still reference fails instead of
            // cascading or clearing their codes.
            migrationBuilder.AddForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer",
                column: "SurveyCategoryCode",
                principalSchema: "Survey",
                principalTable: "SurveyCategory",
                principalColumn: "SurveyCategoryCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first because the constraint depends on the column removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_EmployeeSurveyQuestionAnswer_SurveyCategory_SurveyCategoryCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");

            migrationBuilder.DropIndex(
                name: "IX_EmployeeSurveyQuestionAnswer_SurveyCategoryCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");

            migrationBuilder.DropColumn(
                name: "SurveyCategoryCode",
                schema: "Survey",
                table: "EmployeeSurveyQuestionAnswer");
        }
    }
}
