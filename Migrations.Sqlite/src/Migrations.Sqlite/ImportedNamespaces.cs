// Namespaces that some migrations import without using anything from them: declared so that their usings resolve.
namespace Migrations.Sqlite.Extensions { }
namespace Shared.Models.Entity.BaseEntity { }
