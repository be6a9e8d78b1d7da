namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_LocationFilter()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "Ids",
                    DeclaringType = LocationFilter,
                    PropertyType = List_Guid, 
                    Getter = static obj => obj.Ids, 
                    Setter = static (ref obj, value) => obj.Ids = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("Ids", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, global::System.Guid?>
                {
                    Position = 1,
                    Name = "ParentId",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Guid, 
                    Getter = static obj => obj.ParentId, 
                    Setter = static (ref obj, value) => obj.ParentId = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("ParentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, global::System.Guid?>
                {
                    Position = 2,
                    Name = "TypeId",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Guid, 
                    Getter = static obj => obj.TypeId, 
                    Setter = static (ref obj, value) => obj.TypeId = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("TypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 3,
                    Name = "ProducesEggs",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.ProducesEggs, 
                    Setter = static (ref obj, value) => obj.ProducesEggs = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("ProducesEggs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 4,
                    Name = "HasStock",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.HasStock, 
                    Setter = static (ref obj, value) => obj.HasStock = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("HasStock", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 5,
                    Name = "CanReceiveEggs",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.CanReceiveEggs, 
                    Setter = static (ref obj, value) => obj.CanReceiveEggs = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("CanReceiveEggs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 6,
                    Name = "CanStoreFinishedProducts",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.CanStoreFinishedProducts, 
                    Setter = static (ref obj, value) => obj.CanStoreFinishedProducts = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("CanStoreFinishedProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 7,
                    Name = "CanSupplyProductionComponents",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.CanSupplyProductionComponents, 
                    Setter = static (ref obj, value) => obj.CanSupplyProductionComponents = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("CanSupplyProductionComponents", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 8,
                    Name = "IsRoot",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.IsRoot, 
                    Setter = static (ref obj, value) => obj.IsRoot = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("IsRoot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 9,
                    Name = "IsActive",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.IsActive, 
                    Setter = static (ref obj, value) => obj.IsActive = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<string>>
                {
                    Position = 10,
                    Name = "EggProducerCodes",
                    DeclaringType = LocationFilter,
                    PropertyType = List_String, 
                    Getter = static obj => obj.EggProducerCodes, 
                    Setter = static (ref obj, value) => obj.EggProducerCodes = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("EggProducerCodes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<string>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, bool?>
                {
                    Position = 11,
                    Name = "IsVirtual",
                    DeclaringType = LocationFilter,
                    PropertyType = Nullable_Boolean, 
                    Getter = static obj => obj.IsVirtual, 
                    Setter = static (ref obj, value) => obj.IsVirtual = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("IsVirtual", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 12,
                    Name = "ExcludedIds",
                    DeclaringType = LocationFilter,
                    PropertyType = List_Guid, 
                    Getter = static obj => obj.ExcludedIds, 
                    Setter = static (ref obj, value) => obj.ExcludedIds = value, 
                    MemberInfoFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null), 
                    IsGetterPublic = true, 
                    IsSetterPublic = true,
                },
            };
        }

        private PolyType.Abstractions.IConstructorShape __CreateConstructor_LocationFilter()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<Shared.Common.Filters.LocationFilter, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = LocationFilter,
                DefaultConstructor = static () => new Shared.Common.Filters.LocationFilter(), 
                MethodBaseFactory = static () => typeof(Shared.Common.Filters.LocationFilter).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null), 
                IsPublic = true, 
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade> EggGrade
        {
            get => __EggGrade ?? __Init_Singleton(ref __EggGrade, __Create_EggGrade());
        }
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrade> __Create_EggGrade() => new PolyType.SourceGenModel.SourceGenObjectTypeShape<Shared.Common.Entities.EggGrade>
        {
            Provider = this, 
            PropertiesFactory = __CreateProperties_EggGrade, 
            ConstructorFactory = __CreateConstructor_EggGrade, 
        };
    }
}
