/*
 * Adds a required EmployeeSurveyCode column to Survey.EmployeeSurveyQuestionAnswer, indexes it and
 * makes it a foreign key to Survey.EmployeeSurvey, linking each answer to one survey. Down undoes
 * these steps in reverse order.
 */
#nullable disable
using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.AdditionalHR.Migrations;

/// <inheritdoc />
public partial class EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows receive 0, so an EmployeeSurvey with code 0 must exist before the foreign
        // key below can be added over them.
        migrationBuilder.AddColumn<int>(
            name: "EmployeeSurveyCode",
            schema: "Survey",
            table: "EmployeeSurveyQuestionAnswer",
            type: "int",
            nullable: false,
            defaultValue: 0);

        // The index covers the foreign-key column, serving joins from answers to surveys and the
        // lookups made when a survey row is deleted.
        migrationBuilder.CreateIndex(
            name: "IX_EmployeeSurveyQuestionAnswer_EmployeeSurveyCode",
            schema: "Survey",
            table: "EmployeeSurveyQuestionAnswer",
            column: "EmployeeSurveyCode");

        // Restrict makes the database refuse to delete a survey that still has answers, instead of
        // removing the answers with it.
        migrationBuilder.AddForeignKey(
            name: "FK_EmployeeSurveyQuestionAnswer_EmployeeSurvey_EmployeeSurveyCode",
            schema: "Survey",
            table: "EmployeeSurveyQuestionAnswer",
            column: "EmployeeSurveyCode",
            principalSchema: "Survey",
            principalTable: "EmployeeSurvey",
            principalColumn: "EmployeeSurveyCode",
            onDelete: ReferentialAction.Restrict);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The constraint is dropped first because the column it references cannot be dropped while
        // the constraint exists.
        migrationBuilder.DropForeignKey(
            name: "FK_EmployeeSurveyQuestionAnswer_EmployeeSurvey_EmployeeSurveyCode",
            schema: "Survey",
            table: "EmployeeSurveyQuestionAnswer");

        migrationBuilder.DropIndex(
            name: "IX_EmployeeSurveyQuestionAnswer_EmployeeSurveyCode",
            schema: "Survey",
            table: "EmployeeSurveyQuestionAnswer");

        // Dropping the column discards every stored answer-to-survey link.
        migrationBuilder.DropColumn(
            name: "EmployeeSurveyCode",
            schema: "Survey",
            table: "EmployeeSurveyQuestionAnswer");
    }
}
