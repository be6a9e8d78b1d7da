/*
 * Builds PolyType shape descriptions for the StockMovementDirection enum and the Lot entity. The
 * enum shape pairs each member name with its integer value and borrows the provider's Int32 shape
 * as its underlying type. The Lot shape is stored in a field and reused, and its property and
 * constructor shapes come from factory delegates that run only when asked for.
 */
#pragma warning disable

namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;
    using System.Collections.Generic;
    
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.2.1+ac6dc95871")]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Data.Entities.Enums.StockMovementDirection> __Create_StockMovementDirection()
        {
            var typeShape = new SourceGenEnumTypeShape<global::Data.Entities.Enums.StockMovementDirection, int>
            {
                // A lambda defers reading the Int32 shape until a consumer asks for the underlying
                // type.
                UnderlyingTypeFactory = () => this.Int32,
                Members = __CreateMemberDictionary_StockMovementDirection(),
                Provider = this,
            };

            return typeShape;
        }
        
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementDirection()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>()
            {
                // Each entry must equal the enum member's int value, so In maps to 0 and Out to 1.
                ["In"] = 0, ["Out"] = 1,
            };
        }

        /// <summary>
        /// When the field is null, __Create_Lot runs before __Init_Singleton is called, so a new
        /// shape is built even if another thread sets the field first.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Lot> Lot => __Lot ?? this.__Init_Singleton(ref __Lot, __Create_Lot());
        private ITypeShape<global::Shared.Common.Entities.Lot> __Create_Lot()
        {
            var typeShape = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Lot>
            {
                // Method groups are passed uncalled, so property and constructor shapes are built
                // only on demand.
                PropertiesFactory = __CreateProperties_Lot,
                ConstructorFactory = __CreateConstructor_Lot,
                Provider = this,
            };
        
            return typeShape;
        }
    }
}
