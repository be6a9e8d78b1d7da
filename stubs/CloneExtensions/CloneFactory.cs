// Stand-in for the CloneExtensions package (not served here): GetClone as the client calls it, a deep copy of the
// object graph (cycles included), made by the DeepCloner package.
using Force.DeepCloner;

namespace CloneExtensions;

public static class CloneFactory
{
    public static T GetClone<T>(this T source) => source.DeepClone();
}
