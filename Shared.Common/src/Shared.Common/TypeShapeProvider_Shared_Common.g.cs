#nullable enable

#pragma warning disable

namespace PolyType.SourceGenerator
{
  using System;
  using System.Numerics;
  using System.Collections.Generic;
  using System.Text.Json;
  using System.Text.Json.Serialization;
  using System.Collections.Concurrent;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using Data.Entities.Enums;
  using Shared.Common.Entities;
  using Shared.Common.Filters;

  internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
  {
    global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentTypeDocumentStatusMapping()
    {
      return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
      {
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>)DocumentTypeDocumentStatusMapping,
        DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping(),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
        IsPublic = true,
      };
    }

    public global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType> StockMovementType => __StockMovementType ?? this.__Init_Singleton<global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType>>(ref __StockMovementType, __Create_StockMovementType());

    private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType> __Create_StockMovementType()
    {
      var enumTypeShape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Data.Entities.Enums.StockMovementType, int>
      {
        UnderlyingTypeFactory = () => Int32,
        Members = __CreateMemberDictionary_StockMovementType(),
      };
      enumTypeShape.Provider = this;
      return enumTypeShape;
    }

    private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementType()
    {
      return new global::System.Collections.Generic.Dictionary<string, int>
      {
        ["Receipt"] = 0,
        ["Issue"] = 1,
        ["Transfer"] = 2,
        ["Adjustment"] = 3,
        ["UsePackaging"] = 4,
        ["ReturnPackaging"] = 5,
        ["Scrap"] = 6,
        ["QualityHold"] = 7,
        ["QualityRelease"] = 8,
      };
    }

    public global::PolyType.ITypeShape<global::Shared.Common.Filters.DocumentTypeFilter> DocumentTypeFilter => __DocumentTypeFilter ?? this.__Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Filters.DocumentTypeFilter>>(ref __DocumentTypeFilter, __Create_DocumentTypeFilter());

    private global::PolyType.ITypeShape<global::Shared.Common.Filters.DocumentTypeFilter> __Create_DocumentTypeFilter()
    {
      var objectTypeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.DocumentTypeFilter>
      {
        PropertiesFactory = __CreateProperties_DocumentTypeFilter,
        ConstructorFactory = __CreateConstructor_DocumentTypeFilter,
      };
      objectTypeShape.Provider = this;
      return objectTypeShape;
    }

    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentTypeFilter()
    {
      return new global::PolyType.Abstractions.IPropertyShape[]
      {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentTypeFilter, bool?>
        {
          Position = 0,
          Name = "IsActive",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentTypeFilter>)DocumentTypeFilter,
          PropertyType = Nullable_Boolean,
          Getter = static (ref obj) => obj.IsActive,
          Setter = static (ref obj, value) => obj.IsActive = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentTypeFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
      };
    }

    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentTypeFilter()
    {
      return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.DocumentTypeFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
      {
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentTypeFilter>)DocumentTypeFilter,
        DefaultConstructor = static () => new global::Shared.Common.Filters.DocumentTypeFilter(),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.DocumentTypeFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
        IsPublic = true,
      };
    }

    public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping => __ProductHandlingUnitTypeMapping ?? this.__Init_Singleton<global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>(ref __ProductHandlingUnitTypeMapping, __Create_ProductHandlingUnitTypeMapping());

    private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> __Create_ProductHandlingUnitTypeMapping()
    {
      var objectTypeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>
      {
        PropertiesFactory = __CreateProperties_ProductHandlingUnitTypeMapping,
        ConstructorFactory = __CreateConstructor_ProductHandlingUnitTypeMapping,
      };
      objectTypeShape.Provider = this;
      return objectTypeShape;
    }

    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductHandlingUnitTypeMapping()
    {
      return new global::PolyType.Abstractions.IPropertyShape[]
      {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, Guid?>
        {
          Position = 0,
          Name = "ProductId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Nullable_Guid,
          Getter = static (ref obj) => obj.ProductId,
          Setter = static (ref obj, value) => obj.ProductId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, Guid?>
        {
          Position = 1,
          Name = "HandlingUnitTypeId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Nullable_Guid,
          Getter = static (ref obj) => obj.HandlingUnitTypeId,
          Setter = static (ref obj, value) => obj.HandlingUnitTypeId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, decimal>
        {
          Position = 2,
          Name = "Quantity",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Decimal,
          Getter = static (ref obj) => obj.Quantity,
          Setter = static (ref obj, value) => obj.Quantity = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, Guid?>
        {
          Position = 3,
          Name = "UOMId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Nullable_Guid,
          Getter = static (ref obj) => obj.UOMId,
          Setter = static (ref obj, value) => obj.UOMId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::Shared.Common.Entities.Product>
        {
          Position = 4,
          Name = "Product",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Product,
          Getter = static (ref obj) => obj.Product,
          Setter = static (ref obj, value) => obj.Product = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::Shared.Common.Entities.HandlingUnitType>
        {
          Position = 5,
          Name = "HandlingUnitType",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = HandlingUnitType,
          Getter = static (ref obj) => obj.HandlingUnitType,
          Setter = static (ref obj, value) => obj.HandlingUnitType = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnitType), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::Shared.Common.Entities.UOM>
        {
          Position = 6,
          Name = "UOM",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = UOM,
          Getter = static (ref obj) => obj.UOM,
          Setter = static (ref obj, value) => obj.UOM = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, Guid?>
        {
          Position = 7,
          Name = "Id",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Nullable_Guid,
          Getter = static (ref obj) => obj.Id,
          Setter = static (ref obj, value) => obj.Id = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, Guid?>
        {
          Position = 8,
          Name = "CreatedByUserId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Nullable_Guid,
          Getter = static (ref obj) => obj.CreatedByUserId,
          Setter = static (ref obj, value) => obj.CreatedByUserId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, Guid?>
        {
          Position = 9,
          Name = "UpdatedByUserId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Nullable_Guid,
          Getter = static (ref obj) => obj.UpdatedByUserId,
          Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, DateTime>
        {
          Position = 10,
          Name = "CreatedAt",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = DateTime,
          Getter = static (ref obj) => obj.CreatedAt,
          Setter = static (ref obj, value) => obj.CreatedAt = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, DateTime>
        {
          Position = 11,
          Name = "UpdatedAt",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = DateTime,
          Getter = static (ref obj) => obj.UpdatedAt,
          Setter = static (ref obj, value) => obj.UpdatedAt = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, bool>
        {
          Position = 12,
          Name = "IsDeleted",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
          PropertyType = Boolean,
          Getter = static (ref obj) => obj.IsDeleted,
          Setter = static (ref obj, value) => obj.IsDeleted = value,
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
      };
    }

    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductHandlingUnitTypeMapping()
    {
      return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
      {
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
        DefaultConstructor = static () => new global::Shared.Common.Entities.ProductHandlingUnitTypeMapping(),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
        IsPublic = true,
      };
    }
  }
}
#pragma warning restore
