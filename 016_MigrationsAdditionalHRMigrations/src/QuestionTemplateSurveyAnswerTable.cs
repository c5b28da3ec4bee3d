using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    public partial class QuestionTemplateSurveyAnswerTable : Migration
    {
    }
}
