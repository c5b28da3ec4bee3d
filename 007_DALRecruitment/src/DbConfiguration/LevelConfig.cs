/*
 * Maps Level to dbo.Level keyed by LevelCode. Column names, types and nullability of every other
 * property follow EF Core conventions.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class LevelConfig : IEntityTypeConfiguration<Level>
    {
        public void Configure(EntityTypeBuilder<Level> builder)
        {

            builder.ToTable("Level", "dbo");

            builder.HasKey(c => c.LevelCode);

        }
    }
}
