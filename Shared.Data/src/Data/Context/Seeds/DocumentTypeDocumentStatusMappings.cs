/*
 * Seeds Entity Framework Core with the fixed set of statuses each document type may take. The rows
 * become part of the model and are written to the database by migrations. The single Seed method
 * registers 52 mapping rows in groups, one group per document type. Each row pairs a type id with
 * a status id and carries flags for whether the status is initial or final, whether the document
 * may be edited, cancelled or selected, four Moves flags, and a SortOrder. The rows share no state
 * beyond the ids read from DocumentType and DocumentStatus. The one ordering need is that Seed
 * runs while the model is still being built.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;

namespace Shared.Data.Seeds;

/// <summary>
/// Holds no fields; every row exists only as a literal inside Seed, and being internal the class is
/// reachable only from this assembly. Within each type's group, SortOrder counts from 1 up to the
/// group size, with Draft always 1 and Canceled always last. For example, the LP group runs Draft
/// 1, Open 2, InProgress 3, Finished 4, Confirmed 5, Canceled 6, and the GT group runs Draft 1,
/// Open 2, InTransit 3, Finished 4, Canceled 5. A new status inserted mid-group needs the later
/// SortOrder values renumbered to keep that sequence.
/// </summary>
internal static class DocumentTypeDocumentStatusMappingSeed
{
    /// <summary>
    /// Only registers the rows on the given builder and returns nothing; no database work happens
    /// here. Every Id must stay unique across the whole list and must not change once a migration
    /// has been generated. EF Core compares seed data by key between migrations, so editing a flag
    /// produces an update of that row, while changing a Guid produces a delete of the old row plus
    /// an insert of a new one. Rows that other data already points to would then lose their target.
    /// </summary>
    public static void Seed(ModelBuilder modelBuilder)
    {
        // HasData needs explicit key and foreign key values rather than navigation objects, which
        // is why each row sets Id, DocumentTypeId and DocumentStatusId directly. In every group
        // Open is IsInitial and Draft is not; only RF also marks Confirmed initial. Every Canceled
        // row has all flags false except IsFinal. MovesIncoming is true only on RF Open and RF
        // Confirmed, and MovesOutgoing only on EC Open. In LP and OP the final non-cancel status
        // is Confirmed, not Finished. EC Finished keeps AllowEdit true. RM QualityControl has
        // CanBeSelected false. GT InTransit sets MovesStockOut without MovesStockIn.
        modelBuilder.Entity<DocumentTypeDocumentStatusMapping>().HasData(
            // AS Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("267F3173-6A7C-4175-8088-F9B3CF0303CB"),
                DocumentTypeId = DocumentType.ASId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("C11B9932-3625-4665-82E4-57873C160287"),
                DocumentTypeId = DocumentType.ASId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("DFA64E93-13ED-41BD-8774-BCB1DA559C88"),
                DocumentTypeId = DocumentType.ASId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("A08A0D29-CADB-4C3A-8FBF-0850D54484B6"),
                DocumentTypeId = DocumentType.ASId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 4
            },
            
            // EC Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("0A439673-FC5D-4F6E-96E7-13277AEFFCED"),
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("C4ECF31F-7E4D-44A6-870A-B497D16B2765"),
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = true,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("8A566ABC-BB9E-447B-B89F-6EB69CC0DBDC"),
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusId = DocumentStatus.ConfirmedId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("327AE01D-BDAC-40E5-818C-03866FC9E3B8"),
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = true,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 4
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("8646ED3A-0C23-4859-A223-118CAEE8F12F"),
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 5
            },

            // EX Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("81970879-2DCA-4798-9AAD-E3E51D2558C6"),
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("C5448E7F-4649-40B3-A210-0A8803D8D748"),
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("3FFDAD55-BACF-43CA-BCB9-246CB40CA5E7"),
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("32146221-F4B1-47ED-ABA4-5428F520B510"),
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 4
            },

            // GR Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("628827D6-C23C-4A57-A8E3-FB1CBCB29291"),
                DocumentTypeId = DocumentType.GRId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("B9D901A2-84A3-4D4C-880E-2A77D9E3F85A"),
                DocumentTypeId = DocumentType.GRId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("C0A31FB6-75ED-462E-B14F-19457B7538AF"),
                DocumentTypeId = DocumentType.GRId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("23D99898-5403-4820-8171-07F4886B62C5"),
                DocumentTypeId = DocumentType.GRId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 4
            },

            // GT Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("65CE370D-8514-46A7-9637-166D28958011"),
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("B698F60B-3723-4BE6-9851-F0452D5D4BA8"),
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("FE1E1E71-B3AF-4811-A8CE-A8F898889A12"),
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusId = DocumentStatus.InTransitId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("80549705-4DBB-4377-B6B5-635225C4E4EB"),
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 4
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("0040B162-61D9-498F-BED1-870821DC46B1"),
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 5
            },

            // LP Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("A5BB21C5-9CD1-401F-9753-F2B61FB0962D"),
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("4E1D9DB7-05E3-4248-A97F-9304495085B9"),
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("21F5C8C1-BDF1-4669-9B86-A77FCBDAD9D9"),
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusId = DocumentStatus.InProgressId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("2F91C74E-1236-425A-8042-BDC464E44B5D"),
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 4
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("204CA30E-44FB-48D1-B083-45AFEBBF621B"),
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusId = DocumentStatus.ConfirmedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 5
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("E07E6E6F-D87E-402F-987B-05BDA9742C6A"),
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 6
            },

            // MS Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("25B091A3-1B89-417D-81CD-DFB8E7CCD9FC"),
                DocumentTypeId = DocumentType.MSId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("DECBD855-F2AC-4755-89CA-C8F3CA544661"),
                DocumentTypeId = DocumentType.MSId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("E408BB6D-0602-46DD-ACAD-B9A4EB1465CE"),
                DocumentTypeId = DocumentType.MSId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("B41C6030-8E56-4126-AD23-52216EB23FFA"),
                DocumentTypeId = DocumentType.MSId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 4
            },

            // OP Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("E8ECF646-440B-425B-8964-D71E085A8F32"),
                DocumentTypeId = DocumentType.OPId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("5DECA531-F4DD-462D-BE43-D639DF4F3C3C"),
                DocumentTypeId = DocumentType.OPId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("9CBF5303-331C-48DE-9A58-9D6789ED8746"),
                DocumentTypeId = DocumentType.OPId,
                DocumentStatusId = DocumentStatus.InProgressId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("9853F953-9BD0-45F4-A8C6-7C1B4245BB7C"),
                DocumentTypeId = DocumentType.OPId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 4
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("18A1CFF6-E3B8-4C9D-A475-D2CEB0EE4062"),
                DocumentTypeId = DocumentType.OPId,
                DocumentStatusId = DocumentStatus.ConfirmedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 5
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("81562262-1746-4776-B21B-B28D642B1630"),
                DocumentTypeId = DocumentType.OPId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 6
            },

            // RF Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("E98C1732-91D2-42CB-A1D4-2E741CA6D00D"),
                DocumentTypeId = DocumentType.RFId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("4D490251-39D7-4DC1-9B7A-B379B0B65D2D"),
                DocumentTypeId = DocumentType.RFId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = true,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("A7C522C1-9C0F-4964-B38F-CE1E47831632"),
                DocumentTypeId = DocumentType.RFId,
                DocumentStatusId = DocumentStatus.ConfirmedId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = true,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("773C900D-85C1-4389-BC7F-54637DD0E183"),
                DocumentTypeId = DocumentType.RFId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 4
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("B6C88E6F-3176-4F4E-9668-A092A4CDAD43"),
                DocumentTypeId = DocumentType.RFId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 5
            },
            
            // RM Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("7DFAC735-CFD8-4EA3-985C-C2D8D9067E7C"),
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("F557DC8A-BC0C-4BEA-BF05-5F1D220D53FD"),
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("BE6AF2E7-E78E-43F0-8FDE-9475AF062248"),
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusId = DocumentStatus.QualityControlId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = false,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("2BE47420-4A45-45D8-8749-B4491BD36B70"),
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 4
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("D7FF7C16-420E-430C-9D5F-CA478C3097EB"),
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 5
            },
            
            // SI Mappings
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("3E86A9BD-CEC1-4717-B3F7-E46670290390"),
                DocumentTypeId = DocumentType.SIId,
                DocumentStatusId = DocumentStatus.DraftId,
                IsInitial = false,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 1
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("628A9C15-527D-4FF0-9102-99E69EEBC110"),
                DocumentTypeId = DocumentType.SIId,
                DocumentStatusId = DocumentStatus.OpenId,
                IsInitial = true,
                IsFinal = false,
                AllowEdit = true,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 2
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("6D44F878-B2DA-4A21-BD45-6E43DBDD912B"),
                DocumentTypeId = DocumentType.SIId,
                DocumentStatusId = DocumentStatus.FinishedId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = true,
                MovesStockOut = true,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = true,
                CanBeSelected = true,
                SortOrder = 3
            },
            new DocumentTypeDocumentStatusMapping
            {
                Id = new Guid("EFBF0A12-7173-41AC-81B9-C2C80F2C0E49"),
                DocumentTypeId = DocumentType.SIId,
                DocumentStatusId = DocumentStatus.CanceledId,
                IsInitial = false,
                IsFinal = true,
                AllowEdit = false,
                MovesStockIn = false,
                MovesStockOut = false,
                MovesIncoming = false,
                MovesOutgoing = false,
                CanBeCanceled = false,
                CanBeSelected = false,
                SortOrder = 4
            }
        );
    }
}
