/*
 * Stores a Unicode string on enum fields and reads it back for a FontAwesomeIcon value through
 * reflection, returning an empty string when nothing is found.
 */
using Shared.Ui.Enums;

namespace Shared.Ui.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class IconAttribute(string unicode) : Attribute
    {
        public string Unicode { get; } = unicode;

        public static string GetIconUnicode(FontAwesomeIcon icon)
        {
            // An undefined numeric value stringifies to its number, which matches no member, so
            // the empty array case returns empty.
            var members = icon.GetType().GetMember(icon.ToString());

            if (members.Length is 0)
            {
                return string.Empty;
            }

            var attributes = members[0].GetCustomAttributes(typeof(IconAttribute), false);
            return attributes.Length is 0 
                ? string.Empty 
                : ((IconAttribute)attributes[0]).Unicode;
        }
    }
}
