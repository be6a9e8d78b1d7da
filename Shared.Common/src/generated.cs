/*
 * Describes the methods of the IApiHub interface to PolyType as shape objects, so a consumer can
 * inspect their names, parameters and result types and call them through a direct interface call.
 * Each method-shape factory builds a SourceGenMethodShape whose ParametersFactory points at a
 * matching parameter factory, and whose MethodInvoker unpacks a SmallArgumentState and forwards
 * its values plus a CancellationToken to the interface method. Parameter shapes read and write
 * that same argument state through ref Getter and Setter lambdas. The order of use is: get a state
 * from ArgumentStateConstructor, fill it through the parameters, then pass it to MethodInvoker.
 * Reflection is used only inside the lazy MethodBaseFactory and ReflectionInfoFactory lambdas.
 */
#pragma warning disable
#nullable enable
#nullable disable warnings

#pragma warning restore
#nullable enable
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a concrete, source-generated <see cref="ITypeShapeProvider"/> implementation
    /// based on shapes discovered in assembly 'Shared.Common'.
    /// </summary>
    sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the one-entry parameter list for Employee_AddAsync. The argument state holds the
        /// Employee directly rather than inside a tuple, so the getter and setter work on
        /// state.Arguments itself.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_143()
        {
            // A new array and new shape objects are created on every call, because nothing here
            // caches them.
            return new global::PolyType.Abstractions.IParameterShape[] {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>, global::Shared.Common.Entities.Employee>
                {
                    // Position 0 must match the index passed to GetParameters below and the
                    // argument order of the interface call. IsRequired with IsNonNullable flags an
                    // argument that has no default and is non-nullable. If no
                    // Employee_AddAsync(Employee) is found under the four binding flags, the ?.
                    // makes ReflectionInfoFactory return null instead of throwing.
                    Position = 0,
                    Name = "employee",
                    ParameterType = Employee,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Employee), }, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Shape for Employee_UpdateAsync, which takes one Employee, exposes a Guid result through
        /// the provider's Guid shape and has an invoker that calls the interface directly.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_144_Employee_UpdateAsync()
        {
            // The generic arguments are the declaring interface, the argument-state type and the
            // result type. The state type must be the same one used by the parameter shapes from
            // __CreateMethodParameters_IApiHub_144, or their ref Getter and Setter could not work
            // on the state the invoker reads.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>, global::System.Guid>
            {
                // ArgumentStateConstructor passes null as the starting Employee, 1 as the
                // parameter count and 1ul, a mask whose bit 0 lines up with the position-0
                // parameter marked IsRequired. MethodBaseFactory looks the method up by name and
                // by the type array { Employee }, so it must be kept in step with the signature
                // that MethodInvoker calls directly. A mismatch makes the lookup return null.
                Name = "Employee_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_144,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Employee), }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>(null, 1, 1ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub @target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee> state, global::System.Threading.CancellationToken cancellationToken) => @target.Employee_UpdateAsync(state.Arguments, cancellationToken),
            };
        }

        /// <summary>
        /// Parameter list for Employee_UpdateAsync. It has the same form as the Employee_AddAsync
        /// list; only the method name in the reflection lookup differs.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_144()
        {
            return new global::PolyType.Abstractions.IParameterShape[] {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>, global::Shared.Common.Entities.Employee>
                {
                    // The Getter returns the whole argument and the Setter replaces it, because
                    // the state wraps a single Employee. The ref parameter makes the Setter write
                    // into the caller's state rather than into a copy.
                    Position = 0,
                    Name = "employee",
                    ParameterType = Employee,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Employee), }, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Shape for Employee_DeleteAsync. It reuses the single-Employee argument state and exposes
        /// a bool result through the provider's Boolean shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_145_Employee_DeleteAsync()
        {
            // The bool type argument here must agree with ReturnType = Boolean below.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>, bool>
            {
                // Uses the same state setup as the update shape: a null start value, count 1 and
                // mask 1ul. The invoker passes state.Arguments unchanged, so whatever the Setter
                // stored, including null, reaches Employee_DeleteAsync.
                Name = "Employee_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_145,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Employee), }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>(null, 1, 1ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub @target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee> state, global::System.Threading.CancellationToken cancellationToken) => @target.Employee_DeleteAsync(state.Arguments, cancellationToken),
            };
        }

        /// <summary>
        /// Parameter list for Employee_DeleteAsync. Only the method name in the reflection lookup
        /// differs from the Employee_UpdateAsync list.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_145()
        {
            return new global::PolyType.Abstractions.IParameterShape[] {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Employee>, global::Shared.Common.Entities.Employee>
                {
                    // GetParameters()[0] picks the single parameter, and this index must stay
                    // equal to Position.
                    Position = 0,
                    Name = "employee",
                    ParameterType = Employee,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Employee), }, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Shape for Employee_SaveManyAsync, which takes a whole List&lt;Employee&gt; as one
        /// argument and returns a SaveManyResult.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_146_Employee_SaveManyAsync()
        {
            // The argument-state type is keyed on List<Employee>, not Employee, so it cannot be
            // shared with the single-entity shapes above. The parameter shape from
            // __CreateMethodParameters_IApiHub_146 uses the same list type.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>, global::Shared.Interfaces.SaveManyResult>
            {
                // Count 1 and mask 1ul match the one required parameter. The lookup's type array {
                // List<Employee> } must describe the same signature that the invoker calls.
                Name = "Employee_SaveManyAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = SaveManyResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_146,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_SaveManyAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>), }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>(null, 1, 1ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub @target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>> state, global::System.Threading.CancellationToken cancellationToken) => @target.Employee_SaveManyAsync(state.Arguments, cancellationToken),
            };
        }

        /// <summary>
        /// Parameter list for Employee_SaveManyAsync. The parameter keeps the name "employee" while
        /// its type is the list, described through the provider's List_Employee shape.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_146()
        {
            return new global::PolyType.Abstractions.IParameterShape[] {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>
                {
                    // Like the single-entity parameters, this one is required and non-nullable,
                    // and the getter and setter move the whole list in and out of the state.
                    Position = 0,
                    Name = "employee",
                    ParameterType = List_Employee,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("Employee_SaveManyAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>), }, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Shape for HandlingUnit_FindByIdAsync, the first here with two parameters. Its arguments
        /// travel as a named tuple inside SmallArgumentState.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_147_HandlingUnit_FindByIdAsync()
        {
            // The tuple's element names, handlingUnitId and includes, are used by the invoker and
            // by the parameter getters and setters. Renaming an element means changing all of them
            // together.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid handlingUnitId, string[] includes)>, global::Shared.Common.Entities.HandlingUnit>
            {
                // ArgumentStateConstructor starts from default, which gives Guid.Empty and a null
                // includes array, with count 2 and mask 1ul. Only bit 0 is set, matching
                // handlingUnitId as the one IsRequired parameter; includes, which has a default,
                // stays unset. Example: a caller that sets only the id ends up calling
                // HandlingUnit_FindByIdAsync(id, null, token).
                Name = "HandlingUnit_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnit,
                ParametersFactory = __CreateMethodParameters_IApiHub_147,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]), }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid handlingUnitId, string[] includes)>(default, 2, 1ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub @target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid handlingUnitId, string[] includes)> state, global::System.Threading.CancellationToken cancellationToken) => @target.HandlingUnit_FindByIdAsync(state.Arguments.handlingUnitId, state.Arguments.includes, cancellationToken),
            };
        }

        /// <summary>
        /// Two parameter shapes share the same tuple state. Each Getter and Setter touches one
        /// tuple element through the ref state, so setting one element never disturbs the other.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_147()
        {
            return new global::PolyType.Abstractions.IParameterShape[] {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid handlingUnitId, string[] includes)>, global::System.Guid>
                {
                    // No DefaultValue is written for this Guid parameter. It is required, and its
                    // value is read from and written to tuple element handlingUnitId.
                    Position = 0,
                    Name = "handlingUnitId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.handlingUnitId,
                    Setter = static (ref state, value) => state.Arguments.handlingUnitId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]), }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid handlingUnitId, string[] includes)>, string[]>
                {
                    // includes is optional: HasDefaultValue is set with DefaultValue null, and
                    // neither IsRequired nor IsNonNullable is set. GetParameters()[1] must keep
                    // tracking Position 1.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]), }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Shape for HandlingUnit_FindByLabelCodeAsync. It is laid out like the find-by-id shape
        /// but is keyed on a string label code.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_148_HandlingUnit_FindByLabelCodeAsync()
        {
            // The state is a (string labelCode, string[] includes) tuple. Its element names must
            // match those used in the invoker and in __CreateMethodParameters_IApiHub_148.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string labelCode, string[] includes)>, global::Shared.Common.Entities.HandlingUnit>
            {
                // Starting from default leaves both labelCode and includes null until they are
                // set. Mask 1ul again covers only position 0, the required labelCode. The lookup
                // type array { string, string[] } must list the types in the same order as the
                // call in MethodInvoker.
                Name = "HandlingUnit_FindByLabelCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnit,
                ParametersFactory = __CreateMethodParameters_IApiHub_148,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_FindByLabelCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(string[]), }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string labelCode, string[] includes)>(default, 2, 1ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub @target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string labelCode, string[] includes)> state, global::System.Threading.CancellationToken cancellationToken) => @target.HandlingUnit_FindByLabelCodeAsync(state.Arguments.labelCode, state.Arguments.includes, cancellationToken),
            };
        }

        /// <summary>
        /// Parameter list for the label-code lookup: a required string followed by the same
        /// optional includes array as in the find-by-id list.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_148()
        {
            return new global::PolyType.Abstractions.IParameterShape[] {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string labelCode, string[] includes)>, string>
                {
                    // labelCode is marked required and non-nullable. Its value is read from and
                    // written to tuple element labelCode.
                    Position = 0,
                    Name = "labelCode",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.labelCode,
                    Setter = static (ref state, value) => state.Arguments.labelCode = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_FindByLabelCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(string[]), }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string labelCode, string[] includes)>, string[]>
                {
                    // Second tuple position, optional with a null default, as in the find-by-id
                    // list. GetParameters()[1] must stay aligned with Position 1.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_FindByLabelCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(string[]), }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Shape for HandlingUnit_GetAllAsync, which returns a List&lt;HandlingUnit&gt; and takes
        /// three arguments: a filter, an includes array and an includeClosed flag.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_149_HandlingUnit_GetAllAsync()
        {
            // For string[], the ? in the tuple is only a nullable annotation, so the lookup's
            // typeof(string[]) still matches the same parameter type.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.HandlingUnitFilter? filter, string[]? includes, bool includeClosed)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>
            {
                // Count 3 with mask 0ul sets no bit, unlike the 1ul of the other shapes, so this
                // mask marks none of the three positions. Starting from default gives includes
                // null and includeClosed false, and the invoker passes the three tuple elements in
                // order. Example: a caller that sets nothing ends up calling
                // HandlingUnit_GetAllAsync(default filter, null, false, token).
                Name = "HandlingUnit_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_HandlingUnit,
                ParametersFactory = __CreateMethodParameters_IApiHub_149,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("HandlingUnit_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Shared.Common.Filters.HandlingUnitFilter), typeof(string[]), typeof(bool), }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.HandlingUnitFilter? filter, string[]? includes, bool includeClosed)>(default, 3, 0ul),
                MethodInvoker = static (global::Shared.Interfaces.IApiHub @target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.HandlingUnitFilter? filter, string[]? includes, bool includeClosed)> state, global::System.Threading.CancellationToken cancellationToken) => @target.HandlingUnit_GetAllAsync(state.Arguments.filter, state.Arguments.includes, state.Arguments.includeClosed, cancellationToken),
            };
        }
    }
}
