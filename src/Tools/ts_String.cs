namespace Jalbeno.Framework.Tools
{
    public static class ts_String
    {
        /// <summary>
        /// Completes a time being typed where the last digit allows only one reading: "08" gives
        /// "08:", "9" gives "09:" and, with autoCompleteMinutes, "12:7" gives "12:07". Any other
        /// text comes back unchanged.
        /// </summary>
        public static string ExtendInputTime(string text, bool autoCompleteMinutes)
        {
            if ((text.Length == 2) && char.IsDigit(text[0]) && char.IsDigit(text[1]))
            {
                return text + ":";
            }
            if ((text.Length == 1) && (text[0] > '2') && (text[0] <= '9'))
            {
                return "0" + text + ":";
            }
            if (autoCompleteMinutes && (text.Length == 4) && (text[2] == ':') && (text[3] > '5') && (text[3] <= '9'))
            {
                return text.Substring(0, 3) + "0" + text[3];
            }
            return text;
        }
    }
}
