using System.Globalization;
using System.Windows;

namespace MelnoRel.Services
{
    /// <summary>
    /// Detects the operating system language at startup and merges the matching
    /// Lang/xx.xaml resource dictionary into Application.Current.Resources.
    /// Call <see cref="Apply"/> once, typically at application startup.
    /// </summary>
    public static class LanguageService
    {
        // Short ISO 639-1 codes that have a dedicated Lang dictionary.
        // Keys = OS culture name prefix; value = file name without extension.
        private static readonly Dictionary<string, string> _cultureMap =
            new(StringComparer.OrdinalIgnoreCase)
            {
                // Chinese – distinguish Simplified from Traditional
                { "zh-TW", "zh-TW" }, { "zh-HK", "zh-TW" }, { "zh-MO", "zh-TW" },
                { "zh-CN", "zh-CN" }, { "zh-SG", "zh-CN" }, { "zh", "zh-CN" },
                // Japanese
                { "ja", "ja-JP" }, { "ja-JP", "ja-JP" },
                // Korean
                { "ko", "ko-KR" }, { "ko-KR", "ko-KR" },
                // German
                { "de", "de-DE" }, { "de-DE", "de-DE" },
                // Spanish
                { "es", "es-ES" }, { "es-ES", "es-ES" },
                // French
                { "fr", "fr-FR" }, { "fr-FR", "fr-FR" },
                // Polish
                { "pl", "pl-PL" }, { "pl-PL", "pl-PL" },
                // Russian
                { "ru", "ru-RU" }, { "ru-RU", "ru-RU" },
            };

        private const string LangPathPrefix = "/Resources/Lang/";
        private const string DefaultLang    = "en-US";

        // Supported language codes
        private static readonly string[] _supportedLangs =
            ["en-US", "zh-TW", "zh-CN", "ja-JP", "ko-KR", "de-DE", "es-ES", "fr-FR", "pl-PL", "ru-RU"];

        /// <summary>
        /// Resolves the best-matching language code (with optional forced override) and
        /// merges it into <see cref="Application.Current.Resources"/>.
        /// Must be called before any UI is shown to guarantee the very first paint already uses the correct language.
        /// </summary>
        /// <param name="args">
        /// Command-line arguments passed at startup.
        /// Supported: <c>/l zh-TW</c>, <c>/l zh-CN</c>, <c>/l en-US</c>.
        /// When present and valid, this takes priority over the OS culture.
        /// </param>
        public static void Apply(string[] args = null)
        {
            // An unsupported /l value yields null, which falls back to the OS culture.
            string forced = ParseForcedLanguage(args);
            string lang   = forced ?? Resolve(CultureInfo.CurrentUICulture);
            MergeDictionary(lang);
        }

        /// <summary>
        /// Convenience wrapper – returns a localised string from <see cref="Application.Current.Resources"/> by key, or the key itself as a fallback.
        /// </summary>
        public static string Get(string key) =>
            Application.Current?.TryFindResource(key) as string ?? key;

        // ── internal ─────────────────────────────────────────────────────────
        /// <summary>
        /// Scans args for <c>/l {langcode}</c> and returns the matching supported
        /// language code, or <c>null</c> if not present / not supported.
        /// </summary>
        private static string ParseForcedLanguage(string[] args)
        {
            if (args == null) return null;
            // Stopping at Length - 1 ignores a trailing "/l" with no value. Only the first "/l" is
            // used, even if its value is unsupported.
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (!args[i].Equals("/l", StringComparison.OrdinalIgnoreCase))
                    continue;

                // the value after the switch must match a supported code
                return _supportedLangs.FirstOrDefault(
                    l => l.Equals(args[i + 1], StringComparison.OrdinalIgnoreCase));
            }
            return null;   // switch not found
        }

        /// <summary>
        /// The full name is tried first. For example, "zh-HK" maps to zh-TW, "de-AT" misses and
        /// falls back to "de" giving de-DE, and "pt-BR" misses both and gets en-US.
        /// </summary>
        private static string Resolve(CultureInfo culture)
        {
            // Try full culture name first (e.g. "zh-TW")
            if (_cultureMap.TryGetValue(culture.Name, out string code))
                return code;

            // Fall back to two-letter ISO name (e.g. "zh")
            if (_cultureMap.TryGetValue(culture.TwoLetterISOLanguageName, out code))
                return code;

            return DefaultLang;
        }

        private static void MergeDictionary(string lang)
        {
            // Example: "de-DE" gives "/Resources/Lang/de-DE.xaml". Setting Source loads the
            // dictionary at once, so a missing file throws here.
            var uri = new Uri($"{LangPathPrefix}{lang}.xaml", UriKind.Relative);
            var dict = new ResourceDictionary { Source = uri };

            var merged = Application.Current.Resources.MergedDictionaries;

            // Remove any previously merged language dict
            var existing = merged.FirstOrDefault(
                d => d.Source?.OriginalString.StartsWith(LangPathPrefix, StringComparison.OrdinalIgnoreCase) == true);
            if (existing != null)
                merged.Remove(existing);

            // It is added last so its keys take precedence over earlier merged dictionaries with
            // the same keys.
            merged.Add(dict);
        }
    }
}
