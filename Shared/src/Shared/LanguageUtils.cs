using Cirrious.CrossCore;

namespace Shared
{
    /// <summary>
    /// Static access to the registered ILanguageUtil, for view models and models that have no
    /// instance of their own. An unknown key throws, as the registered util does.
    /// </summary>
    public static class LanguageUtils
    {
        public static string LocalizedString(string key)
        {
            return Mvx.Resolve<ILanguageUtil>().LocalizedString(key);
        }

        public static void SetLanguage(string language)
        {
            Mvx.Resolve<ILanguageUtil>().SetLanguage(language);
        }
    }
}
