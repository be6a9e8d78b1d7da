namespace Shared.Interfaces;

// The production confirmation screen takes it without calling anything on it yet.
public interface ITradeLotService
{
}
