// A small working replacement for the SmartLocalization package, which no registry here serves:
// only the members that textsManager calls. Each language is a file Resources/Language.<code>.resx
// beside the build output, read at run time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SmartLocalization
{
    public class SmartCultureInfo
    {
        public readonly string languageCode;

        public SmartCultureInfo(string languageCode)
        {
            this.languageCode = languageCode;
        }
    }

    public class LanguageManager
    {
        static LanguageManager instance;
        Dictionary<string, string> texts = new Dictionary<string, string>();

        public static LanguageManager Instance => instance ??= new LanguageManager();
        public static bool HasInstance => instance != null;

        public event Action<LanguageManager> OnChangeLanguage;

        static string LanguageFile(string languageCode)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", "Language." + languageCode + ".resx");
        }

        /// <summary>The machine's UI culture when a language file exists for its two-letter code, else null.</summary>
        public SmartCultureInfo GetDeviceCultureIfSupported()
        {
            string code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            return File.Exists(LanguageFile(code)) ? new SmartCultureInfo(code) : null;
        }

        public void ChangeLanguage(SmartCultureInfo cultureInfo)
        {
            ChangeLanguage(cultureInfo.languageCode);
        }

        public void ChangeLanguage(string languageCode)
        {
            texts = XDocument.Load(LanguageFile(languageCode)).Root.Elements("data")
                .ToDictionary(data => (string)data.Attribute("name"), data => (string)data.Element("value"));
            OnChangeLanguage?.Invoke(this);
        }

        /// <summary>The key's text in the current language, or null when the language lacks it.</summary>
        public string GetTextValue(string key)
        {
            return texts.GetValueOrDefault(key);
        }
    }
}
