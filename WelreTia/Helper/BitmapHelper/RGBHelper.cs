using System;

namespace WelreTia.Helper.BitmapHelper
{
    public class RGBHelper
    {
        /// <summary>
        /// RGB转为HSV, Convert RGB to HSVI
        /// </summary>
        /// <param name="r">R</param>
        /// <param name="g">G</param>
        /// <param name="b">B</param>
        /// <returns>返回[H，S，I]</returns>
        public static int[] ConvertToHSV(int r, int g, int b)
        {
            int s;
            int h = 0;
            int i;
            int min;

            // Black becomes 1,1,1 so the divisions by r + g + b below never divide by zero.
            if (r == 0 && g == 0 && b == 0)
            {
                r = 1;
                g = 1;
                b = 1;
            }

            // Grays take this branch, which also keeps the denominators below nonzero, since they
            // would be zero when all channels are equal.
            if (r == g && g == b)
            {
                h = 0;
                min = r;
            }
            else
            {
                min = 0;
                // When two channels tie for the minimum, each later matching block overwrites h,
                // so the last match wins.
                if (r <= g && r <= b)   //r<
                {
                    // Example: r=10, g=20, b=40 gives h = 85*30/40 + 85 = 148.
                    h = 85 * (b - r) / (g + b - r - r) + 85;
                    min = r;
                }
                if (g <= r && g <= b)   //g<
                {
                    h = 85 * (r - g) / (r + b - g - g) + 170;
                    min = g;
                }
                if (b <= g && b <= r)   //b<
                {
                    h = 85 * (g - b) / (r + g - b - b);
                    min = b;
                }
            }
            // Because 3*min <= r+g+b, s stays within 0..255, and grays give 0. For 10,20,40: 255 -
            // 7650/70 = 146.
            s = 255 - ((765 * min) / (r + g + b));
            i = (r + g + b) / 3;
            // Order is {h, s, i}.
            return new int[] { h, s, i };
        }

        public static int RgbToInt(byte red, byte green, byte blue)
        {
            // Packs as 0xRRGGBB with zero alpha, e.g. 1,2,3 gives 66051.
            return (red << 16) | (green << 8) | blue;
        }

        /// <summary>
        /// RGB是否在颜色范围内
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        public static bool InRange(int r, int g, int b, int[] range)
        {
            // range[0..1] bounds r, [2..3] bounds g and [4..5] bounds b, all inclusive.
            var r0 = range[0];
            var r1 = range[1];
            var g0 = range[2];
            var g1 = range[3];
            var b0 = range[4];
            var b1 = range[5];
            if (r0 > r || r > r1)
            {
                return false;
            }
            else if (g0 > g || g > g1)
            {
                return false;
            }
            else if (b0 > b || b > b1)
            {
                return false;
            }
            else return true;
        }
    }
}
