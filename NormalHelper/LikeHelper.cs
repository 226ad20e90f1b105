using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace NormalHelper
{
    /// <summary>
    /// 计算相似度
    /// </summary>
    public class LikeHelper
    {
        #region 计算数组 CalcPoint

        /// <summary>
        /// 计算数组
        /// </summary>
        /// <param name="bmpInfo"></param>
        /// <returns>0是H,1是S,2是I</returns>
        public static Dictionary<int, List<double>> CalcPoint(BitmapHelper.BitmapInfoDto bmpInfo)
        {
            int minX, maxX, minY, maxY;
            minX = 0;
            maxX = bmpInfo.SizeInfo.Width - 1;
            minY = 0;
            maxY = bmpInfo.SizeInfo.Height - 1;


            Dictionary<int, List<double>> dic = new Dictionary<int, List<double>>();

            // 记录色阶的数组
            double[] Hp_Array = new double[256];
            double[] Sp_Array = new double[256];
            double[] Ip_Array = new double[256];


            // maxX and maxY are already the last index, so the loops use <= to count the last row
            // and the last column.
            for (int i = minY; i <= maxY; i++)
            {
                for (int j = minX; j <= maxX; j++)
                {
                    // BinaryData is read as [row, column]; only pixels ExcuteBinary set to true,
                    // those outside its colour range, are counted.
                    var existsRed = bmpInfo.BinaryData[i, j];
                    if (existsRed)
                    {
                        int[] rgb = bmpInfo.GetRGB(i, j);
                        int H = HSIHelper.ConvertToH(rgb[0], rgb[1], rgb[2]);
                        // The HSIHelper conversions give 0–255 for 0–255 components, which indexes
                        // the 256 bins directly.
                        Hp_Array[H]++;
                        int S = HSIHelper.ConvertToS(rgb[0], rgb[1], rgb[2]);
                        Sp_Array[S]++;
                        int I = HSIHelper.ConvertToI(rgb[0], rgb[1], rgb[2]);
                        Ip_Array[I]++;
                    }

                }
            }

            // Keys 0, 1 and 2 are what ExcuteLike looks up; counts are held as doubles so
            // ExcuteLikeItem can divide them by their sums.
            dic.Add(0, Hp_Array.ToList());
            dic.Add(1, Sp_Array.ToList());
            dic.Add(2, Ip_Array.ToList());
            return dic;


        }


        /// <summary>
        /// 计算数组
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="bmpInfo"></param>
        /// <returns>0是H,1是S,2是I</returns>
        public static Dictionary<int, List<double>> CalcPoint(Rectangle rect, BitmapHelper.BitmapInfoDto bmpInfo)
        {
            int minX, maxX, minY, maxY;
            minX = rect.X;
            // Here maxX and maxY are one past the last pixel and the loops use <, so the right and
            // bottom edges are excluded: (10, 20, 5, 3) covers columns 10–14 and rows 20–22, 15
            // pixels. The rectangle must lie within the image's rows and columns.
            maxX = rect.X + rect.Width;
            minY = rect.Y;
            maxY = rect.Y + rect.Height;

            Dictionary<int, List<double>> dic = new Dictionary<int, List<double>>();

            // 记录色阶的数组
            double[] Hp_Array = new double[256];
            double[] Sp_Array = new double[256];
            double[] Ip_Array = new double[256];


            for (int i = minY; i < maxY; i++)
            {
                for (int j = minX; j < maxX; j++)
                {
                    var existsRed = bmpInfo.BinaryData[i, j];
                    if (existsRed)
                    {
                        int[] rgb = bmpInfo.GetRGB(i, j);
                        int H = HSIHelper.ConvertToH(rgb[0], rgb[1], rgb[2]);
                        Hp_Array[H]++;
                        int S = HSIHelper.ConvertToS(rgb[0], rgb[1], rgb[2]);
                        Sp_Array[S]++;
                        int I = HSIHelper.ConvertToI(rgb[0], rgb[1], rgb[2]);
                        Ip_Array[I]++;
                    }

                }
            }

            dic.Add(0, Hp_Array.ToList());
            dic.Add(1, Sp_Array.ToList());
            dic.Add(2, Ip_Array.ToList());
            return dic;


        }
        #endregion

        #region 计算相似度 ExcuteLike
        /// <summary>
        /// 计算相似度
        /// </summary>
        /// <param name="obj1Dic"></param>
        /// <param name="obj2Dic"></param>
        /// <returns></returns>
        public static double ExcuteLike(Dictionary<int, List<double>> obj1Dic, Dictionary<int, List<double>> obj2Dic)
        {
            // Only the dictionaries' counts are compared; keys 0, 1 and 2 must be present in both,
            // as CalcPoint produces them.
            if (!(obj1Dic != null && obj2Dic != null && obj2Dic.Count == obj1Dic.Count))
            {
                throw new Exception("数组不能为空，或者长度不一致");
            }
            var obj1H = obj1Dic[0];
            var likeH = ExcuteLikeItem(obj1H, obj2Dic[0]);
            var obj1S = obj1Dic[1];
            var likeS = ExcuteLikeItem(obj1S, obj2Dic[1]);
            var obj1I = obj1Dic[2];
            var likeI = ExcuteLikeItem(obj1I, obj2Dic[2]);
            // Each channel contributes 0 to 2, so the total is 0 to 6, with hue, saturation and
            // intensity weighted equally.
            return likeH + likeS + likeI;

        }


        /// <summary>
        /// 计算单项相似度
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns></returns>
        public static double ExcuteLikeItem(List<double> obj1, List<double> obj2)
        {
            if (!(obj1 != null && obj2 != null && obj1.Count > 0 && obj1.Count == obj2.Count))
            {
                throw new Exception("数组不能为空，或者长度不一致");
            }
            int count = obj1.Count;
            var obj1Sum = obj1.Sum(x => x);
            // A histogram that is all zeros (no marked pixels) scales to all zeros, so against
            // any other it gives 1, and two empty ones give 0.
            var obj2Sum = obj2.Sum(x => x);
            double tempSum = 0;
            for (int i = 0; i < count; i++)
            {
                // Dividing by the total makes the score independent of pixel count: 100- and
                // 400-pixel regions with the same proportions score 0. Trace: [2, 2, 0] and [1, 0,
                // 3] normalise to [0.5, 0.5, 0] and [0.25, 0, 0.75], giving 0.25 + 0.5 + 0.75 =
                // 1.5.
                double item1n = obj1Sum == 0 ? 0 : (obj1[i]) / (obj1Sum);
                double item2n = obj2Sum == 0 ? 0 : (obj2[i]) / (obj2Sum);
                tempSum += Math.Abs(item2n - item1n);
            }
            return tempSum;
        }
        #endregion
    }
}
