namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.2.1+ac6dc95871")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_353()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>()
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.Guid), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.Guid), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[1],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_354_UOM_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter, global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>()
            {
                Name = "UOM_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_354,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]), typeof(bool) }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter, global::System.String[], bool)>(default((global::Shared.Common.Filters.UomFilter, global::System.String[], bool)), 3, 0),
                MethodInvoker = @UOM_GetAllAsync_Invoke,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_354()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter, global::System.String[], bool)>, global::Shared.Common.Filters.UomFilter>()
                {
                    Position = 0,
                    Name = "filter",
                    ParameterType = this.UomFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.UomFilter),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]), typeof(bool) }, modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter, global::System.String[], bool)>, global::System.String[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]), typeof(bool) }, modifiers: null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter, global::System.String[], bool)>, global::System.Boolean>()
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]), typeof(bool) }, modifiers: null)?.GetParameters()[2],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_355_UOM_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>()
            {
                Name = "UOM_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_355,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>(default((global::System.DateTime, global::System.String[], bool)), 3, 1),
                MethodInvoker = @UOM_GetUpdatedSinceAsync_Invoke,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_355()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.DateTime>()
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.String[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, modifiers: null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.Boolean>()
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, modifiers: null)?.GetParameters()[2],
                },
            };
        }
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_356_UOM_GetPaginatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>, global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>()
            {
                Name = "UOM_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.PaginatedResult_UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_356,
                MethodBaseFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>(default((int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])), 5, 3),
                MethodInvoker = @UOM_GetPaginatedAsync_Invoke,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_356()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>, global::System.Int32>()
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>, global::System.Int32>()
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>, global::System.String>()
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>, global::Shared.Common.Filters.UomFilter>()
                {
                    Position = 3,
                    Name = "filter",
                    ParameterType = this.UomFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.UomFilter),
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[3],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Shared.Common.Filters.UomFilter, global::System.String[])>, global::System.String[]>()
                {
                    Position = 4,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.RequiredOrOptional,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => { state.Arguments.Item5 = value; state.MarkArgumentSet(4); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(int), typeof(int), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[4],
                },
            };
        }
    }
}
