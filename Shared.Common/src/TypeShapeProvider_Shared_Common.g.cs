namespace PolyType.SourceGenerator;

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using System.Text.Json.Nodes;
using System.Threading;
using PolyType;
using PolyType.Abstractions;
using PolyType.ReflectionProvider;

/// <summary>
/// Provides a model for the assembly 'Shared.Common'.
/// </summary>
internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    private TypeShapeProvider_Shared_Common() { }

    private T __Init_Singleton<T>(ref T? field, T value)
        where T : class
    {
        return Interlocked.CompareExchange(ref field, value, null) ?? value;
    }

    /// <inheritdoc/>
    public override global::PolyType.ITypeShape? GetTypeShape(global::System.Type type)
    {
        switch (type?.ToString())
        {
            case "System.Object[]": return __GetTypeShape_0(type);
            case "System.String[]": return __GetTypeShape_1(type);
            case "System.Byte[]": return __GetTypeShape_2(type);
            case "System.Collections.Generic.Dictionary`2[System.Guid,System.Decimal]": return __GetTypeShape_3(type);
            case "System.Object": return __GetTypeShape_4(type);
            case "Shared.Common.Entities.ProductPackaging": return __GetTypeShape_5(type);
            case "Shared.Common.Filters.LotFilter": return __GetTypeShape_6(type);
            case "Shared.Common.Entities.EggGraderEquipmentConsumable": return __GetTypeShape_7(type);
            case "Shared.Common.Entities.EggGrader": return __GetTypeShape_8(type);
            case "Shared.Common.Entities.ProductionRunSupplyBatch": return __GetTypeShape_9(type);
            case "Shared.Common.Filters.SupplierFilter": return __GetTypeShape_10(type);
            case "Shared.Common.Entities.DocumentLine": return __GetTypeShape_11(type);
            case "Shared.Common.Entities.ProductionRun": return __GetTypeShape_12(type);
            case "Shared.Common.Enums.PropertyRequirement": return __GetTypeShape_13(type);
            case "Shared.Common.Entities.ProductEggSizeMapping": return __GetTypeShape_14(type);
            case "Shared.Common.Filters.DocumentFilter": return __GetTypeShape_15(type);
            case "Shared.Common.Entities.DocumentLease": return __GetTypeShape_16(type);
            case "Shared.Common.Entities.Customer": return __GetTypeShape_17(type);
            case "Shared.Common.Entities.TerminalType": return __GetTypeShape_18(type);
            case "Shared.Common.Enums.HandlingUnitIdentifierScheme": return __GetTypeShape_19(type);
            case "Shared.Common.ValueObjects.OperationType": return __GetTypeShape_20(type);
            case "Shared.Common.Entities.HandlingUnit": return __GetTypeShape_21(type);
            case "Shared.Common.Entities.Address": return __GetTypeShape_22(type);
            case "Data.Entities.Enums.StockStatus": return __GetTypeShape_23(type);
            case "Shared.Interfaces.IApiHub": return __GetTypeShape_24(type);
            case "System.String": return __GetTypeShape_25(type);
            case "Shared.Common.ValueObjects.SortDirection": return __GetTypeShape_26(type);
            case "Shared.Common.ValueObjects.StockLevelReference": return __GetTypeShape_27(type);
            case "Shared.Common.Entities.Document": return __GetTypeShape_28(type);
            case "Shared.Common.Entities.DocumentLineAllocation": return __GetTypeShape_29(type);
            case "Shared.Common.Entities.ProductionRunStatus": return __GetTypeShape_30(type);
            case "Shared.Common.Entities.ProductSupplier": return __GetTypeShape_31(type);
            case "Shared.Common.Entities.EggDefect": return __GetTypeShape_32(type);
            case "System.Guid": return __GetTypeShape_35(type);
            case "Shared.Common.Entities.EggGraderEquipment": return __GetTypeShape_36(type);
            case "Shared.Common.Filters.InventoryFilter": return __GetTypeShape_37(type);
            case "Shared.Common.Entities.PackSpecWarehouse": return __GetTypeShape_38(type);
            case "Shared.Common.Entities.ReportFile": return __GetTypeShape_39(type);
            case "Shared.Common.Entities.ProductUom": return __GetTypeShape_40(type);
            case "System.Decimal": return __GetTypeShape_41(type);
            case "Shared.Common.Models.PackagingMaterialStockModel": return __GetTypeShape_42(type);
            case "Shared.Common.Filters.HandlingUnitFilter": return __GetTypeShape_43(type);
            case "Shared.Common.ValueObjects.EggProducerType": return __GetTypeShape_44(type);
            case "Shared.Common.Entities.DocumentTypeDocumentStatusMapping": return __GetTypeShape_45(type);
            case "Data.Entities.Enums.StockMovementType": return __GetTypeShape_46(type);
            case "Shared.Common.Filters.DocumentTypeFilter": return __GetTypeShape_47(type);
            case "Shared.Common.Entities.ProductHandlingUnitTypeMapping": return __GetTypeShape_48(type);
            case "Shared.Common.Entities.UOM": return __GetTypeShape_49(type);
            case "Shared.Common.Models.StockMovement": return __GetTypeShape_50(type);
            case "Shared.Common.Filters.CustomerFilter": return __GetTypeShape_51(type);
            case "Shared.Common.Entities.TerminalPrinter": return __GetTypeShape_52(type);
            case "Shared.Common.Entities.SupplierProductType": return __GetTypeShape_53(type);
            case "System.Int64": return __GetTypeShape_54(type);
            case "Shared.Common.Entities.Driver": return __GetTypeShape_55(type);
            case "Shared.Common.Entities.CustomerAddress": return __GetTypeShape_56(type);
            case "Shared.Common.Entities.EggGraderProductMapping": return __GetTypeShape_57(type);
            case "Shared.Common.Entities.Employee": return __GetTypeShape_58(type);
            case "Shared.Common.Entities.ProductionBatch": return __GetTypeShape_59(type);
            case "Shared.Common.Entities.EggGraderType": return __GetTypeShape_60(type);
            case "Shared.Common.Filters.ProductFilter": return __GetTypeShape_61(type);
            case "System.Int32": return __GetTypeShape_62(type);
            case "System.UInt64": return __GetTypeShape_63(type);
            case "System.Double": return __GetTypeShape_64(type);
            case "Shared.Common.Entities.DocumentStatusChange": return __GetTypeShape_65(type);
            case "Data.Entities.Enums.UomType": return __GetTypeShape_66(type);
            case "Shared.Interfaces.SaveManyResult": return __GetTypeShape_67(type);
            case "Shared.Common.Entities.UOMCategory": return __GetTypeShape_68(type);
            case "Shared.Common.Enums.CarrierTypeCode": return __GetTypeShape_69(type);
            case "Shared.Common.Entities.ProductionRunProduct": return __GetTypeShape_70(type);
            case "System.TimeSpan": return __GetTypeShape_71(type);
            case "Shared.Common.Models.StockBalance": return __GetTypeShape_72(type);
            case "Shared.Common.Entities.PackSpecLevel": return __GetTypeShape_73(type);
            case "Shared.Common.Filters.ProductEggSizeMappingFilter": return __GetTypeShape_74(type);
            case "Shared.Common.Entities.PackSpecMaterial": return __GetTypeShape_75(type);
            case "Shared.Common.Entities.StockTrackingType": return __GetTypeShape_76(type);
            case "Shared.Common.Diagnostics.PerfTrace+PerfTraceResult": return __GetTypeShape_77(type);
            case "Shared.Common.Entities.ProductPackagingLine": return __GetTypeShape_78(type);
            case "Shared.Common.Enums.PackSpecMaterialType": return __GetTypeShape_79(type);
            case "Shared.Common.Entities.HandlingUnitType": return __GetTypeShape_80(type);
            case "Shared.Common.Enums.CustomerAddressTypeCode": return __GetTypeShape_81(type);
            case "Shared.Common.Entities.PackSpec": return __GetTypeShape_82(type);
            case "Shared.Common.Entities.ProductionState": return __GetTypeShape_83(type);
            case "Shared.Common.SerializableOrderCriterion": return __GetTypeShape_84(type);
            case "Shared.Common.Entities.TerminalTemplate": return __GetTypeShape_85(type);
            case "Shared.Common.Entities.EggGraderLayingHouse": return __GetTypeShape_86(type);
            case "Shared.Common.Entities.TradeLot": return __GetTypeShape_87(type);
            case "Shared.Common.Entities.Carrier": return __GetTypeShape_88(type);
            case "Shared.Common.Entities.LocationType": return __GetTypeShape_89(type);
            case "Shared.Common.ValueObjects.ProductQuantity": return __GetTypeShape_90(type);
            case "Shared.Common.Entities.PackSpecOperationType": return __GetTypeShape_91(type);
            case "Shared.Common.Entities.ProductionRunSupplyStatus": return __GetTypeShape_92(type);
            case "Shared.Common.Entities.ProductionRunSupply": return __GetTypeShape_93(type);
            case "Shared.Common.Filters.UomFilter": return __GetTypeShape_94(type);
            case "Shared.Common.Models.OutstandingOrderDemandEntry": return __GetTypeShape_95(type);
            case "System.Boolean": return __GetTypeShape_96(type);
            case "PolyType.Abstractions.Unit": return __GetTypeShape_97(type);
            case "Data.Entities.Enums.StockMovementDirection": return __GetTypeShape_98(type);
            case "Shared.Common.Entities.Lot": return __GetTypeShape_99(type);
            case "Shared.Common.Entities.DocumentProductionBatch": return __GetTypeShape_100(type);
            case "Shared.Common.Enums.OperationTypeCode": return __GetTypeShape_101(type);
            case "Shared.Common.Filters.CarrierFilter": return __GetTypeShape_102(type);
            case "Shared.Common.Entities.LotType": return __GetTypeShape_103(type);
            case "Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter": return __GetTypeShape_104(type);
            case "Shared.Common.Entities.Vehicle": return __GetTypeShape_105(type);
            case "Shared.Common.Entities.TerminalTemplateScreen": return __GetTypeShape_106(type);
            case "Shared.Common.Entities.Country": return __GetTypeShape_107(type);
            case "Shared.Common.Entities.TerminalState": return __GetTypeShape_108(type);
            case "Shared.Common.Entities.ProductionRunProductBatch": return __GetTypeShape_109(type);
            case "Shared.Common.Entities.Location": return __GetTypeShape_110(type);
            case "Shared.Common.Entities.BOMLine": return __GetTypeShape_111(type);
            case "System.DateTime": return __GetTypeShape_112(type);
            case "Shared.Common.Entities.EggProductionSystem": return __GetTypeShape_113(type);
            case "Shared.Common.Entities.Product": return __GetTypeShape_114(type);
            case "Shared.Common.ValueObjects.StockLevel": return __GetTypeShape_115(type);
            case "Shared.Common.Entities.SupplierLayingHouse": return __GetTypeShape_116(type);
            case "Shared.Common.Entities.ProductType": return __GetTypeShape_117(type);
            case "Shared.Common.Entities.Supplier": return __GetTypeShape_118(type);
            case "Shared.Common.Dtos.SemanticVersionDto": return __GetTypeShape_119(type);
            case "System.Byte": return __GetTypeShape_120(type);
            case "Shared.Common.Entities.DocumentType": return __GetTypeShape_121(type);
            case "Shared.Common.Enums.EggProducerTypeCode": return __GetTypeShape_122(type);
            case "Shared.Common.Entities.DocumentStatus": return __GetTypeShape_123(type);
            case "Shared.Common.Entities.EggGraderProductionSystemMapping": return __GetTypeShape_124(type);
            case "Shared.Common.Entities.TerminalDocumentTemplateRule": return __GetTypeShape_125(type);
            case "Shared.Common.Diagnostics.PerfTrace+Entry": return __GetTypeShape_126(type);
            case "Shared.Common.ValueObjects.CarrierType": return __GetTypeShape_130(type);
            case "Shared.Common.Entities.TerminalScreen": return __GetTypeShape_131(type);
            case "Shared.Common.Entities.EggGraderProduct": return __GetTypeShape_132(type);
            case "Shared.Common.Filters.LocationFilter": return __GetTypeShape_133(type);
            case "Shared.Common.Entities.EggGrade": return __GetTypeShape_134(type);
            case "Shared.Common.Entities.User": return __GetTypeShape_135(type);
            case "System.DateTimeOffset": return __GetTypeShape_136(type);
            case "Shared.Common.Enums.DocumentLineType": return __GetTypeShape_137(type);
            case "Shared.Common.Entities.PackSpecProduct": return __GetTypeShape_138(type);
            case "Shared.Common.Entities.Company": return __GetTypeShape_139(type);
            case "Shared.Common.Entities.Terminal": return __GetTypeShape_140(type);
            case "Shared.Common.Entities.EggSize": return __GetTypeShape_141(type);
            case "Shared.Common.Entities.PackagingMaterialAllocation": return __GetTypeShape_142(type);
            case "Shared.Common.Entities.BOM": return __GetTypeShape_143(type);
            case "Shared.Common.Entities.ProductionRunBox": return __GetTypeShape_144(type);
            case "Shared.Common.Enums.InfeedTypeCode": return __GetTypeShape_145(type);
            case "Shared.Interfaces.AuthLoginResult": return __GetTypeShape_146(type);
            case "Shared.Common.Entities.HandlingUnitProduct": return __GetTypeShape_147(type);
            case "Shared.Common.Filters.ProductionBatchFilter": return __GetTypeShape_151(type);
            case "Shared.Common.Entities.Series": return __GetTypeShape_152(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]": return __GetTypeShape_153(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]": return __GetTypeShape_154(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGrader]": return __GetTypeShape_155(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]": return __GetTypeShape_156(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]": return __GetTypeShape_157(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRun]": return __GetTypeShape_158(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]": return __GetTypeShape_159(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLease]": return __GetTypeShape_160(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Customer]": return __GetTypeShape_161(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalType]": return __GetTypeShape_162(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnit]": return __GetTypeShape_163(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Address]": return __GetTypeShape_164(type);
            case "System.Collections.Generic.List`1[System.String]": return __GetTypeShape_165(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Document]": return __GetTypeShape_166(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]": return __GetTypeShape_167(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunStatus]": return __GetTypeShape_168(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]": return __GetTypeShape_169(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggDefect]": return __GetTypeShape_170(type);
            case "System.Collections.Generic.List`1[System.Guid]": return __GetTypeShape_171(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]": return __GetTypeShape_172(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]": return __GetTypeShape_173(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ReportFile]": return __GetTypeShape_174(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]": return __GetTypeShape_175(type);
            case "System.Collections.Generic.List`1[Shared.Common.Models.PackagingMaterialStockModel]": return __GetTypeShape_176(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]": return __GetTypeShape_177(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]": return __GetTypeShape_178(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.UOM]": return __GetTypeShape_179(type);
            case "System.Collections.Generic.List`1[Shared.Common.Models.StockMovement]": return __GetTypeShape_180(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]": return __GetTypeShape_181(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]": return __GetTypeShape_182(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Driver]": return __GetTypeShape_183(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]": return __GetTypeShape_184(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]": return __GetTypeShape_185(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Employee]": return __GetTypeShape_186(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]": return __GetTypeShape_187(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderType]": return __GetTypeShape_188(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]": return __GetTypeShape_189(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.UOMCategory]": return __GetTypeShape_190(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]": return __GetTypeShape_191(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]": return __GetTypeShape_192(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]": return __GetTypeShape_193(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.StockTrackingType]": return __GetTypeShape_194(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]": return __GetTypeShape_195(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitType]": return __GetTypeShape_196(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpec]": return __GetTypeShape_197(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionState]": return __GetTypeShape_198(type);
            case "System.Collections.Generic.List`1[Shared.Common.SerializableOrderCriterion]": return __GetTypeShape_199(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplate]": return __GetTypeShape_200(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]": return __GetTypeShape_201(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TradeLot]": return __GetTypeShape_202(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Carrier]": return __GetTypeShape_203(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.LocationType]": return __GetTypeShape_204(type);
            case "System.Collections.Generic.List`1[Shared.Common.ValueObjects.ProductQuantity]": return __GetTypeShape_205(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]": return __GetTypeShape_206(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyStatus]": return __GetTypeShape_207(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]": return __GetTypeShape_208(type);
            case "System.Collections.Generic.List`1[Shared.Common.Models.OutstandingOrderDemandEntry]": return __GetTypeShape_210(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Lot]": return __GetTypeShape_211(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]": return __GetTypeShape_212(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.LotType]": return __GetTypeShape_213(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Vehicle]": return __GetTypeShape_214(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]": return __GetTypeShape_215(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Country]": return __GetTypeShape_216(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalState]": return __GetTypeShape_217(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]": return __GetTypeShape_218(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Location]": return __GetTypeShape_220(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]": return __GetTypeShape_221(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggProductionSystem]": return __GetTypeShape_222(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Product]": return __GetTypeShape_223(type);
            case "System.Collections.Generic.List`1[Shared.Common.ValueObjects.StockLevel]": return __GetTypeShape_224(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierLayingHouse]": return __GetTypeShape_225(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductType]": return __GetTypeShape_226(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Supplier]": return __GetTypeShape_227(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentType]": return __GetTypeShape_228(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatus]": return __GetTypeShape_229(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductionSystemMapping]": return __GetTypeShape_230(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]": return __GetTypeShape_231(type);
            case "System.Collections.Generic.List`1[Shared.Common.Diagnostics.PerfTrace+Entry]": return __GetTypeShape_232(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalScreen]": return __GetTypeShape_233(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]": return __GetTypeShape_234(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGrade]": return __GetTypeShape_235(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.User]": return __GetTypeShape_236(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]": return __GetTypeShape_237(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]": return __GetTypeShape_238(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.EggSize]": return __GetTypeShape_239(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]": return __GetTypeShape_240(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.BOM]": return __GetTypeShape_241(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]": return __GetTypeShape_242(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]": return __GetTypeShape_243(type);
            case "System.Collections.Generic.List`1[Shared.Common.Entities.Series]": return __GetTypeShape_245(type);
            case "System.Collections.Generic.Dictionary`2[System.String,System.String]": return __GetTypeShape_247(type);
            case "System.Collections.Generic.IEnumerable`1[System.Guid]": return __GetTypeShape_249(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.EggGrader]": return __GetTypeShape_250(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Customer]": return __GetTypeShape_252(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Document]": return __GetTypeShape_253(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]": return __GetTypeShape_254(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.UOM]": return __GetTypeShape_255(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Driver]": return __GetTypeShape_256(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Employee]": return __GetTypeShape_257(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.HandlingUnitType]": return __GetTypeShape_258(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.PackSpec]": return __GetTypeShape_259(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.TerminalTemplate]": return __GetTypeShape_260(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.TradeLot]": return __GetTypeShape_261(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Carrier]": return __GetTypeShape_262(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Lot]": return __GetTypeShape_263(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Vehicle]": return __GetTypeShape_264(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Location]": return __GetTypeShape_265(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Product]": return __GetTypeShape_266(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Supplier]": return __GetTypeShape_267(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.User]": return __GetTypeShape_268(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Terminal]": return __GetTypeShape_269(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.EggSize]": return __GetTypeShape_270(type);
            case "Shared.Common.PaginatedResult`1[Shared.Common.Entities.Series]": return __GetTypeShape_271(type);
            case "System.Nullable`1[System.Guid]": return __GetTypeShape_274(type);
            case "System.Nullable`1[System.Decimal]": return __GetTypeShape_275(type);
            case "System.Nullable`1[Data.Entities.Enums.StockMovementType]": return __GetTypeShape_276(type);
            case "System.Nullable`1[System.Int64]": return __GetTypeShape_277(type);
            case "System.Nullable`1[System.Int32]": return __GetTypeShape_278(type);
            case "System.Nullable`1[Data.Entities.Enums.UomType]": return __GetTypeShape_279(type);
            case "System.Nullable`1[System.Boolean]": return __GetTypeShape_280(type);
            case "System.Nullable`1[System.DateTime]": return __GetTypeShape_281(type);
            case "System.Nullable`1[Shared.Common.Enums.EggProducerTypeCode]": return __GetTypeShape_284(type);
            case "System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]": return __GetTypeShape_285(type);
            default: return null;
        }
    }

    /// <summary>Array_Object</summary>
    public ITypeShape<object[]> Array_Object => __Array_Object ?? __Init_Singleton(ref __Array_Object, __Create_Array_Object());
    private ITypeShape<object[]> __Create_Array_Object()
    {
        var result = new PolyType.SourceGenModel.SourceGenEnumerableTypeShape<object[], object>()
        {
            ElementTypeFactory = () => Object,
            ConstructionStrategy = PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
        };
        result.ParameterizedConstructor = (global::System.ReadOnlySpan<object> values, in PolyType.Abstractions.CollectionConstructionOptions<object> options) => values.ToArray();
        result.SupportedComparer = default;
        result.GetEnumerable = (object[] obj) => obj;
        result.Rank = 1;
        ((PolyType.SourceGenModel.SourceGenTypeShape<object[]>)result).Provider = this;
        return result;
    }

    /// <summary>Array_String</summary>
    public ITypeShape<string[]> Array_String => __Array_String ?? __Init_Singleton(ref __Array_String, __Create_Array_String());
    private ITypeShape<string[]> __Create_Array_String()
    {
        var result = new PolyType.SourceGenModel.SourceGenEnumerableTypeShape<string[], string>()
        {
            ElementTypeFactory = () => String,
            ConstructionStrategy = PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
        };
        result.ParameterizedConstructor = (global::System.ReadOnlySpan<string> values, in PolyType.Abstractions.CollectionConstructionOptions<string> options) => values.ToArray();
        result.SupportedComparer = default;
        result.GetEnumerable = (string[] obj) => obj;
        result.Rank = 1;
        ((PolyType.SourceGenModel.SourceGenTypeShape<string[]>)result).Provider = this;
        return result;
    }

    /// <summary>Array_Byte</summary>
    public ITypeShape<byte[]> Array_Byte => __Array_Byte ?? __Init_Singleton(ref __Array_Byte, __Create_Array_Byte());
    private ITypeShape<byte[]> __Create_Array_Byte()
    {
        var result = new PolyType.SourceGenModel.SourceGenEnumerableTypeShape<byte[], byte>()
        {
            ElementTypeFactory = () => Byte,
            ConstructionStrategy = PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
        };
        result.ParameterizedConstructor = (global::System.ReadOnlySpan<byte> values, in PolyType.Abstractions.CollectionConstructionOptions<byte> options) => values.ToArray();
        result.SupportedComparer = default;
        result.GetEnumerable = (byte[] obj) => obj;
        result.Rank = 1;
        ((PolyType.SourceGenModel.SourceGenTypeShape<byte[]>)result).Provider = this;
        return result;
    }

    /// <summary>Dictionary_Guid_Decimal</summary>
    public ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Decimal>> Dictionary_Guid_Decimal => __Dictionary_Guid_Decimal ?? __Init_Singleton(ref __Dictionary_Guid_Decimal, __Create_Dictionary_Guid_Decimal());
}
