/*
 * Seeds four lot types. Each one states, through PropertyRequirement, whether five lot properties
 * are Required, Optional or None: egg production system, producer code, lay date, production date
 * and best-before date.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Data.Seeds;

internal static class LotTypeSeed
{
    public static void Seed(ModelBuilder modelBuilder)
    {
        // Raw egg requires production system, producer code and lay date. Industry egg requires
        // the first two and makes lay and production dates optional. Finished product requires
        // every property except the lay date, which it marks None, and custom marks every property
        // None. Best-before is required only for finished products, and no type requires both lay
        // date and production date.
        modelBuilder.Entity<LotType>().HasData
        (
            new LotType
            {
                Id = LotType.RawEggId,
                Code = "rawegg",
                Name = "Ovo Fresco",
                EggProductionSystemRequirement = PropertyRequirement.Required,
                EggProducerCodeRequirement = PropertyRequirement.Required,
                LayDateRequirement = PropertyRequirement.Required,
                ProductionDateRequirement = PropertyRequirement.None,
                BestBeforeDateRequirement = PropertyRequirement.None
            },
            new LotType
            {
                Id = LotType.IndustryEggId,
                Code = "industry",
                Name = "Ovo Industria",
                EggProductionSystemRequirement = PropertyRequirement.Required,
                EggProducerCodeRequirement = PropertyRequirement.Required,
                LayDateRequirement = PropertyRequirement.Optional,
                ProductionDateRequirement = PropertyRequirement.Optional,
                BestBeforeDateRequirement = PropertyRequirement.None
            },
            new LotType
            {
                Id = LotType.FinishedProductId,
                Code = "finishedProduct",
                Name = "Produção",
                EggProductionSystemRequirement = PropertyRequirement.Required,
                EggProducerCodeRequirement = PropertyRequirement.Required,
                LayDateRequirement = PropertyRequirement.None,
                ProductionDateRequirement = PropertyRequirement.Required,
                BestBeforeDateRequirement = PropertyRequirement.Required
            },
            new LotType
            {
                Id = LotType.CustomId,
                Code = "custom",
                Name = "Personalizado",
                EggProductionSystemRequirement = PropertyRequirement.None,
                EggProducerCodeRequirement = PropertyRequirement.None,
                LayDateRequirement = PropertyRequirement.None,
                ProductionDateRequirement = PropertyRequirement.None,
                BestBeforeDateRequirement = PropertyRequirement.None
            }
        );
    }
}
