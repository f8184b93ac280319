/*
 * Counts words as maximal runs of non-white-space characters, tracking whether the scan is
 * currently inside a run.
 */
namespace WelmeLio.Core.Text.Extensions
{
    /// <summary>Text measures.</summary>
    public static class Format
    {
        /// <summary>The number of runs of non-white-space characters; 0 for null or empty.</summary>
        public static int WordCount(this string s)
        {
            if (s == null) return 0;
            var count = 0;
            var inWord = false;
            foreach (var c in s)
            {
                if (char.IsWhiteSpace(c))
                {
                    inWord = false;
                }
                else if (!inWord)
                {
                    inWord = true;
                    // Counting only at a run's first character means "a  b" gives 2 despite the
                    // double space, and an all-white-space string gives 0.
                    count++;
                }
            }
            return count;
        }
    }
}
