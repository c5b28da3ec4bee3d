using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.AdditionalHR.ApplicationContext;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.AdditionalHR.Migrations
{
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251030135350_OrientationQuestionAnswer")]
    public partial class OrientationQuestionAnswer : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "OrientationQuestionAnswer",
                columns: table => new
                {
                    OrientationQuestionAnswerCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EmployeCode = table.Column<int>(type: "int", nullable: false),
                    OrientationCode = table.Column<int>(type: "int", nullable: false),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    AnswerGrade = table.Column<int>(type: "int", nullable: true),
                    IsTrue = table.Column<bool>(type: "bit", nullable: true),
                    QuestionAnswer = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrientationQuestionAnswer", x => x.OrientationQuestionAnswerCode);
                    table.ForeignKey(
                        name: "FK_OrientationQuestionAnswer_Employees",
                        column: x => x.EmployeCode,
                        principalTable: "Employees",
                        principalColumn: "EmployeeCode");
                    table.ForeignKey(
                        name: "FK_OrientationQuestionAnswer_Orientations",
                        column: x => x.OrientationCode,
                        principalTable: "Orientations",
                        principalColumn: "OrientationCode");
                    table.ForeignKey(
                        name: "FK_OrientationQuestionAnswer_Rec_QuestionTemplate",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode");
                });

            migrationBuilder.CreateIndex(
                name: "IX_OrientationQuestionAnswer_EmployeCode",
                table: "OrientationQuestionAnswer",
                column: "EmployeCode");

            migrationBuilder.CreateIndex(
                name: "IX_OrientationQuestionAnswer_OrientationCode",
                table: "OrientationQuestionAnswer",
                column: "OrientationCode");

            migrationBuilder.CreateIndex(
                name: "IX_OrientationQuestionAnswer_QuestionTemplateCode",
                table: "OrientationQuestionAnswer",
                column: "QuestionTemplateCode");
        }
    }
}
