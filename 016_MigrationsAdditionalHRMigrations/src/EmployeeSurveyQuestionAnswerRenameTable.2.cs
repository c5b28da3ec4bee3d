namespace Migrations.AdditionalHR.Migrations;

using DAL.AdditionalHR.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

/// <inheritdoc />
public partial class EmployeeSurveyQuestionAnswerRenameTable : Migration
{
    /// <summary>
    /// EF Core creates migrations by reflection, so a public parameterless constructor must stay
    /// available.
    /// </summary>
    public EmployeeSurveyQuestionAnswerRenameTable()
    {
        
    }
}
