using Microsoft.AspNetCore.Mvc.Testing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests;

/// <summary>The program, started once through its own Program for every test of the collection.</summary>
public class AppFixture : WebApplicationFactory<Program>
{
    public AppFixture() => CreateClient();
}

[CollectionDefinition(Name)]
public class AppCollection : ICollectionFixture<AppFixture>
{
    public const string Name = "app";
}
