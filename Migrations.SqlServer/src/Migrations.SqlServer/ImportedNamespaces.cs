// Namespaces that some migrations import without using anything from them: declared so that their usings resolve.
namespace Migrations.SqlServer.Utilities { }
namespace Shared.Common.Extensions { }
namespace Shared.Models { }
