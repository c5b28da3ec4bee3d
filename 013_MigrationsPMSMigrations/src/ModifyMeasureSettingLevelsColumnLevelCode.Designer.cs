using System;
using DAL.PMS.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations
{
    [DbContext(typeof(PMSContext))]
    [Migration("20220707073230_ModifyMeasureSettingLevelsColumnLevelCode")]
    partial class ModifyMeasureSettingLevelsColumnLevelCode
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .UseIdentityColumns()
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.15");

            modelBuilder.Entity("DAL.PMS.Entities.HowToMeasure", b =>
                {
                    b.Property<int>("HowToMeasureCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("HowToMeasureCode");

                    b.ToTable("Trgt_HowToMeasures", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureCategory", b =>
                {
                    b.Property<int>("MeasureCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<DateTime>("EntryEndDate")
                        .HasColumnType("date");

                    b.Property<DateTime>("EntryStartDate")
                        .HasColumnType("date");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("MeasureCategoryCode");

                    b.ToTable("Trgt_MeasureCategories", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSetting", b =>
                {
                    b.Property<int>("MeasureSettingCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<double?>("DefaultContributionRate")
                        .HasMaxLength(50)
                        .HasColumnType("float");

                    b.Property<string>("DefaultLowerValue")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("DefaultTargetValue")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("DefaultUpperValue")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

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
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("Sequence")
                        .HasColumnType("int");

                    b.HasKey("MeasureSettingCode");

                    b.HasIndex("MeasureCategoryCode");

                    b.HasIndex("MeasureTypeCode");

                    b.ToTable("Trgt_MeasureSettings", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDepartment", b =>
                {
                    b.Property<int>("MeasureSettingDepartmentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("DepartmentCode")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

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
                        .UseIdentityColumn();

                    b.Property<string>("DivisionCode")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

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
                        .UseIdentityColumn();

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
                        .UseIdentityColumn();

                    b.Property<byte>("LevelCode")
                        .HasColumnType("tinyint");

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
                        .UseIdentityColumn();

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("MeasureSettingPositionCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingPositions", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingSection", b =>
                {
                    b.Property<int>("MeasureSettingSectionCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<int>("MeasureSettingCode")
                        .HasColumnType("int");

                    b.Property<string>("SectionCode")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.HasKey("MeasureSettingSectionCode");

                    b.HasIndex("MeasureSettingCode");

                    b.ToTable("Trgt_MeasureSettingSections", "Appraisal");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureType", b =>
                {
                    b.Property<int>("MeasureTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int>("HowToMeasureCode")
                        .HasColumnType("int");

                    b.Property<bool>("IsPredeFined")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bit")
                        .HasDefaultValue(false);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("TargetValueTypeCode");

                    b.ToTable("Trgt_TargetValueTypes", "Appraisal");
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.AppModule", b =>
                {
                    b.Property<int>("AppModuleCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<bool>("IsLicensed")
                        .HasColumnType("bit");

                    b.Property<string>("LicenseNumber")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.HasKey("AppModuleCode");

                    b.ToTable("AppModule", t => t.ExcludeFromMigrations());
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
                {
                    b.Property<int>("SecurityUserCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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

                    b.ToTable("SecurityUser", t => t.ExcludeFromMigrations());
                });

            modelBuilder.Entity("SharedKernel.Global.Entities.SystemMenu", b =>
                {
                    b.Property<int>("SystemMenuCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .UseIdentityColumn();

                    b.Property<string>("ActionName")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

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
                        .HasMaxLength(150)
                        .HasColumnType("nvarchar(150)");

                    b.Property<int?>("ParentID")
                        .HasColumnType("int");

                    b.Property<int?>("Sequence")
                        .HasColumnType("int");

                    b.Property<bool>("ShowInPrivilegePage")
                        .HasColumnType("bit");

                    b.HasKey("SystemMenuCode");

                    b.ToTable("SystemMenu", t => t.ExcludeFromMigrations());
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureCategory", b =>
                {
                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("MeasureCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

                            b1.Property<int>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime>("CreationDate")
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("MeasureCategoryCode");

                            b1.ToTable("Trgt_MeasureCategories");

                            b1.WithOwner()
                                .HasForeignKey("MeasureCategoryCode");
                        });

                    b.Navigation("Audit");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSetting", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureCategory", "MeasureCategory")
                        .WithMany("MeasureSettings")
                        .HasForeignKey("MeasureCategoryCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.HasOne("DAL.PMS.Entities.MeasureType", "MeasureType")
                        .WithMany("MeasureSettings")
                        .HasForeignKey("MeasureTypeCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("MeasureSettingCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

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

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDepartment", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingDepartments")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingDivision", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingDivisions")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingEmployee", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingEmployees")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingLevel", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingLevels")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingPosition", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingPositions")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureSettingSection", b =>
                {
                    b.HasOne("DAL.PMS.Entities.MeasureSetting", "MeasureSetting")
                        .WithMany("MeasureSettingSections")
                        .HasForeignKey("MeasureSettingCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.Navigation("MeasureSetting");
                });

            modelBuilder.Entity("DAL.PMS.Entities.MeasureType", b =>
                {
                    b.HasOne("DAL.PMS.Entities.HowToMeasure", "HowToMeasure")
                        .WithMany("MeasureTypes")
                        .HasForeignKey("HowToMeasureCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.HasOne("DAL.PMS.Entities.TargetValueType", "TargetValueType")
                        .WithMany("MeasureTypes")
                        .HasForeignKey("TargetValueTypeCode")
                        .OnDelete(DeleteBehavior.ClientSetNull)
                        .IsRequired();

                    b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("MeasureTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .UseIdentityColumn();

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
