using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations;

public partial class SurveyQuestionAnswerTable : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropForeignKey(
            name: "FK_EmployeeSurvey_Employees_EmployeeCode",
            schema: "Survey",
            table: "EmployeeSurvey");

        migrationBuilder.DropForeignKey(
            name: "FK_EmployeeSurvey_Survey_SurveyCode",
            schema: "Survey",
            table: "EmployeeSurvey");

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

        migrationBuilder.CreateTable(
            name: "SurveyQuestionAnswer",
            schema: "Survey",
            columns: table => new
            {
                SurveyQuestionAnswerCode = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                EmployeeCode = table.Column<int>(type: "int", nullable: false),
                SurveyCode = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SurveyQuestionAnswer", x => x.SurveyQuestionAnswerCode);
                table.ForeignKey(
                    name: "FK_SurveyQuestionAnswer_Employees_EmployeeCode",
                    column: x => x.EmployeeCode,
                    principalTable: "Employees",
                    principalColumn: "EmployeeCode",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_SurveyQuestionAnswer_Survey_SurveyCode",
                    column: x => x.SurveyCode,
                    principalSchema: "Survey",
                    principalTable: "Survey",
                    principalColumn: "SurveyCode",
                    onDelete: ReferentialAction.Cascade);
            });

        migrationBuilder.CreateIndex(
            name: "IX_SurveyQuestionAnswer_EmployeeCode",
            schema: "Survey",
            table: "SurveyQuestionAnswer",
            column: "EmployeeCode");

        migrationBuilder.CreateIndex(
            name: "IX_SurveyQuestionAnswer_SurveyCode",
            schema: "Survey",
            table: "SurveyQuestionAnswer",
            column: "SurveyCode");

        migrationBuilder.AddForeignKey(
            name: "FK_EmployeeSurvey_Employees_EmployeeCode",
            schema: "Survey",
            table: "EmployeeSurvey",
            column: "EmployeeCode",
            principalTable: "Employees",
            principalColumn: "EmployeeCode",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_EmployeeSurvey_Survey_SurveyCode",
            schema: "Survey",
            table: "EmployeeSurvey",
            column: "SurveyCode",
            principalSchema: "Survey",
            principalTable: "Survey",
            principalColumn: "SurveyCode",
            onDelete: ReferentialAction.Cascade);

        migrationBuilder.AddForeignKey(
            name: "FK_Survey_EmployeeRuleFilter_EmployeeRuleFilterId",
            schema: "Survey",
            table: "Survey",
            column: "EmployeeRuleFilterId",
            principalTable: "EmployeeRuleFilter",
            principalColumn: "EmployeeRuleFilterId",
            onDelete: ReferentialAction.Cascade);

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

        migrationBuilder.AddForeignKey(
            name: "FK_SurveyQuestion_Survey_SurveyCode",
            schema: "Survey",
            table: "SurveyQuestion",
            column: "SurveyCode",
            principalSchema: "Survey",
            principalTable: "Survey",
            principalColumn: "SurveyCode",
            onDelete: ReferentialAction.Cascade);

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
