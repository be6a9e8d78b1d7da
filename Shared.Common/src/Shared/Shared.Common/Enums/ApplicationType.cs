/*
 * Application kinds valued 0 to 3 by declaration order, so reordering changes their numbers.
 */
namespace Shared.Common.Enums;

public enum ApplicationType
{
    Backoffice, 
    BarnEntry,
    PrintServer,
    Server
}
