/*
 * Tests whether a hue, saturation and intensity triple falls inside a six-value range, where the
 * hue interval may wrap past 255 back to 0.
 */
namespace NormalHelper
{
    /// <summary>
    /// HSV
    /// </summary>
    public class HSVHepler
    {


        #region 判断颜色范围  InRange
        /// <summary>
        /// 判断颜色是否在范围
        /// </summary>
        /// <param name="range"></param>
        /// <param name="H"></param>
        /// <param name="S"></param>
        /// <param name="I"></param>
        /// <returns></returns>
        public static bool InRange(int[] range, int H, int S, int I)
        {
            // The range is read as [hMin, hMax, sMin, sMax, iMin, iMax]; all bounds are inclusive,
            // and range needs at least six entries.
            var h_min = range[0];
            var h_max = range[1];
            var s_min = range[2];
            var s_max = range[3];
            var i_min = range[4];
            var i_max = range[5];
            if (h_max >= h_min)
            {
                if ((H >= h_min && H <= h_max) && (S >= s_min && S <= s_max) && (I >= i_min && I <= i_max))
                {
                    return true;
                }

            }
            else if (h_max < h_min)
            {
                // When hMax is below hMin, the hue range wraps. For example, hMin 240 and hMax 10
                // accept H 250 or H 5 but not H 100.
                if ((H >= h_min && H <= 255) && (S >= s_min && S <= s_max) && (I >= i_min && I <= i_max))
                {
                    return true;
                }
                else if ((H >= 0 && H <= h_max) && (S >= s_min && S <= s_max) && (I >= i_min && I <= i_max))
                {
                    return true;
                }

            }
            return false;

        }
        #endregion
    }
}
