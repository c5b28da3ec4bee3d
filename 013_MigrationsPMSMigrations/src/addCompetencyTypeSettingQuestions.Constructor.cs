/*
 * Gives this Entity Framework Core migration an explicit public parameterless constructor that
 * adds no work beyond the base Migration constructor.
 */
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.PMS.Migrations
{
    public partial class addCompetencyTypeSettingQuestions : Migration
    {
        public addCompetencyTypeSettingQuestions()
        {
        }
    }
}
