using System.Linq;

namespace ObvoTix.Core.Helpers
{
    public static class TextHelper
    {
        /// <summary>
        /// At least Constants.PASSWORD_MINLENGTH characters, with upper case, lower case and a digit.
        /// </summary>
        public static bool IsStrongPassword(string password)
        {
            return password != null && password.Length >= Constants.PASSWORD_MINLENGTH
                && password.Any(char.IsUpper) && password.Any(char.IsLower) && password.Any(char.IsDigit);
        }

        /// <summary>
        /// A PIN is four digits.
        /// </summary>
        public static bool IsValidPinCode(string pinCode)
        {
            return pinCode != null && pinCode.Length == 4 && pinCode.All(char.IsDigit);
        }

        public static string Capitalize(string text)
        {
            return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
        }
    }
}
