/*
 * Resolves runtime System.Type objects to PolyType shape objects for a fixed set of types: domain
 * entities, enums, value objects, framework primitives, closed List<T> types and Nullable<T>
 * types. GetTypeShape turns the requested type into its ToString name and dispatches on an exact
 * string match to a per-type helper. Any other name, or a null type, gives null. Shapes are held
 * in nullable per-type instance fields that start empty and are filled lazily. A public accessor
 * returns the cached field or builds the shape and publishes it through __Init_Singleton, whose
 * atomic compare-and-exchange makes concurrent first requests settle on one instance.
 */
namespace PolyType.SourceGenerator
{
#nullable enable annotations
#pragma warning disable

    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.2.1+ac6dc95871")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Instance members of any visibility, with static members left out. A reflection lookup
        /// using these flags finds private and internal instance fields, properties and
        /// constructors as well as public ones, but no static members.
        /// </summary>
        private const global::System.Reflection.BindingFlags __BindingFlags_Instance_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        /// <summary>
        /// The same combination as the instance-only constant, plus Static. It is the union of all
        /// four flags, so a lookup with it sees every member regardless of visibility or
        /// static-ness.
        /// </summary>
        private const global::System.Reflection.BindingFlags __BindingFlags_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;

        /// <summary>
        /// Cache slot for the CarrierType shape. It is null until the CarrierType accessor first
        /// runs. __Init_Singleton writes it only while it is still null, so once set it keeps that
        /// same instance for the life of this provider object.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType>? __CarrierType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.StockTrackingType>? __StockTrackingType;
        /// <summary>
        /// EggProducerType in the ValueObjects namespace is a different type from the
        /// EggProducerTypeCode enum cached further down. Each has its own slot and its own switch
        /// label, and GetTypeShape tells them apart only by full name.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.EggProducerType>? __EggProducerType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderType>? __EggGraderType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalType>? __TerminalType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentStatus>? __DocumentStatus;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>? __DocumentTypeDocumentStatusMapping;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping>? __ProductEggSizeMapping;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.LocationType>? __LocationType;
        /// <summary>
        /// StockMovementType lives in Data.Entities.Enums rather than Shared.Common, and its switch
        /// label uses that namespace. Moving the type to another namespace changes its ToString
        /// name, so the label would no longer match and lookups would fall through to null.
        /// </summary>
        private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType>? __StockMovementType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductUom>? __ProductUom;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.SupplierLayingHouse>? __SupplierLayingHouse;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Vehicle>? __Vehicle;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunStatus>? __ProductionRunStatus;
        /// <summary>
        /// Framework primitives share this cache with the domain types: string here, plus Guid,
        /// decimal, long, int, ulong, double, bool and DateTime. A request for one of them resolves
        /// through this provider instead of reaching the default branch.
        /// </summary>
        private global::PolyType.ITypeShape<string>? __String;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentLineAllocation>? __DocumentLineAllocation;
        /// <summary>
        /// Slot for the Product entity shape. It is independent of the List&lt;Product&gt; slot
        /// below, so building one does not fill the other.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Product>? __Product;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.SupplierProductType>? __SupplierProductType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.LotType>? __LotType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplate>? __TerminalTemplate;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.User>? __User;
        /// <summary>
        /// Enum shapes such as CustomerAddressTypeCode get a slot of their own. The nullable form
        /// of an enum, where one is supported, uses a separate slot because Nullable&lt;T&gt; is a
        /// distinct runtime type.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode>? __CustomerAddressTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionState>? __ProductionState;
        /// <summary>
        /// Mask constant held beside the ProductionState slot. 7 is binary 111, so the lowest three
        /// bits are set. Because it is const, every use is compiled as the literal value rather
        /// than read from a field.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductionState = 7UL;
        private global::PolyType.ITypeShape<global::System.Guid>? __Guid;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductSupplier>? __ProductSupplier;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>? __EggGraderEquipmentConsumable;
        private global::PolyType.ITypeShape<decimal>? __Decimal;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Supplier>? __Supplier;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TradeLot>? __TradeLot;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecLevel>? __PackSpecLevel;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentLine>? __DocumentLine;
        /// <summary>
        /// Slot for the Document entity shape. List&lt;Document&gt; has its own slot in the list
        /// group, and GetTypeShape reaches each through a different switch label.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Document>? __Document;
        private global::PolyType.ITypeShape<long>? __Int64;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Carrier>? __Carrier;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Lot>? __Lot;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader>? __EggGrader;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme>? __HandlingUnitIdentifierScheme;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpec>? __PackSpec;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.DocumentLineType>? __DocumentLineType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggSize>? __EggSize;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Location>? __Location;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRun>? __ProductionRun;
        /// <summary>
        /// Slot for int. int? is matched separately through the Nullable_Int32 slot, because the
        /// two types report different ToString names.
        /// </summary>
        private global::PolyType.ITypeShape<int>? __Int32;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>? __ProductHandlingUnitTypeMapping;
        private global::PolyType.ITypeShape<ulong>? __UInt64;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade>? __EggGrade;
        private global::PolyType.ITypeShape<double>? __Double;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.CustomerAddress>? __CustomerAddress;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Employee>? __Employee;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Driver>? __Driver;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Terminal>? __Terminal;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode>? __InfeedTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping>? __EggGraderProductMapping;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnitType>? __HandlingUnitType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>? __TerminalDocumentTemplateRule;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse>? __PackSpecWarehouse;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>? __ProductionRunSupplyBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType>? __PackSpecMaterialType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.BOM>? __BOM;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunProduct>? __ProductionRunProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecOperationType>? __PackSpecOperationType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionBatch>? __ProductionBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackagingLine>? __ProductPackagingLine;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecProduct>? __PackSpecProduct;
        private global::PolyType.ITypeShape<bool>? __Boolean;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalScreen>? __TerminalScreen;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.UOMCategory>? __UOMCategory;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Customer>? __Customer;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentType>? __DocumentType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.OperationTypeCode>? __OperationTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentStatusChange>? __DocumentStatusChange;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecMaterial>? __PackSpecMaterial;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunSupply>? __ProductionRunSupply;
        /// <summary>
        /// OperationType in ValueObjects and the OperationTypeCode enum are distinct types with
        /// distinct slots. Mixing them up would return a shape for the wrong CLR type.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.OperationType>? __OperationType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Country>? __Country;
        /// <summary>
        /// Mask constant for Country. 15 is binary 1111, so the lowest four bits are set: one bit
        /// more than the ProductionState and ProductionRunSupplyStatus masks.
        /// </summary>
        private const ulong __RequiredMembersMask_Country = 15UL;
        private global::PolyType.ITypeShape<global::System.DateTime>? __DateTime;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalPrinter>? __TerminalPrinter;
        private global::PolyType.ITypeShape<global::Data.Entities.Enums.UomType>? __UomType;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.EggProducerTypeCode>? __EggProducerTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderProduct>? __EggGraderProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus>? __ProductionRunSupplyStatus;
        /// <summary>
        /// It has the same value as the ProductionState mask, 7 (binary 111), but is a separate
        /// constant. Changing one leaves the other untouched.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductionRunSupplyStatus = 7UL;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.UOM>? __UOM;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggProductionSystem>? __EggProductionSystem;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.BOMLine>? __BOMLine;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.PropertyRequirement>? __PropertyRequirement;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct>? __HandlingUnitProduct;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Series>? __Series;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch>? __DocumentProductionBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse>? __EggGraderLayingHouse;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.CarrierTypeCode>? __CarrierTypeCode;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>? __TerminalTemplateScreen;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggDefect>? __EggDefect;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>? __PackagingMaterialAllocation;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnit>? __HandlingUnit;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGraderEquipment>? __EggGraderEquipment;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>? __ProductionRunProductBatch;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRunBox>? __ProductionRunBox;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductType>? __ProductType;
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductPackaging>? __ProductPackaging;
        /// <summary>
        /// From here on, the slots cache shapes for closed List&lt;T&gt; types of entities. Each
        /// list type is cached separately from its element type's slot, so the List&lt;T&gt; shape
        /// and the T shape are built and stored independently.
        /// </summary>
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>? __List_DocumentTypeDocumentStatusMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>? __List_ProductEggSizeMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>>? __List_ProductUom;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierLayingHouse>>? __List_SupplierLayingHouse;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>>? __List_DocumentLineAllocation;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>? __List_Product;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>>? __List_SupplierProductType;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>>? __List_ProductSupplier;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>? __List_EggGraderEquipmentConsumable;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>>? __List_PackSpecLevel;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>>? __List_DocumentLine;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>? __List_Document;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>? __List_Location;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>? __List_ProductHandlingUnitTypeMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>>? __List_CustomerAddress;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>? __List_Terminal;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>? __List_EggGraderProductMapping;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>>? __List_TerminalDocumentTemplateRule;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>>? __List_PackSpecWarehouse;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch>>? __List_ProductionRunSupplyBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>? __List_BOM;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>>? __List_ProductionRunProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>>? __List_PackSpecOperationType;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>>? __List_ProductionBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>>? __List_ProductPackagingLine;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>? __List_PackSpecProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>>? __List_DocumentStatusChange;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>>? __List_PackSpecMaterial;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>>? __List_ProductionRunSupply;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>? __List_TerminalPrinter;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>>? __List_EggGraderProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>? __List_UOM;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>>? __List_BOMLine;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>>? __List_HandlingUnitProduct;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>>? __List_DocumentProductionBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>>? __List_EggGraderLayingHouse;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>? __List_TerminalTemplateScreen;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackagingMaterialAllocation>>? __List_PackagingMaterialAllocation;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>>? __List_EggGraderEquipment;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>>? __List_ProductionRunProductBatch;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>>? __List_ProductionRunBox;
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>? __List_ProductPackaging;
        /// <summary>
        /// The slots from here on cache Nullable&lt;T&gt; shapes for value types and enums. Guid?
        /// and Guid are different runtime types with different names, so each needs its own slot
        /// and its own switch case.
        /// </summary>
        private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType?>? __Nullable_StockMovementType;
        private global::PolyType.ITypeShape<global::System.Guid?>? __Nullable_Guid;
        private global::PolyType.ITypeShape<decimal?>? __Nullable_Decimal;
        private global::PolyType.ITypeShape<long?>? __Nullable_Int64;
        private global::PolyType.ITypeShape<int?>? __Nullable_Int32;
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode?>? __Nullable_InfeedTypeCode;
        private global::PolyType.ITypeShape<global::System.DateTime?>? __Nullable_DateTime;
        /// <summary>
        /// Last cache slot. Like the others, it is an instance field, so a second provider instance
        /// would start with all slots empty and build its own shapes.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Enums.EggProducerTypeCode?>? __Nullable_EggProducerTypeCode;

        /// <summary>
        /// The private constructor means no code outside this class can create a provider. Because
        /// every cache slot is an instance field, the number of instances decides how many times
        /// each shape may be built.
        /// </summary>
        private TypeShapeProvider_QR() { }


        /// <summary>
        /// Publishes a freshly built value into a cache slot exactly once. CompareExchange stores
        /// value only if field is still null and returns the field's previous content. If that was
        /// null, the store succeeded and ?? yields value. Otherwise another thread won, and its
        /// instance is returned while the local value is dropped. Example: threads A and B both see
        /// an empty slot and build shapes a and b. A's exchange stores a and returns null, so A
        /// gets a. B's exchange finds a and returns it, so B also gets a. The class constraint is
        /// needed because CompareExchange&lt;T&gt; accepts only reference types.
        /// </summary>
        private T __Init_Singleton<T>(ref T? field, T value) where T : class
            => global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;

        /// <summary>
        /// Maps a runtime type to one of the shapes this provider knows, comparing the type's
        /// ToString name against a fixed list of labels. A matching label forwards the original
        /// Type object to its __GetShape_ helper. An unmatched name, or a null argument, returns
        /// null rather than throwing.
        /// </summary>
        public override global::PolyType.ITypeShape? GetTypeShape(global::System.Type type)
        {
            // The null-conditional call makes a null type produce a null string, and a string
            // switch on null matches no case label, so control reaches default. The comparison is
            // exact, case-sensitive string equality. Type.ToString carries no assembly name, so a
            // same-named type from another assembly would match these labels too.
            switch (type?.ToString())
            {
                // Type match: Shared.Common.ValueObjects.CarrierType
                case "Shared.Common.ValueObjects.CarrierType":
                    // The helper receives the original Type object, not just its name, so it can
                    // work with the exact runtime type that was asked for.
                    return __GetShape_CarrierType(type);
                // Type match: Shared.Common.Entities.StockTrackingType
                case "Shared.Common.Entities.StockTrackingType":
                    // Names are namespace-qualified. A type called StockTrackingType in any
                    // namespace other than Shared.Common.Entities reports a different string and
                    // would not match here.
                    return __GetShape_StockTrackingType(type);
                // Type match: Shared.Common.ValueObjects.EggProducerType
                case "Shared.Common.ValueObjects.EggProducerType":
                    return __GetShape_EggProducerType(type);
                // Type match: Shared.Common.Entities.EggGraderType
                case "Shared.Common.Entities.EggGraderType":
                    return __GetShape_EggGraderType(type);
                // Type match: Shared.Common.Entities.TerminalType
                case "Shared.Common.Entities.TerminalType":
                    return __GetShape_TerminalType(type);
                // Type match: Shared.Common.Entities.DocumentStatus
                case "Shared.Common.Entities.DocumentStatus":
                    return __GetShape_DocumentStatus(type);
                // Type match: Shared.Common.Entities.DocumentTypeDocumentStatusMapping
                case "Shared.Common.Entities.DocumentTypeDocumentStatusMapping":
                    return __GetShape_DocumentTypeDocumentStatusMapping(type);
                // Type match: Shared.Common.Entities.ProductEggSizeMapping
                case "Shared.Common.Entities.ProductEggSizeMapping":
                    return __GetShape_ProductEggSizeMapping(type);
                // Type match: Shared.Common.Entities.LocationType
                case "Shared.Common.Entities.LocationType":
                    return __GetShape_LocationType(type);
                // Type match: Data.Entities.Enums.StockMovementType
                case "Data.Entities.Enums.StockMovementType":
                    // This label uses the Data.Entities.Enums namespace, unlike the Shared.Common
                    // labels around it. The label has to match the enum's actual namespace, since
                    // that is what ToString reports.
                    return __GetShape_StockMovementType(type);
                // Type match: Shared.Common.Entities.ProductUom
                case "Shared.Common.Entities.ProductUom":
                    return __GetShape_ProductUom(type);
                // Type match: Shared.Common.Entities.SupplierLayingHouse
                case "Shared.Common.Entities.SupplierLayingHouse":
                    return __GetShape_SupplierLayingHouse(type);
                // Type match: Shared.Common.Entities.Vehicle
                case "Shared.Common.Entities.Vehicle":
                    return __GetShape_Vehicle(type);
                // Type match: Shared.Common.Entities.ProductionRunStatus
                case "Shared.Common.Entities.ProductionRunStatus":
                    return __GetShape_ProductionRunStatus(type);
                // Type match: System.String
                case "System.String":
                    // string is a reference type, so it has no Nullable<T> form. That is why no
                    // nullable case appears for it in the Nullable`1 group below.
                    return __GetShape_String(type);
                // Type match: Shared.Common.Entities.DocumentLineAllocation
                case "Shared.Common.Entities.DocumentLineAllocation":
                    return __GetShape_DocumentLineAllocation(type);
                // Type match: Shared.Common.Entities.Product
                case "Shared.Common.Entities.Product":
                    return __GetShape_Product(type);
                // Type match: Shared.Common.Entities.SupplierProductType
                case "Shared.Common.Entities.SupplierProductType":
                    return __GetShape_SupplierProductType(type);
                // Type match: Shared.Common.Entities.LotType
                case "Shared.Common.Entities.LotType":
                    return __GetShape_LotType(type);
                // Type match: Shared.Common.Entities.TerminalTemplate
                case "Shared.Common.Entities.TerminalTemplate":
                    return __GetShape_TerminalTemplate(type);
                // Type match: Shared.Common.Entities.User
                case "Shared.Common.Entities.User":
                    return __GetShape_User(type);
                // Type match: Shared.Common.Enums.CustomerAddressTypeCode
                case "Shared.Common.Enums.CustomerAddressTypeCode":
                    return __GetShape_CustomerAddressTypeCode(type);
                // Type match: Shared.Common.Entities.ProductionState
                case "Shared.Common.Entities.ProductionState":
                    // ProductionState is one of the three types with a mask constant declared
                    // beside its cache slot. The others are Country and ProductionRunSupplyStatus.
                    return __GetShape_ProductionState(type);
                // Type match: System.Guid
                case "System.Guid":
                    // Matches only non-nullable Guid. A Guid? reports
                    // System.Nullable`1[System.Guid] and lands on the nullable case further down
                    // instead.
                    return __GetShape_Guid(type);
                // Type match: Shared.Common.Entities.ProductSupplier
                case "Shared.Common.Entities.ProductSupplier":
                    return __GetShape_ProductSupplier(type);
                // Type match: Shared.Common.Entities.EggGraderEquipmentConsumable
                case "Shared.Common.Entities.EggGraderEquipmentConsumable":
                    return __GetShape_EggGraderEquipmentConsumable(type);
                // Type match: System.Decimal
                case "System.Decimal":
                    return __GetShape_Decimal(type);
                // Type match: Shared.Common.Entities.Supplier
                case "Shared.Common.Entities.Supplier":
                    return __GetShape_Supplier(type);
                // Type match: Shared.Common.Entities.TradeLot
                case "Shared.Common.Entities.TradeLot":
                    return __GetShape_TradeLot(type);
                // Type match: Shared.Common.Entities.PackSpecLevel
                case "Shared.Common.Entities.PackSpecLevel":
                    return __GetShape_PackSpecLevel(type);
                // Type match: Shared.Common.Entities.DocumentLine
                case "Shared.Common.Entities.DocumentLine":
                    return __GetShape_DocumentLine(type);
                // Type match: Shared.Common.Entities.Document
                case "Shared.Common.Entities.Document":
                    // Matches Document itself. List<Document> reports a List`1 name and is handled
                    // by its own label in the list group.
                    return __GetShape_Document(type);
                // Type match: System.Int64
                case "System.Int64":
                    return __GetShape_Int64(type);
                // Type match: Shared.Common.Entities.Carrier
                case "Shared.Common.Entities.Carrier":
                    return __GetShape_Carrier(type);
                // Type match: Shared.Common.Entities.Lot
                case "Shared.Common.Entities.Lot":
                    return __GetShape_Lot(type);
                // Type match: Shared.Common.Entities.EggGrader
                case "Shared.Common.Entities.EggGrader":
                    return __GetShape_EggGrader(type);
                // Type match: Shared.Common.Enums.HandlingUnitIdentifierScheme
                case "Shared.Common.Enums.HandlingUnitIdentifierScheme":
                    return __GetShape_HandlingUnitIdentifierScheme(type);
                // Type match: Shared.Common.Entities.PackSpec
                case "Shared.Common.Entities.PackSpec":
                    return __GetShape_PackSpec(type);
                // Type match: Shared.Common.Enums.DocumentLineType
                case "Shared.Common.Enums.DocumentLineType":
                    return __GetShape_DocumentLineType(type);
                // Type match: Shared.Common.Entities.EggSize
                case "Shared.Common.Entities.EggSize":
                    return __GetShape_EggSize(type);
                // Type match: Shared.Common.Entities.Location
                case "Shared.Common.Entities.Location":
                    return __GetShape_Location(type);
                // Type match: Shared.Common.Entities.ProductionRun
                case "Shared.Common.Entities.ProductionRun":
                    return __GetShape_ProductionRun(type);
                // Type match: System.Int32
                case "System.Int32":
                    return __GetShape_Int32(type);
                // Type match: Shared.Common.Entities.ProductHandlingUnitTypeMapping
                case "Shared.Common.Entities.ProductHandlingUnitTypeMapping":
                    return __GetShape_ProductHandlingUnitTypeMapping(type);
                // Type match: System.UInt64
                case "System.UInt64":
                    // ulong has a shape here but, as far as this switch goes, no nullable
                    // counterpart. A ulong? request finds no label and returns null.
                    return __GetShape_UInt64(type);
                // Type match: Shared.Common.Entities.EggGrade
                case "Shared.Common.Entities.EggGrade":
                    return __GetShape_EggGrade(type);
                // Type match: System.Double
                case "System.Double":
                    return __GetShape_Double(type);
                // Type match: Shared.Common.Entities.CustomerAddress
                case "Shared.Common.Entities.CustomerAddress":
                    return __GetShape_CustomerAddress(type);
                // Type match: Shared.Common.Entities.Employee
                case "Shared.Common.Entities.Employee":
                    return __GetShape_Employee(type);
                // Type match: Shared.Common.Entities.Driver
                case "Shared.Common.Entities.Driver":
                    return __GetShape_Driver(type);
                // Type match: Shared.Common.Entities.Terminal
                case "Shared.Common.Entities.Terminal":
                    return __GetShape_Terminal(type);
                // Type match: Shared.Common.Enums.InfeedTypeCode
                case "Shared.Common.Enums.InfeedTypeCode":
                    return __GetShape_InfeedTypeCode(type);
                // Type match: Shared.Common.Entities.EggGraderProductMapping
                case "Shared.Common.Entities.EggGraderProductMapping":
                    return __GetShape_EggGraderProductMapping(type);
                // Type match: Shared.Common.Entities.HandlingUnitType
                case "Shared.Common.Entities.HandlingUnitType":
                    return __GetShape_HandlingUnitType(type);
                // Type match: Shared.Common.Entities.TerminalDocumentTemplateRule
                case "Shared.Common.Entities.TerminalDocumentTemplateRule":
                    return __GetShape_TerminalDocumentTemplateRule(type);
                // Type match: Shared.Common.Entities.PackSpecWarehouse
                case "Shared.Common.Entities.PackSpecWarehouse":
                    return __GetShape_PackSpecWarehouse(type);
                // Type match: Shared.Common.Entities.ProductionRunSupplyBatch
                case "Shared.Common.Entities.ProductionRunSupplyBatch":
                    return __GetShape_ProductionRunSupplyBatch(type);
                // Type match: Shared.Common.Enums.PackSpecMaterialType
                case "Shared.Common.Enums.PackSpecMaterialType":
                    return __GetShape_PackSpecMaterialType(type);
                // Type match: Shared.Common.Entities.BOM
                case "Shared.Common.Entities.BOM":
                    return __GetShape_BOM(type);
                // Type match: Shared.Common.Entities.ProductionRunProduct
                case "Shared.Common.Entities.ProductionRunProduct":
                    return __GetShape_ProductionRunProduct(type);
                // Type match: Shared.Common.Entities.PackSpecOperationType
                case "Shared.Common.Entities.PackSpecOperationType":
                    return __GetShape_PackSpecOperationType(type);
                // Type match: Shared.Common.Entities.ProductionBatch
                case "Shared.Common.Entities.ProductionBatch":
                    return __GetShape_ProductionBatch(type);
                // Type match: Shared.Common.Entities.ProductPackagingLine
                case "Shared.Common.Entities.ProductPackagingLine":
                    return __GetShape_ProductPackagingLine(type);
                // Type match: Shared.Common.Entities.PackSpecProduct
                case "Shared.Common.Entities.PackSpecProduct":
                    return __GetShape_PackSpecProduct(type);
                // Type match: System.Boolean
                case "System.Boolean":
                    return __GetShape_Boolean(type);
                // Type match: Shared.Common.Entities.TerminalScreen
                case "Shared.Common.Entities.TerminalScreen":
                    return __GetShape_TerminalScreen(type);
                // Type match: Shared.Common.Entities.UOMCategory
                case "Shared.Common.Entities.UOMCategory":
                    return __GetShape_UOMCategory(type);
                // Type match: Shared.Common.Entities.Customer
                case "Shared.Common.Entities.Customer":
                    return __GetShape_Customer(type);
                // Type match: Shared.Common.Entities.DocumentType
                case "Shared.Common.Entities.DocumentType":
                    return __GetShape_DocumentType(type);
                // Type match: Shared.Common.Enums.OperationTypeCode
                case "Shared.Common.Enums.OperationTypeCode":
                    return __GetShape_OperationTypeCode(type);
                // Type match: Shared.Common.Entities.DocumentStatusChange
                case "Shared.Common.Entities.DocumentStatusChange":
                    return __GetShape_DocumentStatusChange(type);
                // Type match: Shared.Common.Entities.PackSpecMaterial
                case "Shared.Common.Entities.PackSpecMaterial":
                    return __GetShape_PackSpecMaterial(type);
                // Type match: Shared.Common.Entities.ProductionRunSupply
                case "Shared.Common.Entities.ProductionRunSupply":
                    return __GetShape_ProductionRunSupply(type);
                // Type match: Shared.Common.ValueObjects.OperationType
                case "Shared.Common.ValueObjects.OperationType":
                    return __GetShape_OperationType(type);
                // Type match: Shared.Common.Entities.Country
                case "Shared.Common.Entities.Country":
                    // Country has the widest mask constant among those declared, 15.
                    return __GetShape_Country(type);
                // Type match: System.DateTime
                case "System.DateTime":
                    // DateTime and DateTime? are separate labels. A nullable DateTime request does
                    // not fall back to this one, because its name begins with System.Nullable`1.
                    return __GetShape_DateTime(type);
                // Type match: Shared.Common.Entities.TerminalPrinter
                case "Shared.Common.Entities.TerminalPrinter":
                    return __GetShape_TerminalPrinter(type);
                // Type match: Data.Entities.Enums.UomType
                case "Data.Entities.Enums.UomType":
                    return __GetShape_UomType(type);
                // Type match: Shared.Common.Enums.EggProducerTypeCode
                case "Shared.Common.Enums.EggProducerTypeCode":
                    return __GetShape_EggProducerTypeCode(type);
                // Type match: Shared.Common.Entities.EggGraderProduct
                case "Shared.Common.Entities.EggGraderProduct":
                    return __GetShape_EggGraderProduct(type);
                // Type match: Shared.Common.Entities.ProductionRunSupplyStatus
                case "Shared.Common.Entities.ProductionRunSupplyStatus":
                    // ProductionRunSupplyStatus shares its mask value, 7, with ProductionState.
                    return __GetShape_ProductionRunSupplyStatus(type);
                // Type match: Shared.Common.Entities.UOM
                case "Shared.Common.Entities.UOM":
                    return __GetShape_UOM(type);
                // Type match: Shared.Common.Entities.EggProductionSystem
                case "Shared.Common.Entities.EggProductionSystem":
                    return __GetShape_EggProductionSystem(type);
                // Type match: Shared.Common.Entities.BOMLine
                case "Shared.Common.Entities.BOMLine":
                    return __GetShape_BOMLine(type);
                // Type match: Shared.Common.Enums.PropertyRequirement
                case "Shared.Common.Enums.PropertyRequirement":
                    return __GetShape_PropertyRequirement(type);
                // Type match: Shared.Common.Entities.HandlingUnitProduct
                case "Shared.Common.Entities.HandlingUnitProduct":
                    return __GetShape_HandlingUnitProduct(type);
                // Type match: Shared.Common.Entities.Series
                case "Shared.Common.Entities.Series":
                    return __GetShape_Series(type);
                // Type match: Shared.Common.Entities.DocumentProductionBatch
                case "Shared.Common.Entities.DocumentProductionBatch":
                    return __GetShape_DocumentProductionBatch(type);
                // Type match: Shared.Common.Entities.EggGraderLayingHouse
                case "Shared.Common.Entities.EggGraderLayingHouse":
                    return __GetShape_EggGraderLayingHouse(type);
                // Type match: Shared.Common.Enums.CarrierTypeCode
                case "Shared.Common.Enums.CarrierTypeCode":
                    return __GetShape_CarrierTypeCode(type);
                // Type match: Shared.Common.Entities.TerminalTemplateScreen
                case "Shared.Common.Entities.TerminalTemplateScreen":
                    return __GetShape_TerminalTemplateScreen(type);
                // Type match: Shared.Common.Entities.EggDefect
                case "Shared.Common.Entities.EggDefect":
                    return __GetShape_EggDefect(type);
                // Type match: Shared.Common.Entities.PackagingMaterialAllocation
                case "Shared.Common.Entities.PackagingMaterialAllocation":
                    return __GetShape_PackagingMaterialAllocation(type);
                // Type match: Shared.Common.Entities.HandlingUnit
                case "Shared.Common.Entities.HandlingUnit":
                    return __GetShape_HandlingUnit(type);
                // Type match: Shared.Common.Entities.EggGraderEquipment
                case "Shared.Common.Entities.EggGraderEquipment":
                    return __GetShape_EggGraderEquipment(type);
                // Type match: Shared.Common.Entities.ProductionRunProductBatch
                case "Shared.Common.Entities.ProductionRunProductBatch":
                    return __GetShape_ProductionRunProductBatch(type);
                // Type match: Shared.Common.Entities.ProductionRunBox
                case "Shared.Common.Entities.ProductionRunBox":
                    return __GetShape_ProductionRunBox(type);
                // Type match: Shared.Common.Entities.ProductType
                case "Shared.Common.Entities.ProductType":
                    return __GetShape_ProductType(type);
                // Type match: Shared.Common.Entities.ProductPackaging
                case "Shared.Common.Entities.ProductPackaging":
                    return __GetShape_ProductPackaging(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]":
                    // Closed generic types print as the generic name with a backtick and arity,
                    // followed by the element type's full name in square brackets.
                    // List<DocumentTypeDocumentStatusMapping> therefore reports the string in this
                    // label. A list of an element type with no list label, such as List<EggSize>,
                    // matches nothing and returns null even though EggSize itself has a case.
                    return __GetShape_List_DocumentTypeDocumentStatusMapping(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]":
                    return __GetShape_List_ProductEggSizeMapping(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]":
                    return __GetShape_List_ProductUom(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.SupplierLayingHouse]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierLayingHouse]":
                    return __GetShape_List_SupplierLayingHouse(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]":
                    return __GetShape_List_DocumentLineAllocation(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.Product]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Product]":
                    return __GetShape_List_Product(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]":
                    return __GetShape_List_SupplierProductType(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]":
                    return __GetShape_List_ProductSupplier(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]":
                    return __GetShape_List_EggGraderEquipmentConsumable(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]":
                    return __GetShape_List_PackSpecLevel(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]":
                    // Only List<T> is recognized. Other collection types over the same element,
                    // such as arrays or IEnumerable<DocumentLine>, report different names and
                    // reach default.
                    return __GetShape_List_DocumentLine(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.Document]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Document]":
                    return __GetShape_List_Document(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.Location]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Location]":
                    return __GetShape_List_Location(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]":
                    return __GetShape_List_ProductHandlingUnitTypeMapping(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]":
                    return __GetShape_List_CustomerAddress(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]":
                    return __GetShape_List_Terminal(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]":
                    return __GetShape_List_EggGraderProductMapping(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]":
                    return __GetShape_List_TerminalDocumentTemplateRule(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]":
                    return __GetShape_List_PackSpecWarehouse(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]":
                    return __GetShape_List_ProductionRunSupplyBatch(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.BOM]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.BOM]":
                    return __GetShape_List_BOM(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]":
                    return __GetShape_List_ProductionRunProduct(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]":
                    return __GetShape_List_PackSpecOperationType(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]":
                    return __GetShape_List_ProductionBatch(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]":
                    return __GetShape_List_ProductPackagingLine(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]":
                    return __GetShape_List_PackSpecProduct(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]":
                    return __GetShape_List_DocumentStatusChange(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]":
                    return __GetShape_List_PackSpecMaterial(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]":
                    return __GetShape_List_ProductionRunSupply(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]":
                    return __GetShape_List_TerminalPrinter(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]":
                    return __GetShape_List_EggGraderProduct(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.UOM]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.UOM]":
                    return __GetShape_List_UOM(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]":
                    return __GetShape_List_BOMLine(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]":
                    return __GetShape_List_HandlingUnitProduct(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]":
                    return __GetShape_List_DocumentProductionBatch(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]":
                    return __GetShape_List_EggGraderLayingHouse(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]":
                    return __GetShape_List_TerminalTemplateScreen(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]":
                    return __GetShape_List_PackagingMaterialAllocation(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]":
                    return __GetShape_List_EggGraderEquipment(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]":
                    return __GetShape_List_ProductionRunProductBatch(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]":
                    return __GetShape_List_ProductionRunBox(type);
                // Type match: System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]
                case "System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]":
                    return __GetShape_List_ProductPackaging(type);
                // Type match: System.Nullable`1[Data.Entities.Enums.StockMovementType]
                case "System.Nullable`1[Data.Entities.Enums.StockMovementType]":
                    // Nullable value types print as System.Nullable`1 with the underlying type's
                    // full name in brackets. For example, StockMovementType? gives the string in
                    // this label. A nullable type with no label here, such as bool? or double?,
                    // returns null even though its underlying type has a case.
                    return __GetShape_Nullable_StockMovementType(type);
                // Type match: System.Nullable`1[System.Guid]
                case "System.Nullable`1[System.Guid]":
                    return __GetShape_Nullable_Guid(type);
                // Type match: System.Nullable`1[System.Decimal]
                case "System.Nullable`1[System.Decimal]":
                    return __GetShape_Nullable_Decimal(type);
                // Type match: System.Nullable`1[System.Int64]
                case "System.Nullable`1[System.Int64]":
                    return __GetShape_Nullable_Int64(type);
                // Type match: System.Nullable`1[System.Int32]
                case "System.Nullable`1[System.Int32]":
                    // int? and long? have separate labels from int and long. A request for one
                    // never returns the shape cached for the other.
                    return __GetShape_Nullable_Int32(type);
                // Type match: System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]
                case "System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]":
                    return __GetShape_Nullable_InfeedTypeCode(type);
                // Type match: System.Nullable`1[System.DateTime]
                case "System.Nullable`1[System.DateTime]":
                    return __GetShape_Nullable_DateTime(type);
                // Type match: System.Nullable`1[Shared.Common.Enums.EggProducerTypeCode]
                case "System.Nullable`1[Shared.Common.Enums.EggProducerTypeCode]":
                    return __GetShape_Nullable_EggProducerTypeCode(type);
                // Reached for every name not listed above: arrays, other generic instantiations,
                // types from other namespaces, and a null argument.
                default:
                    // Returns null rather than throwing, so a caller can tell this provider has no
                    // shape for the type and try elsewhere.
                    return null;
            }
        }


        // Provides a shape model for Shared.Common.ValueObjects.CarrierType
        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType> CarrierType
            => __CarrierType ?? __Init_Singleton(ref __CarrierType, __Create_CarrierType());
        /// <summary>
        /// Builds a new CarrierType shape on every call and does no caching itself. The CarrierType
        /// accessor above reads the cache slot first and calls this only while the slot is empty,
        /// then hands the result to __Init_Singleton. Calling this method directly bypasses the
        /// cache and returns a distinct instance each time. Under contention it can run more than
        /// once, and only one result is kept.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.CarrierType> __Create_CarrierType()
        {
            // Creates an object shape with the type argument fixed to CarrierType, so the returned
            // ITypeShape<CarrierType> matches the cache slot's type without any cast.
            var __obj = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.CarrierType>
            {
                // The method group is stored as a delegate and is not invoked here, so no property
                // shapes are built while the object shape is constructed; they are created only
                // when the factory is later called. The initializer also marks the shape as a
                // record type.
                PropertiesFactory = __CreateProperties_CarrierType,
                IsRecordType = true,
            };
            // This is set after the object initializer, as a separate assignment. Every shape this
            // method builds reports this same provider instance, including a shape that later
            // loses the publication race and is dropped.
            __obj.Provider = this;
            // Returns an unpublished shape. Storing it in the cache slot happens in the caller
            // through __Init_Singleton, which may return a different instance if another thread
            // published first.
            return __obj;
        }
    }
}
