/*
 * Maps EvaluationParameter to Rec_EvaluationParameter with required English and Arabic names,
 * datetime audit columns and a link to its parameter type. The parameter is in turn the principal
 * for the choice and interview stage rows mapped in the other configurations.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class EvaluationParameterConfig : IEntityTypeConfiguration<EvaluationParameter>
    {
        public void Configure(EntityTypeBuilder<EvaluationParameter> builder)
        {
            builder.HasKey(e => e.EvaluationParameterCode);
            // No schema is passed, so this table falls under the model's default schema, while the
            // neighbouring configurations name dbo explicitly.
            builder.ToTable("Rec_EvaluationParameter");
            builder.Property(e => e.Arabic_Name)
                .IsRequired()
                .HasMaxLength(150);

            builder.Property(e => e.CreationDate).HasColumnType("datetime");

            builder.Property(e => e.ModificationDate).HasColumnType("datetime");

            builder.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(150);

            builder.HasOne(d => d.ParameterTypeNavigation)
                .WithMany(p => p.EvaluationParameters)
                .HasForeignKey(d => d.ParameterTypeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_EvaluationParameter_Rec_ParameterType");
        }
    }
}
