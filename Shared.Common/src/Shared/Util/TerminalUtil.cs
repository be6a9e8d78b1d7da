namespace Shared.Util;

public static class TerminalUtil
{
    // Use in the Terminal Editor view
    public static string[] EditIncludes
    {
        get =>
        [
            nameof(Shared.Common.Entities.Terminal.TerminalDocumentTemplateRules)
        ];
    }

    // Use in the Pdas Terminal view
    public static string[] PdaIncludes
    {
        // The PDA view also loads Series and TerminalType on top of the editor's rules.
        get =>
        [
            nameof(Shared.Common.Entities.Terminal.Series),
            nameof(Shared.Common.Entities.Terminal.TerminalDocumentTemplateRules),
            nameof(Shared.Common.Entities.Terminal.TerminalType)
        ];
    }
}
