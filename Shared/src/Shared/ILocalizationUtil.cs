namespace Shared
{
    /// <summary>
    /// What differs between the store apps: where the start goes on, the EULA and the bold font.
    /// </summary>
    public interface ILocalizationUtil
    {
        void MoveForward();
        void ChangeEulaLanguage();
        string GetBoldFontName();
    }
}
