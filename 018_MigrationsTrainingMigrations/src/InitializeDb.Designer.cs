using DAL.Training.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.Training.Migrations
{
    [DbContext(typeof(TrainingContext))]
    [Migration("20231106130030_InitializeDb")]
    partial class InitializeDb
    {
    }
}
