namespace Shared
{
    /// <summary>
    /// The screen of an order held for a staff check; it offers the menu's commands.
    /// </summary>
    public class InterventionViewModel : MenuViewModel
    {
        public override void SubscribeMessenger()
        {
        }
    }
}
