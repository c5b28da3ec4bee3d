using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251013113248_UpdateAnswerTextCoulmnEmployeeSurveyQuestionAnswer")]
    public partial class UpdateAnswerTextCoulmnEmployeeSurveyQuestionAnswer : Migration
    {

    }
}
