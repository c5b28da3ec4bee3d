/*
 * Maps Org4 to the Org4 table keyed on Org4Code, capping code columns at 20 and names at 150, with
 * a database default for Closed.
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
    public class Org4Config : IEntityTypeConfiguration<Org4>
    {
        public void Configure(EntityTypeBuilder<Org4> builder)
        {
            builder.HasKey(e => e.Org4Code);


            builder.ToTable("Org4");

            builder.Property(e => e.Org4Code)
                .HasMaxLength(20);

            builder.Property(e => e.Arabic_Name)
                .HasMaxLength(150)
                .HasColumnName("Arabic_Name");

            // The database supplies 0 for Closed when EF leaves it out of an insert, which EF does
            // when the property holds its CLR default.
            builder.Property(e => e.Closed)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.FatherCode)
                .HasMaxLength(20)
                ;

            // MDT keeps its own column name but is stored as datetime instead of the provider's
            // default type.
            builder.Property(e => e.MDT)
                .HasColumnType("datetime")
                .HasColumnName("MDT")
                ;

            builder.Property(e => e.Name)
                .HasMaxLength(150)
                ;
        }
    }
}
