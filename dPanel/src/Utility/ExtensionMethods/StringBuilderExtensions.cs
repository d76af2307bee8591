/*
 * Adds an AppendFormat variant that ends the formatted text with the platform newline.
 */
using System;
using System.Text;

namespace dPanel.Utility.ExtensionMethods
{
    public static class StringBuilderExtensions
    {
        public static void AppendFormatLine(this StringBuilder sb, string line, params object[] parameters)
        {
            // The newline is joined to the format string, not the arguments, and contains no
            // braces.
            sb.AppendFormat(line + Environment.NewLine, parameters);
        }

    }       // end of class StringBuilderExtensions
}           // end of namespace
