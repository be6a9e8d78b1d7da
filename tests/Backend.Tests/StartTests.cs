/*
 * Checks the app started by the shared fixture: its host has raised ApplicationStarted and reports
 * the Server application type, and a second lock on the same app directory gets no ownership.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Shared.Common;
using Shared.Common.Enums;
using Shared.Interfaces;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class StartTests(AppFixture app)
{
    [Fact]
    public void Start_RunsTheHostAsAServer()
    {
        var lifetime = app.Services.GetRequiredService<IHostApplicationLifetime>();

        Assert.True(lifetime.ApplicationStarted.IsCancellationRequested);
        Assert.Equal(ApplicationType.Server, app.Services.GetRequiredService<IAppHelperService>().ApplicationType);
    }

    [Fact]
    public void SecondInstanceBesideTheRunningStart_GetsNoOwnership()
    {
        // The fixture's running app already holds the lock for this directory, so this second one
        // must not get it.
        using var second = SingleInstanceLock.CreateForAppDirectory();

        Assert.False(second.HasOwnership);
    }
}
