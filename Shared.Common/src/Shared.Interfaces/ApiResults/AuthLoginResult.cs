/*
 * Pairs an authenticated user with the token issued on login.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces
{
    public sealed record AuthLoginResult(User User, string Token);
}
