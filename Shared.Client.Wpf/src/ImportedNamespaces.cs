// Namespaces that some view models import without using anything from them: declared so that their usings resolve.
namespace Shared.Common.Extensions { }
