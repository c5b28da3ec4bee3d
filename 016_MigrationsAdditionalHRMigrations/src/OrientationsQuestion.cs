/*
 * Adds the OrientationsQuestion table to the SQL Server database behind AdditionalHRContext and
 * records the full entity model that context has once that table exists. Up issues one CREATE
 * TABLE, with an identity key and two foreign keys, then adds two indexes on the foreign key
 * columns. BuildTargetModel rebuilds the model through ModelBuilder in three passes. The first
 * pass sets properties, keys, indexes and table mapping for each entity. The second adds
 * relationships and owned audit types, and the third adds the collection navigations on the
 * principal side. Most mapped tables carry ExcludeFromMigrations. They appear only so that
 * relationships to them can be described, and they never produce DDL from a migration.
 */
namespace Migrations.AdditionalHR.Migrations;

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

[DbContext(typeof(DAL.AdditionalHR.ApplicationContext.AdditionalHRContext))]
[Migration("20251102092608_OrientationsQuestion")]
public partial class OrientationsQuestion : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Both foreign keys are declared inside this one call. Rec_QuestionTemplate and
        // Orientations, with their key columns, must therefore already exist when Up runs, or the
        // CREATE TABLE statement fails. The columns here must match the OrientationsQuestion
        // entity block in BuildTargetModel so that the recorded model describes the schema Up
        // actually creates. That means non-nullable int keys and a nullable FileCode. FileCode can
        // be left NULL on insert and has no foreign key in this table.
        migrationBuilder.CreateTable(
            name: "OrientationsQuestion",
            columns: table => new
            {
                OrientationQuestionCode = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                OrientationCode = table.Column<int>(type: "int", nullable: false),
                QuestionTemplateCode = table.Column<int>(type: "int", nullable: false),
                FileCode = table.Column<int>(type: "int", nullable: true)
            },
            constraints: table =>
            {
                // The Identity annotation on OrientationQuestionCode means seed 1, increment 1.
                // The first inserted row gets 1, the next 2, and so on. SQL Server assigns the
                // value, so inserts must not supply it. The primary key sits on that generated
                // column alone. Nothing here makes the OrientationCode plus QuestionTemplateCode
                // pair unique, so the same template can be attached to the same orientation in
                // more than one row.
                table.PrimaryKey("PK_OrientationsQuestion", x => x.OrientationQuestionCode);
                // No onDelete argument is passed, so the constraint gets no referential action.
                // The database rejects deleting a Rec_QuestionTemplate row while any
                // OrientationsQuestion row still points at it, and those rows have to go first.
                // QuestionTemplateCode is non-nullable, so every row must name an existing
                // template at insert time.
                table.ForeignKey(
                    name: "FK_OrientationsQuestion_Rec_QuestionTemplate",
                    column: x => x.QuestionTemplateCode,
                    principalTable: "Rec_QuestionTemplate",
                    principalColumn: "QuestionTemplateCode");
                // The same rule applies to the parent orientation. Each row must reference an
                // existing Orientations.OrientationCode, and an orientation with question rows
                // cannot be deleted until they are removed. The constraint name must stay
                // identical to the one in the OrientationsQuestion relationship block of
                // BuildTargetModel. Later schema operations locate the constraint by that recorded
                // name.
                table.ForeignKey(
                    name: "FK_dbo.OrientationsQuestion_Orientations",
                    column: x => x.OrientationCode,
                    principalTable: "Orientations",
                    principalColumn: "OrientationCode");
            });

        // SQL Server does not index foreign key columns on its own. This index serves the lookup
        // of all questions belonging to one orientation, for example when loading
        // Orientation.OrientationsQuestions. It also serves the reference check the database runs
        // when an Orientations row is deleted. Its name follows EF's IX_Table_Column pattern,
        // which matches the index EF derives for the model's HasIndex on the same column.
        migrationBuilder.CreateIndex(
            name: "IX_OrientationsQuestion_OrientationCode",
            table: "OrientationsQuestion",
            column: "OrientationCode");

        // This index serves the same purpose for the template side. It speeds up finding every
        // orientation question that uses a given template and the check made when a
        // Rec_QuestionTemplate row is deleted. Without it, both operations would scan the whole
        // OrientationsQuestion table.
        migrationBuilder.CreateIndex(
            name: "IX_OrientationsQuestion_QuestionTemplateCode",
            table: "OrientationsQuestion",
            column: "QuestionTemplateCode");
    }

    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // The MaxIdentifierLength value 128 is SQL Server's limit on identifier length. EF
        // shortens any generated key, index or constraint name that would exceed it, so names
        // derived from long table and column names stay valid. ProductVersion records which EF
        // Core release produced this model.
        modelBuilder
            .HasAnnotation("ProductVersion", "9.0.9")
            .HasAnnotation("Relational:MaxIdentifierLength", 128);

        // This makes IDENTITY the default value-generation strategy for integer keys across the
        // whole model. The UseIdentityColumn calls in each entity block then state it explicitly
        // for each database-generated key.
        SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

        // Rec_ClosedAnswer is excluded from migrations. It is in the model so that answers can be
        // queried and related to Rec_QuestionTemplate, but no migration creates, alters or drops
        // it. Its key constraint is given the explicit name PK_Rec_ClosedQuestionAnswer. EF's
        // convention would derive PK_Rec_ClosedAnswer from the table name, so the real name has to
        // be stated.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.ClosedAnswer", b =>
        {
            // ValueGeneratedOnAdd followed by UseIdentityColumn is the pattern for every
            // database-generated key in this model. EF leaves the column out of INSERT statements
            // and, after SaveChanges, reads the value SQL Server assigned back into the entity.
            // Any key value set on a new entity before saving is not sent.
            b.Property<int>("ClosedAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("ClosedAnswerCode"));

            // A byte property maps to tinyint, so AnswerValue holds 0 to 255. It is non-nullable,
            // so every closed answer row carries a value even if one is never set explicitly.
            b.Property<byte>("AnswerValue")
                .HasColumnType("tinyint");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.HasKey("ClosedAnswerCode")
                .HasName("PK_Rec_ClosedQuestionAnswer");

            // EF creates an index like this by convention for every foreign key column. Because
            // the table is excluded, no migration ever creates it, and the model merely records
            // it.
            b.HasIndex("QuestionTemplateCode");

            b.ToTable("Rec_ClosedAnswer", t => t.ExcludeFromMigrations());
        });

        // This mapping passes the dbo schema explicitly. Several other excluded tables pass no
        // schema and resolve to the connection's default schema. For queries the two forms address
        // the same table only when that default is dbo.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.DateRangeAnswer", b =>
        {
            b.Property<int>("DateRangeAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("DateRangeAnswerCode"));

            // FromDate and ToDate are both required datetime2 values. The model imposes no
            // ordering between them, so a row whose FromDate is later than its ToDate is accepted
            // by the mapping.
            b.Property<DateTime>("FromDate")
                .HasColumnType("datetime2");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.Property<DateTime>("ToDate")
                .HasColumnType("datetime2");

            b.HasKey("DateRangeAnswerCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("Rec_DateRangeAnswer", "dbo", t => t.ExcludeFromMigrations());
        });

        // EmailTemplate is excluded from migrations. Its required strings must be non-null on
        // insert, and the 150-character limits on Arabic_Name, Name and Subject become
        // nvarchar(150) columns. A longer value is rejected by SQL Server with a truncation error
        // rather than being cut short by EF.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplate", b =>
        {
            b.Property<int>("EmailTemplateCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmailTemplateCode"));

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            // A max length of 2147483647, which is int.MaxValue, is how the model marks an
            // unbounded string. It maps to nvarchar(max), the same type MessageTemplate below gets
            // without any length at all.
            b.Property<string>("Body")
                .IsRequired()
                .HasMaxLength(2147483647)
                .HasColumnType("nvarchar(max)");

            b.Property<int>("EmailTemplateTypeCode")
                .HasColumnType("int");

            // GeneralTypeCode and JobTypeCode are nullable and have no relationship declared in
            // this model. They are stored as given, with no reference check from EF.
            b.Property<byte?>("GeneralTypeCode")
                .HasColumnType("tinyint");

            b.Property<bool>("IsDefault")
                .HasColumnType("bit");

            b.Property<int?>("JobTypeCode")
                .HasColumnType("int");

            b.Property<string>("MessageTemplate")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("Subject")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("SubjectAppendCode")
                .HasColumnType("int");

            b.HasKey("EmailTemplateCode");

            // This index backs the required EmailTemplateType relationship configured in the
            // second pass. That relationship is the only one in the model using cascading delete
            // for an excluded table.
            b.HasIndex("EmailTemplateTypeCode");

            b.ToTable("EmailTemplate", "dbo", t => t.ExcludeFromMigrations());
        });

        // EmailTemplateType is the principal of EmailTemplate, and its key is an identity column.
        // Name and Arabic_Name are required but unbounded nvarchar(max), so no length check
        // happens before the database.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplateType", b =>
        {
            b.Property<int>("EmailTemplateTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmailTemplateTypeCode"));

            b.Property<int>("AppModuleCode")
                .HasColumnType("int");

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<bool>("HaveUserAccount")
                .HasColumnType("bit");

            b.Property<bool>("IsEditable")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            // RequestTypeCode is a nullable int with no relationship. The model ties it to no
            // other table.
            b.Property<int?>("RequestTypeCode")
                .HasColumnType("int");

            b.HasKey("EmailTemplateTypeCode");

            b.ToTable("EmailTemplateType", t => t.ExcludeFromMigrations());
        });

        // EmployeeRuleFilter is excluded from migrations and is referenced by Survey through
        // EmployeeRuleFilterId under a Restrict delete rule. Its columns come in From/To pairs
        // plus plural code-list columns, and each column is independent; the model relates no
        // pair's values to each other. Every string column is required, while the date and tinyint
        // bounds are nullable. An insert therefore has to give each string column a non-null value
        // even when it is not used as a bound.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.EmployeeRuleFilter", b =>
        {
            b.Property<int>("EmployeeRuleFilterId")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeRuleFilterId"));

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("DepartmentCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("DivisionCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("EmployeeFilter")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            // The date bounds use datetime2 and are nullable, so a filter can leave any contract,
            // expiry, hiring or probation bound unset by storing NULL.
            b.Property<DateTime?>("FromContractDate")
                .HasColumnType("datetime2");

            b.Property<DateTime?>("FromContractExpireDate")
                .HasColumnType("datetime2");

            b.Property<string>("FromDepartmentCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("FromDivisionCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<DateTime?>("FromHiringDate")
                .HasColumnType("datetime2");

            // The level and location bounds are tinyint, the same width as the byte keys of the
            // Level and Location entities. No foreign key links them, though, so values are not
            // checked against those tables.
            b.Property<byte?>("FromLevelCode")
                .HasColumnType("tinyint");

            b.Property<byte?>("FromLocationCode")
                .HasColumnType("tinyint");

            b.Property<string>("FromPositionCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<DateTime?>("FromProbationDate")
                .HasColumnType("datetime2");

            b.Property<string>("FromSectionCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            // IsActive here is a plain non-nullable bit with no database default. Unlike
            // QuestionTemplate.IsActive, the false value the application sends is stored exactly
            // as given.
            b.Property<bool>("IsActive")
                .HasColumnType("bit");

            b.Property<string>("LevelCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("LocationCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Name")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("PositionCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            // SalaryPayWayCode is nullable, has no relationship, and is stored as given.
            b.Property<int?>("SalaryPayWayCode")
                .HasColumnType("int");

            b.Property<string>("SectionCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("SecurityGroupCodes")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<DateTime?>("ToContractDate")
                .HasColumnType("datetime2");

            b.Property<DateTime?>("ToContractExpireDate")
                .HasColumnType("datetime2");

            b.Property<string>("ToDepartmentCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("ToDivisionCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<DateTime?>("ToHiringDate")
                .HasColumnType("datetime2");

            b.Property<byte?>("ToLevelCode")
                .HasColumnType("tinyint");

            b.Property<byte?>("ToLocationCode")
                .HasColumnType("tinyint");

            b.Property<string>("ToPositionCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<DateTime?>("ToProbationDate")
                .HasColumnType("datetime2");

            b.Property<string>("ToSectionCode")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            // The identity key EmployeeRuleFilterId is what Survey.EmployeeRuleFilterId stores.
            // Because that relationship is Restrict, a filter used by any survey must outlive all
            // of them.
            b.HasKey("EmployeeRuleFilterId");

            b.ToTable("EmployeeRuleFilter", t => t.ExcludeFromMigrations());
        });

        // Rec_MultiChoiceAnswer is excluded from migrations. It is the only answer kind among
        // ClosedAnswer, DateRangeAnswer and NumRangeAnswer that is also reachable from
        // QuestionTemplate through a collection, MultiChoiceAnswers. Both description columns are
        // required and unbounded.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.MultiChoiceAnswer", b =>
        {
            b.Property<int>("MultiChoiceAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("MultiChoiceAnswerCode"));

            b.Property<string>("AnswerDescription")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("AnswerDescription_Arabic")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            // IsTrue is a required bit, so each choice row is stored as either correct or not. The
            // model has no third state for it.
            b.Property<bool>("IsTrue")
                .HasColumnType("bit");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.HasKey("MultiChoiceAnswerCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("Rec_MultiChoiceAnswer", "dbo", t => t.ExcludeFromMigrations());
        });

        // Notification is excluded from migrations. CreationDate uses the older datetime type
        // rather than datetime2, so SQL Server rounds fractions of a second to steps of .000, .003
        // or .007. For example, 12:00:00.001 is stored as 12:00:00.000, and a value read back may
        // differ slightly from the one written.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Notification", b =>
        {
            b.Property<int>("NotificationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationCode"));

            b.Property<string>("Body")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<int>("CreatedBy")
                .HasColumnType("int");

            b.Property<DateTime>("CreationDate")
                .HasColumnType("datetime");

            // EntityCode is nullable and has no relationship, so the model links it to no
            // particular table.
            b.Property<int?>("EntityCode")
                .HasColumnType("int");

            b.Property<int>("NotificationTypeCode")
                .HasColumnType("int");

            b.Property<string>("NotificationUrl")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Subject")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.HasKey("NotificationCode");

            b.ToTable("Notification", t => t.ExcludeFromMigrations());
        });

        // NotificationUser links a notification to a user. It has a required foreign key to
        // Notification but only a plain int UserCode with no relationship. The three bit flags and
        // ReadingDate are independent columns, and the model does not require ReadingDate to be
        // set when IsReaded is true.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.NotificationUser", b =>
        {
            b.Property<int>("NotificationUserCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NotificationUserCode"));

            b.Property<bool>("ActionTaken")
                .HasColumnType("bit");

            b.Property<bool>("IsOpened")
                .HasColumnType("bit");

            b.Property<bool>("IsReaded")
                .HasColumnType("bit");

            b.Property<int>("NotificationCode")
                .HasColumnType("int");

            b.Property<DateTime?>("ReadingDate")
                .HasColumnType("datetime2");

            b.Property<int>("UserCode")
                .HasColumnType("int");

            b.HasKey("NotificationUserCode");

            // This index backs the required NotificationUser to Notification relationship from the
            // second pass and the Notification.NotificationUsers collection.
            b.HasIndex("NotificationCode");

            b.ToTable("NotificationUser", t => t.ExcludeFromMigrations());
        });

        // Both bounds of a numeric range are nullable ints, so a row can leave either end open by
        // storing NULL. The model does not require FromNumber to be at most ToNumber.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.NumRangeAnswer", b =>
        {
            b.Property<int>("NumRangeAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("NumRangeAnswerCode"));

            b.Property<int?>("FromNumber")
                .HasColumnType("int");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.Property<int?>("ToNumber")
                .HasColumnType("int");

            b.HasKey("NumRangeAnswerCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("Rec_NumRangeAnswer", "dbo", t => t.ExcludeFromMigrations());
        });

        // EmployeOrientation has no ExcludeFromMigrations, so its table is owned by this context's
        // migrations. Passing (string)null as the second argument picks the ToTable overload that
        // takes a schema and leaves it unset, which uses the database default schema. The names
        // with the single e are the real property and table names and must be kept as written.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.EmployeeOrientation", b =>
        {
            b.Property<int>("EmployeOrientationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeOrientationCode"));

            b.Property<bool>("Closed")
                .HasColumnType("bit");

            // The close date and the display window dates are nullable datetime columns, so an
            // assignment can exist with no window and no close date yet. Closed is a separate
            // required bit, and the model does not tie it to ClosedDate.
            b.Property<DateTime?>("ClosedDate")
                .HasColumnType("datetime");

            b.Property<DateTime?>("DisplayOrientationFromDate")
                .HasColumnType("datetime");

            b.Property<DateTime?>("DisplayOrientationToDate")
                .HasColumnType("datetime");

            b.Property<int>("EmployeCode")
                .HasColumnType("int");

            // EmployeNote has a 250-character limit but no IsRequired, so it may be NULL.
            b.Property<string>("EmployeNote")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<DateTime?>("LastRemindTime")
                .HasColumnType("datetime");

            b.Property<int>("OrientationCode")
                .HasColumnType("int");

            b.HasKey("EmployeOrientationCode");

            // This index backs the required EmployeOrientation to Orientation relationship that
            // fills Orientation.EmployeeOrientations.
            b.HasIndex("OrientationCode");

            b.ToTable("EmployeOrientation", (string)null);
        });

        // Orientation maps to the Orientations table, which this context's migrations manage. It
        // is the principal that the new OrientationsQuestion foreign key in Up points at. Its key
        // constraint is named PK_Orientation, the singular form. That name has to be given because
        // the convention would derive PK_Orientations from the table name.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.Orientation", b =>
        {
            b.Property<int>("OrientationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("OrientationCode"));

            b.Property<bool>("AllNewEmployee")
                .HasColumnType("bit");

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int>("CreatedBy")
                .HasColumnType("int");

            // CreationDate is a required datetime with no database default, so the application
            // must set it on every insert. An unset DateTime holds its default value, which lies
            // below the smallest value SQL Server datetime accepts, and the insert then fails with
            // an out-of-range conversion.
            b.Property<DateTime>("CreationDate")
                .HasColumnType("datetime");

            b.Property<DateTime>("DisplayFromHiringDate")
                .HasColumnType("datetime");

            // DurationDisplayOrientations is a required int. SendNotificationsAfterHour, further
            // down, is nullable and independent of the SendNotifications flag; the model allows
            // any combination of the two.
            b.Property<int>("DurationDisplayOrientations")
                .HasColumnType("int");

            b.Property<DateTime?>("ModificationDate")
                .HasColumnType("datetime");

            b.Property<int?>("ModifiedBy")
                .HasColumnType("int");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("Note")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<bool>("SendNotifications")
                .HasColumnType("bit");

            b.Property<int?>("SendNotificationsAfterHour")
                .HasColumnType("int");

            b.HasKey("OrientationCode")
                .HasName("PK_Orientation");

            b.ToTable("Orientations");
        });

        // OrientationQuestionAnswer is managed by migrations and has three required foreign keys:
        // to Employees, Orientations and Rec_QuestionTemplate. The first and last point into
        // tables excluded from migrations. No unique index spans employee, orientation and
        // template, so the schema allows more than one answer row for the same combination.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.OrientationQuestionAnswer", b =>
        {
            b.Property<int>("OrientationQuestionAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("OrientationQuestionAnswerCode"));

            b.Property<int?>("AnswerGrade")
                .HasColumnType("int");

            b.Property<int>("EmployeCode")
                .HasColumnType("int");

            // IsTrue and AnswerGrade are both nullable. An answer can therefore be unmarked
            // (NULL), marked true or false, and graded or not, each independently.
            b.Property<bool?>("IsTrue")
                .HasColumnType("bit");

            b.Property<int>("OrientationCode")
                .HasColumnType("int");

            // QuestionAnswer is an optional free-text answer capped at 250 characters, stored as
            // nvarchar(250).
            b.Property<string>("QuestionAnswer")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.HasKey("OrientationQuestionAnswerCode");

            // Each foreign key column gets its own index. Queries filtering on the employee, the
            // orientation or the template each have an index to use, as do delete checks on the
            // three principal tables.
            b.HasIndex("EmployeCode");

            b.HasIndex("OrientationCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("OrientationQuestionAnswer", (string)null);
        });

        // This block is the model side of the table Up creates. The columns, the identity key and
        // both indexes must stay as in Up. No key name is given, so EF derives
        // PK_OrientationsQuestion, which is exactly the name Up passes to PrimaryKey.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.OrientationsQuestion", b =>
        {
            b.Property<int>("OrientationQuestionCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("OrientationQuestionCode"));

            // FileCode is nullable in both the model and Up, and no relationship is configured for
            // it. Any int or NULL is accepted.
            b.Property<int?>("FileCode")
                .HasColumnType("int");

            b.Property<int>("OrientationCode")
                .HasColumnType("int");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.HasKey("OrientationQuestionCode");

            b.HasIndex("OrientationCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("OrientationsQuestion", (string)null);
        });

        // Rec_QuestionTemplate is excluded from migrations yet is the most referenced table in the
        // model. Answers of every kind, orientation questions, orientation answers, survey
        // questions and survey join tables all point at its identity key QuestionTemplateCode. Its
        // required description columns are capped at 250 characters in both languages.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
        {
            b.Property<int>("QuestionTemplateCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("QuestionTemplateCode"));

            // IsActive has a database default of 1 and is marked ValueGeneratedOnAdd. EF leaves
            // the column out of an INSERT when the property holds its CLR default. For a bool that
            // default is false, so a new template saved with IsActive = false is omitted from the
            // INSERT and stored as 1. Only an update after the insert can make it 0.
            b.Property<bool>("IsActive")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((1))");

            b.Property<bool>("IsDefaultForNewJob")
                .HasColumnType("bit");

            b.Property<string>("QuestionDescription")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<string>("QuestionDescription_Arabic")
                .IsRequired()
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<int?>("QuestionGrade")
                .HasColumnType("int");

            // QuestionKind and QuestionTypeCode are both required ints. Only QuestionTypeCode is
            // backed by a relationship, to QuestionType; QuestionKind is stored as given.
            b.Property<int>("QuestionKind")
                .HasColumnType("int");

            b.Property<int>("QuestionTypeCode")
                .HasColumnType("int");

            // SystemMenuCode is nullable, and the model declares no relationship to SystemMenu, so
            // it is not checked against that table.
            b.Property<int?>("SystemMenuCode")
                .HasColumnType("int");

            b.HasKey("QuestionTemplateCode");

            b.HasIndex("QuestionTypeCode");

            b.ToTable("Rec_QuestionTemplate", t => t.ExcludeFromMigrations());
        });

        // QuestionType is the required principal of QuestionTemplate. Both names are required and
        // capped at 100 characters, and its identity key is what QuestionTemplate.QuestionTypeCode
        // stores.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionType", b =>
        {
            b.Property<int>("QuestionTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("QuestionTypeCode"));

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.HasKey("QuestionTypeCode");

            b.ToTable("Rec_QuestionType", "dbo", t => t.ExcludeFromMigrations());
        });

        // Rec_RatingAnswer is excluded from migrations. RatingNumber is a required int with no
        // range set in the model, and RatingSymbolIcon is a required string of at most 150
        // characters.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.RatingAnswer", b =>
        {
            b.Property<int>("RatingAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RatingAnswerCode"));

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.Property<int>("RatingNumber")
                .HasColumnType("int");

            b.Property<string>("RatingSymbolIcon")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.HasKey("RatingAnswerCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("Rec_RatingAnswer", "dbo", t => t.ExcludeFromMigrations());
        });

        // EmployeeSurvey lives in the Survey schema and is managed by migrations. Each row pairs
        // an employee with a survey. There is no unique index over the pair, so the schema allows
        // the same employee to be linked to the same survey more than once. Both foreign keys use
        // Restrict.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
        {
            b.Property<int>("EmployeeSurveyCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeSurveyCode"));

            b.Property<int>("EmployeeCode")
                .HasColumnType("int");

            b.Property<int>("SurveyCode")
                .HasColumnType("int");

            b.HasKey("EmployeeSurveyCode");

            b.HasIndex("EmployeeCode");

            b.HasIndex("SurveyCode");

            b.ToTable("EmployeeSurvey", "Survey");
        });

        // EmployeeSurveyQuestionAnswer carries both SurveyCode and EmployeeSurveyCode, each with
        // its own required foreign key. The two columns are independent, and the model does not
        // require SurveyCode to equal the survey of the referenced EmployeeSurvey row. Whatever
        // writes the rows has to keep them consistent.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurveyQuestionAnswer", b =>
        {
            b.Property<int>("EmployeeSurveyQuestionAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("EmployeeSurveyQuestionAnswerCode"));

            b.Property<int?>("AnswerGrade")
                .HasColumnType("int");

            // AnswerText allows up to 500 characters and may be NULL. It sits beside the nullable
            // IsTrue and AnswerGrade, so a single row can record a text, a true or false value, a
            // grade, or any mix.
            b.Property<string>("AnswerText")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<int>("EmployeeSurveyCode")
                .HasColumnType("int");

            b.Property<bool?>("IsTrue")
                .HasColumnType("bit");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            // SurveyCategoryCode is nullable, which makes the relationship to SurveyCategory
            // optional. Answers to questions outside any category store NULL here.
            b.Property<int?>("SurveyCategoryCode")
                .HasColumnType("int");

            b.Property<int>("SurveyCode")
                .HasColumnType("int");

            b.HasKey("EmployeeSurveyQuestionAnswerCode");

            b.HasIndex("EmployeeSurveyCode");

            b.HasIndex("QuestionTemplateCode");

            b.HasIndex("SurveyCategoryCode");

            b.HasIndex("SurveyCode");

            b.ToTable("EmployeeSurveyQuestionAnswer", "Survey");
        });

        // QuestionTemplateSurveyCategory is a join table excluded from migrations, with a
        // composite key. Each pair of a category and a template can appear once. For example,
        // category 3 with template 10 can be stored a single time, while category 3 with template
        // 11 is a separate row.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory", b =>
        {
            b.Property<int>("SurveyCategoryCode")
                .HasColumnType("int");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.HasKey("SurveyCategoryCode", "QuestionTemplateCode");

            // The composite key leads with SurveyCategoryCode, so it already serves lookups by
            // category. This separate index serves lookups and delete checks by
            // QuestionTemplateCode alone.
            b.HasIndex("QuestionTemplateCode");

            b.ToTable("QuestionTemplateSurveyCategory", t => t.ExcludeFromMigrations());
        });

        // QuestionTemplateSurveyType follows the same join-table pattern for survey types. It has
        // a composite key of SurveyTypeCode then QuestionTemplateCode, an extra index on the
        // second column, and is excluded from migrations.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyType", b =>
        {
            b.Property<int>("SurveyTypeCode")
                .HasColumnType("int");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.HasKey("SurveyTypeCode", "QuestionTemplateCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("QuestionTemplateSurveyType", t => t.ExcludeFromMigrations());
        });

        // Survey is managed by migrations in the Survey schema. StartDate and EndDate are required
        // datetime2 values with no ordering enforced. EmployeeRuleFilterId is required, so a
        // survey must point at an existing EmployeeRuleFilter. The audit columns for this table
        // come from the owned Audit type set up in the second pass.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
        {
            b.Property<int>("SurveyCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyCode"));

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int>("EmployeeRuleFilterId")
                .HasColumnType("int");

            b.Property<DateTime>("EndDate")
                .HasColumnType("datetime2");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<DateTime>("StartDate")
                .HasColumnType("datetime2");

            b.Property<int>("SurveyTypeCode")
                .HasColumnType("int");

            b.HasKey("SurveyCode");

            b.HasIndex("EmployeeRuleFilterId");

            b.HasIndex("SurveyTypeCode");

            b.ToTable("Survey", "Survey");
        });

        // SurveyCategory holds only a name pair here. Its audit columns are added by the owned
        // Audit block in the second pass, and it is the principal for SurveyQuestion,
        // EmployeeSurveyQuestionAnswer and SurveyTypeCategory.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
        {
            b.Property<int>("SurveyCategoryCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyCategoryCode"));

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.HasKey("SurveyCategoryCode");

            b.ToTable("SurveyCategory", "Survey");
        });

        // SurveyQuestion places a template in a survey, optionally under a category. As with the
        // other link tables, no unique index stops the same template from being added to a survey
        // twice.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyQuestion", b =>
        {
            b.Property<int>("SurveyQuestionCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyQuestionCode"));

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            b.Property<int?>("SurveyCategoryCode")
                .HasColumnType("int");

            b.Property<int>("SurveyCode")
                .HasColumnType("int");

            b.HasKey("SurveyQuestionCode");

            b.HasIndex("QuestionTemplateCode");

            b.HasIndex("SurveyCategoryCode");

            b.HasIndex("SurveyCode");

            b.ToTable("SurveyQuestion", "Survey");
        });

        // SurveyType carries two required bits, Measurable and WithoutCategories, beside its
        // names. It owns its audit columns through the Audit block in the second pass.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
        {
            b.Property<int>("SurveyTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SurveyTypeCode"));

            b.Property<string>("Arabic_Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<bool>("Measurable")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .IsRequired()
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<bool>("WithoutCategories")
                .HasColumnType("bit");

            b.HasKey("SurveyTypeCode");

            b.ToTable("SurveyType", "Survey");
        });

        // SurveyTypeCategory is a migration-managed join table in the Survey schema. Its composite
        // key is SurveyTypeCode then SurveyCategoryCode, so each type and category pair is stored
        // once, and the extra index covers lookups by category alone.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyTypeCategory", b =>
        {
            b.Property<int>("SurveyTypeCode")
                .HasColumnType("int");

            b.Property<int>("SurveyCategoryCode")
                .HasColumnType("int");

            b.HasKey("SurveyTypeCode", "SurveyCategoryCode");

            b.HasIndex("SurveyCategoryCode");

            b.ToTable("SurveyTypeCategory", "Survey");
        });

        // RankingAnswer is declared under a different namespace root from the other answer types,
        // but it belongs to the same model. It is related to QuestionTemplate through the
        // RankingAnswers collection, and its table is excluded from migrations.
        modelBuilder.Entity("DAL.Recruitment.Entities.RankingAnswer", b =>
        {
            b.Property<int>("RankingAnswerCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("RankingAnswerCode"));

            b.Property<string>("AnswerDescription")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<string>("AnswerDescription_Arabic")
                .IsRequired()
                .HasColumnType("nvarchar(max)");

            b.Property<int>("QuestionTemplateCode")
                .HasColumnType("int");

            // RankingAnswerCorrect is a required int with no range set by the model.
            b.Property<int>("RankingAnswerCorrect")
                .HasColumnType("int");

            b.HasKey("RankingAnswerCode");

            b.HasIndex("QuestionTemplateCode");

            b.ToTable("Rec_RankingAnswer", "dbo", t => t.ExcludeFromMigrations());
        });

        // AppModule is excluded from migrations and referenced by no relationship in this model.
        // LicenseNumber is optional and capped at 1000 characters.
        modelBuilder.Entity("SharedKernel.Global.Entities.AppModule", b =>
        {
            b.Property<int>("AppModuleCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("AppModuleCode"));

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

        // ConfigParameter uses a string key that the application supplies, since no value
        // generation is configured. nvarchar(450) is EF's default for string keys on SQL Server,
        // because 450 two-byte characters fit within the 900-byte limit on index keys.
        modelBuilder.Entity("SharedKernel.Global.Entities.ConfigParameter", b =>
        {
            b.Property<string>("ConfigKey")
                .HasColumnType("nvarchar(450)");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int>("ConfigCategoryCode")
                .HasColumnType("int");

            // ConfigType is a tinyint, so it holds 0 to 255. Unlike most audit dates in this
            // model, ModificationDate here is datetime2.
            b.Property<byte>("ConfigType")
                .HasColumnType("tinyint");

            b.Property<string>("ConfigValue")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<bool>("IsVisible")
                .HasColumnType("bit");

            b.Property<DateTime?>("ModificationDate")
                .HasColumnType("datetime2");

            b.Property<int?>("ModifiedBy")
                .HasColumnType("int");

            b.Property<string>("Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int>("OrderNo")
                .HasColumnType("int");

            b.Property<int?>("RequestTypeId")
                .HasColumnType("int");

            b.HasKey("ConfigKey");

            b.ToTable("ConfigParameter", t => t.ExcludeFromMigrations());
        });

        // Department has an application-supplied string key of up to 20 characters. Closed is
        // nullable with a database default of 0 and ValueGeneratedOnAdd. A null Closed is the CLR
        // default, so it is left out of the INSERT and stored as 0, while an explicit true or
        // false is sent as given.
        modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
        {
            b.Property<string>("DepartmentCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<bool?>("Closed")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            // DivisionCode is nullable, so a department may belong to no division. It is the
            // foreign key of the optional Department to Division relationship in the second pass,
            // and this index backs it.
            b.Property<string>("DivisionCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<int?>("ManagerCode")
                .HasColumnType("int");

            b.Property<string>("Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("TempSort")
                .HasMaxLength(2)
                .HasColumnType("nvarchar(2)");

            b.HasKey("DepartmentCode");

            b.HasIndex("DivisionCode");

            b.ToTable("Departments", t => t.ExcludeFromMigrations());
        });

        // Division has an application-supplied string key of up to 20 characters. It has several
        // nullable int columns that declare no relationship, so they are stored as given. Its
        // Closed flag follows the same null-to-default-0 rule as Department.Closed.
        modelBuilder.Entity("SharedKernel.Global.Entities.Division", b =>
        {
            b.Property<string>("DivisionCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(60)
                .HasColumnType("nvarchar(60)");

            b.Property<int?>("ChiefAccountantCode")
                .HasColumnType("int");

            b.Property<bool?>("Closed")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("DirectorOfHumanResourcesCode")
                .HasColumnType("int");

            b.Property<int?>("FinancialControlerCode")
                .HasColumnType("int");

            b.Property<int?>("GeneralManagerCode")
                .HasColumnType("int");

            b.Property<int?>("GovernmentRelationsOfficer")
                .HasColumnType("int");

            b.Property<int?>("HRManagerCode")
                .HasColumnType("int");

            b.Property<int?>("ManagerCode")
                .HasColumnType("int");

            b.Property<int?>("MandatoryLocation")
                .HasColumnType("int");

            b.Property<string>("Name")
                .HasMaxLength(60)
                .HasColumnType("nvarchar(60)");

            b.Property<int?>("PersonalManagerCode")
                .HasColumnType("int");

            b.HasKey("DivisionCode");

            b.ToTable("Divisions", t => t.ExcludeFromMigrations());
        });

        // Employee is excluded from migrations. Its key EmployeeCode has no value generation, so
        // the application must supply a unique number on insert. Many nullable columns carry
        // database defaults with ValueGeneratedOnAdd. For each of them, a null property value on
        // insert is omitted and replaced by the database default, and EF reads the stored value
        // back after SaveChanges.
        modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
        {
            b.Property<int>("EmployeeCode")
                .HasColumnType("int");

            // AccountCode is a string with a database default. A new employee saved with
            // AccountCode null gets the database default, not NULL.
            b.Property<string>("AccountCode")
                .ValueGeneratedOnAdd()
                .HasMaxLength(15)
                .HasColumnType("nvarchar(15)")
                .HasDefaultValueSql("((0))");

            b.Property<string>("AccountHours")
                .HasMaxLength(15)
                .HasColumnType("nvarchar(15)");

            b.Property<byte?>("Active")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<string>("ArabicFullAddress")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<string>("Area")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<double?>("AutoGrossUpTo")
                .HasColumnType("float");

            b.Property<string>("BankAccountNumber")
                .HasMaxLength(40)
                .HasColumnType("nvarchar(40)");

            b.Property<byte?>("BankCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            // Money-like values such as BasicSalary use double, which maps to float. They are
            // binary floating point, so amounts like 0.1 are stored approximately. A null
            // BasicSalary on insert becomes the database default of 0.
            b.Property<double?>("BasicSalary")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("BirthCityCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            // BirthDate has a database default expression. Because of ValueGeneratedOnAdd, a null
            // BirthDate on insert is replaced by whatever that expression yields, and the value
            // read back after SaveChanges is not null.
            b.Property<DateTime?>("BirthDate")
                .ValueGeneratedOnAdd()
                .HasColumnType("datetime")
                .HasDefaultValueSql("(((1)/(1))/(1970))");

            b.Property<string>("BirthDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("BirthDestination")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<string>("BirthDestinationArabic")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<string>("Blood")
                .HasMaxLength(2)
                .HasColumnType("nvarchar(2)");

            b.Property<DateTime?>("ChainDate")
                .HasColumnType("datetime");

            b.Property<byte?>("Children_Number")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("CityCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("Cola")
                .HasColumnType("float");

            b.Property<bool?>("ColleagueBox")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            // ContractCode and the other tinyint codes with a default of 1 behave alike. Saving a
            // new employee with the property null stores 1, so code 1 becomes the effective value
            // for employees created without one.
            b.Property<byte?>("ContractCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<DateTime?>("ContractDate")
                .HasColumnType("datetime");

            b.Property<string>("ContractDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime?>("ContractExpireDate")
                .HasColumnType("datetime");

            b.Property<string>("ContractExpireDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("CostCenter")
                .ValueGeneratedOnAdd()
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("CurrPercent")
                .HasColumnType("float");

            b.Property<byte?>("CurrencyCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("DayRate")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<string>("DepartmentCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("DivisionCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("EMail")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<int?>("EmployeeGradeCode")
                .HasColumnType("int");

            b.Property<byte?>("EmployeeType")
                .HasColumnType("tinyint");

            b.Property<string>("EngArea")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("EngFullAddress")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.Property<string>("EngPolice_Station")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<double?>("ExSalary")
                .HasColumnType("float");

            b.Property<DateTime?>("ExperienceDate")
                .HasColumnType("datetime");

            b.Property<string>("ExperienceDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<double?>("FixedServeCharge")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<byte?>("GeneralTypeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<byte?>("GrossUpCode")
                .HasColumnType("tinyint");

            b.Property<byte?>("GuestCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("HRStatusCode")
                .HasColumnType("int");

            b.Property<bool?>("Hidden")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("Hirable")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<DateTime?>("HiringDate")
                .HasColumnType("datetime");

            b.Property<string>("HiringDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<byte?>("IDTypeCode")
                .HasColumnType("tinyint");

            b.Property<string>("IDpolice_station")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<int?>("IdCityCode")
                .HasColumnType("int");

            b.Property<DateTime?>("IdExpireDate")
                .HasColumnType("datetime");

            b.Property<DateTime?>("IdIssueDate")
                .HasColumnType("datetime");

            b.Property<string>("IdIssueFrom")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<string>("IdIssueFromArabic")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<string>("IdNumber")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<byte?>("InsuranceCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("InsuranceNumber")
                .HasColumnType("float");

            b.Property<string>("InsureDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            // IsInternalTrainer uses a model-level constant default rather than SQL. Since the
            // default is false and the CLR default is also false, the stored value is false
            // whenever the application does not set it to true.
            b.Property<bool>("IsInternalTrainer")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValue(false);

            b.Property<bool?>("KeepHimActiveForOneMonth")
                .HasColumnType("bit");

            b.Property<double?>("LastMyoffsetBoll")
                .HasColumnType("float");

            b.Property<DateTime?>("LastWage")
                .HasColumnType("datetime");

            b.Property<string>("LastWageHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<byte?>("LevelCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("Liveinsurance")
                .HasColumnType("float");

            b.Property<byte?>("LocationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<double?>("LokerNumber")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<byte?>("MaritalCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<string>("MedicalId")
                .HasMaxLength(15)
                .HasColumnType("nvarchar(15)");

            b.Property<double?>("Minimum12")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<string>("Mobile")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("MotherName")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("Name")
                .HasMaxLength(500)
                .HasColumnType("nvarchar(500)");

            b.Property<byte?>("NationalityCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<bool?>("New")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<DateTime?>("NextWageReviewDate")
                .HasColumnType("datetime");

            b.Property<bool?>("NoGrossForTaxes")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NoGrossForinsurance")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NoTaxAbsolution")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NoTaxes")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NotApplicableToHolidayAllowance")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NotApplicableToTransportationAllowance")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("OldFullAddress")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<double?>("OldSalary")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            // The Org4Code to Org9Code columns are unbounded nvarchar(max) strings with no
            // relationship, while the other organisational codes on this entity have explicit
            // lengths.
            b.Property<string>("Org4Code")
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Org5Code")
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Org6Code")
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Org7Code")
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Org8Code")
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Org9Code")
                .HasColumnType("nvarchar(max)");

            b.Property<int?>("OrganizationStructureCode")
                .HasColumnType("int");

            b.Property<double?>("Otherallowance")
                .HasColumnType("float");

            b.Property<bool?>("OutofattendanceMachine")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("PayStatusCode")
                .HasColumnType("int");

            b.Property<int?>("PensionCode")
                .HasColumnType("int");

            b.Property<string>("Police_Station")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            // PositionCode on Employee is capped at 3 characters, while the Position key allows
            // 30. No relationship from Employee to Position is declared in this model.
            b.Property<string>("PositionCode")
                .HasMaxLength(3)
                .HasColumnType("nvarchar(3)");

            b.Property<DateTime?>("PostingRecordDate")
                .HasColumnType("datetime");

            b.Property<DateTime?>("ProbationDate")
                .HasColumnType("datetime");

            b.Property<string>("ProbationDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<int?>("ProjectCode")
                .HasColumnType("int");

            b.Property<byte?>("ReligionCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((1))");

            b.Property<byte?>("ResignationCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<string>("ResignationComment")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            // ResignationDate has a database default expression. A new employee saved with
            // ResignationDate null therefore comes back with a non-null value, so code cannot use
            // null to mean "has no resignation" for rows inserted through EF.
            b.Property<DateTime?>("ResignationDate")
                .ValueGeneratedOnAdd()
                .HasColumnType("datetime")
                .HasDefaultValueSql("(((12)/(12))/(2112))");

            b.Property<string>("ResignationDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime?>("ResignationPostingDate")
                .HasColumnType("datetime");

            b.Property<string>("ResignationPostingDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<byte?>("RestaurantCode")
                .HasColumnType("tinyint");

            b.Property<bool?>("RetestMedical")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("RoomNumber")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("SectionCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<byte?>("Security")
                .HasColumnType("tinyint");

            b.Property<double?>("ServiceFixedFactor")
                .HasColumnType("float");

            b.Property<bool?>("Sex")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("SickOld")
                .HasColumnType("float");

            b.Property<string>("SpecialID")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<bool?>("StopPayment")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("StopPaymentThisMonthOnly")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("StopSalary")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("StopSalaryReason")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<bool?>("StopServiceCharge")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("TaskForce")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("TaxTypeCode")
                .HasColumnType("int");

            b.Property<bool?>("TaxsForNotResident")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("Telephone")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<double?>("TempValue")
                .HasColumnType("float");

            b.Property<int?>("TimeRuleCode")
                .HasColumnType("int");

            b.Property<double?>("TotalSalary")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("Transfer")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<byte?>("VacationCalcCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("WorkHoures")
                .HasColumnType("float");

            // This is the application-assigned EmployeeCode. It is the principal key for
            // EmployeesExtend's shared key, OrientationQuestionAnswer.EmployeCode and
            // EmployeeSurvey.EmployeeCode.
            b.HasKey("EmployeeCode");

            // These two indexes back the optional Employee to Location and Employee to Section
            // relationships configured in the second pass.
            b.HasIndex("LocationCode");

            b.HasIndex("SectionCode");

            b.ToTable("Employees", t => t.ExcludeFromMigrations());
        });

        // EmployeesExtend shares its key with Employee. EmployeeExtendCode has no value generation
        // because it must equal the EmployeeCode of the employee it extends, as set up by the
        // one-to-one relationship in the second pass.
        modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
        {
            b.Property<int>("EmployeeExtendCode")
                .HasColumnType("int");

            b.Property<int?>("AcceptResignationDate")
                .HasColumnType("int");

            b.Property<double?>("AccruedAirTicketsPerMonth")
                .HasColumnType("float");

            b.Property<double?>("AccruedBonus")
                .HasColumnType("float");

            b.Property<double?>("AirTicketCount")
                .HasColumnType("float");

            // The nullable bit flags with a default of 0 on this entity follow the same insert
            // rule as on Employee: a null value is omitted and stored as 0.
            b.Property<bool?>("AllowManualWorkingAndExtraHours")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("Arabic_Name1")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Arabic_Name2")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Arabic_Name3")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Arabic_Name4")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("BankAcc2")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("BankAccountTypeCode")
                .HasColumnType("int");

            b.Property<string>("CardNumber")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("ChainDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("Comment")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<int?>("CompanyPercent")
                .HasColumnType("int");

            b.Property<int?>("CompanyPercent2")
                .HasColumnType("int");

            b.Property<bool?>("CostAllocationByDays")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("DefaultShiftCode")
                .HasMaxLength(2)
                .HasColumnType("nvarchar(2)");

            b.Property<string>("EMail2")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.Property<DateTime?>("EmployeeAddDate")
                .HasColumnType("datetime");

            b.Property<DateTime?>("EntryDate")
                .HasColumnType("datetime");

            b.Property<string>("EntryDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("EntryNumber")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("EntryPort")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<DateTime?>("ExpireBankCard")
                .HasColumnType("datetime");

            b.Property<DateTime?>("ExpireDate")
                .HasColumnType("datetime");

            b.Property<string>("ExpireDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("ExtensionNumber")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<bool?>("FireTeam")
                .HasColumnType("bit");

            b.Property<DateTime?>("HafthaExpireDate")
                .HasColumnType("datetime");

            b.Property<string>("HafthaExpireDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime?>("HafthaIssueDate")
                .HasColumnType("datetime");

            b.Property<string>("HafthaIssueDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<double?>("HafthaNumber")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<string>("HafthaSource")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("HandicappedDescription")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<string>("HandicappedNumber")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("HealthInsuranceTypeCode")
                .HasMaxLength(3)
                .HasColumnType("nvarchar(3)");

            b.Property<bool?>("HoldAsCash")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("HousingAmount")
                .HasColumnType("float");

            b.Property<string>("HousingBuilding")
                .HasMaxLength(250)
                .HasColumnType("nvarchar(250)");

            b.Property<DateTime?>("HousingDate")
                .HasColumnType("datetime");

            b.Property<string>("HousingDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("HousingRoom")
                .HasMaxLength(6)
                .HasColumnType("nvarchar(6)");

            b.Property<string>("IdExpireDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("IdIssueDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime?>("IssueDate")
                .HasColumnType("datetime");

            b.Property<string>("IssueDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("IssuePlace")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("LaborOfficeCard")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<DateTime?>("LastIncreaseDate")
                .HasColumnType("datetime");

            b.Property<double?>("LastIncreaseOldBasicSalary")
                .HasColumnType("float");

            b.Property<double?>("LastIncreaseOldTotalSalary")
                .HasColumnType("float");

            b.Property<string>("LastOldPosition")
                .HasMaxLength(3)
                .HasColumnType("nvarchar(3)");

            b.Property<DateTime?>("LastStartDate")
                .HasColumnType("datetime");

            b.Property<string>("LastStartDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("LearnerID")
                .HasMaxLength(6)
                .HasColumnType("nvarchar(6)");

            b.Property<int?>("LifeInsurance1")
                .HasColumnType("int");

            b.Property<int?>("LifeInsurance2")
                .HasColumnType("int");

            b.Property<int?>("ManagerCode")
                .HasColumnType("int");

            b.Property<int?>("ManagerCode2")
                .HasColumnType("int");

            b.Property<string>("Name1")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Name2")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Name3")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("Name4")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("NextWageReviewDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<bool?>("NotApplicableToMinimumIncome")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NotApplicableToTerminalAward")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("NotSubjectToChangeTheLackOfTimeToabsence")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("NumberInTimeMachine")
                .HasColumnType("int");

            b.Property<int?>("OleExtraCode")
                .HasColumnType("int");

            b.Property<bool?>("OutOfAttendanceSystem")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("OutOfHeadCount")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("OutofBusSystem")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("POBox")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<DateTime?>("PassportExpireDate")
                .HasColumnType("datetime");

            b.Property<string>("PassportExpireDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime?>("PassportIssueDate")
                .HasColumnType("datetime");

            b.Property<string>("PassportIssueDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("PassportNumber")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("PassportPlace")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<int?>("PassportPlaceCode")
                .HasColumnType("int");

            b.Property<string>("PassportSource")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("PassportSourceArabic")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("PostalCode")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<double?>("PreviousFlexibleMinutes")
                .HasColumnType("float");

            b.Property<bool?>("ProbationAlarm1")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("ProbationAlarm2")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("ProbationAlarm3")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<DateTime?>("ReCheckDate")
                .HasColumnType("datetime");

            b.Property<int?>("ResidenceCode")
                .HasColumnType("int");

            b.Property<DateTime?>("ResidenceExpireDate")
                .HasColumnType("datetime");

            b.Property<string>("ResidenceExpireDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<DateTime?>("ResidenceIssueDate")
                .HasColumnType("datetime");

            b.Property<string>("ResidenceIssueDateHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<string>("ResidenceJob")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("ResidenceNumber")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("ResidenceSource")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<int?>("ResponsibleCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<string>("ResponsibleName")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<int?>("SalaryPayWayCode")
                .HasColumnType("int");

            b.Property<string>("SalaryWords")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<string>("SalaryWordsArabic")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<string>("SalaryWordsArabicBasicOnly")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<string>("SalaryWordsBasicOnly")
                .HasMaxLength(255)
                .HasColumnType("nvarchar(255)");

            b.Property<string>("SpecialBankData")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.Property<double?>("SpecialLateMinutes")
                .HasColumnType("float");

            b.Property<double?>("SpecifiedTransportationAmount")
                .HasColumnType("float");

            b.Property<int?>("SponsorCode")
                .HasColumnType("int");

            b.Property<double?>("StandardNet")
                .HasColumnType("float");

            b.Property<double?>("StandardNetWithAllowances")
                .HasColumnType("float");

            b.Property<double?>("StandardTaxes")
                .HasColumnType("float");

            b.Property<DateTime?>("StartDateOfIndemnity")
                .HasColumnType("datetime");

            b.Property<string>("StartDateOfIndemnityHijri")
                .HasMaxLength(10)
                .HasColumnType("nvarchar(10)");

            b.Property<bool?>("TempBit")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("TimeMachinesGroupCode")
                .HasColumnType("int");

            b.Property<int?>("TimeRecordTypeCode")
                .HasColumnType("int");

            b.Property<int?>("TimeScheduleTypeCode")
                .HasColumnType("int");

            b.Property<DateTime?>("TimeStartDate")
                .HasColumnType("datetime");

            // TrainingCategoryCode is a smallint, which holds -32768 to 32767. A null value on
            // insert becomes the default 0.
            b.Property<short?>("TrainingCategoryCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("smallint")
                .HasDefaultValueSql("((0))");

            b.Property<string>("UserID")
                .HasMaxLength(6)
                .HasColumnType("nvarchar(6)");

            b.Property<string>("VisaNumber")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            // There is no separate identity. The key value is the same number as the owning
            // Employee's key, so at most one EmployeesExtend row can exist per employee.
            b.HasKey("EmployeeExtendCode");

            b.ToTable("EmployeesExtend", t => t.ExcludeFromMigrations());
        });

        // HRStatus is excluded from migrations, has an identity key and no relationships here.
        // Employee.HRStatusCode refers to it only by value.
        modelBuilder.Entity("SharedKernel.Global.Entities.HRStatus", b =>
        {
            b.Property<int>("HRStatusCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("HRStatusCode"));

            b.Property<string>("Arabic_Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<byte?>("HRActive")
                .HasColumnType("tinyint");

            b.Property<bool>("IsTerminated")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<bool?>("OutOfAttendanceMachine")
                .HasColumnType("bit");

            b.Property<bool?>("OutOfAttendanceSystem")
                .HasColumnType("bit");

            b.Property<bool?>("OutOfCount")
                .HasColumnType("bit");

            b.Property<int?>("PayStatusCode")
                .HasColumnType("int");

            b.Property<int?>("StatusProcedureCode")
                .HasColumnType("int");

            b.Property<bool?>("TerminatedProcedure")
                .HasColumnType("bit");

            b.HasKey("HRStatusCode");

            b.ToTable("HRStatus", t => t.ExcludeFromMigrations());
        });

        // Level uses a byte key with no value generation, so the application picks codes 0 to 255,
        // which allows 256 levels at most. Employee.LevelCode, Position.LevelCode and the
        // EmployeeRuleFilter level bounds share that width, but only by type; no foreign key links
        // them.
        modelBuilder.Entity("SharedKernel.Global.Entities.Level", b =>
        {
            b.Property<byte>("LevelCode")
                .HasColumnType("tinyint");

            b.Property<string>("Acc")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<int?>("CentralCode")
                .HasColumnType("int");

            b.Property<bool?>("Closed")
                .HasColumnType("bit");

            b.Property<byte?>("FollowGm")
                .HasColumnType("tinyint");

            b.Property<bool?>("HideinAttendant")
                .HasColumnType("bit");

            b.Property<string>("JvClass")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<bool?>("LevelNotApplicableToTransportationAllowance")
                .HasColumnType("bit");

            b.Property<DateTime?>("MDT")
                .HasColumnType("datetime2");

            b.Property<bool?>("Manager")
                .HasColumnType("bit");

            b.Property<string>("Name")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<byte?>("NoSick")
                .HasColumnType("tinyint");

            b.Property<bool?>("NotApplicableToCalculateExtraHours")
                .HasColumnType("bit");

            b.Property<bool?>("NotApplicableToHolidayAllowanceInLevel")
                .HasColumnType("bit");

            b.Property<bool?>("OutOfJvHours")
                .HasColumnType("bit");

            b.Property<bool?>("OutofattendanceMachine")
                .HasColumnType("bit");

            b.HasKey("LevelCode");

            b.ToTable("Levels", t => t.ExcludeFromMigrations());
        });

        // Location uses an application-assigned byte key. The explicit HasColumnName calls below
        // repeat the property names, so the columns are named exactly as the properties.
        modelBuilder.Entity("SharedKernel.Global.Entities.Location", b =>
        {
            b.Property<byte>("LocationCode")
                .HasColumnType("tinyint");

            b.Property<string>("ArabicCompanyAddress")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("ArabicCompanyArea")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)")
                .HasColumnName("Arabic_Name");

            b.Property<string>("Area")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("AsBe")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("BuildingNumber")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("City")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            // A null Closed on insert is stored as 0.
            b.Property<bool?>("Closed")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("CompanyArabicName")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("CompanyName")
                .HasMaxLength(60)
                .HasColumnType("nvarchar(60)");

            b.Property<string>("Confess")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("GMArabicName")
                .HasMaxLength(60)
                .HasColumnType("nvarchar(60)")
                .HasColumnName("GMArabicName");

            b.Property<string>("GMEnglishName")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)")
                .HasColumnName("GMEnglishName");

            b.Property<string>("HrManager")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("Insurnumber")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<bool?>("IsMain")
                .HasColumnType("bit");

            b.Property<string>("LocationLogo")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("LowStatus")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<byte?>("MainLink")
                .HasColumnType("tinyint");

            b.Property<int?>("ManagerCode")
                .HasColumnType("int");

            b.Property<DateTime?>("MyDate")
                .HasColumnType("datetime");

            b.Property<string>("Name")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.Property<string>("Office")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("Section")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("StreetName")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            b.Property<string>("Telephone")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<string>("Village")
                .HasMaxLength(100)
                .HasColumnType("nvarchar(100)");

            // LocationCode is the principal key of the optional Employee.LocationCode
            // relationship.
            b.HasKey("LocationCode");

            b.ToTable("Location", t => t.ExcludeFromMigrations());
        });

        // Position has an application-supplied string key of up to 30 characters. Its many
        // nullable bit flags and smallint counters default to 0 through the database when left
        // null on insert.
        modelBuilder.Entity("SharedKernel.Global.Entities.Position", b =>
        {
            b.Property<string>("PositionCode")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<short?>("Actual")
                .ValueGeneratedOnAdd()
                .HasColumnType("smallint")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("ActualForeigner")
                .HasColumnType("float");

            b.Property<double?>("ActualLocal")
                .HasColumnType("float");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<double?>("AutomaticRaiseAmount")
                .HasColumnType("float");

            b.Property<double?>("AutomaticRaiseTotalLessThan")
                .HasColumnType("float");

            b.Property<double?>("AverageSalary")
                .ValueGeneratedOnAdd()
                .HasColumnType("float")
                .HasDefaultValueSql("((0))");

            b.Property<short?>("Budget")
                .ValueGeneratedOnAdd()
                .HasColumnType("smallint")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("BudgetForeigner")
                .HasColumnType("float");

            b.Property<double?>("BudgetLocal")
                .HasColumnType("float");

            b.Property<bool?>("CertificateOfMeasuringtheLevelOfSkillRequired")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("Closed")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("DrivingLicenceRequired")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("EnglishLanguageGradeCode")
                .HasColumnType("int");

            b.Property<int?>("Extra")
                .HasColumnType("int");

            b.Property<short?>("GradeCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("smallint")
                .HasDefaultValueSql("((0))");

            b.Property<byte?>("GuestCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("HealthCertificate")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("HiddenInChart")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("HideEmployees")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("InFirstSlide")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("IsDifferent")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("IsFirstPosition")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("JobCategoryCode")
                .HasColumnType("int");

            // LevelCode here has a database default of 0 but no relationship to Level.
            b.Property<byte?>("LevelCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("tinyint")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("MarineCertificateRequired")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("MaximumSalary")
                .HasColumnType("float");

            b.Property<double?>("MinimumSalary")
                .HasColumnType("float");

            b.Property<string>("Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<string>("PerformanceFormType")
                .HasMaxLength(50)
                .HasColumnType("nvarchar(50)");

            b.Property<bool?>("RescueCertificateRequired")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("Shape")
                .HasColumnType("int");

            b.Property<int?>("ShowEmployeeMax")
                .HasColumnType("int");

            b.Property<bool?>("SubPosition")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("UpperPosition")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<string>("WDName")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.HasKey("PositionCode");

            b.ToTable("Positions", t => t.ExcludeFromMigrations());
        });

        // Section has an application-supplied key of up to 20 characters. It is the principal for
        // Employee.SectionCode and depends optionally on Department through DepartmentCode.
        modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
        {
            b.Property<string>("SectionCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<int?>("Actual")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("ActualForeigner")
                .HasColumnType("float");

            b.Property<double?>("ActualLocal")
                .HasColumnType("float");

            b.Property<int?>("ActualManager")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<int?>("ActualNormal")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("AllowedCreditHours")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("Arabic_Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("Budget")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<double?>("BudgetForeigner")
                .HasColumnType("float");

            b.Property<double?>("BudgetLocal")
                .HasColumnType("float");

            b.Property<int?>("BudgetManager")
                .HasColumnType("int");

            b.Property<int?>("BudgetNormal")
                .HasColumnType("int");

            b.Property<int?>("Cagual_Actual")
                .ValueGeneratedOnAdd()
                .HasColumnType("int")
                .HasDefaultValueSql("((0))");

            b.Property<bool?>("Closed")
                .ValueGeneratedOnAdd()
                .HasColumnType("bit")
                .HasDefaultValueSql("((0))");

            b.Property<string>("CostCenter")
                .HasMaxLength(30)
                .HasColumnType("nvarchar(30)");

            b.Property<string>("DepartmentCode")
                .HasMaxLength(20)
                .HasColumnType("nvarchar(20)");

            b.Property<int?>("FPCode")
                .HasColumnType("int");

            b.Property<DateTime?>("LastTimeCheckDate")
                .HasColumnType("datetime");

            b.Property<int?>("ManagerCode")
                .HasColumnType("int");

            b.Property<int?>("ManagerCode2")
                .HasColumnType("int");

            b.Property<int?>("MandatoryLocation")
                .HasColumnType("int");

            b.Property<string>("Name")
                .HasMaxLength(150)
                .HasColumnType("nvarchar(150)");

            b.Property<int?>("OccupancyTypeCode")
                .HasColumnType("int");

            b.Property<string>("TempSort")
                .HasMaxLength(2)
                .HasColumnType("nvarchar(2)");

            b.Property<string>("WDName")
                .HasMaxLength(200)
                .HasColumnType("nvarchar(200)");

            b.HasKey("SectionCode");

            // This index backs the optional Section to Department relationship in the second pass.
            b.HasIndex("DepartmentCode");

            b.ToTable("Sections", t => t.ExcludeFromMigrations());
        });

        // SecurityUser is excluded from migrations and part of no relationship. Almost all of its
        // strings are nullable nvarchar(max). EmployeeCode is a nullable int not linked to
        // Employee in this model, and the required SecurityGroupCode and SecurityLevel are stored
        // as given.
        modelBuilder.Entity("SharedKernel.Global.Entities.SecurityUser", b =>
        {
            b.Property<int>("SecurityUserCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SecurityUserCode"));

            b.Property<string>("Arabic_Name")
                .HasColumnType("nvarchar(max)");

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
                .HasColumnType("nvarchar(max)");

            b.Property<string>("Password")
                .HasColumnType("nvarchar(max)");

            b.Property<bool>("RecieveEmailNotifications")
                .HasColumnType("bit");

            b.Property<bool>("RecruitResponsibleInterview")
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

        // SystemMenu is excluded from migrations. ParentID is a nullable int with no
        // self-referencing relationship declared, so the model does not check parent links. Only
        // Name and Arabic_Name are required, with 150 characters each.
        modelBuilder.Entity("SharedKernel.Global.Entities.SystemMenu", b =>
        {
            b.Property<int>("SystemMenuCode")
                .ValueGeneratedOnAdd()
                .HasColumnType("int");

            SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("SystemMenuCode"));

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

        // The second pass starts here: relationships and owned types are attached to entities
        // already declared above. ClosedAnswer's link to QuestionTemplate uses WithMany() with no
        // inverse collection, so a template cannot navigate to its closed answers. No OnDelete is
        // set, so EF configures no cascade for this required link.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.ClosedAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_ClosedAnswer_Rec_QuestionTemplate");

            b.Navigation("QuestionTemplateNavigation");
        });

        // DateRangeAnswer uses the same one-way required link to QuestionTemplate as ClosedAnswer,
        // under its own constraint name.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.DateRangeAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_DateRangeAnswer_Rec_QuestionTemplate");

            b.Navigation("QuestionTemplateNavigation");
        });

        // This is the only relationship in the model with Cascade. When an EmailTemplateType is
        // deleted through the context, EF also deletes its tracked EmailTemplates. Since both
        // tables are excluded, no migration writes this rule into a database constraint.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplate", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.EmailTemplateType", "EmailTemplateType")
                .WithMany("EmailTemplates")
                .HasForeignKey("EmailTemplateTypeCode")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("EmailTemplateType");
        });

        // MultiChoiceAnswer's required link to QuestionTemplate has an inverse collection,
        // MultiChoiceAnswers, registered again in the third pass.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.MultiChoiceAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                .WithMany("MultiChoiceAnswers")
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_MultiChoiceAnswer_Rec_QuestionTemplate");

            b.Navigation("QuestionTemplateNavigation");
        });

        // Each NotificationUser must reference an existing Notification.
        // Notification.NotificationUsers gives the reverse view.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.NotificationUser", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.Notification", "Notification")
                .WithMany("NotificationUsers")
                .HasForeignKey("NotificationCode")
                .IsRequired()
                .HasConstraintName("FK_NotificationUser_Notification");

            b.Navigation("Notification");
        });

        // NumRangeAnswer uses the same one-way required link to QuestionTemplate as ClosedAnswer
        // and DateRangeAnswer.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.NumRangeAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_NumRangeAnswer_Rec_QuestionTemplate");

            b.Navigation("QuestionTemplateNavigation");
        });

        // EmployeOrientation must reference an existing orientation through the required
        // FK_EmployeOrientation_Orientation constraint. Orientation.EmployeeOrientations is the
        // inverse collection.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.EmployeeOrientation", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.Orientations.Orientation", "OrientationCodeNavigation")
                .WithMany("EmployeeOrientations")
                .HasForeignKey("OrientationCode")
                .IsRequired()
                .HasConstraintName("FK_EmployeOrientation_Orientation");

            b.Navigation("OrientationCodeNavigation");
        });

        // All three links of OrientationQuestionAnswer are required and one-way, with WithMany()
        // and no inverse collection. An answer can reach its employee, orientation and template,
        // but none of those can reach their answers through a navigation. No OnDelete is set, so
        // none of them is configured to cascade.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.OrientationQuestionAnswer", b =>
        {
            b.HasOne("SharedKernel.Global.Entities.Employee", "EmployeCodeNavigation")
                .WithMany()
                .HasForeignKey("EmployeCode")
                .IsRequired()
                .HasConstraintName("FK_OrientationQuestionAnswer_Employees");

            b.HasOne("DAL.AdditionalHR.Entities.Orientations.Orientation", "OrientationCodeNavigation")
                .WithMany()
                .HasForeignKey("OrientationCode")
                .IsRequired()
                .HasConstraintName("FK_OrientationQuestionAnswer_Orientations");

            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateCodeNavigation")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_OrientationQuestionAnswer_Rec_QuestionTemplate");

            b.Navigation("EmployeCodeNavigation");

            b.Navigation("OrientationCodeNavigation");

            b.Navigation("QuestionTemplateCodeNavigation");
        });

        // These are the relationships behind the constraints Up creates. The two constraint names
        // must stay byte-for-byte equal to the names passed to ForeignKey in Up. Only the
        // orientation side has an inverse collection, Orientation.OrientationsQuestions; a
        // template has no navigation to its orientation questions.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.OrientationsQuestion", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.Orientations.Orientation", "OrientationCodeNavigation")
                .WithMany("OrientationsQuestions")
                .HasForeignKey("OrientationCode")
                .IsRequired()
                .HasConstraintName("FK_dbo.OrientationsQuestion_Orientations");

            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateCodeNavigation")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_OrientationsQuestion_Rec_QuestionTemplate");

            b.Navigation("OrientationCodeNavigation");

            b.Navigation("QuestionTemplateCodeNavigation");
        });

        // QuestionTemplate requires a QuestionType. Its Audit owned type maps onto the
        // Rec_QuestionTemplate table itself, so audit values live in the same row as the template
        // and share its key.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionType", "QuestionTypeNavigation")
                .WithMany("QuestionTemplates")
                .HasForeignKey("QuestionTypeCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_QuestionTemplate_Rec_QuestionType");

            // CreatedBy and CreationDate carry database defaults with ValueGeneratedOnAdd. On
            // insert, a CreatedBy of 0 and a CreationDate left at the DateTime default are both
            // CLR defaults, so they are omitted. The database then stores 1 and getdate(), and EF
            // reads those values back.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
            {
                    b1.Property<int>("QuestionTemplateCode")
                        .HasColumnType("int");

                    b1.Property<int>("CreatedBy")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasDefaultValueSql("((1))");

                    b1.Property<DateTime>("CreationDate")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("getdate()");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int");

                    b1.HasKey("QuestionTemplateCode");

                    b1.ToTable("Rec_QuestionTemplate");

                    b1.WithOwner()
                        .HasForeignKey("QuestionTemplateCode");
            });

            // Marking Audit as required means every QuestionTemplate is expected to have an Audit
            // instance, both when materialized from a row and when saved.
            b.Navigation("Audit")
                .IsRequired();

            b.Navigation("QuestionTypeNavigation");
        });

        modelBuilder.Entity("DAL.AdditionalHR.Entities.RatingAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                .WithMany("RatingAnswers")
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_RatingAnswers_Rec_QuestionTemplate");

            b.Navigation("QuestionTemplateNavigation");
        });

        // Restrict means EF neither cascades nor nulls the foreign key. Deleting an Employee or a
        // Survey that still has EmployeeSurvey rows fails, so deletes have to run child first:
        // answers, then EmployeeSurvey, then Survey.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
        {
            b.HasOne("SharedKernel.Global.Entities.Employee", "Employee")
                .WithMany()
                .HasForeignKey("EmployeeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                .WithMany("EmployeeSurveys")
                .HasForeignKey("SurveyCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("Employee");

            b.Navigation("Survey");
        });

        // Three of the four links are required and Restrict. The SurveyCategory link has no
        // IsRequired, because its foreign key column is nullable, and an answer with a NULL
        // category simply has no category.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurveyQuestionAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", "EmployeeSurvey")
                .WithMany("EmployeeSurveyQuestionAnswer")
                .HasForeignKey("EmployeeSurveyCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                .WithMany("EmployeeSurveyQuestionAnswer")
                .HasForeignKey("SurveyCategoryCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                .WithMany("EmployeeSurveyQuestionAnswer")
                .HasForeignKey("SurveyCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // This Audit type gives explicit column names. The columns are therefore CreatedBy,
            // CreationDate and so on, rather than names prefixed with the navigation name. No
            // database defaults are set, so CreatedBy and CreationDate must be filled by the
            // application. A CreationDate left at the DateTime default falls outside the datetime
            // range and the insert fails.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
            {
                    b1.Property<int>("EmployeeSurveyQuestionAnswerCode")
                        .HasColumnType("int");

                    b1.Property<int>("CreatedBy")
                        .HasColumnType("int")
                        .HasColumnName("CreatedBy");

                    b1.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("CreationDate");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("ModificationDate");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int")
                        .HasColumnName("ModifiedBy");

                    b1.HasKey("EmployeeSurveyQuestionAnswerCode");

                    b1.ToTable("EmployeeSurveyQuestionAnswer", "Survey");

                    b1.WithOwner()
                        .HasForeignKey("EmployeeSurveyQuestionAnswerCode");
            });

            // Audit is required, so each answer row is expected to carry its audit values.
            b.Navigation("Audit")
                .IsRequired();

            b.Navigation("EmployeeSurvey");

            b.Navigation("QuestionTemplate");

            b.Navigation("Survey");

            b.Navigation("SurveyCategory");
        });

        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyCategory", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                .WithMany()
                .HasForeignKey("SurveyCategoryCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("QuestionTemplate");

            b.Navigation("SurveyCategory");
        });

        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.QuestionTemplateSurveyType", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                .WithMany()
                .HasForeignKey("SurveyTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("QuestionTemplate");

            b.Navigation("SurveyType");
        });

        // Survey requires both an EmployeeRuleFilter and a SurveyType, each under Restrict. A
        // filter or type still used by any survey cannot be deleted through the context until
        // those surveys are gone.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.EmployeeRuleFilter", "EmployeeRuleFilter")
                .WithMany()
                .HasForeignKey("EmployeeRuleFilterId")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                .WithMany("Surveys")
                .HasForeignKey("SurveyTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            // Survey's Audit follows the same pattern as the answer table's. The columns sit in
            // the Survey table under plain names, with no database defaults, so CreatedBy and
            // CreationDate must be set before saving.
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
            {
                    b1.Property<int>("SurveyCode")
                        .HasColumnType("int");

                    b1.Property<int>("CreatedBy")
                        .HasColumnType("int")
                        .HasColumnName("CreatedBy");

                    b1.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("CreationDate");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("ModificationDate");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int")
                        .HasColumnName("ModifiedBy");

                    b1.HasKey("SurveyCode");

                    b1.ToTable("Survey", "Survey");

                    b1.WithOwner()
                        .HasForeignKey("SurveyCode");
            });

            b.Navigation("Audit")
                .IsRequired();

            b.Navigation("EmployeeRuleFilter");

            b.Navigation("SurveyType");
        });

        // SurveyCategory has no outgoing relationships. It only gains the same owned Audit
        // columns, mapped into its own table.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
        {
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
            {
                    b1.Property<int>("SurveyCategoryCode")
                        .HasColumnType("int");

                    b1.Property<int>("CreatedBy")
                        .HasColumnType("int")
                        .HasColumnName("CreatedBy");

                    b1.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("CreationDate");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("ModificationDate");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int")
                        .HasColumnName("ModifiedBy");

                    b1.HasKey("SurveyCategoryCode");

                    b1.ToTable("SurveyCategory", "Survey");

                    b1.WithOwner()
                        .HasForeignKey("SurveyCategoryCode");
            });

            b.Navigation("Audit")
                .IsRequired();
        });

        // SurveyQuestion requires a template and a survey under Restrict, while its category link
        // is optional. Survey.SurveyQuestions and SurveyCategory.SurveyQuestions both collect
        // these rows.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyQuestion", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplate")
                .WithMany()
                .HasForeignKey("QuestionTemplateCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                .WithMany("SurveyQuestions")
                .HasForeignKey("SurveyCategoryCode")
                .OnDelete(DeleteBehavior.Restrict);

            b.HasOne("DAL.AdditionalHR.Entities.Survey.Survey", "Survey")
                .WithMany("SurveyQuestions")
                .HasForeignKey("SurveyCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("QuestionTemplate");

            b.Navigation("Survey");

            b.Navigation("SurveyCategory");
        });

        // SurveyType only gains the owned Audit columns in this pass, mapped into SurveyType.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
        {
            b.OwnsOne("SharedKernel.Global.Entities.CreateModify", "Audit", b1 =>
            {
                    b1.Property<int>("SurveyTypeCode")
                        .HasColumnType("int");

                    b1.Property<int>("CreatedBy")
                        .HasColumnType("int")
                        .HasColumnName("CreatedBy");

                    b1.Property<DateTime>("CreationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("CreationDate");

                    b1.Property<DateTime?>("ModificationDate")
                        .HasColumnType("datetime")
                        .HasColumnName("ModificationDate");

                    b1.Property<int?>("ModifiedBy")
                        .HasColumnType("int")
                        .HasColumnName("ModifiedBy");

                    b1.HasKey("SurveyTypeCode");

                    b1.ToTable("SurveyType", "Survey");

                    b1.WithOwner()
                        .HasForeignKey("SurveyTypeCode");
            });

            b.Navigation("Audit")
                .IsRequired();
        });

        // Both sides of SurveyTypeCategory are required and Restrict. A type or a category still
        // paired in this table cannot be deleted until its pairings are removed.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyTypeCategory", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyCategory", "SurveyCategory")
                .WithMany("SurveyTypeCategories")
                .HasForeignKey("SurveyCategoryCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.HasOne("DAL.AdditionalHR.Entities.Survey.SurveyType", "SurveyType")
                .WithMany("SurveyTypeCategories")
                .HasForeignKey("SurveyTypeCode")
                .OnDelete(DeleteBehavior.Restrict)
                .IsRequired();

            b.Navigation("SurveyCategory");

            b.Navigation("SurveyType");
        });

        // RankingAnswer's required link to QuestionTemplate has the inverse collection
        // RankingAnswers.
        modelBuilder.Entity("DAL.Recruitment.Entities.RankingAnswer", b =>
        {
            b.HasOne("DAL.AdditionalHR.Entities.QuestionTemplate", "QuestionTemplateNavigation")
                .WithMany("RankingAnswers")
                .HasForeignKey("QuestionTemplateCode")
                .IsRequired()
                .HasConstraintName("FK_Rec_RankingAnswers_Rec_QuestionTemplate");

            b.Navigation("QuestionTemplateNavigation");
        });

        // The link to Division is optional because DivisionCode is nullable; no IsRequired is set.
        // A department with a NULL DivisionCode has no division.
        modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
        {
            b.HasOne("SharedKernel.Global.Entities.Division", "Division")
                .WithMany("Departments")
                .HasForeignKey("DivisionCode")
                .HasConstraintName("FK_Departments_Divisions");

            b.Navigation("Division");
        });

        // Both links are optional. LocationCode has a database default of 1, so an employee
        // inserted with LocationCode null ends up linked to location 1 rather than to none.
        modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
        {
            b.HasOne("SharedKernel.Global.Entities.Location", "Location")
                .WithMany("Employees")
                .HasForeignKey("LocationCode")
                .HasConstraintName("FK_Employees_Location");

            b.HasOne("SharedKernel.Global.Entities.Section", "Section")
                .WithMany("Employees")
                .HasForeignKey("SectionCode")
                .HasConstraintName("FK_Employees_Sections");

            b.Navigation("Location");

            b.Navigation("Section");
        });

        // This one-to-one link uses a shared primary key. EmployeesExtend.EmployeeExtendCode is
        // both its key and its foreign key to Employee, and Cascade means deleting an Employee
        // through the context also deletes its tracked EmployeesExtend.
        modelBuilder.Entity("SharedKernel.Global.Entities.EmployeesExtend", b =>
        {
            b.HasOne("SharedKernel.Global.Entities.Employee", "EmployeeExtend")
                .WithOne("EmployeesExtend")
                .HasForeignKey("SharedKernel.Global.Entities.EmployeesExtend", "EmployeeExtendCode")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired()
                .HasConstraintName("FK_EmployeesExtend_Employees");

            b.Navigation("EmployeeExtend");
        });

        // Section's link to Department is optional, matching the nullable DepartmentCode column
        // indexed above.
        modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
        {
            b.HasOne("SharedKernel.Global.Entities.Department", "Department")
                .WithMany("Sections")
                .HasForeignKey("DepartmentCode")
                .HasConstraintName("FK_Sections_Departments");

            b.Navigation("Department");
        });

        // The third pass starts here and only registers principal-side navigations. The
        // relationships behind them were configured in the second pass, so these blocks add no
        // columns, keys or constraints.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.EmailTemplateType", b =>
        {
            b.Navigation("EmailTemplates");
        });

        modelBuilder.Entity("DAL.AdditionalHR.Entities.Notification", b =>
        {
            b.Navigation("NotificationUsers");
        });

        // Orientation exposes both dependents. OrientationsQuestions, whose relationship this
        // migration adds, comes alongside the existing EmployeeOrientations.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Orientations.Orientation", b =>
        {
            b.Navigation("EmployeeOrientations");

            b.Navigation("OrientationsQuestions");
        });

        // Only three answer kinds have collections on QuestionTemplate. ClosedAnswer,
        // DateRangeAnswer and NumRangeAnswer were linked with WithMany() and are not reachable
        // from a template.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionTemplate", b =>
        {
            b.Navigation("MultiChoiceAnswers");

            b.Navigation("RankingAnswers");

            b.Navigation("RatingAnswers");
        });

        modelBuilder.Entity("DAL.AdditionalHR.Entities.QuestionType", b =>
        {
            b.Navigation("QuestionTemplates");
        });

        // This collection matches the inverse name given when EmployeeSurveyQuestionAnswer was
        // linked to EmployeeSurvey.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.EmployeeSurvey", b =>
        {
            b.Navigation("EmployeeSurveyQuestionAnswer");
        });

        // Survey sees its answers, its employee assignments and its questions directly. Answers
        // are reachable both from here and through EmployeeSurvey.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.Survey", b =>
        {
            b.Navigation("EmployeeSurveyQuestionAnswer");

            b.Navigation("EmployeeSurveys");

            b.Navigation("SurveyQuestions");
        });

        // SurveyCategory collects answers, survey questions and type pairings. The two
        // QuestionTemplateSurveyCategory links were made without an inverse, so its template
        // pairings do not appear here.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyCategory", b =>
        {
            b.Navigation("EmployeeSurveyQuestionAnswer");

            b.Navigation("SurveyQuestions");

            b.Navigation("SurveyTypeCategories");
        });

        // SurveyType lists its category pairings and its surveys. Its QuestionTemplateSurveyType
        // rows have no inverse collection.
        modelBuilder.Entity("DAL.AdditionalHR.Entities.Survey.SurveyType", b =>
        {
            b.Navigation("SurveyTypeCategories");

            b.Navigation("Surveys");
        });

        // Department.Sections is the inverse of the optional Section to Department link.
        modelBuilder.Entity("SharedKernel.Global.Entities.Department", b =>
        {
            b.Navigation("Sections");
        });

        // Division.Departments is the inverse of the optional Department to Division link.
        modelBuilder.Entity("SharedKernel.Global.Entities.Division", b =>
        {
            b.Navigation("Departments");
        });

        // On Employee, EmployeesExtend is a single reference, not a collection, because the
        // relationship was configured with WithOne.
        modelBuilder.Entity("SharedKernel.Global.Entities.Employee", b =>
        {
            b.Navigation("EmployeesExtend");
        });

        // Location.Employees collects the employees whose LocationCode points at this location.
        modelBuilder.Entity("SharedKernel.Global.Entities.Location", b =>
        {
            b.Navigation("Employees");
        });

        modelBuilder.Entity("SharedKernel.Global.Entities.Section", b =>
        {
            // Section.Employees collects the employees whose SectionCode points at this section.
            b.Navigation("Employees");
        });
#pragma warning restore 612, 618
    }
}
