namespace Shared
{
    /// <summary>
    /// The admin console's sign-in screen, opened by its splash screen.
    /// </summary>
    public class AdminConsoleSignInViewModel : BaseViewModel
    {
    }
}
