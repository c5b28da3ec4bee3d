using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.AdditionalHR.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AdditionalHRContext))]
    [Migration("20251013095116_EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey")]
    public partial class EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey : Migration
    {
        public EmployeeSurveyQuestionAnswerRelationWithEmployeeSurvey()
        {
        }
    }
}
