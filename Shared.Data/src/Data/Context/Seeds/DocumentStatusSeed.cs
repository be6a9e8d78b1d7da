/*
 * Registers ten fixed DocumentStatus rows as model seed data, so EF Core migrations insert or
 * update them. Each row pairs a constant Id with a lowercase snake_case code and a Portuguese
 * description.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;

namespace Shared.Data.Seeds
{
    /// <summary>
    /// Dados iniciais para a tabela DocumentStatus.
    /// IDs fixos (ordem alfabética): canceled, closed, confirmed, draft, finished,
    /// in_progress, in_transit, open, quality_control, ready.
    /// </summary>
    internal static class DocumentStatusSeed
    {
        /// <summary>
        /// Must run while the model is being built. EF Core matches seed rows by key against the
        /// migration snapshot, so an edited code or description becomes an update and a removed row
        /// becomes a delete.
        /// </summary>
        public static void Seed(ModelBuilder modelBuilder)
        {
            // HasData needs every key set explicitly, so each Id comes from a DocumentStatus
            // constant. Two rows sharing one constant would fail model building as a duplicate
            // key.
            modelBuilder.Entity<DocumentStatus>().HasData(
                new DocumentStatus { Id = DocumentStatus.CanceledId, Code = "canceled", Description = "Cancelado" },
                new DocumentStatus { Id = DocumentStatus.ClosedId, Code = "closed", Description = "Fechado" },
                new DocumentStatus { Id = DocumentStatus.ConfirmedId, Code = "confirmed", Description = "Confirmado" },
                new DocumentStatus { Id = DocumentStatus.DraftId, Code = "draft", Description = "Rascunho" },
                new DocumentStatus { Id = DocumentStatus.FinishedId, Code = "finished", Description = "Finalizado" },
                new DocumentStatus { Id = DocumentStatus.InProgressId, Code = "in_progress", Description = "Em Progresso" },
                new DocumentStatus { Id = DocumentStatus.InTransitId, Code = "in_transit", Description = "Em Trânsito" },
                new DocumentStatus { Id = DocumentStatus.OpenId, Code = "open", Description = "Aberto" },
                new DocumentStatus { Id = DocumentStatus.QualityControlId, Code = "quality_control", Description = "Controlo de Qualidade" },
                new DocumentStatus { Id = DocumentStatus.ReadyId, Code = "ready", Description = "Preparado" }
            );
        }
    }
}
