/*
 * A message in several languages, built with Create().Add(language, text)... It reads as its
 * English text (or the first one added when there is no English one) wherever a string is used.
 */
using System.Collections.Generic;

namespace GameFlow
{
    public class LocalizedString
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();
        private string _first;

        public static LocalizedString Create()
        {
            return new LocalizedString();
        }

        public LocalizedString Add(string language, string text)
        {
            _texts[language] = text;
            if (_first == null) _first = text;
            return this;
        }

        public override string ToString()
        {
            string text;
            return _texts.TryGetValue("en", out text) ? text : _first;
        }

        public static implicit operator string(LocalizedString s)
        {
            return s == null ? null : s.ToString();
        }
    }
}
