/*
 * An exception for a missing egg grader, carrying the caller's message.
 */
namespace Shared.Common.Exceptions;

public class EggGraderNotFoundException(string message) : Exception(message);
