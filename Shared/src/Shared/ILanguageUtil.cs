namespace Shared
{
    /// <summary>
    /// The platform's text resources and the chosen language.
    /// </summary>
    public interface ILanguageUtil
    {
        string LocalizedString(string key);
        void SetLanguage(string language);
        string GetLanguage();
        void SetLocalLanguage();
        void SetInternationalLanguage();
        bool HasManyLanguages();
    }
}
