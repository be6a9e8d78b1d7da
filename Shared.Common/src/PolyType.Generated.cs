/*
 * Describes five asynchronous product methods of IApiHub to PolyType, so they can be inspected and
 * invoked through delegates instead of through direct calls. Each __CreateMethod_IApiHub_N builds
 * a method shape. That shape names the method and points its ParametersFactory at the
 * __CreateMethodParameters_IApiHub_N with the same number. It also creates an argument state that
 * holds the arguments as a value tuple, and it invokes the interface method on a target using that
 * state. Each parameter shape reads and writes one tuple slot through ref lambdas, so a caller
 * fills the state through the setters before the invoker runs. Reflection appears only inside the
 * MethodBaseFactory and ReflectionInfoFactory lambdas, which find the interface method by name and
 * exact parameter types.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Runtime.CompilerServices;
    using PolyType;
    using PolyType.Abstractions;
    
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the three parameter shapes of Product_FindBySupplierGTINAsync over a state whose
        /// tuple is (Guid, string, string[]). In every parameter array here, Position n reads and
        /// writes tuple Item(n+1) and matches GetParameters()[n]. Reordering one of these three
        /// without the others would bind values to the wrong argument.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_219()
        {
            // A new array and new shape objects are created on each call; nothing in this method
            // caches them.
            return new IParameterShape[] 
            {
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::System.Guid, string, string[])>, global::System.Guid>
                {
                    // supplierId is a Guid, a value type, so it is marked required and
                    // non-nullable with no default. The getter and setter take the state by ref,
                    // so the assignment lands in the caller's state rather than in a copy.
                    Position = 0,
                    Name = "supplierId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref argumentState) => argumentState.Arguments.Item1,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_FindBySupplierGTINAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.Guid), typeof(string), typeof(string[]), }, null)?.GetParameters()[0],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::System.Guid, string, string[])>, string>
                {
                    // gtin is a reference type but is still marked required and non-nullable,
                    // matching the non-nullable string in the interface signature. The
                    // ReflectionInfoFactory uses ?., which short-circuits the whole chain, so a
                    // failed GetMethod lookup yields null instead of throwing at the [1] index.
                    Position = 1,
                    Name = "gtin",
                    ParameterType = this.String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item2,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_FindBySupplierGTINAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.Guid), typeof(string), typeof(string[]), }, null)?.GetParameters()[1],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::System.Guid, string, string[])>, string[]>
                {
                    // includes is the only optional parameter of this method. HasDefaultValue is
                    // set with a null array default, mirroring "= default" in the interface, and
                    // IsRequired and IsNonNullable are left unset.
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item3,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_FindBySupplierGTINAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.Guid), typeof(string), typeof(string[]), }, null)?.GetParameters()[2],
                },
            };
        }
    
        /// <summary>
        /// Builds the method shape for Product_FindByPackagingGTINAsync, which takes (string gtin,
        /// string[] includes) and returns a Product. Its parameters come from
        /// __CreateMethodParameters_IApiHub_220, paired with this method by the shared number 220.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_220_Product_FindByPackagingGTINAsync()
        {
            // The generic arguments are the declaring interface, the argument-state type whose
            // tuple mirrors the parameter list, and the awaited result type.
            return new SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SourceGenModel.SmallArgumentState<(string, string[])>, global::Shared.Common.Entities.Product>
            {
                // ArgumentStateConstructor starts from a default tuple and passes the parameter
                // count, 2, plus 1ul. The only set bit of 1ul is bit 0, which lines up with gtin,
                // the one parameter marked IsRequired. MethodInvoker calls the interface method
                // with the tuple items and wraps the returned Task in a ValueTask. The ! operators
                // only silence nullable warnings and do no null checks.
                Name = "Product_FindByPackagingGTINAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_220,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_FindByPackagingGTINAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(string), typeof(string[]), }, null),
                ArgumentStateConstructor = static () => new SourceGenModel.SmallArgumentState<(string, string[])>(default, 2, 1ul),
                MethodInvoker = static (ref target, ref argState) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Product>(target!.Product_FindByPackagingGTINAsync(argState.Arguments.Item1!, argState.Arguments.Item2!)!),
            };
        }
    
        /// <summary>
        /// Two parameter shapes over a (string, string[]) tuple: gtin in Item1 and includes in
        /// Item2.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_220()
        {
            return new IParameterShape[] 
            {
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(string, string[])>, string>
                {
                    // The reflection lookup passes the exact type array { string, string[] }, so
                    // GetMethod selects the method by its signature. If the interface parameter
                    // types change, this array must change too, or the lookup returns null.
                    Position = 0,
                    Name = "gtin",
                    ParameterType = this.String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item1,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_FindByPackagingGTINAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(string), typeof(string[]), }, null)?.GetParameters()[0],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(string, string[])>, string[]>
                {
                    // includes defaults to a null array. A state that never has its setter called
                    // keeps Item2 at the tuple default, which is also null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item2,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_FindByPackagingGTINAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(string), typeof(string[]), }, null)?.GetParameters()[1],
                },
            };
        }
    
        /// <summary>
        /// Builds the shape for Product_GetAllAsync, whose three parameters all have defaults. The
        /// state is therefore created with 0ul: no bit is set, matching that none of its parameter
        /// shapes is marked IsRequired.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_221_Product_GetAllAsync()
        {
            // The result type is List<Product>, so ReturnType points at the list shape
            // (List_Product) and not at the Product element shape.
            return new SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.ProductFilter, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>
            {
                // In the invoker, Item1 and Item2 are reference-typed and carry !, while Item3 is
                // a bool and is passed as is. The Task<List<Product>> returned by the interface is
                // wrapped directly in a ValueTask.
                Name = "Product_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_221,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetAllAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::Shared.Common.Filters.ProductFilter), typeof(string[]), typeof(bool), }, null),
                ArgumentStateConstructor = static () => new SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.ProductFilter, string[], bool)>(default, 3, 0ul),
                MethodInvoker = static (ref target, ref argState) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>(target!.Product_GetAllAsync(argState.Arguments.Item1!, argState.Arguments.Item2!, argState.Arguments.Item3)),
            };
        }
    
        /// <summary>
        /// Three parameter shapes over a (ProductFilter, string[], bool) tuple, in the same order
        /// as the interface parameters.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_221()
        {
            return new IParameterShape[] 
            {
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.ProductFilter, string[], bool)>, global::Shared.Common.Filters.ProductFilter>
                {
                    // filter is optional with a null default, so a state whose filter setter is
                    // never called passes null to the interface method.
                    Position = 0,
                    Name = "filter",
                    ParameterType = this.ProductFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.ProductFilter),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item1,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetAllAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::Shared.Common.Filters.ProductFilter), typeof(string[]), typeof(bool), }, null)?.GetParameters()[0],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.ProductFilter, string[], bool)>, string[]>
                {
                    // includes is optional in the same way as filter and maps to Item2, the second
                    // tuple slot.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item2,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetAllAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::Shared.Common.Filters.ProductFilter), typeof(string[]), typeof(bool), }, null)?.GetParameters()[1],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.ProductFilter, string[], bool)>, bool>
                {
                    // includeDeleted is a bool, so it is non-nullable yet optional. No
                    // DefaultValue is assigned here. The interface declares false, and the default
                    // tuple also holds false in Item3, so an unset state passes false.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref argumentState) => argumentState.Arguments.Item3,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetAllAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::Shared.Common.Filters.ProductFilter), typeof(string[]), typeof(bool), }, null)?.GetParameters()[2],
                },
            };
        }
    
        /// <summary>
        /// Builds the shape for Product_GetUpdatedSinceAsync. Here 1ul sets only bit 0, matching
        /// dateTime, the first of three parameters and the only one marked IsRequired.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_222_Product_GetUpdatedSinceAsync()
        {
            // DateTime and bool are value types, so the invoker passes Item1 and Item3 without !;
            // only the string array in Item2 carries it.
            return new SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>
            {
                Name = "Product_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_222,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool), }, null),
                ArgumentStateConstructor = static () => new SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>(default, 3, 1ul),
                MethodInvoker = static (ref target, ref argState) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>>(target!.Product_GetUpdatedSinceAsync(argState.Arguments.Item1, argState.Arguments.Item2!, argState.Arguments.Item3)),
            };
        }
    
        /// <summary>
        /// Parameter shapes for a (DateTime, string[], bool) tuple. The last two match those of
        /// Product_GetAllAsync and differ only in the method name and type array used by the
        /// reflection lookup.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_222()
        {
            return new IParameterShape[] 
            {
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.DateTime>
                {
                    // dateTime has no default and is marked required. Until its setter runs, the
                    // state holds default(DateTime) from the ArgumentStateConstructor, and the
                    // invoker lambda passes Item1 through unchanged.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref argumentState) => argumentState.Arguments.Item1,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool), }, null)?.GetParameters()[0],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, string[]>
                {
                    // includes defaults to a null array and sits in Item2.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref argumentState) => argumentState.Arguments.Item2,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool), }, null)?.GetParameters()[1],
                },
                new SourceGenModel.SourceGenParameterShape<SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, bool>
                {
                    // includeDeleted is handled as in Product_GetAllAsync: it is optional and
                    // non-nullable, and the tuple default gives false.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref argumentState) => argumentState.Arguments.Item3,
                    Setter = static (ref argumentState, value) => argumentState.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool), }, null)?.GetParameters()[2],
                },
            };
        }
    
        /// <summary>
        /// Builds the shape for Product_GetPaginatedAsync, which has five parameters. page and
        /// pageSize have no defaults, and searchTerm, filter and includes default to null. The mask
        /// 3ul is binary 11, so bits 0 and 1 are set, matching page and pageSize at positions 0 and
        /// 1.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_223_Product_GetPaginatedAsync()
        {
            // The state tuple is (int, int, string, ProductFilter, string[]), and the result is
            // PaginatedResult<Product>.
            return new SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.ProductFilter, string[])>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>
            {
                // The invoker forwards all five tuple items in Position order. The two ints are
                // passed without !, and the string, the filter and the array are passed with it.
                // The reflection type array lists the same five types in the same order.
                Name = "Product_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.PaginatedResult_Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_223,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Product_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, global::System.Type.DefaultBinder, new global::System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.ProductFilter), typeof(string[]), }, null),
                ArgumentStateConstructor = static () => new SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.ProductFilter, string[])>(default, 5, 3ul),
                MethodInvoker = static (ref target, ref argState) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Product>>(target!.Product_GetPaginatedAsync(argState.Arguments.Item1, argState.Arguments.Item2, argState.Arguments.Item3!, argState.Arguments.Item4!, argState.Arguments.Item5!)),
            };
        }
    }
}
