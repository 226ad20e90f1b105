/*
 * RGB helpers that convert a colour to hue, saturation and mean intensity in one call, pack three
 * bytes into one int, and test a colour against per-channel bounds. ConvertToHSV uses the same
 * formulas and black substitution as HSIHelper.ConvertToH, ConvertToS and ConvertToI, so its three
 * values equal theirs for the same input.
 */
namespace NormalHelper
{
    /// <summary>
    /// RGB
    /// </summary>
    public class RGBHelper
    {

        #region 计算HSV颜色
        /// <summary>
        /// 计算HSV颜色
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int[] ConvertToHSV(int r, int g, int b)
        {
            int min = 0;
            int h_hsv = 0;
            int s_hsv = 0;
            int i_hsv = 0;
            if (r == 0 && g == 0 && b == 0)
            {
                r = 1; g = 1; b = 1;
            }
            if (r == g && g == b)
            {
                h_hsv = 0;
                min = r;
            }
            else
            {
                min = 0;
                // 最小值
                if (r <= g && r <= b)
                {
                    // Each branch also records its channel as the minimum for saturation; on ties
                    // the last matching branch sets hue, but min is unaffected since the tied
                    // values are equal.
                    h_hsv = 85 * (b - r) / (g + b - r - r) + 85;
                    min = r;
                }
                if (g <= r && g <= b)
                {
                    h_hsv = 85 * (r - g) / (r + b - g - g) + 170;
                    min = g;
                }
                if (b <= g && b <= r)
                {
                    h_hsv = 85 * (g - b) / (r + g - b - b);
                    min = b;
                }
            }
            // 饱和度
            s_hsv = 255 - 765 * min / (r + g + b);

            // 亮度
            i_hsv = (r + g + b) / 3;
            return new int[] { h_hsv, s_hsv, i_hsv };

        }
        #endregion



        #region 颜色值转整数 RgbToInt
        /// <summary>
        /// 颜色值转整数
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <returns></returns>
        public static int RgbToInt(byte red, byte green, byte blue)
        {
            // << binds tighter than |, giving 0xRRGGBB with the top byte 0: (255, 128, 0) packs to
            // 16744448.
            return red << 16 | green << 8 | blue;
        }
        #endregion



        #region 判断颜色是否在范围 InRange
        /// <summary>
        /// 判断颜色是否在范围
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        public static bool InRange(int r, int g, int b, int[] range)
        {
            // Layout rFrom, rTo, gFrom, gTo, bFrom, bTo, all inclusive with no wrap-around; unlike
            // hue in HSIHelper.InRange, a From above its To matches nothing.
            var rFrom = range[0];
            var rTo = range[1];
            var gFrom = range[2];
            var gTo = range[3];
            var bFrom = range[4];
            var bTo = range[5];
            if (rFrom > r || r > rTo)
            {
                return false;
            }
            if (gFrom > g || g > gTo)
            {
                return false;
            }
            if (bFrom > b || b > bTo)
            {
                return false;
            }
            return true;
        }
        #endregion


    }
}
