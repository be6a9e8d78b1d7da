/*
 * Supplies PolyType method and parameter shapes for several customer lookup methods of the IApiHub
 * interface, as part of a partial shape provider class. A method-shape factory pairs the method's
 * name, declaring shape and return shape with two delegates: one builds a SmallArgumentState
 * around a value tuple of arguments, and the other calls the interface method with that tuple's
 * fields. Its ParametersFactory names a companion method that builds the parameter shapes. Those
 * shapes read and write their own tuple field by ref, so a caller fills one state through the
 * setters and then hands the same state to MethodInvoker. Reflection objects are looked up only
 * when a factory delegate runs, matching the method by name and exact parameter types.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Reflection;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameter shapes for Customer_FindByCodeAsync(string, string[]). The array
        /// order, each Position value, the tuple field order and the GetParameters() index must all
        /// agree, because the reflection lookup picks a parameter purely by its index.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_34()
        {
            // The collection expression creates a new array on every call, so callers do not share
            // one array instance.
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(string code, string[]? includes)>, string>
                {
                    // code is required and non-nullable. The getter and setter take the state by
                    // ref, so a write changes the caller's state rather than a copy. If GetMethod
                    // finds no method with that name and signature, the ?. makes
                    // ReflectionInfoFactory return null.
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string code, string[]? includes)> state) => state.Arguments.code,
                    Setter = static (ref SmallArgumentState<(string code, string[]? includes)> state, string value) => state.Arguments.code = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_FindByCodeAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string code, string[]? includes)>, string[]>
                {
                    // includes is a nullable array, so IsNonNullable is not set. It is not marked
                    // required, and it reports a default value of null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string code, string[]? includes)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(string code, string[]? includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_FindByCodeAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[1],
                }
            ];
        }

        /// <summary>
        /// Describes Customer_FindByVatNumberAsync. ParametersFactory links this shape to
        /// __CreateMethodParameters_IApiHub_35, whose two shapes index into the same tuple type
        /// used here.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_35_Customer_FindByVatNumberAsync()
        {
            // The type arguments are the declaring interface, the argument state over (vatNumber,
            // includes), and Customer. Customer is also the ReturnType, and IsAsync marks the call
            // as asynchronous.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(string vatNumber, string[]? includes)>, global::Shared.Common.Entities.Customer>
            {
                // ArgumentStateConstructor starts the tuple at (null, null) via default!, with
                // argCount 2. requiredMask 1 is binary 01, so only bit 0 is set, meaning Position
                // 0 (vatNumber), which matches the one parameter flagged IsRequired. MethodInvoker
                // casts target with the null-forgiving operator. A null target fails with
                // NullReferenceException at the call, and a target that does not implement IApiHub
                // fails with InvalidCastException.
                Name = "Customer_FindByVatNumberAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_35,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_FindByVatNumberAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(string vatNumber, string[]? includes)>(new ValueTuple<string, string[]?>(default!, default!), argCount: 2, requiredMask: 1),
                MethodInvoker = static (object? target, ref SmallArgumentState<(string vatNumber, string[]? includes)> state) => ((global::Shared.Interfaces.IApiHub)target!).Customer_FindByVatNumberAsync(state.Arguments.vatNumber, state.Arguments.includes),
            };
        }

        /// <summary>
        /// Builds the two parameter shapes for Customer_FindByVatNumberAsync. Their positions
        /// follow the tuple (vatNumber, includes) and the reflection signature (string, string[]).
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_35()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(string vatNumber, string[]? includes)>, string>
                {
                    // vatNumber is the only required, non-nullable argument. Its setter writes
                    // tuple field 0 of the state passed by ref, and its reflection info is
                    // parameter index 0 of the matched method.
                    Position = 0,
                    Name = "vatNumber",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string vatNumber, string[]? includes)> state) => state.Arguments.vatNumber,
                    Setter = static (ref SmallArgumentState<(string vatNumber, string[]? includes)> state, string value) => state.Arguments.vatNumber = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_FindByVatNumberAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string vatNumber, string[]? includes)>, string[]>
                {
                    // Optional includes at Position 1 reports a null default value. Because it is
                    // absent from requiredMask 1, leaving it unset still leaves the field holding
                    // the null it was initialised with.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string vatNumber, string[]? includes)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(string vatNumber, string[]? includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_FindByVatNumberAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string), typeof(string[])], null)?.GetParameters()[1],
                }
            ];
        }

        /// <summary>
        /// Describes Customer_GetUpdatedSinceAsync, which takes three arguments and produces a List
        /// of Customer. ParametersFactory points to __CreateMethodParameters_IApiHub_36.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_36_Customer_GetUpdatedSinceAsync()
        {
            // The argument state tuple is (DateTime dateTime, string[]? includes, bool
            // includeDeleted). Its field order matches the reflection signature [DateTime,
            // string[], bool] used for lookup.
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, List<global::Shared.Common.Entities.Customer>>
            {
                // With argCount 3 and requiredMask 1 (binary 001), only dateTime at Position 0 is
                // required. The default tuple starts as (DateTime default, null, false), so
                // includes and includeDeleted hold null and false until a setter changes them.
                // MethodInvoker passes the three fields in position order.
                Name = "Customer_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_36,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>(new ValueTuple<global::System.DateTime, string[]?, bool>(default!, default!, default!), argCount: 3, requiredMask: 1),
                MethodInvoker = static (object? target, ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state) => ((global::Shared.Interfaces.IApiHub)target!).Customer_GetUpdatedSinceAsync(state.Arguments.dateTime, state.Arguments.includes, state.Arguments.includeDeleted),
            };
        }

        /// <summary>
        /// Builds three parameter shapes whose positions 0, 1 and 2 mirror both the tuple fields
        /// and GetParameters() indexes 0, 1 and 2 of Customer_GetUpdatedSinceAsync.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_36()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, global::System.DateTime>
                {
                    // dateTime is a value type, so it is non-nullable. It is also required, and
                    // since it has no default, no DefaultValue or HasDefaultValue entry is given.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state) => state.Arguments.dateTime,
                    Setter = static (ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state, global::System.DateTime value) => state.Arguments.dateTime = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, string[]>
                {
                    // includes at Position 1 is optional with a null default, the same as in the
                    // other shapes built here.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted is a bool, so it is non-nullable. It is flagged
                    // HasDefaultValue, but this initializer assigns no DefaultValue. Its setter
                    // writes tuple field 2 by ref.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state) => state.Arguments.includeDeleted,
                    Setter = static (ref SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> state, bool value) => state.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetUpdatedSinceAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                }
            ];
        }

        /// <summary>
        /// Describes Customer_GetAllAsync, whose three arguments are an optional CustomerFilter,
        /// includes and includeDeleted. Its result is a List of Customer.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_37_Customer_GetAllAsync()
        {
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)>, List<global::Shared.Common.Entities.Customer>>
            {
                // requiredMask 0 sets no bits, so none of the three positions is required. The
                // state starts as (null, null, false) from default!, and those are the values
                // MethodInvoker passes for any argument no setter touched. The reflection lookup
                // uses typeof(CustomerFilter), since nullable reference annotations do not change
                // the runtime type.
                Name = "Customer_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_37,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.CustomerFilter), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)>(new ValueTuple<global::Shared.Common.Filters.CustomerFilter?, string[]?, bool>(default!, default!, default!), argCount: 3, requiredMask: 0),
                MethodInvoker = static (object? target, ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state) => ((global::Shared.Interfaces.IApiHub)target!).Customer_GetAllAsync(state.Arguments.filter, state.Arguments.includes, state.Arguments.includeDeleted),
            };
        }

        /// <summary>
        /// Builds the parameter shapes for Customer_GetAllAsync in tuple order: filter, includes,
        /// includeDeleted.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_37()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)>, global::Shared.Common.Filters.CustomerFilter?>
                {
                    // filter is a nullable CustomerFilter, so IsNonNullable is absent. It is
                    // optional with a null default, and its getter and setter use tuple field 0.
                    Position = 0,
                    Name = "filter",
                    ParameterType = CustomerFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state) => state.Arguments.filter,
                    Setter = static (ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state, global::Shared.Common.Filters.CustomerFilter? value) => state.Arguments.filter = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.CustomerFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)>, string[]>
                {
                    // includes at Position 1 is optional with a null default. Its reflection info
                    // is GetParameters()[1] of Customer_GetAllAsync.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.CustomerFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted at Position 2 is a non-nullable bool flagged HasDefaultValue.
                    // No DefaultValue is assigned here, and the tuple field starts as false.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state) => state.Arguments.includeDeleted,
                    Setter = static (ref SmallArgumentState<(global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes, bool includeDeleted)> state, bool value) => state.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetAllAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Filters.CustomerFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                }
            ];
        }

        /// <summary>
        /// Describes Customer_GetPaginatedAsync, which takes five arguments and produces a
        /// PaginatedResult of Customer. ParametersFactory names __CreateMethodParameters_IApiHub_38
        /// for its parameter shapes.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_38_Customer_GetPaginatedAsync()
        {
            // The argument tuple is (int page, int pageSize, string? name, CustomerFilter? filter,
            // string[]? includes). Its order must match the reflection signature [int, int,
            // string, CustomerFilter, string[]].
            return new SourceGenMethodShape<global::Shared.Interfaces.IApiHub, SmallArgumentState<(int page, int pageSize, string? name, global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes)>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>
            {
                // argCount 5 with requiredMask 3, which is binary 00011: bits 0 and 1 are set, so
                // page and pageSize are required, while name, filter and includes are not. The
                // default tuple starts as (0, 0, null, null, null). MethodInvoker casts target to
                // IApiHub and passes the five fields in position order.
                Name = "Customer_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_38,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Customer_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(int page, int pageSize, string? name, global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes)>(new ValueTuple<int, int, string?, global::Shared.Common.Filters.CustomerFilter?, string[]?>(default!, default!, default!, default!, default!), argCount: 5, requiredMask: 3),
                MethodInvoker = static (object? target, ref SmallArgumentState<(int page, int pageSize, string? name, global::Shared.Common.Filters.CustomerFilter? filter, string[]? includes)> state) => ((global::Shared.Interfaces.IApiHub)target!).Customer_GetPaginatedAsync(state.Arguments.page, state.Arguments.pageSize, state.Arguments.name, state.Arguments.filter, state.Arguments.includes),
            };
        }
    }
}
