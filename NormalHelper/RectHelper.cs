/*
 * Classifies how two rectangles relate and measures their overlap. IsCross returns NotCross,
 * AContainsB, BContainsA or PartCross, and ExcuteCrossArea takes that result for the same pair and
 * returns the shared area, so they are called in that order. Right and bottom edges, X + Width and
 * Y + Height, count as outside throughout.
 */
using System;
using System.Drawing;
using System.Linq;

namespace NormalHelper
{
    /// <summary>
    /// 矩形帮助类
    /// </summary>
    public class RectHelper
    {
        /// <summary>
        /// 判断交叉
        /// </summary>
        /// <param name="rectA"></param>
        /// <param name="rectB"></param>
        /// <returns></returns>
        public static EnumCrossType IsCross(Rectangle rectA, Rectangle rectB)
        {
            int ALX, ALY, AH, AW;
            int BLX, BLY, BW, BH;
            ALX = rectA.X;
            ALY = rectA.Y;
            AH = rectA.Height;
            AW = rectA.Width;
            BLX = rectB.X;
            BLY = rectB.Y;
            BW = rectB.Width;
            BH = rectB.Height;

            bool aBelowB = false, aLeftOfB = false, aAboveB = false, aRightOfB = false;
            // Rectangles that only touch, such as A (0,0,10,10) and B (10,0,5,5), satisfy aLeftOfB
            // and return NotCross.
            aBelowB = (ALY >= BLY + BH);
            aLeftOfB = (ALX + AW <= BLX);
            aAboveB = (ALY + AH <= BLY);
            aRightOfB = (ALX >= BLX + BW);

            // 没有交叉
            if (aBelowB || aLeftOfB || aAboveB || aRightOfB)
            {
                return EnumCrossType.NotCross;
            }
            // 强者A包含弱者B
            if (ALX <= BLX && (ALX + AW >= BLX + BW) && ALY <= BLY && !(ALY + AH < BLY + BH))
            {
                // Containment is tested for A first, so two identical rectangles return
                // AContainsB.
                return EnumCrossType.AContainsB;
            }
            // 强者B包含弱者A
            if (BLX <= ALX && (BLX + BW >= ALX + AW) && BLY <= ALY && !(BLY + BH < ALY + AH))
            {
                return EnumCrossType.BContainsA;
            }
            //交叉
            return EnumCrossType.PartCross;

        }


        /// <summary>
        /// 计算交叉面积
        /// </summary>
        /// <param name="rectA"></param>
        /// <param name="rectB"></param>
        /// <returns></returns>
        public static int ExcuteCrossArea(Rectangle rectA, Rectangle rectB, EnumCrossType crossType)
        {
            // 没有交叉
            if (crossType == EnumCrossType.NotCross)
            {
                return 0;
            }
            // 强者A包含弱者B
            if (crossType == EnumCrossType.AContainsB)
            {
                // When one rectangle contains the other, the overlap is the whole inner one, so
                // its own area is returned.
                return rectB.Width * rectB.Height;
            }
            // 强者B包含弱者A
            if (crossType == EnumCrossType.BContainsA)
            {
                return rectA.Width * rectA.Height;
            }
            //交叉
            if (crossType == EnumCrossType.PartCross)
            {
                // For PartCross only. The edges are exclusive, as in the containment cases, so
                // A = (0,0,10,10) and B = (5,5,10,10) give 5*5 = 25.
                int minX = Math.Max(rectA.X, rectB.X);    // 重叠区域最小X坐标
                int minY = Math.Max(rectA.Y, rectB.Y);    // 重叠区域最小Y坐标
                int maxX = Math.Min(rectA.X + rectA.Width, rectB.X + rectB.Width);     // 重叠区域最大X坐标
                int maxY = Math.Min(rectA.Y + rectA.Height, rectB.Y + rectB.Height);   // 重叠区域最大Y坐标
                int overlapWidth = maxX - minX;  // 重叠长方形宽度
                int overlapHeight = maxY - minY;  // 重叠长方形高度
                return overlapWidth * overlapHeight;
            }
            // Any other enum value, such as a cast integer, gives 0.
            return 0;
        }





        /// <summary>
        /// 矩形是否包含指定点
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static bool ContainsPoint(Rectangle rect, Point point)
        {
            int minX = rect.X;
            // The last inside column and row are X + Width − 1 and Y + Height − 1, so for
            // (0,0,10,10) the point (9,9) is inside and (10,0) is not; a zero width or height
            // contains no point.
            int maxX = rect.X + rect.Width - 1;
            int minY = rect.Y;
            int maxY = rect.Y + rect.Height - 1;
            var insideX = minX <= point.X && point.X <= maxX;
            var insideY = minY <= point.Y && point.Y <= maxY;
            return insideX && insideY;
        }

    }
}
