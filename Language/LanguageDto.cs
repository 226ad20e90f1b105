using System.Collections.Generic;

namespace Language
{
    /// <summary>
    /// Holds one language's column of the word sheet: LanguageKey is the column title, and WordsDic
    /// maps each source text to its translation.
    /// </summary>
    public class LanguageDto
    {
        public LanguageDto(string key)
        {
            LanguageKey = key;
            WordsDic = new Dictionary<string, string>();
        }

        public string LanguageKey { get; set; }

        //键：源中文
        public Dictionary<string, string> WordsDic { get; set; }
    }
}
