/*
 * Adds one DocumentStatusChanges row for each document that has none, recording its current status
 * as set by its creator at creation time. The queries run directly through SqlKata instead of
 * through migrationBuilder. Each read and insert passes the transaction taken from SqlKataManager.
 * Down leaves the added rows in place.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data.Migrations;
using Shared.Data.DbContexts;
using Shared.Data.Managers;
using SqlKata.Execution;
using System;
using System.Data;
using System.Linq;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250801110900_BackfillDocumentStatusChanges")]
public partial class BackfillDocumentStatusChanges : Microsoft.EntityFrameworkCore.Migrations.Migration {
	protected override void Up(MigrationBuilder migrationBuilder) {
		var qf = SqlKataManager.GetQueryFactory();
		var tx = SqlKataManager.GetTransaction();
		// Get all documents
		var documentIds = qf.Query("Documents").Get(tx);
		// All Documents rows are loaded into memory before the loop starts.
		foreach (var documentId in documentIds) {
			// Check if there is already a status change
			var exists = qf.Query("DocumentStatusChanges").Where("DocumentId", (string)documentId.Id).FirstOrDefault(tx);
			if (exists == null) {
				// Insert a status change for the initial status
				qf.Query("DocumentStatusChanges").Insert(new System.Collections.Generic.Dictionary<string, object> {
					{ "Id", System.Guid.NewGuid() },
					{ "DocumentId", documentId.Id },
					{ "NewDocumentStatusId", documentId.DocumentStatusId },
					{ "ChangedAt", documentId.CreatedAt },
					{ "ChangedByUserId", documentId.CreatedByUserId },
					{ "CreatedAt", documentId.CreatedAt },
					{ "UpdatedAt", documentId.CreatedAt },
					{ "IsDeleted", documentId.IsDeleted }
				}, tx);
			}
		}
	}

	protected override void Down(MigrationBuilder migrationBuilder) {
		// No action on down
	}
}
