namespace Shared.DI.Infrastructure;

/// <summary>
/// The client's services for what is made without injection (dialogs, view models made by views): the client's start
/// hands its service provider over once.
/// </summary>
public static class ServiceLocator
{
    private static IServiceProvider? _serviceProvider;

    public static void Initialize(IServiceProvider serviceProvider) => _serviceProvider = serviceProvider;

    public static T GetRequiredService<T>() where T : notnull =>
        (T)((_serviceProvider ?? throw new InvalidOperationException("Os serviços da aplicação ainda não foram iniciados"))
            .GetService(typeof(T)) ?? throw new InvalidOperationException($"Serviço não registado: {typeof(T).FullName}"));
}
