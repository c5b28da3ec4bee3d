using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.AdditionalHR.Migrations;

[DbContext(typeof(AdditionalHRContext))]
[Migration("20251013070000_SurveyQuestionAnswerTable")]
public partial class SurveyQuestionAnswerTable : Migration;
