using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations;

/// <summary>
/// Добавлен справочник Objectives
/// </summary>
public partial class AddObjectives : Migration
{
    /// <summary>
    /// .ctor
    /// </summary>
    public AddObjectives()
    {
    }
}
