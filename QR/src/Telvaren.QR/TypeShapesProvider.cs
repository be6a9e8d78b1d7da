/*
 * Supplies PolyType shape metadata: a parameterless-constructor shape for Location and a cached
 * object shape for ProductionRun.
 */
namespace PolyType.SourceGenerator
{
	internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
	{
		private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Location()
		{
			return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Location, global::PolyType.SourceGenModel.EmptyArgumentState>
			{
				// The cast throws InvalidCastException if the Location shape is not an object
				// shape.
				DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Location>)Location,
				DefaultConstructor = static () => { return new global::Shared.Common.Entities.Location(); },
				MethodBaseFactory = static () => { return typeof(global::Shared.Common.Entities.Location).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null); },
				IsPublic = true,
			};
		}
		/// <summary>
		/// Returns the stored shape when set; otherwise builds one and hands it to __Init_Singleton
		/// with the backing field.
		/// </summary>
		public global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRun> ProductionRun => __ProductionRun ?? __Init_Singleton(ref __ProductionRun, __Create_ProductionRun());
		private global::PolyType.ITypeShape<global::Shared.Common.Entities.ProductionRun> __Create_ProductionRun()
		{
			// The factories are passed as delegates, not invoked, so property and constructor
			// shapes aren't built here.
			global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRun> shape = new()
			{
				PropertiesFactory = __CreateProperties_ProductionRun,
				ConstructorFactory = __CreateConstructor_ProductionRun,
			};
			shape.Provider = this;
			return shape;
		}
	}
}
