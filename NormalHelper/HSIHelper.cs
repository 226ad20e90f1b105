/*
 * Converts RGB colours to integer hue, saturation and intensity on a 0–255 scale and uses them to
 * find and apply colour ranges. A range is six ints: hue min and max, saturation min and max,
 * intensity min and max. ExcuteRange builds one from a sampled band of an image and ExcuteRangeHSI
 * from every pixel; ExcuteBinary then marks in BinaryData each pixel outside a range, and InRange,
 * InRangeOnlyH and InRangeHSI test single values. Hue is circular: a hue minimum above the maximum
 * wraps through 255 back to 0.
 */
using System;
using System.Drawing;

namespace NormalHelper
{
    /// <summary>
    /// HSI
    /// </summary>
    public class HSIHelper
    {
        #region 处理二值化
        /// <summary>
        /// 处理二值化
        /// </summary>
        /// <param name="fileInfo"></param>
        public static void ExcuteBinary(BitmapHelper.BitmapInfoDto fileInfo, int[] range)
        {
            // 获取红色值阈值

            int redNumber = 0;
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    // GetRGB takes the row first and the column second, matching BinaryData[row,
                    // column]; entries 0, 1 and 2 of its result are used as red, green and blue.
                    var rgb = fileInfo.GetRGB(i, j);
                    #region 红色筛选

                    var r = rgb[0];
                    var g = rgb[1];
                    var b = rgb[2];
                    var H = ConvertToH(r, g, b);
                    var S = ConvertToS(r, g, b);
                    var I = ConvertToI(r, g, b);
                    var ret = InRange(range, H, S, I);
                    // Pixels inside the range are stored as false and pixels outside as true;
                    // LikeHelper.CalcPoint later counts only the true ones.
                    fileInfo.BinaryData[i, j] = !ret;
                    if (!ret)
                    {
                        redNumber++;
                    }
                    #endregion


                }
            }
        }
        #endregion


        public static int[] ExcuteRange(BitmapHelper.BitmapInfoDto bitmapInfo, int? checkXStart = null, int? checkXEnd = null)
        {


            if (bitmapInfo == null)
            {
                throw new Exception("图像不能为空!");
            }
            // The sampling loop reads rows up to 197, so the image needs at least 200 rows to
            // contain them.
            if (bitmapInfo.SizeInfo.Height < 200)
            {
                throw new Exception("图像的高度不得低于200!");
            }


            int min = 0;
            int max = 0;
            int sMin = 0;
            int sMax = 0;
            int iMin = 0;
            int iMax = 0;
            #region 初始化
            // 记录色阶的数组
            int[] Hp_Array = new int[256];
            int[] Sp_Array = new int[256];
            int[] Ip_Array = new int[256];
            #endregion

            // Columns default to 20 through Width − 21, a 20-pixel margin on each side; a width of
            // 640 gives columns 20 to 619.
            var checkxStartValue = 20;
            if (checkXStart != null)
            {
                checkxStartValue = checkXStart.Value;
            }
            var checkxEndValue = bitmapInfo.SizeInfo.Width - 20;
            if (checkXEnd != null)
            {
                checkxEndValue = checkXEnd.Value;
            }
            // Every third row from 50 to 197 is sampled, 50 rows in all; each pixel adds one count
            // to its hue, saturation and intensity bin, which lie in 0–255 for 0–255 components.
            for (int i = 50; i < 200; i = i + 3)
            {
                for (int j = checkxStartValue; j < checkxEndValue; j++)
                {
                    int[] rgb = bitmapInfo.GetRGB(i, j);
                    int r = rgb[0];
                    int g = rgb[1];
                    int b = rgb[2];
                    int hh = ConvertToH(r, g, b);
                    int ss = ConvertToS(r, g, b);
                    int ii = ConvertToI(r, g, b);
                    Hp_Array[hh]++;
                    Sp_Array[ss]++;
                    Ip_Array[ii]++;
                }

            }
            // Bins with fewer than 20 hits are cleared so scattered pixels do not stretch the
            // range.
            for (int i = 0; i < 256; i++)
            {
                if (Hp_Array[i] < 20) Hp_Array[i] = 0;
                if (Sp_Array[i] < 20) Sp_Array[i] = 0;
                if (Ip_Array[i] < 20) Ip_Array[i] = 0;
            }

            // Surviving hue in both 0–19 and 201–255 means the colour straddles the point where
            // hue wraps from 255 to 0, so the two ends are scanned as separate halves split at
            // 128.
            int h0To20 = 0;
            int h200To255 = 0;
            for (int i = 0; i < 256; i++)
            {
                if (i < 20 && Hp_Array[i] > 0) h0To20 = 1;
                if (i > 200 && Hp_Array[i] > 0) h200To255 = 1;
            }
            int h200To255Min = 0;
            int h200To255Max = 0;
            int h200To255Flag = 0;
            int hFlag = 0;
            int sFlag = 0;
            int iFlag = 0;

            for (int i = 0; i < 256; i++)
            {
                // 如果RGB之类的先占用红色区间，而实际红色块则HSI中大于200的区间
                if (h0To20 == 1 && h200To255 == 1)
                {
                    if (i < 128)
                    {
                        // In the wrapped case the low half supplies max, which becomes the upper
                        // end of the range.
                        if (Hp_Array[i] == 0 && hFlag == 0) min = i;
                        if (Hp_Array[i] > 0) hFlag = 1;
                        if (Hp_Array[i] > 0) max = i;
                    }
                    else
                    {
                        // h200To255Min ends as the last empty bin from 128 upward before the first
                        // occupied one there, and becomes the lower end of the wrapped range.
                        if (Hp_Array[i] == 0 && h200To255Flag == 0) h200To255Min = i;
                        if (Hp_Array[i] > 0) h200To255Flag = 1;
                        if (Hp_Array[i] > 0) h200To255Max = i;
                    }
                }
                else
                {
                    // min ends as the last empty bin before the first occupied one and max as the
                    // last occupied bin: occupied bins 30 to 60 give min 29 and max 60.
                    if (Hp_Array[i] == 0 && hFlag == 0) min = i;
                    if (Hp_Array[i] > 0) hFlag = 1;
                    if (Hp_Array[i] > 0) max = i;
                }
                // Saturation and intensity use the same rule over the whole 0–255 scale, with no
                // wrap.
                if (Sp_Array[i] == 0 && sFlag == 0) sMin = i;
                if (Sp_Array[i] > 0) sFlag = 1;
                if (Sp_Array[i] > 0) sMax = i;
                if (Ip_Array[i] == 0 && iFlag == 0) iMin = i;
                if (Ip_Array[i] > 0) iFlag = 1;
                if (Ip_Array[i] > 0) iMax = i;
            }

            // Hue bounds widen by 10, saturation and intensity bounds by 20, each clamped to
            // 0–255. Wrap trace: occupied hue bins 5–15 and 230–250 give h200To255Min 229 and max
            // 15, widened to 219 and 25, so arr[0] > arr[1] marks the wrap.
            if (h0To20 == 1 && h200To255 == 1)
            {
                h200To255Min -= 10; if (!(h200To255Min > 0)) h200To255Min = 0; if (!(h200To255Min < 255)) h200To255Min = 255;
                max += 10; if (!(max > 0)) max = 0; if (!(max < 255)) max = 255;
            }
            else
            {
                // Non-wrap trace: min 29 and max 60 become 19 and 70.
                min -= 10; if (!(min > 0)) min = 0;
                max += 10; if (!(max < 255)) max = 255;
            }
            sMin -= 20; if (!(sMin > 0)) sMin = 0;
            sMax += 20; if (!(sMax < 255)) sMax = 255;
            iMin -= 20; if (!(iMin > 0)) iMin = 0;
            iMax += 20; if (!(iMax < 255)) iMax = 255;

            // Layout read by InRange: hueMin, hueMax, satMin, satMax, intMin, intMax.
            var arr = new int[6];

            if (h0To20 == 1 && h200To255 == 1)
            {
                arr[0] = h200To255Min;
                arr[1] = max;

            }
            else
            {
                arr[0] = min;
                arr[1] = max;

            }

            arr[2] = sMin;
            arr[3] = sMax;
            arr[4] = iMin;
            arr[5] = iMax;
            return arr;
        }


        #region 计算范围 ExcuteRangeHSI 
        /// <summary>
        /// 计算范围
        /// </summary>
        /// <param name="bitmapInfo"></param>
        /// <returns></returns>
        public static int[] ExcuteRangeHSI(BitmapHelper.BitmapInfoDto bitmapInfo)
        {
            // A null image returns null here, where ExcuteRange throws.
            if (bitmapInfo == null)
            {
                return null;
            }
            int min = 0;
            int max = 0;
            int sMin = 0;
            int sMax = 0;
            int iMin = 0;
            int iMax = 0;
            #region 初始化
            // 记录色阶的数组
            int[] Hp_Array = new int[256];
            int[] Sp_Array = new int[256];
            int[] Ip_Array = new int[256];
            #endregion
            // Unlike ExcuteRange, every pixel is counted, with no margin, row step or minimum
            // height; the filtering, scanning and widening below are the same.
            int colNum = bitmapInfo.SizeInfo.Width;
            int rowNum = bitmapInfo.SizeInfo.Height;
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < colNum; j++)
                {
                    int[] rgb = bitmapInfo.GetRGB(i, j);
                    int r = rgb[0];
                    int g = rgb[1];
                    int b = rgb[2];
                    #region 获取H S I
                    int hh = ConvertToH(r, g, b);
                    int ss = ConvertToS(r, g, b);
                    int ii = ConvertToI(r, g, b);
                    Hp_Array[hh]++;
                    Sp_Array[ss]++;
                    Ip_Array[ii]++;
                    #endregion

                }       // for j
            }       // for i

            for (int i = 0; i < 256; i++)
            {
                if (Hp_Array[i] < 20) Hp_Array[i] = 0;
                if (Sp_Array[i] < 20) Sp_Array[i] = 0;
                if (Ip_Array[i] < 20) Ip_Array[i] = 0;
            }

            int h0To20 = 0;
            int h200To255 = 0;
            for (int i = 0; i < 256; i++)
            {
                if (i < 20 && Hp_Array[i] > 0) h0To20 = 1;
                if (i > 200 && Hp_Array[i] > 0) h200To255 = 1;
            }
            int h200To255Min = 0;
            int h200To255Max = 0;
            int h200To255Flag = 0;
            int hFlag = 0;
            int sFlag = 0;
            int iFlag = 0;

            for (int i = 0; i < 256; i++)
            {
                // 如果RGB之类的先占用红色区间，而实际红色块则HSI中大于200的区间
                if (h0To20 == 1 && h200To255 == 1)
                {
                    if (i < 128)
                    {
                        if (Hp_Array[i] == 0 && hFlag == 0) min = i;
                        if (Hp_Array[i] > 0) hFlag = 1;
                        if (Hp_Array[i] > 0) max = i;
                    }
                    else
                    {
                        if (Hp_Array[i] == 0 && h200To255Flag == 0) h200To255Min = i;
                        if (Hp_Array[i] > 0) h200To255Flag = 1;
                        if (Hp_Array[i] > 0) h200To255Max = i;
                    }
                }
                else
                {
                    if (Hp_Array[i] == 0 && hFlag == 0) min = i;
                    if (Hp_Array[i] > 0) hFlag = 1;
                    if (Hp_Array[i] > 0) max = i;
                }
                if (Sp_Array[i] == 0 && sFlag == 0) sMin = i;
                if (Sp_Array[i] > 0) sFlag = 1;
                if (Sp_Array[i] > 0) sMax = i;
                if (Ip_Array[i] == 0 && iFlag == 0) iMin = i;
                if (Ip_Array[i] > 0) iFlag = 1;
                if (Ip_Array[i] > 0) iMax = i;
            }

            if (h0To20 == 1 && h200To255 == 1)
            {
                h200To255Min -= 10; if (!(h200To255Min > 0)) h200To255Min = 0; if (!(h200To255Min < 255)) h200To255Min = 255;
                max += 10; if (!(max > 0)) max = 0; if (!(max < 255)) max = 255;
            }
            else
            {
                min -= 10; if (!(min > 0)) min = 0;
                max += 10; if (!(max < 255)) max = 255;
            }
            sMin -= 20; if (!(sMin > 0)) sMin = 0;
            sMax += 20; if (!(sMax < 255)) sMax = 255;
            iMin -= 20; if (!(iMin > 0)) iMin = 0;
            iMax += 20; if (!(iMax < 255)) iMax = 255;

            var arr = new int[6];

            if (h0To20 == 1 && h200To255 == 1)
            {
                arr[0] = h200To255Min;
                arr[1] = max;

            }
            else
            {
                arr[0] = min;
                arr[1] = max;

            }

            arr[2] = sMin;
            arr[3] = sMax;
            arr[4] = iMin;
            arr[5] = iMax;
            return arr;
        }
        #endregion


        #region 判断颜色是否在范围 InRangeHSI
        /// <summary>
        /// 判断颜色是否在范围
        /// </summary>
        /// <param name="color"></param>
        /// <param name="colorType">H、S或I</param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static bool InRangeHSI(Color color, string colorType, int min, int max)
        {
            // All three components are computed, but only the one named by colorType is compared.
            var H = ConvertToH(color.R, color.G, color.B);
            var S = ConvertToS(color.R, color.G, color.B);
            var I = ConvertToI(color.R, color.G, color.B);
            // colorType must be exactly "H", "S" or "I"; any other string, lower case included,
            // throws. Hue goes through InRangeOnlyH so a min above max wraps; saturation and
            // intensity use plain inclusive bounds.
            if (colorType == "H")
            {
                return InRangeOnlyH(H, min, max);
            }
            else if (colorType == "S")
            {
                return min <= S && S <= max;
            }
            else if (colorType == "I")
            {
                return min <= I && I <= max;
            }
            else
            {
                throw new Exception("当前方法不适用指定的颜色类型");
            }
        }

        #endregion



        #region 转化成HSI      ConvertToH ConvertToS ConvertToI ConvertHSI
        /// <summary>
        /// Hue scaled so a full turn is 255: red 0, green 85, blue 170. The minimum channel picks
        /// an 85-wide sector and the other two place the hue in it; for (200,100,50) blue is the
        /// minimum, giving 85 × 50 / 200 = 21 after integer truncation.
        /// </summary>
        public static int ConvertToH(int r, int g, int b)
        {
            int h = 0;
            // Matches the black substitution in ConvertToS and ConvertToI; for hue it changes
            // nothing, as any grey returns 0 below.
            if (r == 0 && g == 0 && b == 0)
            {
                r = 1; g = 1; b = 1;
            }
            // Greys are handled before the divisions; otherwise the minimum channel is below at
            // least one other, so every denominator reached is positive.
            if (r == g && g == b)
            {
                h = 0;
            }
            else
            {
                // These ifs are not exclusive. On a tie for the minimum, the later branch
                // overwrites h; for example, red (255,0,0) ties g and b, so the 255 of the g branch
                // is overwritten by the 0 of the b branch.
                if (r <= g && r <= b)
                {
                    h = 85 * (b - r) / (g + b - r - r) + 85;
                }
                if (g <= r && g <= b)
                {
                    h = 85 * (r - g) / (r + b - g - g) + 170;
                }
                if (b <= g && b <= r)
                {
                    h = 85 * (g - b) / (r + g - b - b);
                }
            }

            return h;
        }





        /// <summary>
        /// S公式
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int ConvertToS(int r, int g, int b)
        {
            int min = 0;

            // Black becomes (1,1,1) so the sum r + g + b below is never zero.
            if (r == 0 && g == 0 && b == 0)
            {
                r = 1; g = 1; b = 1;
            }
            if (r == g && g == b)
            {
                min = r;
            }
            else
            {
                // 最小值
                if (r <= g && r <= b)
                {
                    min = r;
                }
                if (g <= r && g <= b)
                {
                    min = g;
                }
                if (b <= g && b <= r)
                {
                    min = b;
                }
            }
            // S = 255 × (1 − 3·min / sum): 0 for any grey, 255 when a channel is 0. For
            // (200,100,50), 765 × 50 / 350 = 109, so S is 146; min is at most a third of the sum,
            // keeping S within 0–255.
            return 255 - 765 * min / (r + g + b);
        }


        /// <summary>
        /// I公式
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int ConvertToI(int r, int g, int b)
        {
            if (r == 0 && g == 0 && b == 0)
            {
                r = 1; g = 1; b = 1;
            }
            // Mean of the channels, truncated: (200,100,50) gives 116, and black gives 1 because
            // of the substitution.
            return (r + g + b) / 3;
        }


        /// <summary>
        /// 转化成HSI
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int[] ConvertHSI(int r, int g, int b)
        {
            var h = ConvertToH(r, g, b);
            var s = ConvertToS(r, g, b);
            var i = ConvertToI(r, g, b);
            // Order is hue, saturation, intensity, as RGBHelper.ConvertToHSV also returns.
            return new int[] { h, s, i };

        }

        #endregion




        #region 判断颜色范围 InRange InRangeOnlyH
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
            // range needs at least six entries in the layout ExcuteRange returns; every bound is
            // inclusive.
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
                // Wrapped hue: with range [219, 25, …], hue 240 and 10 pass and 100 fails,
                // provided saturation and intensity are inside too.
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

        /// <summary>
        /// 判断色调是否在范围
        /// </summary>
        /// <param name="H"></param>
        /// <param name="h_min"></param>
        /// <param name="h_max"></param>
        /// <returns></returns>
        public static bool InRangeOnlyH(int H, int h_min, int h_max)
        {
            // Same hue rule as InRange: a plain interval when h_min ≤ h_max, otherwise h_min–255
            // together with 0–h_max, so with 250 and 5 both 252 and 3 are inside.
            if (h_min <= h_max)
            {
                if ((H >= h_min && H <= h_max))
                {
                    return true;
                }
            }
            else if (h_min > h_max)
            {
                if ((H >= h_min && H <= 255))
                {
                    return true;
                }
                else if ((H >= 0 && H <= h_max))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
