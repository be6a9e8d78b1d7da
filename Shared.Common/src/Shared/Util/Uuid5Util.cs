/*
 * Makes deterministic name-based Guids under a fixed namespace, so an equal name gives an equal
 * Guid.
 */
using UUIDNext;

namespace Shared.Util;

public static class Uuid5Util
{
    private static readonly Guid LotNamespace =
        new Guid("0F68B113-5566-49C7-B928-99AE4A5D5290");

    public static Guid Generate(string name)
        => Uuid.NewNameBased(LotNamespace, name);
}
