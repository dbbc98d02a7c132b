namespace Jalbeno.Framework.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The first n characters, or the whole text if it is shorter.
        /// </summary>
        public static string Left(this string value, int n)
        {
            return value.Length <= n ? value : value.Substring(0, n);
        }

        /// <summary>
        /// The last n characters, or the whole text if it is shorter.
        /// </summary>
        public static string Right(this string value, int n)
        {
            return value.Length <= n ? value : value.Substring(value.Length - n);
        }
    }
}
