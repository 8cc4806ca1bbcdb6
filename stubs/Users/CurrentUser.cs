// Galralin stand-in.
namespace Ixtetor.Galralin.Users;

public class CurrentUser
{
    private static readonly AsyncLocal<ClaimsPrincipal?> principal = new();

    public static ClaimsPrincipal Principal
    {
        get => principal.Value ?? new ClaimsPrincipal();
        set => principal.Value = value;
    }

    public bool IsAuthenticated => Principal.Identity?.IsAuthenticated == true;
}
