/*
 * Case-insensitive string helpers: a prefix test on lowered text, and an equality test through
 * string.Compare with case ignored.
 */
namespace Jalnora.Udm.Layers.Common
{
    public class Comparators
    {
        public static bool BeginsWith(string Name, string Prefix)
        {
            return Name.ToLower().StartsWith(Prefix.ToLower());
        }

        public static bool CompareNoCase(string Name1, string Name2)
        {
            return (string.Compare(Name1, Name2, true) == 0);
        }
    }
}
