using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20220705092105_AddMeasureSettingTables")]
    partial class AddMeasureSettingTables
    {
        /// <summary>
        /// Holds the whole model as it stands after this step. The next migration is worked out by
        /// comparing against it, so hand edits here change what later migrations will generate.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Every identity column in the model starts at 1 and steps by 1. Identifiers are
            // limited to 128 characters, the SQL Server limit.
            modelBuilder
                .UseIdentityColumns(1L, 1)
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.15");

            // This entity and the other lookup tables (MeasureType, TargetValueType) belong to the
            // model but are not created in this step. They are listed so foreign keys to them can
            // be resolved.
            modelBuilder.Entity("DAL.PMS.Entities.HowToMeasure", b =>
                {
                    b.Property<int>("HowToMeasureCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.HasKey("HowToMeasureCode");

                    b.ToTable("Trgt_HowToMeasures", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureCategory", b =>
                {
                    b.Property<int>("MeasureCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<DateTime>("EntryEndDate")
                        .HasColumnType("date");

                    b.Property<DateTime>("EntryStartDate")
                        .HasColumnType("date");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.HasKey("MeasureCategoryCode");

                    b.ToTable("Trgt_MeasureCategories", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSetting", b =>
                {
                    b.Property<int>("MeasureSettingCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    // HasMaxLength has no effect on a float column. The column type is what
                    // counts.
                    b.Property<double?>("DefaultContributionRate")
                        .HasColumnType("float")
                        .HasMaxLength(50);

                    // The lower, target and upper defaults are kept as text up to 50 characters,
                    // not numbers, so nothing in the schema checks that they parse or that lower
                    // is not above upper.
                    b.Property<string>("DefaultLowerValue")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("DefaultTargetValue")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("DefaultUpperValue")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // With a database default of false and ValueGeneratedOnAdd, a false value in
                    // C# is not sent on insert, and the column default fills it in instead.
                    b.Property<bool>("IsSpecificEmployees")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<int>("MeasureCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("MeasureTypeCode")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<int>("Sequence")
                        .HasColumnType("int");

                    b.HasKey("MeasureSettingCode");

                    // Indexes for the two required foreign keys declared further down.
                    b.HasIndex("MeasureCategoryCode");

                    b.HasIndex("MeasureTypeCode");

                    b.ToTable("Trgt_MeasureSettings", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDepartment", b =>
                {
                    b.Property<int>("MeasureSettingDepartmentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("DepartmentCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.HasKey("MeasureSettingDepartmentCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingDepartments", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDivision", b =>
                {
                    b.Property<int>("MeasureSettingDivisionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("DivisionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.HasKey("MeasureSettingDivisionCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingDivisions", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingEmployee", b =>
                {
                    b.Property<int>("MeasureSettingEmployeeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<int>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.HasKey("MeasureSettingEmployeeCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingEmployees", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingLevel", b =>
                {
                    b.Property<int>("MeasureSettingLevelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("LevelCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.HasKey("MeasureSettingLevelCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingLevels", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingPosition", b =>
                {
                    b.Property<int>("MeasureSettingPositionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    b.HasKey("MeasureSettingPositionCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingPositions", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingSection", b =>
                {
                    b.Property<int>("MeasureSettingSectionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.Property<string>("SectionCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(200)")
                        .HasMaxLength(200);

                    b.HasKey("MeasureSettingSectionCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingSections", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureType", b =>
                {
                    b.Property<int>("MeasureTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<int>("HowToMeasureCode")
                        .HasColumnType("int");

                    // Same default pattern as IsSpecificEmployees. The property name is used as it
                    // stands, since it must match the column.
                    b.Property<bool>("IsPredeFined")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<int>("TargetValueTypeCode")
                        .HasColumnType("int");

                    b.HasKey("MeasureTypeCode");

                    b.HasIndex("HowToMeasureCode");

                    b.HasIndex("TargetValueTypeCode");

                    b.ToTable("Trgt_MeasureTypes", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.TargetValueType", b =>
                {
                    b.Property<int>("TargetValueTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.HasKey("TargetValueTypeCode");

                    b.ToTable("Trgt_TargetValueTypes", "Appraisal");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.AppModule", b =>
                {
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<bool>("IsLicensed")
                        .HasColumnType("bit");

                    b.Property<string>("LicenseNumber")
                        .HasColumnType("nvarchar(1000)")
                        .HasMaxLength(1000);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.HasKey("AppModuleCode");

                    // The shared AppModule, SecurityUser and SystemMenu tables are mapped so the
                    // context can query them, but ExcludeFromMigrations keeps every migration from
                    // creating, changing or dropping them.
                    b.ToTable("AppModule", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<int?>("DefaultMenuCode")
                        .HasColumnType("int");

                    b.Property<string>("Email")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("EmployeeCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAdmin")
                        .HasColumnType("bit");

                    b.Property<bool>("IsEditable")
                        .HasColumnType("bit");

                    b.Property<string>("Lang")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("MaxStorageSize")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<string>("Password")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("RecieveEmailNotifications")
                        .HasColumnType("bit");

                    b.Property<int>("SecurityGroupCode")
                        .HasColumnType("int");

                    b.Property<int>("SecurityLevel")
                        .HasColumnType("int");

                    b.Property<string>("SignaturePhoto")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Skin")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UserImage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("UserName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int?>("UserTypeCode")
                        .HasColumnType("int");

                    b.HasKey("SecurityUserCode");

                    b.ToTable("SecurityUser", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn(1L, 1);

                    b.Property<string>("ActionName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<string>("ControllerName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("HTTPMethod")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ImageURL")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsVisible")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(150)")
                        .HasMaxLength(150);

                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu", t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            // Audit is an owned type split into the owner's own table: its fields become the
            // Audit_ columns of Trgt_MeasureCategories, and it shares the owner's key. CreatedBy
            // and CreationDate are non-nullable here but nullable in the table. Because every
            // owned column is nullable, an all-null row is read back with a null Audit.
            modelBuilder.Entity("DAL.PMS.Entities.MeasureCategory", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            // This is the shared key that links the owned Audit back to its owner
                            // row. It is not a second identity column, even though the identity
                            // settings are repeated here.
                            b1.Property<int>("MeasureCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("MeasureCategoryCode");

                            // No schema is given, but this must be the same table as the owner's,
                            // Appraisal.Trgt_MeasureCategories, for the table split to work.
                            b1.ToTable("Trgt_MeasureCategories");

                            b1.WithOwner()
                                .HasForeignKey("MeasureCategoryCode");
                        });

                    b.Navigation("Audit");
                });

            // Both parent links are required and use Restrict, matching the foreign keys created
            // in Up. A setting cannot be saved without a category and a type.
            modelBuilder.Entity("DAL.PMS.Entities.MeasureSetting", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureCategory", "MeasureCategory")
                        .WithMany("MeasureSettings")
                        .HasForeignKey("MeasureCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.PMS.Entities.MeasureType", "MeasureType")
                        .WithMany("MeasureSettings")
                        .HasForeignKey("MeasureTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Same owned Audit pattern as categories, stored in the Audit_ columns of
                    // Trgt_MeasureSettings.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("MeasureSettingCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("MeasureSettingCode");

                            b1.ToTable("Trgt_MeasureSettings");

                            b1.WithOwner()
                                .HasForeignKey("MeasureSettingCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("MeasureCategory");

                    b.Navigation("MeasureType");
                });

            // Each link entity has a required parent with Restrict. To delete a setting, its rows
            // in all six link tables have to be removed first, because EF will not cascade the
            // delete.
            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDepartment", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingDepartments")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDivision", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingDivisions")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingEmployee", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingEmployees")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingLevel", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingLevels")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingPosition", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingPositions")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingSection", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingSections")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            // MeasureType needs both HowToMeasure and TargetValueType, and either parent is
            // blocked from deletion while a type still points at it.
            modelBuilder.Entity("DAL.PMS.Entities.MeasureType", b =>
                {
                    b.HasOne("DAL.PMS.Entities.HowToMeasure", "HowToMeasure")
                        .WithMany("MeasureTypes")
                        .HasForeignKey("HowToMeasureCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.PMS.Entities.TargetValueType", "TargetValueType")
                        .WithMany("MeasureTypes")
                        .HasForeignKey("TargetValueTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The same owned Audit pattern, stored in Trgt_MeasureTypes.
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("MeasureTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn(1L, 1);

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("MeasureTypeCode");

                            b1.ToTable("Trgt_MeasureTypes");

                            b1.WithOwner()
                                .HasForeignKey("MeasureTypeCode");
                        });

                    b.Navigation("Audit");

                    b.Navigation("HowToMeasure");

                    b.Navigation("TargetValueType");
                });

            modelBuilder.Entity("DAL.PMS.Entities.HowToMeasure", b =>
                {
                    b.Navigation("MeasureTypes");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureCategory", b =>
                {
                    b.Navigation("MeasureSettings");
                });

            // These six collections are the inverse sides of the link relations above. Loading
            // them is how the departments, divisions, employees, levels, positions and sections
            // tied to one setting are read.
            modelBuilder.Entity("DAL.PMS.Entities.MeasureSetting", b =>
                {
                    b.Navigation("MeasureSettingDepartments");

                    b.Navigation("MeasureSettingDivisions");

                    b.Navigation("MeasureSettingEmployees");

                    b.Navigation("MeasureSettingLevels");

                    b.Navigation("MeasureSettingPositions");

                    b.Navigation("MeasureSettingSections");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureType", b =>
                {
                    b.Navigation("MeasureSettings");
                });

            modelBuilder.Entity("DAL.PMS.Entities.TargetValueType", b =>
                {
                    b.Navigation("MeasureTypes");
                });
#pragma warning restore 612, 618
        }
    }
}
