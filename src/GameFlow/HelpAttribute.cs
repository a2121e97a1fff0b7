/*
 * The help text of a component in one language, shown by the editor; a class carries one per
 * language, e.g. [Help("en", "...")].
 */
using System;

namespace GameFlow
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class HelpAttribute : Attribute
    {
        public string language { get; private set; }
        public string text { get; private set; }

        public HelpAttribute(string language, string text)
        {
            this.language = language;
            this.text = text;
        }

        // Some classes pass a third argument, always null; it is accepted and not kept.
        public HelpAttribute(string language, string text, object unused) : this(language, text)
        {
        }
    }
}
