/*
 * String helpers.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace GameFlow
{
    public static class StringUtils
    {
        /// <summary>
        /// Replaces each {id} in the text with the value of the variable with that id; a reference
        /// to no variable is left as it is.
        /// </summary>
        public static string Expanded(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return Regex.Replace(text, @"\{([^{}]+)\}", m =>
            {
                Variable v = Variables.GetVariableById(m.Groups[1].Value);
                return v != null ? v.GetValue("") : m.Value;
            });
        }

        /// <summary>
        /// "maxValue" becomes "Max Value".
        /// </summary>
        public static string SplitCamelCase(string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; ++i)
            {
                char c = text[i];
                if (i == 0) c = char.ToUpper(c);
                else if (char.IsUpper(c)) sb.Append(' ');
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
