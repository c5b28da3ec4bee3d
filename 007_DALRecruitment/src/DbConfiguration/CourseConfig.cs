/*
 * Maps the Course entity to the Training.Courses table. It sets the key, the length limit and
 * nullability of each text and code column, and folds the owned Audit value into the same rows.
 * Length limits come from shared PropertiesLengthFields constants, so changing one of them changes
 * every entity that uses it.
 */
using Dapper;
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.DbConfiguration
{
   public class CourseConfig : IEntityTypeConfiguration<Course>
   {
      public void Configure(EntityTypeBuilder<Course> builder)
      {


         builder.HasKey(e => e.CourseCode );
         // Courses lives in the Training schema, unlike the dbo tables mapped beside it.
         builder.ToTable("Courses", "Training");
         builder.HasKey(e => e.CourseCode);

         builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields .NameMaxLength );
        
         builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields .Arabic_NameMaxLength );
         
         builder.Property(c => c.CourseCategoryCode).IsRequired();
         
         // IsRequired(false) lets these four text columns hold NULL, while HasMaxLength still caps
         // any value that is stored.
         builder.Property(c => c.CourseInfo).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
         
         builder.Property(c => c.CourseDescription).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
         
         builder.Property(c => c.CourseRequirments).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
         
         builder.Property(c => c.CourseContents).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
         
         builder.Property(c => c.CourseLevel).IsRequired();

         builder.Property(c => c.CoverPhotoFileName).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);

         builder.Property(c => c.AcademicYearCode).IsRequired(false);


         // No HasColumnName is given, so the owned Audit fields take EF Core's default names, such
         // as Audit_CreatedBy, inside the Courses table.
         builder.OwnsOne(b => b.Audit);
         builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy)
                                               .IsRequired();
         builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
                                               .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
                                               .IsRequired();
         builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
                                               .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
                                               .IsRequired(false);
      }
   }




}
