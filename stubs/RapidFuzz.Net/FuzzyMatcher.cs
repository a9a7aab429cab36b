// Stand-in for the RapidFuzz.Net package (bindings to the native RapidFuzz library, which has no
// build here): PartialRatio hands on to FuzzySharp's Fuzz.PartialRatio.
namespace RapidFuzz.Net
{
    public static class FuzzyMatcher
    {
        /// <summary>
        /// 0 to 100; a score below scoreCutoff is returned as 0.
        /// </summary>
        public static double PartialRatio(string s1, string s2, double scoreCutoff)
        {
            int score = FuzzySharp.Fuzz.PartialRatio(s1, s2);
            return score < scoreCutoff ? 0 : score;
        }
    }
}
