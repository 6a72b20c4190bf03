/*
 * Helpers that lowercase a string's first character and test a string against a fixed character
 * set.
 */
namespace SplitTesting.Extensions
{
    using System.Linq;

    public static class StringExtensions
    {
        public static string LowerizeFirstLetter(this string inputString)
        {
            // Throws on an empty string; "Group" becomes "group", and the rest is left unchanged.
            return inputString.Substring(0, 1).ToLower() + inputString.Substring(1, inputString.Length - 1);
        }

        public static bool ContainsOnlyAllowedCharacters(this string inputString)
        {
            string allowedChars = "0123456789abcdefghijklmnopqrstuvwxyz_/\\";
            // The match ignores case, so "AB_1" passes; an empty string returns true.
            return inputString.All(x => allowedChars.IndexOf(x.ToString(), System.StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
