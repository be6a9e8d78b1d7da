using System.Runtime.CompilerServices;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Location()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
                {
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 0,
                        Name = "Name",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Name,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Name = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 1,
                        Name = "Code",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Code,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Code = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 2,
                        Name = "ParentId",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).ParentId,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).ParentId = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("ParentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 3,
                        Name = "TypeId",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).TypeId,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).TypeId = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("TypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 4,
                        Name = "IsActive",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsActive,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsActive = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 5,
                        Name = "CanReceiveEggs",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CanReceiveEggs,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CanReceiveEggs = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CanReceiveEggs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 6,
                        Name = "CanStoreFinishedProducts",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CanStoreFinishedProducts,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CanStoreFinishedProducts = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CanStoreFinishedProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 7,
                        Name = "CanSupplyProductionComponents",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CanSupplyProductionComponents,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CanSupplyProductionComponents = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CanSupplyProductionComponents", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 8,
                        Name = "EggProducerCode",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).EggProducerCode,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).EggProducerCode = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 9,
                        Name = "PackingCentreCode",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).PackingCentreCode,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).PackingCentreCode = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("PackingCentreCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 10,
                        Name = "Address",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Address,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Address = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 11,
                        Name = "City",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).City,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).City = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 12,
                        Name = "PostalCode",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).PostalCode,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).PostalCode = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 13,
                        Name = "CountryId",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CountryId,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CountryId = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 14,
                        Name = "IsVirtual",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsVirtual,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsVirtual = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsVirtual", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 15,
                        Name = "IsProduction",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsProduction,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsProduction = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsProduction", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 16,
                        Name = "IsTransit",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsTransit,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsTransit = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("IsTransit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, string>
                    {
                        Position = 17,
                        Name = "Gln",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.String,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Gln,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Gln = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 18,
                        Name = "EggGraderId",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).EggGraderId,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).EggGraderId = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, int?>
                    {
                        Position = 19,
                        Name = "EggGraderTrackNum",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Int32,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).EggGraderTrackNum,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).EggGraderTrackNum = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("EggGraderTrackNum", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location?>
                    {
                        Position = 20,
                        Name = "Parent",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Parent,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Parent = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Parent", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.LocationType?>
                    {
                        Position = 21,
                        Name = "Type",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.LocationType,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Type,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Type = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Type", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.LocationType), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Country?>
                    {
                        Position = 22,
                        Name = "Country",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Country,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Country,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Country = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>
                    {
                        Position = 23,
                        Name = "Children",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.List_Location,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Children,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Children = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Children", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
                    {
                        Position = 24,
                        Name = "Terminals",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.List_Terminal,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Terminals,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Terminals = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Location).GetProperty("Terminals", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 25,
                        Name = "Id",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Id,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).Id = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 26,
                        Name = "CreatedByUserId",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CreatedByUserId,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CreatedByUserId = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.Guid?>
                    {
                        Position = 27,
                        Name = "UpdatedByUserId",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Nullable_Guid,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).UpdatedByUserId,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).UpdatedByUserId = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.DateTime>
                    {
                        Position = 28,
                        Name = "CreatedAt",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.DateTime,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CreatedAt,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).CreatedAt = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, global::System.DateTime>
                    {
                        Position = 29,
                        Name = "UpdatedAt",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.DateTime,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).UpdatedAt,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).UpdatedAt = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                    new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Location, bool>
                    {
                        Position = 30,
                        Name = "IsDeleted",
                        DeclaringType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Location,
                        PropertyType = global::PolyType.SourceGenerator.TypeShapeProvider_Shared_Common.Boolean,
                        Getter = static (ref obj) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsDeleted,
                        Setter = static (ref obj, value) => Unsafe.As<global::Shared.Common.Entities.Location>(obj).IsDeleted = value!,
                        MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                        IsGetterPublic = true,
                        IsSetterPublic = true,
                        IsGetterNonNullable = true,
                        IsSetterNonNullable = true
                    },
                };
        }
    }
}
