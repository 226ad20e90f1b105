using System;

namespace WelreTia.Helper.BitmapHelper
{
    /// <summary>
    /// Range checks on hue, saturation and intensity values, where a hue range may wrap past 255
    /// back to 0.
    /// </summary>
    public class HSVHepler
    {
        /// <summary>
        /// 判断HS在不在颜色范围内，由于色相空间是一个顶点在下的圆锥形，所以HS范围是一个扇形
        /// </summary>
        /// <param name="range">hsi范围</param>
        /// <param name="H">色相</param>
        /// <param name="S">饱合度</param>
        /// <param name="I">亮度</param>
        /// <returns></returns>
        public static Boolean InRange(int[] range, int H, int S, int I)
        {
            // range layout is [h1, h2, s1, s2, i1, i2]; all bounds are inclusive.
            var h1 = range[0];
            var h2 = range[1];
            var s1 = range[2];
            var s2 = range[3];
            var i1 = range[4];
            var i2 = range[5];

            // h1 <= h2 is an ordinary hue interval; h1 equal to h2 holds that one hue.
            if (h1 <= h2 && H >= h1 && H <= h2 && S >= s1 && S <= s2 && I >= i1 && I <= i2)
            {
                return true;
            }
            else if (h1 > h2 && H >= h1 && H <= 255 && S >= s1 && S <= s2 && I >= i1 && I <= i2)
            {
                return true;
            }
            else if (h1 > h2 && H >= 0 && H <= h2 && S >= s1 && S <= s2 && I >= i1 && I <= i2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
