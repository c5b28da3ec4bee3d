/*
 * Maps GeneralType to the GeneralTypes table with GeneralTypeCode as its key, capping the key at
 * 20 characters and both name columns at 150.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;



using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration.NotDatabaseUpdatedConfigs
{
    public class GeneralTypeConfig : IEntityTypeConfiguration<GeneralType>
    {
        public void Configure(EntityTypeBuilder<GeneralType> builder)
        {
            builder.HasKey(e => e.GeneralTypeCode);


            builder.ToTable("GeneralTypes");

            builder.Property(e => e.GeneralTypeCode)
                .HasMaxLength(20);

            // HasColumnName repeats the property name, which pins the column to Arabic_Name even
            // if the property is later renamed.
            builder.Property(e => e.Arabic_Name)
                .HasMaxLength(150)
                .HasColumnName("Arabic_Name");

            builder.Property(e => e.Name)
                .HasMaxLength(150)
                ;
        }
    }
}
