/*
 * Keeps one language choice in shared preferences and exposes it through ILanguageUtil. The
 * constructor reads the comma-separated languages resource, where the first entry is the default
 * and local language and the second is the international one. It then reapplies the stored choice.
 */
using System;
using System.Reflection;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Java.Util;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Stores the chosen language in the "Mivalin" preferences and applies it to the system
    /// resource configuration.
    /// </summary>
    public class LanguageUtil : ILanguageUtil
    {
        private readonly Context context;
        private readonly ISharedPreferences prefs;
        private string[] languages;

        public LanguageUtil(Context context)
        {
            this.context = context;
            languages = context.Resources.GetString(Resource.String.languages).Split(',');
            prefs = context.GetSharedPreferences("Mivalin", FileCreationMode.Private);
            SetLanguage(GetLanguage());
        }

        public string LocalizedString(string key)
        {
            // Looks up the Resource.String field named by key through reflection, so key must
            // match a string resource name exactly; the key itself is passed as the fallback text.
            return context.Resources.GetText((int)typeof(Resource.String).GetField(key).GetValue(null), key);
        }

        public void SetLanguage(string language)
        {
            var config = Android.Content.Res.Resources.System.Configuration;
            var locale = new Locale(language);
            Locale.Default = locale;
            config.Locale = locale;
            config.SetLayoutDirection(locale);
            var editor = prefs.Edit();
            editor.PutString("Language", language);
            editor.Commit();

        }

        public string GetLanguage()
        {
            // Falls back to the first listed language until SetLanguage has stored one.
            return prefs.GetString("Language", languages[0]);
        }

        public void SetLocalLanguage()
        {
            LanguageUtils.SetLanguage(languages[0]);
        }

        public void SetInternationalLanguage()
        {
            // Needs at least two entries in the languages resource; HasManyLanguages reports
            // whether that holds.
            LanguageUtils.SetLanguage(languages[1]);
        }

        public bool HasManyLanguages()
        {
            return languages.Length > 1;
        }
    }
}
