using System.Text.RegularExpressions;

namespace Shared.Common.Validators;

/// <summary>
/// Valida o código de produtor de ovos: dígito do sistema de produção (0-3), código do país (2 letras) e número do estabelecimento.
/// </summary>
public partial class EggProducerCodeValidator
{
    /// <summary>
    /// "2AB1" matches; "4AB1" fails on the first digit, and lowercase letters never match.
    /// </summary>
    [GeneratedRegex("^[0-3][A-Z]{2}[A-Z0-9]+$")]
    private static partial Regex CodeRegex();

    public bool Validate(string? code) => !string.IsNullOrEmpty(code) && CodeRegex().IsMatch(code);
}
