/*
 * Removes characters from a string while keeping the order of the rest, comparing each character
 * by exact value.
 */
using System.Text;

namespace Shared.Util;

public static class StringUtil
{
    public static string RemoveChars(string input, params char[] charsToRemove)
    {
        // With no characters to remove, the same input string is returned unchanged.
        if (charsToRemove == null || charsToRemove.Length == 0)
        {
            return input;
        }

        // Each character is checked with a linear scan of charsToRemove, which suits short removal
        // lists.
        StringBuilder sb = new StringBuilder(input.Length);

        foreach (char c in input)
        {
            if (Array.IndexOf(charsToRemove, c) == -1)
            {
                sb.Append(c);
            }
        }

        return sb.ToString();
    }

    public static string RemoveWhitespace(string input, params char[] additionalCharsToRemove)
    {
        StringBuilder sb = new StringBuilder(input.Length);

        foreach (char c in input)
        {
            // char.IsWhiteSpace covers spaces, tabs, line breaks and other Unicode space
            // characters.
            if (char.IsWhiteSpace(c))
            {
                continue;
            }

            // A null additionalCharsToRemove array is allowed, so only whitespace is removed.
            if (additionalCharsToRemove != null && Array.IndexOf(additionalCharsToRemove, c) != -1)
            {
                continue;
            }

            sb.Append(c);
        }

        return sb.ToString();
    }    
}
