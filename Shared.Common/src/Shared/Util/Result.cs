/*
 * Outcome of an operation: a value on success, or an error message on failure.
 */
namespace Shared.Util;

public sealed record Result<T>(bool IsSuccess, T Value, string? Error)
{
    public static Result<T> Success(T value) => new(true, value, null);

    public static Result<T> Fail(string error) => new(false, default!, error);
}
