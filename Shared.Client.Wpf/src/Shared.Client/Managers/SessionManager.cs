namespace Shared.Client.Managers;

/// <summary>Who works the client and on which terminal, once they have signed in.</summary>
public class SessionManager
{
    public Guid? TerminalId { get; set; }
    public Guid? UserId { get; set; }
}
