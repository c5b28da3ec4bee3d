/*
 * Creates the QuestionTemplateSurvey table, which links question templates to survey types, and
 * drops it again on rollback. Up builds the table with its key and foreign keys in one step, and
 * Down reverses it by removing the whole table.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using System.Linq.Expressions;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250930100042_AddRatingAnswerToQuestionTemplateSurvey")]
    public partial class AddRatingAnswerToQuestionTemplateSurvey : Migration
    {
        /// <summary>
        /// RatingAnswerAdd defaults to false, so rows inserted without it store 0. ACTFLG defaults
        /// to 'Y', and CREDT and UPDDT default to the server's getdate(). Id is an identity column
        /// but is not part of the primary key.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "QuestionTemplateSurvey",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                    SurveyTypeCode = table.Column<string>(type: "nvarchar(6)", nullable: false),
                    NumOption = table.Column<int>(type: "int", nullable: false),
                    RatingAnswerAdd = table.Column<bool>(type: "bit", nullable: false, defaultValue: false),
                    DESCRIPTION = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    ACTFLG = table.Column<string>(type: "nvarchar(1)", unicode: false, maxLength: 1, nullable: true, defaultValueSql: "('Y')"),
                    REMK = table.Column<string>(type: "nvarchar(4000)", unicode: false, maxLength: 4000, nullable: true),
                    CREUSR = table.Column<string>(type: "nvarchar(6)", unicode: false, maxLength: 6, nullable: true),
                    CREDT = table.Column<DateTime>(type: "datetime", nullable: true, defaultValueSql: "(getdate())"),
                    UPDUSR = table.Column<string>(type: "nvarchar(6)", unicode: false, maxLength: 6, nullable: true),
                    UPDDT = table.Column<DateTime>(type: "datetime", nullable: true, defaultValueSql: "(getdate())")
                },
                constraints: table =>
                {
                    // The composite key lets a survey type include a given question template at
                    // most once. Because SurveyTypeCode comes first, the key's index serves
                    // lookups by survey type.
                    table.PrimaryKey("PK_QuestionTemplateSurvey", x => new { x.SurveyTypeCode, x.QuestionTemplateCode });
                    // Deleting a template from Rec_QuestionTemplate also deletes its rows in this
                    // table.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurvey_Rec_QuestionTemplate_QuestionTemplateCode",
                        column: x => x.QuestionTemplateCode,
                        principalTable: "Rec_QuestionTemplate",
                        principalColumn: "QuestionTemplateCode",
                        onDelete: ReferentialAction.Cascade);
                    // The referenced SurveyType table is in the Survey schema. Deleting a survey
                    // type cascades to its rows here.
                    table.ForeignKey(
                        name: "FK_QuestionTemplateSurvey_SurveyType_SurveyTypeCode",
                        column: x => x.SurveyTypeCode,
                        principalSchema: "Survey",
                        principalTable: "SurveyType",
                        principalColumn: "SurveyTypeCode",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards all of its link rows, while Rec_QuestionTemplate and
            // Survey.SurveyType stay unchanged.
            migrationBuilder.DropTable(
                name: "QuestionTemplateSurvey");
        }
    }
}
