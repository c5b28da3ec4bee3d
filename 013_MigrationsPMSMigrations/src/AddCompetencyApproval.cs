/*
 * Reverses the competency approval migration by dropping its two tables from the PMS schema, the
 * signatures table before the approvals table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.PMS.Migrations;

public partial class AddCompetencyApproval : Migration {
    #region Protected Methods

    protected override void Down( MigrationBuilder migrationBuilder ) {
        // The returned operation builder is discarded, since each call only queues a drop for the
        // migration.
        _ = migrationBuilder.DropTable(
                                       "CompetencyApprovalSignatures" ,
                                       "PMS" );

        _ = migrationBuilder.DropTable(
                                       "CompetencyApprovals" ,
                                       "PMS" );
    }

    #endregion
}
