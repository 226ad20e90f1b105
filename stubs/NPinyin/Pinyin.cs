// Stand-in for the NPinyin library, which NuGet does not serve: only the member the program calls.
// First letters come from the GB2312 code of each character (level-1 hanzi are ordered by pinyin).
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        static readonly int[] starts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// The first pinyin letter of each Chinese character; other characters stay as they are.
        /// </summary>
        public static string GetInitials(string text)
        {
            Encoding gb = Encoding.GetEncoding(936);
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                byte[] bytes = gb.GetBytes(c.ToString());
                int code = bytes.Length == 2 ? bytes[0] * 256 + bytes[1] : 0;
                int i = letters.Length - 1;
                while (i >= 0 && code < starts[i]) i--;
                sb.Append(i >= 0 && code < starts[starts.Length - 1] ? letters[i] : c);
            }
            return sb.ToString();
        }
    }
}
