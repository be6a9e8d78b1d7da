using Shared.Common;
using Shared.Common.Enums;
using Shared.Interfaces;
using Shared.Services;

using var instanceLock = SingleInstanceLock.CreateForAppDirectory();
if (!instanceLock.HasOwnership)
{
    Console.Error.WriteLine("O back end já está em execução nesta pasta.");
    return 1;
}

var appHelperService = new AppHelperService(ApplicationType.Server, isInstalled: false);

var builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders().AddConsole();
builder.Services.AddSingleton<IAppHelperService>(appHelperService);

var app = builder.Build();
app.Run();
return 0;

public partial class Program;
