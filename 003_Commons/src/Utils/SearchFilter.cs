/*
 * Carries one search criterion as a settable key, value and match mode.
 */
namespace MileLio.Commons.Utils
{
    public class SearchFilter
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public SearchMode SearchMode { get; set; }
        /// <summary>
        /// Chains to the three-argument constructor, so leaving out the mode gives STARTWITH
        /// matching.
        /// </summary>
        public SearchFilter(string key, string value) : this(key, value, SearchMode.STARTWITH)
        {
        }

        public SearchFilter(string key, string value, SearchMode mode)
        {
            Key = key;
            Value = value;
            SearchMode = mode;
        }
    }
}
