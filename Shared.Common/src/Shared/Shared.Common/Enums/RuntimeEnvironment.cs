/*
 * Runtime environments with fixed values: Development is 0, Production is 1.
 */
namespace Shared.Common.Enums;

public enum RuntimeEnvironment
{
    Development = 0,
    Production = 1
}
