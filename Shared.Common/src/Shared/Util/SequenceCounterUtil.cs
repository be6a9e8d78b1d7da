/*
 * Turns a sequence scope's optional parts into one pipe-separated text key, and hashes that key to
 * a fixed 32-byte SHA-256 value. The same inputs always give the same key and hash.
 */
using System.Security.Cryptography;
using System.Text;
using Shared.Common.Enums;

namespace Shared.Util;

public static class SequenceCounterUtil
{
    public static string BuildScopeKey(
        SequenceScopeTypeCode scopeType,
        DateTime? productionDate,
        Guid? packingCenterLocationId,
        Guid? seriesId,
        string? gs1Prefix,
        int? extensionDigit)
    {
        // Normalize blanks - Use high code point charater as null marker to ensure it sorts after all valid values
        string datePart = productionDate?.ToString("yyyy-MM-dd") ?? "∅";
        // Guid format "N" writes 32 hex digits with no hyphens.
        string packingCenterPart = packingCenterLocationId?.ToString("N") ?? "∅";
        string seriesPart = seriesId?.ToString("N") ?? "∅";
        // A blank or whitespace-only prefix counts as missing; any other prefix is trimmed, so "
        // 123 " and "123" give the same key.
        string gs1Part = string.IsNullOrWhiteSpace(gs1Prefix) ? "∅" : gs1Prefix.Trim();
        string extensionPart = extensionDigit?.ToString() ?? "∅";

        // The scope type is written as its integer value. For example, type 1 with only the prefix
        // " 123 " set gives "1|∅|∅|∅|123|∅".
        return $"{(int)scopeType}|{datePart}|{packingCenterPart}|{seriesPart}|{gs1Part}|{extensionPart}";
    }

    public static byte[] HashScopeKey(string scopeKey)
    {
        using SHA256 sha256 = SHA256.Create();

        // The key is encoded as UTF-8, so the "∅" marker always hashes as the same multi-byte
        // sequence.
        return sha256.ComputeHash(Encoding.UTF8.GetBytes(scopeKey));
    }
}
