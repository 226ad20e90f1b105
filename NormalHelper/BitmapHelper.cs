/*
 * Reads a BMP file as raw bytes, addresses its pixels three bytes each, and turns them into a
 * true/false mask by colour limits. It then cleans that mask with erosion and dilation, groups
 * marked pixels into connected objects, and returns their bounding boxes both in pixels and as
 * fractions of the image size. BitmapInfoDto is the shared state: ExcuteBinary fills its
 * BinaryData, the morphology steps replace that array, ExcuteFindObjects reads it, and the
 * recolouring methods write into Bytes, which ConvetToBitmap decodes for display. The
 * ExcuteAutoRect methods run these steps in a fixed order: binarize, erode, dilate, label, box,
 * merge, drop border boxes, shift, drop small boxes and scale. Other helpers crop, pad, stack,
 * fill and convert GDI+ bitmaps.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace NormalHelper
{
    public class BitmapHelper
    {
        /// <summary>
        /// Holds a BMP file's raw bytes, its size and row stride, and a mask of the same height and
        /// width. The pixel accessors read and write Bytes directly, so colour changes stay in this
        /// in-memory copy of the file.
        /// </summary>
        public class BitmapInfoDto
        {
            public BitmapInfoDto(string fileFullPath)
            {
                var extension = Path.GetExtension(fileFullPath);
                // Path.GetExtension keeps the dot and the letter case, so only a lower-case .bmp
                // passes; any other extension, including .BMP, throws.
                if (extension != ".bmp")
                {
                    throw new Exception("仅支持.bmp格式的图像，不支持" + extension + "格式");
                }
                Bytes = File.ReadAllBytes(fileFullPath);
                SizeInfo = ExcuteFindSize(Bytes);
                // The pixel data is taken to start after a 54-byte header and run to the end of
                // the file, so the stride is the remaining length divided by the height. Example:
                // a 10x5 image has 30 bytes of pixels per row padded to 32, the file is 54 + 160 =
                // 214 bytes, and (214 - 54) / 5 = 32. A height of zero makes this division throw.
                RowByteCount = (Bytes.Length - 54) / SizeInfo.Height;
                // The mask is indexed [row, column] with row 0 at the top of the picture, matching
                // GetRGB, and every cell starts false (background).
                BinaryData = new bool[SizeInfo.Height, SizeInfo.Width];
            }
            public Size SizeInfo { get; set; }/// 图像大小
            public byte[] Bytes { get; set; }/// 字节集
            /// <summary>
            /// This is the number of bytes per stored row with padding included, as derived in the
            /// constructor.
            /// </summary>
            public int RowByteCount { get; set; }/// 每行字节数
            public bool[,] BinaryData { get; set; }/// 二值数组（true:表示目标；false：背景）

            /// <summary>
            /// Rows are stored bottom-up and each pixel's bytes are in blue, green, red order, so
            /// the row is flipped and the channels are read in reverse. Example: with height 5 and
            /// stride 32, row 0, column 2 reads stored row 4 at offset 4*32 + 2*3 + 54 = 188, and
            /// returns bytes 190, 189 and 188 as red, green and blue. No range check is made.
            /// </summary>
            public int[] GetRGB(int rowIndex, int columnIndex)
            {
                //行索引从下标0开始（图像的56行索引为55，列索引从下标0开始，图像的第3列索引为2）
                //图像的索引坐标方式与解析后的字节集的坐标方式是上下颠倒的，需要转换一下
                rowIndex = SizeInfo.Height - rowIndex - 1;
                //计算（rowIndex，columnIndex）对应的下标起始位置
                int index = rowIndex * RowByteCount + columnIndex * 3 + 54;
                byte r = Bytes[index + 2];//获取r值
                byte g = Bytes[index + 1];//获取g值
                byte b = Bytes[index];///获取b值
                return new int[] { r, g, b };
            }

            /// <summary>
            /// Writes straight into Bytes using the same bottom-up mapping as GetRGB. Nothing
            /// checks the range, so coordinates outside the image write into another pixel, the
            /// row padding or the header, or throw past either end of Bytes.
            /// </summary>
            public void SetColor(int rowIndex, int columnIndex, Color color)
            {
                //行索引从下标0开始（图像的56行索引为55，列索引从下标0开始，图像的第3列索引为2）
                //图像的索引坐标方式与解析后的字节集的坐标方式是上下颠倒的，需要转换一下
                rowIndex = SizeInfo.Height - rowIndex - 1;
                //计算（rowIndex，columnIndex）对应的下标起始位置
                int index = rowIndex * RowByteCount + columnIndex * 3 + 54;
                Bytes[index + 2] = color.R;//设置r值
                Bytes[index + 1] = color.G;//设置g值
                Bytes[index] = color.B;///设置b值
            }
        }

        /// <summary>
        /// One connected group of mask pixels as built by ExcuteFindObjects. Every instance that
        /// method returns holds at least one point, which ConvertToRects relies on when it reads
        /// Points[0].
        /// </summary>
        public class ObjectPoint
        {
            public ObjectPoint()
            {
                Points = new List<TempPoint>();
            }
            public List<TempPoint> Points { get; set; }/// 物体上所有的点
        }
        /// <summary>
        /// X is the column and Y is the row counted from the top, the same orientation as
        /// BinaryData and the rectangles built from these points.
        /// </summary>
        public class TempPoint
        {
            public TempPoint(int x, int y)
            {
                X = x;
                Y = y;
            }
            /// 典型点X坐标(左右)
            public int X { get; set; }
            /// 典型点Y坐标(上下)
            public int Y { get; set; }
        }
        /// <summary>
        /// Result of the automatic boxing pipeline. Rects and PercentRects line up index by index
        /// because both drop boxes by the same ClearArea limit. PercentRects is null when Rects
        /// ends up empty. LikeMarkDic is set only by the ExcuteAutoRect overload that takes sample
        /// data and stays null otherwise.
        /// </summary>
        public class BitmapAutoRectResultDto
        {
            public BitmapAutoRectResultDto(List<Rectangle> rects, List<decimal[]> percentRects)
            {
                Rects = rects;
                PercentRects = percentRects;
            }
            public List<Rectangle> Rects { get; set; }
            public List<decimal[]> PercentRects { get; set; }/// 所有矩形框百分比对象
            public Dictionary<int, int?> LikeMarkDic { get; set; }/// 相似度真值dic(key:当前检测出来的矩形索引，value：相似真值索引)
        }

        /// <summary>
        /// ColorIndex picks the pen colour from the markColors list passed to ConvetToBitmap; an
        /// index past the end of that list falls back to the default colour.
        /// </summary>
        public class BitmapRectInfoDto
        {
            public BitmapRectInfoDto(string rectStr, Rectangle rect, int colorIndex)
            {
                RectStr = rectStr;
                Rect = rect;
                ColorIndex = colorIndex;
            }
            /// <summary>
            /// 矩形框对应的文本信息
            /// </summary>
            public string RectStr { get; set; }
            /// <summary>
            /// 矩形框
            /// </summary>
            public Rectangle Rect { get; set; }
            /// <summary>
            /// 当前矩形框颜色下标信息
            /// </summary>
            public int ColorIndex { get; set; }
        }

        /// <summary>
        /// Settings read by the ExcuteAutoRect pipelines. A 0x0 SizeFS or SizePZ skips erosion or
        /// dilation. BorderWidth, MoveX/MoveY and ClearArea are skipped when they are zero;
        /// BorderWidth and ClearArea are also skipped when negative.
        /// </summary>
        public class AuteRectSetDto
        {
            public EnumColorType ColorType { get; set; }//颜色类型
            /// <summary>
            /// Passed unchanged to the RGB, HSV or HSI range test chosen by ColorType.
            /// </summary>
            public int[] ColorLimit { get; set; }//颜色阈值
            /// <summary>
            /// Both the width and the height are used, as a window whose bottom-right corner sits
            /// on the tested pixel.
            /// </summary>
            public Size SizeFS { get; set; }//腐蚀尺寸
            /// <summary>
            /// Only Width is read: as the square dilation window, and in ExcuteAutoRect2, halved to
            /// pad each box.
            /// </summary>
            public Size SizePZ { get; set; }//膨胀尺寸
            public int BorderWidth { get; set; }//边框宽度
            public int MoveX { get; set; }//矩形框X轴偏移量
            public int MoveY { get; set; }//矩形框Y轴偏移量
            public int ClearArea { get; set; }//矩形框面积小于等于该值时去除矩形框
            public decimal DBD { get; set; }//矩形框阈值
        }
        #region 转换
        /// <summary>
        /// 裁剪图像
        /// </summary>
        /// <param name="srcBitmap">原始图像数据</param>
        /// <param name="rect">矩形坐标</param>
        /// <returns></returns>
        public static Bitmap CropBitmap(Bitmap srcBitmap, Rectangle rect)
        {
            // If Clone fails, for example on a rectangle that reaches outside the source, the
            // catch hands the caller a plain Exception carrying only the message, so the original
            // exception type and stack trace are not passed on.
            try
            {
                //从原始图像中克隆指定的区域转换成新的图像
                return srcBitmap.Clone(rect, srcBitmap.PixelFormat);
            }
            catch (Exception ex)
            {
                //裁剪失败
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 从指定位置将一个图像画到另一个图像上
        /// </summary>
        /// <param name="scrBitmap">原图</param>
        /// <param name="startPoint">绘制起始位置</param>
        /// <param name="targetBitmap">需要绘制的图像</param>
        /// <returns></returns>
        public static Bitmap CombineBitmaps(Bitmap scrBitmap, Point startPoint, Bitmap targetBitmap)
        {
            // Draws onto scrBitmap itself and returns that same object, so the caller's source
            // image is changed and no new bitmap is made.
            using (Graphics g = Graphics.FromImage(scrBitmap))
            {
                g.DrawImage(targetBitmap, startPoint);
            }
            return scrBitmap;
        }
        /// <summary>
        /// 将多张图垂直合并成一张图片（可以指定固定宽度进行绘制）
        /// </summary>
        /// <param name="bitmaps"></param>
        /// <param name="formatWidth"></param>
        /// <returns></returns>
        public static Bitmap CombineBitmapVertical(List<Bitmap> bitmaps, int formatWidth)
        {
            // The result is as tall as all inputs stacked. Example: heights 100 and 50 give a
            // 150-pixel-tall image with the second drawn at y = 100. An empty list gives a height
            // of zero, which the Bitmap constructor rejects. An input narrower than formatWidth
            // leaves the rest of its band as the new bitmap started.
            int sumHeight = bitmaps.Sum(u => u.Height);//总高度
            Bitmap retBitmap = new Bitmap(formatWidth, sumHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(retBitmap))
            {
                int currentY = 0;
                for (int i = 0; i < bitmaps.Count; i++)
                {
                    var tempImg = bitmaps[i];
                    if (tempImg.Width > formatWidth)//超宽裁切
                    {
                        // Cropping keeps the full height, so currentY still advances by the
                        // original height and later images keep their place.
                        tempImg = CropBitmap(tempImg, new Rectangle(0, 0, formatWidth, tempImg.Height));
                    }
                    g.DrawImage(tempImg, new Point(0, currentY));
                    currentY += tempImg.Height;
                }
            }
            return retBitmap;
        }

        /// <summary>
        /// 在软件中使用的BMP图像大小和实际的BMP图像大小不一致造成切图错误的处理
        /// </summary>
        /// <param name="srcBitmap">原图</param>
        /// <param name="width">要求宽度</param>
        /// <param name="height">要求高度</param>
        /// <param name="backColor">棒条底色</param>
        /// <param name="needCover">是否需要覆盖底色（false：表示延续原图背景色）</param>
        /// <returns></returns>
        public static Bitmap ExcuteFormatBitmap(Bitmap srcBitmap, int width, int height, Color backColor, bool needCover = true)
        {
            //创建新的图像（指定为24位位图）
            Bitmap retBitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            // The result is always width x height in 24-bit RGB, whatever format the source has.
            using (Graphics g = Graphics.FromImage(retBitmap))
            {
                // When needCover is false, the area the source does not reach keeps the new
                // bitmap's initial pixels instead of backColor.
                if (needCover)
                {
                    g.Clear(backColor);
                }
                // The source is clipped from its top-left corner to the target size, so a larger
                // image loses its right and bottom parts. Example: a 120x80 source into a 100x100
                // target is cropped to 100x80 and drawn at the origin, leaving the bottom 20 rows
                // uncovered.
                var drawWidth = srcBitmap.Width > width ? width : srcBitmap.Width;
                var drawHeight = srcBitmap.Height > height ? height : srcBitmap.Height;
                if (drawWidth != srcBitmap.Width || drawHeight != srcBitmap.Height)
                {
                    srcBitmap = CropBitmap(srcBitmap, new Rectangle(0, 0, drawWidth, drawHeight));
                }
                g.DrawImage(srcBitmap, new Point(0, 0));
            }
            return retBitmap;
        }

        /// <summary>
        /// 指定大小以及指定背景颜色来创建一张新的图片
        /// </summary>
        /// <param name="width">新图宽</param>
        /// <param name="height">新图高</param>
        /// <param name="backgroundColor">图片背景颜色</param>
        /// <returns></returns>
        public static Bitmap CreateBitmap(int width, int height, Color backgroundColor)
        {
            //指定24位图，并使用指定的背景颜色填充
            Bitmap retBitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(retBitmap))
            {
                g.Clear(backgroundColor);
            }
            return retBitmap;
        }

        /// <summary>
        /// 转换为百分比坐标
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="aloneRects">所有单独的矩形框集合</param>
        /// <returns></returns>
        public static List<decimal[]> ConvertToPercentRects(BitmapInfoDto fileInfo, List<Rectangle> aloneRects, int limitArea = 0)
        {
            // Returns null, not an empty list, for missing or empty input. If limitArea filters
            // out every box, the result is an empty list instead.
            if (aloneRects == null || aloneRects.Count == 0)
            {
                return null;
            }
            var percentRects = new List<decimal[]>();
            foreach (var rect in aloneRects)
            {
                // Boxes whose area is at or below limitArea are skipped; a limitArea of zero or
                // less keeps all of them.
                if (limitArea > 0 && rect.Width * rect.Height <= limitArea)
                {
                    continue;
                }
                //矩形框保存为：矩形中心点坐标x，矩形中心点坐标y，宽度，高度
                var centerX = rect.X + rect.Width / 2;//矩形中心点坐标x
                var centerY = rect.Y + rect.Height / 2;//矩形中心点坐标y
                var width = rect.Width;//宽度
                var height = rect.Height;//高度

                // The centre is found with integer division before scaling. Example: a box at X =
                // 10 with width 5 has centre 12, which in a 100-pixel-wide image becomes 0.12, and
                // the width becomes 0.05. Y and the height are scaled by the image height in the
                // same way.
                var temp_x_val = centerX * 1.0M / fileInfo.SizeInfo.Width;
                var temp_y_val = centerY * 1.0M / fileInfo.SizeInfo.Height;
                var width_val = width * 1.0M / fileInfo.SizeInfo.Width;
                var height_val = height * 1.0M / fileInfo.SizeInfo.Height;

                percentRects.Add(new decimal[] { temp_x_val, temp_y_val, width_val, height_val });
            }
            return percentRects;
        }

        /// <summary>
        /// 转换为标记格式数据
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="aloneRects"></param>
        /// <param name="limitArea"></param>
        /// <returns>标签，X，Y，宽，高</returns>
        public static string[] ConvertToMarkLines(BitmapInfoDto fileInfo, List<Rectangle> aloneRects, int limitArea = 0)
        {
            // Returns null for missing or empty input. Boxes are filtered and scaled the same way
            // as in ConvertToPercentRects, so the lines match that method's entries one for one.
            if (aloneRects == null || aloneRects.Count == 0)
            {
                return null;
            }
            var markLines = new List<string>();
            foreach (var rect in aloneRects)
            {
                if (limitArea > 0 && rect.Width * rect.Height <= limitArea)
                {
                    continue;
                }
                //矩形框保存为：矩形中心点坐标x，矩形中心点坐标y，宽度，高度
                var centerX = rect.X + rect.Width / 2;//矩形中心点坐标x
                var centerY = rect.Y + rect.Height / 2;//矩形中心点坐标y
                var width = rect.Width;//宽度
                var height = rect.Height;//高度

                var temp_x_val = centerX * 1.0M / fileInfo.SizeInfo.Width;
                var temp_y_val = centerY * 1.0M / fileInfo.SizeInfo.Height;
                var width_val = width * 1.0M / fileInfo.SizeInfo.Width;
                var height_val = height * 1.0M / fileInfo.SizeInfo.Height;

                // Every line gets label 0; no class is taken from the boxes.
                var markId = 0;
                // The fields are joined by spaces as label, centre x, centre y, width and height.
                // string.Format with no format provider uses the current culture, so the decimal
                // separator follows the machine's settings.
                var item = string.Format("{0} {1} {2} {3} {4}", markId, temp_x_val, temp_y_val, width_val, height_val);
                markLines.Add(item);
            }
            return markLines.ToArray();
        }
        #endregion

        #region 自动化框选
        /// <summary>
        /// 将一个物体的点信息转换为矩形坐标
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        public static List<Rectangle> ConvertToRects(List<ObjectPoint> objects)
        {
            List<Rectangle> tempRects = new List<Rectangle>();
            foreach (var obj in objects)
            {
                // The first point seeds the minima and maxima, so an object with no points would
                // throw here.
                int minX = obj.Points[0].X;
                int maxX = obj.Points[0].X;
                int minY = obj.Points[0].Y;
                int maxY = obj.Points[0].Y;
                foreach (var point in obj.Points)
                {
                    minX = point.X < minX ? point.X : minX;
                    maxX = point.X > maxX ? point.X : maxX;
                    minY = point.Y < minY ? point.Y : minY;
                    maxY = point.Y > maxY ? point.Y : maxY;
                }
                // The box spans the smallest to the largest column and row inclusive, hence the
                // +1. Example: points with X from 3 to 7 give X = 3 and Width = 5.
                var rect = new Rectangle(minX, minY, maxX - minX + 1, maxY - minY + 1);
                tempRects.Add(rect);
            }
            return tempRects;
        }
        /// <summary>
        /// 将有部分相融的矩形框框合并
        /// </summary>
        /// <param name="tempRects"></param>
        /// <returns></returns>
        public static List<Rectangle> CombineLinkRect(List<Rectangle> tempRects)
        {
            // Each incoming box is merged into the first kept box it meets and is otherwise added
            // as a new box. The list is walked once, so a kept box that grows is not compared
            // again with the other kept boxes, and two kept boxes that come to overlap stay
            // separate.
            List<Rectangle> newRects = new List<Rectangle>();
            foreach (var item in tempRects)
            {
                var needJoin = true;
                for (int i = 0; i < newRects.Count; i++)
                {
                    var newItem = newRects[i];
                    // Rectangle.IntersectsWith needs a shared area, so boxes that only share an
                    // edge give false. The check below adds boxes that sit side by side with
                    // overlapping vertical spans. Boxes stacked edge to edge vertically are not
                    // joined.
                    var result = item.IntersectsWith(newItem);
                    //扩充两个横向相邻的矩形(2021.02.28:通过比较两个矩形的上沿和下沿来判重)
                    if (((item.X + item.Width) == newItem.X || (newItem.X + newItem.Width) == item.X))
                    {
                        //1.1:计算上沿和下沿
                        var y1 = item.Y;
                        var y2 = item.Y + item.Height;
                        var yr1 = newItem.Y;
                        var yr2 = newItem.Y + newItem.Height;
                        //1.2:如果上下沿有重叠，则说明这两个矩形有交集
                        if (y1 < yr2 && y2 > yr1)
                            result = true;
                    }
                    // The merged box is the union of both extents. Example: item (0,0,5,5) and
                    // kept box (5,2,4,4) touch because 0 + 5 equals 5, and rows 0..5 and 2..6
                    // overlap, so they become (0,0,9,6). The break absorbs the item at most once.
                    if (result)
                    {
                        //需要结合的时候
                        var newLeft = newItem.X;
                        var newRight = newItem.X + newItem.Width;
                        var newTop = newItem.Y;
                        var newBottom = newItem.Y + newItem.Height;
                        //左侧边如果小于原有的矩形就需要更新
                        newLeft = item.X < newLeft ? item.X : newLeft;
                        //右侧边如果大于原有的矩形就需要更新
                        newRight = (item.X + item.Width) > newRight ? (item.X + item.Width) : newRight;
                        //上侧边如果小于原有的矩形就需要更新
                        newTop = item.Y < newTop ? item.Y : newTop;
                        //下侧边如果大于原有的矩形就需要更新
                        newBottom = (item.Y + item.Height) > newBottom ? (item.Y + item.Height) : newBottom;

                        //重构当前矩形
                        newRects[i] = new Rectangle(newLeft, newTop, newRight - newLeft, newBottom - newTop);
                        needJoin = false;
                        break;
                    }
                }
                if (needJoin)
                    newRects.Add(item);
            }
            return newRects;
        }

        /// <summary>
        /// 清除边界问题
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="tempRects"></param>
        /// <param name="borderWidth"></param>
        /// <returns></returns>
        public static List<Rectangle> ClearBorderMarks(BitmapInfoDto fileInfo, List<Rectangle> tempRects, int borderWidth = 4)
        {
            // Returns null for missing or empty input.
            if (tempRects == null || tempRects.Count == 0)
            {
                return null;
            }
            //边界值
            int left = borderWidth;
            // A box is kept only when it lies wholly inside a margin of borderWidth pixels on
            // every side, comparing inclusive edges. Example: in a 100-pixel-wide image with
            // border 4, left is 4 and right is 95, so a box with X = 4 and Width = 92 (last column
            // 95) stays, but Width = 93 is dropped.
            int right = fileInfo.SizeInfo.Width - borderWidth - 1;
            int top = borderWidth;
            int bottom = fileInfo.SizeInfo.Height - borderWidth - 1;
            List<Rectangle> newTempRects = new List<Rectangle>();
            foreach (var rect in tempRects)
            {
                //矩形坐标（X为左右坐标，Y为上下坐标 Width宽 Height 高度）
                var rectLeft = rect.X;//左坐标
                var rectRight = (rect.X + rect.Width - 1);//右坐标
                var rectTop = rect.Y;//上坐标
                var rectBottom = (rect.Y + rect.Height - 1);//下坐标

                if (rectLeft >= left && rectRight <= right && rectTop >= top && rectBottom <= bottom)
                {
                    newTempRects.Add(rect);
                }
            }
            return newTempRects;
        }
        #endregion

        #region 图形处理

        /// <summary>
        /// 将一定路径的jpg图像切换为bmp图像
        /// </summary>
        /// <param name="jpgFilePath">jpg图像路径</param>
        /// <param name="bmpFilePath">bmp图像路径</param>
        public static void ConvertJPGToBmp(string jpgFilePath, string bmpFilePath)
        {
            // Image.FromFile keeps the source file open until the image is disposed, which the
            // using block does after saving. Any format GDI+ can read is accepted, not only JPEG.
            using (Image image = Image.FromFile(jpgFilePath))
            {
                image.Save(bmpFilePath, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// 将一定路径的jpg图像切换为bmp图像（原文件将被删除）
        /// </summary>
        /// <param name="jpgFilePath">jpg图像路径</param>
        public static void ConvertJPGToBmp(string jpgFilePath)
        {
            string directory = Path.GetDirectoryName(jpgFilePath);
            string fileName = Path.GetFileNameWithoutExtension(jpgFilePath);
            // The output keeps the input's folder and name and takes a .bmp extension.
            string bmpFilePath = Path.Combine(directory, $"{fileName}.bmp");
            // The file is read into memory first and decoded from a stream over those bytes, so
            // the file is not held open and the delete below can run. The stream must stay open
            // while the image is in use, which is why the image is disposed before it.
            byte[] jpgBytes = File.ReadAllBytes(jpgFilePath);
            using (MemoryStream ms = new MemoryStream(jpgBytes))
            using (Image image = Image.FromStream(ms))
            {
                // 将图像保存为位图格式
                image.Save(bmpFilePath, ImageFormat.Bmp);
            }
            // The delete runs only after a successful save; an exception earlier leaves the source
            // file in place.
            File.Delete(jpgFilePath);//删除原始文件
        }

        #endregion

        #region 算法处理

        /// <summary>
        /// 二值化图像数据（根据颜色阈值）
        /// </summary>
        /// <param name="fileInfo">图像信息，输出保存为 BinaryData</param>
        /// <param name="colorType">颜色类型</param>
        /// <param name="colorLimit">颜色阈值</param>
        public static void ExcuteBinary(BitmapInfoDto fileInfo, EnumColorType colorType, int[] colorLimit)
        {
            // Every pixel is read through GetRGB with row 0 at the top, so BinaryData matches the
            // picture's orientation. Only the mask changes; Bytes are left as they are.
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    //获取行索引为i，列索引为j的RGB值
                    var rgb = fileInfo.GetRGB(i, j);
                    bool result = false;
                    switch (colorType)
                    {
                        // The two RGB types share one range test. Any type not listed throws on
                        // the first pixel, before the mask is written.
                        case EnumColorType.RGB_Blue://讲RGB颜色转换为二维
                        case EnumColorType.RGB_Red://讲RGB颜色转换为二维
                            //a.比较是否在光标阈值范围内
                            result = RGBHelper.InRange(rgb[0], rgb[1], rgb[2], colorLimit);
                            break;
                        case EnumColorType.HSV:
                            var hsvValue = RGBHelper.ConvertToHSV(rgb[0], rgb[1], rgb[2]);
                            result = HSVHepler.InRange(colorLimit, hsvValue[0], hsvValue[1], hsvValue[2]);
                            break;
                        case EnumColorType.HSI:
                            var hsiValue = HSIHelper.ConvertHSI(rgb[0], rgb[1], rgb[2]);
                            result = HSIHelper.InRange(colorLimit, hsiValue[0], hsiValue[1], hsiValue[2]);
                            break;
                        default:
                            throw new Exception("指定颜色二值化功能未实现！");
                    }
                    // The mask stores the inverse of the range test. A pixel whose colour lies
                    // inside colorLimit becomes false (background), and every other pixel becomes
                    // true (object).
                    fileInfo.BinaryData[i, j] = !result;
                }
            }
        }

        /// <summary>
        /// 执行膨胀操作
        /// </summary>
        /// <param name="fileInfo">图像信息</param>
        /// <param name="size">膨胀尺寸</param>
        public static void ExcuteDilateBySize(BitmapInfoDto fileInfo, int size)
        {
            // An even size is raised to the next odd number so the window is centred on the pixel.
            // Example: size 4 becomes 5 and half is 2, so each object pixel marks the 5x5 square
            // around it, clipped at the image edges. Size 0 becomes 1, which leaves the mask
            // unchanged.
            if (size % 2 == 0)
            {
                size += 1;
            }
            var half = size / 2;
            // Results go to a fresh array that starts all false, so marks made for one pixel never
            // feed back into the scan, and pixels no window covers end false.
            bool[,] tempBinaryData = new bool[fileInfo.SizeInfo.Height, fileInfo.SizeInfo.Width];
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    var result = fileInfo.BinaryData[i, j];
                    if (!result)
                    {
                        continue;
                    }
                    var minY = (i - half);
                    minY = minY < 0 ? 0 : minY;
                    var maxY = (i + half);
                    maxY = maxY > fileInfo.SizeInfo.Height - 1 ? fileInfo.SizeInfo.Height - 1 : maxY;
                    var minX = (j - half);
                    minX = minX < 0 ? 0 : minX;
                    var maxX = (j + half);
                    maxX = maxX > fileInfo.SizeInfo.Width - 1 ? fileInfo.SizeInfo.Width - 1 : maxX;
                    for (int z = minY; z <= maxY; z++)
                    {
                        for (int q = minX; q <= maxX; q++)
                        {
                            tempBinaryData[z, q] = true;
                        }
                    }
                }
            }
            // Replaces the array reference, so anyone holding the old BinaryData keeps the mask
            // from before dilation.
            fileInfo.BinaryData = tempBinaryData;
        }

        /// <summary>
        /// 执行腐蚀操作(结构元素锚点默认取 size 的右下角)
        /// </summary>
        /// <param name="fileInfo">图像信息</param>
        /// <param name="size">腐蚀尺寸</param>
        public static void ExcuteEroseBySize(BitmapInfoDto fileInfo, Size size)
        {
            // The window ends at the pixel, covering rows i - Height + 1 through i and columns j -
            // Width + 1 through j. Example: a 3x3 size at row 5, column 7 checks rows 3..5 and
            // columns 5..7. Window cells above or left of the image are skipped, which counts them
            // as object, so pixels near the top and left edges erode less. The window never
            // reaches past the right or bottom edge.
            bool[,] tempBinaryData = new bool[fileInfo.SizeInfo.Height, fileInfo.SizeInfo.Width];
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    var result = fileInfo.BinaryData[i, j];
                    if (!result)
                    {
                        // A background pixel stays background whatever its neighbours are.
                        tempBinaryData[i, j] = result;
                        continue;
                    }
                    // A zero width or height runs no checks, so erose stays true and the pixel is
                    // copied unchanged.
                    bool erose = true;
                    for (int rowOffset = 0; rowOffset < size.Height; rowOffset++)
                    {
                        for (int columnOffset = 0; columnOffset < size.Width; columnOffset++)
                        {
                            int heightIndex = (i - size.Height + rowOffset + 1);
                            int widthIndex = (j - size.Width + columnOffset + 1);
                            if (widthIndex < 0 || heightIndex < 0)
                                continue;
                            erose = fileInfo.BinaryData[heightIndex, widthIndex];
                            if (!erose)
                                break;
                        }
                        if (!erose)
                            break;
                    }
                    tempBinaryData[i, j] = erose;
                }
            }
            // Replaces the array reference, just as dilation does.
            fileInfo.BinaryData = tempBinaryData;
        }

        /// <summary>
        /// 调整背景颜色
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="backColor"></param>
        public static void ExcuteBackColor(BitmapInfoDto fileInfo, Color backColor)
        {
            // Writes backColor into Bytes for every pixel the mask marks false, using the same
            // flipped-row offset as SetColor; object pixels keep their colour. The mask must
            // already match the image size, as it does after ExcuteBinary.
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    var binary = fileInfo.BinaryData[i, j];
                    if (binary) continue;
                    //背景色处理
                    //取反(图像的行是由下而上的)
                    int revert_i = fileInfo.SizeInfo.Height - i - 1;
                    int index = revert_i * fileInfo.RowByteCount + j * 3 + 54;
                    fileInfo.Bytes[index + 2] = backColor.R;//设置r值
                    fileInfo.Bytes[index + 1] = backColor.G;//设置g值
                    fileInfo.Bytes[index] = backColor.B;///设置b值 
                }
            }
        }

        /// <summary>
        /// 调整背景色和物体色
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="backColor"></param>
        /// <param name="objectColor"></param>
        public static void ExcuteBackColor(BitmapInfoDto fileInfo, Color backColor, Color objectColor)
        {
            // Paints the whole image in two colours from the mask: objectColor where BinaryData is
            // true and backColor elsewhere. ConvetToBitmap shows this recoloured image because it
            // decodes the current Bytes.
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    var color = fileInfo.BinaryData[i, j] ? objectColor : backColor;
                    //取反(图像的行是由下而上的)
                    int revert_i = fileInfo.SizeInfo.Height - i - 1;
                    int index = revert_i * fileInfo.RowByteCount + j * 3 + 54;
                    fileInfo.Bytes[index + 2] = color.R;//设置r值
                    fileInfo.Bytes[index + 1] = color.G;//设置g值
                    fileInfo.Bytes[index] = color.B;///设置b值
                }
            }
        }
        #endregion

        #region 对象处理
        /// <summary>
        /// 检测当前图像中的物体并生成点列表信息
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        public static List<ObjectPoint> ExcuteFindObjects(BitmapInfoDto fileInfo)
        {
            //物体key-value字典
            Dictionary<int, Dictionary<int, string>> objectsDic = new Dictionary<int, Dictionary<int, string>>();//key:y方向
            // This is a label table with one entry per pixel, keyed by row and then column. An
            // empty string means background or not yet labelled.
            for (int h = 0; h < fileInfo.SizeInfo.Height; h++)
            {
                objectsDic.Add(h, new Dictionary<int, string>());
                for (int w = 0; w < fileInfo.SizeInfo.Width; w++)
                {
                    objectsDic[h].Add(w, "");
                }
            }

            //根据目标筛选，收集属于同一目标的点
            for (int i = 0; i < fileInfo.SizeInfo.Height; i++)
            {
                for (int j = 0; j < fileInfo.SizeInfo.Width; j++)
                {
                    // Pixels are scanned row by row from the top, left to right, so the upper,
                    // left, upper-left and upper-right neighbours checked below are all labelled
                    // already. A pixel takes the label of the first object neighbour found in that
                    // order, or else a new label built from its own row and column, such as 3_8.
                    bool isObject = fileInfo.BinaryData[i, j];
                    if (!isObject)
                        continue;
                    //先判断上面一个点是不是有相似的物体
                    //没有相似物体时，判断左边是否有相似的物体
                    //没有相似物体时，判断左上是否有相似的物体
                    //没有相似物体时，判断右上是否有相似的物体
                    //如果没有，则按照ij值新建一个物体
                    if (i > 0 && objectsDic[i][j] == "")//判断上面是否有相似的物体
                    {
                        // FindObjectKey returns an empty string for a background neighbour, so
                        // only an object neighbour passes its label on.
                        var top = FindObjectKey(objectsDic, fileInfo.BinaryData, i - 1, j);
                        if (!string.IsNullOrEmpty(top))
                        {
                            objectsDic[i][j] = top;
                            continue;
                        }
                    }
                    if (j > 0 && objectsDic[i][j] == "")
                    {
                        var left = FindObjectKey(objectsDic, fileInfo.BinaryData, i, j - 1);
                        if (!string.IsNullOrEmpty(left))
                        {
                            objectsDic[i][j] = left;
                            continue;
                        }
                    }
                    if (i > 0 && j > 0 && objectsDic[i][j] == "")
                    {
                        var leftTop = FindObjectKey(objectsDic, fileInfo.BinaryData, i - 1, j - 1);
                        if (!string.IsNullOrEmpty(leftTop))
                        {
                            objectsDic[i][j] = leftTop;
                            continue;
                        }
                    }
                    if (i > 0 && j < fileInfo.SizeInfo.Width - 1 && objectsDic[i][j] == "")
                    {
                        var rightTop = FindObjectKey(objectsDic, fileInfo.BinaryData, i - 1, j + 1);
                        if (!string.IsNullOrEmpty(rightTop))
                        {
                            objectsDic[i][j] = rightTop;
                            continue;
                        }
                    }
                    // Labels are never merged. If two separately labelled runs meet further down,
                    // like the arms of a U shape, each keeps its own label and yields its own box.
                    // Boxes that intersect or touch side by side are joined later by
                    // CombineLinkRect.
                    objectsDic[i][j] = i + "_" + j; //新建物体
                }
            }

            //获取物体对象的点列表信息
            var objects = new Dictionary<string, BitmapHelper.ObjectPoint>();
            // Groups cells by label into ObjectPoint lists, giving each point X = column (cell
            // key) and Y = row (row key).
            foreach (var row in objectsDic)
            {
                foreach (var cell in row.Value)
                {
                    if (cell.Value == "") continue;
                    if (!objects.ContainsKey(cell.Value))
                        objects.Add(cell.Value, new BitmapHelper.ObjectPoint());
                    objects[cell.Value].Points.Add(new BitmapHelper.TempPoint(cell.Key, row.Key));
                }
            }
            // Returns an empty list, not null, when the mask has no object pixels.
            return objects.Values.ToList();
        }
        /// <summary>
        ///查找物体唯一key
        /// </summary>
        /// <param name="dic">物体字典</param>
        /// <param name="binaryData">二值化字典</param>
        /// <param name="y">y方向</param>
        /// <param name="x">x方向</param>
        /// <returns></returns>
        public static string FindObjectKey(Dictionary<int, Dictionary<int, string>> dic, bool[,] binaryData, int y, int x)
        {
            // The caller must keep y and x inside the mask. For an object pixel this returns the
            // label in the table, which is empty only if that cell has not been visited yet.
            var isObject = binaryData[y, x];
            if (!isObject) return "";
            return dic[y][x];
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// Reads the width and height from the BMP header at offsets 18 and 22 as 4-byte integers.
        /// BitConverter uses the machine's byte order, which matches the file's little-endian
        /// layout on little-endian machines. The array must hold at least 26 bytes.
        /// </summary>
        public static Size ExcuteFindSize(byte[] bytes)
        {
            //18~21：宽度
            var bytesWidthValue = new byte[] { bytes[18], bytes[19], bytes[20], bytes[21] };
            var width = BitConverter.ToInt32(bytesWidthValue, 0);
            //22~25：高度
            var bytesHeightValue = new byte[] { bytes[22], bytes[23], bytes[24], bytes[25] };
            var height = BitConverter.ToInt32(bytesHeightValue, 0);
            return new Size(width, height);
        }

        /// <summary>
        /// 解析生成一张纯颜色的bmp图像
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Bitmap ExcuteBuildColorBitmap(int width, int height, Color color)
        {
            //创建新的图像（指定为24位位图），并使用指定颜色填充
            Bitmap retBitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            // Same steps as CreateBitmap: a 24-bit bitmap cleared to one colour.
            using (Graphics g = Graphics.FromImage(retBitmap))
            {
                g.Clear(color);
            }
            return retBitmap;
        }
        #endregion

        #region 综合接口
        /// <summary>
        /// 执行自动化框选操作
        /// </summary>
        /// <param name="rectSet">框选参数</param>
        /// <param name="fileInfo">图像信息</param>
        /// <returns></returns>
        public static BitmapAutoRectResultDto ExcuteAutoRect(AuteRectSetDto rectSet, BitmapInfoDto fileInfo)
        {
            //算法二值化处理
            BitmapHelper.ExcuteBinary(fileInfo, rectSet.ColorType, rectSet.ColorLimit);
            //执行腐蚀
            if (rectSet.SizeFS != Size.Empty)
            {
                // Erosion runs before dilation, so specks smaller than the erosion window vanish
                // before the survivors are grown back. Size.Empty is 0x0, so a size with only one
                // zero dimension still runs, and for erosion that copies the mask unchanged.
                // fileInfo.BinaryData keeps the final mask after this method returns.
                BitmapHelper.ExcuteEroseBySize(fileInfo, rectSet.SizeFS);
            }
            //执行膨胀
            if (rectSet.SizePZ != Size.Empty)
            {
                // Only SizePZ.Width is passed, so dilation uses a square window whatever the
                // height is.
                BitmapHelper.ExcuteDilateBySize(fileInfo, rectSet.SizePZ.Width);
            }
            //根据过滤后的0，1掩膜图，查询图像中存在的物体
            var objects = BitmapHelper.ExcuteFindObjects(fileInfo);
            // Each early return gives null, so callers get null instead of an empty result when
            // nothing is found or every box falls in the border margin.
            if (objects == null || objects.Count == 0)
                return null;

            //根据物体包含的点坐标信息创建矩形
            var tempRects = BitmapHelper.ConvertToRects(objects);
            if (tempRects == null || tempRects.Count == 0)
                return null;

            //将有部分相融的矩形框框合并
            tempRects = BitmapHelper.CombineLinkRect(tempRects);
            if (tempRects == null || tempRects.Count == 0)
                return null;

            //清除边界的标记
            if (rectSet.BorderWidth > 0)
            {
                tempRects = BitmapHelper.ClearBorderMarks(fileInfo, tempRects, rectSet.BorderWidth);
                if (tempRects == null || tempRects.Count == 0)
                    return null;
            }
            //如果有偏移设置就矩形框移动
            if (rectSet.MoveX != 0 || rectSet.MoveY != 0)
            {
                // Shifting comes after border removal, so a moved box can end up inside the border
                // margin or past the image edge.
                tempRects = BitmapHelper.ExcuteMoveRects(fileInfo, rectSet, tempRects);
            }

            //移除数据量较小的矩形框，两个结果集合按序号对应
            if (rectSet.ClearArea > 0)
            {
                // ConvertToPercentRects is given the same limit, so it drops nothing further and
                // the two lists keep the same order. If no box is left, Rects is an empty list
                // while PercentRects is null.
                tempRects = tempRects.Where(u => u.Width * u.Height > rectSet.ClearArea).ToList();
            }

            //转换为百分比坐标
            var percentRects = BitmapHelper.ConvertToPercentRects(fileInfo, tempRects, rectSet.ClearArea);
            return new BitmapAutoRectResultDto(tempRects, percentRects);
        }

        /// <summary>
        /// 二代执行自动化框选操作(按膨胀尺寸扩展矩形框)
        /// </summary>
        /// <param name="rectSet">框选参数</param>
        /// <param name="fileInfo">图像信息</param>
        /// <returns></returns>
        public static BitmapAutoRectResultDto ExcuteAutoRect2(AuteRectSetDto rectSet, BitmapInfoDto fileInfo)
        {
            //算法二值化处理
            BitmapHelper.ExcuteBinary(fileInfo, rectSet.ColorType, rectSet.ColorLimit);
            //执行腐蚀
            if (rectSet.SizeFS != Size.Empty)
            {
                // Same erosion and dilation steps as in ExcuteAutoRect.
                BitmapHelper.ExcuteEroseBySize(fileInfo, rectSet.SizeFS);
            }
            //执行膨胀
            if (rectSet.SizePZ != Size.Empty)
            {
                BitmapHelper.ExcuteDilateBySize(fileInfo, rectSet.SizePZ.Width);
            }
            //根据过滤后的0，1掩膜图，查询图像中存在的物体
            var objects = BitmapHelper.ExcuteFindObjects(fileInfo);
            if (objects == null || objects.Count == 0)
                return null;

            //根据物体包含的点坐标信息创建矩形
            var tempRects = BitmapHelper.ConvertToRects(objects);
            if (tempRects == null || tempRects.Count == 0)
                return null;

            //将有部分相融的矩形框框合并
            tempRects = BitmapHelper.CombineLinkRect(tempRects);
            if (tempRects == null || tempRects.Count == 0)
                return null;

            //清除边界的标记
            if (rectSet.BorderWidth > 0)
            {
                tempRects = BitmapHelper.ClearBorderMarks(fileInfo, tempRects, rectSet.BorderWidth);
                if (tempRects == null || tempRects.Count == 0)
                    return null;
            }

            #region 对矩形框执行微调Ex
            if (rectSet.SizePZ != Size.Empty)
            {
                int fullWidth = fileInfo.SizeInfo.Width;
                int fullHeight = fileInfo.SizeInfo.Height;
                // Each box is widened by half the dilation width on every side and clipped to the
                // image. Example: SizePZ.Width 5 gives mw 2, so box (1,10,20,8) gets left -1
                // clipped to 0, top 8, width 24 and height 12. In a 22-pixel-wide image 0 + 24
                // exceeds 22, so the width is cut to 22. Clipping the left edge does not shorten
                // the width. A width of 1 gives mw 0 and skips this step.
                var mw = rectSet.SizePZ.Width / 2;
                if (mw > 0)
                {
                    var newRects = new List<Rectangle>();
                    foreach (var rect in tempRects)
                    {
                        var tempLeft = rect.X - mw;
                        var tempTop = rect.Y - mw;
                        var tempWidth = rect.Width + 2 * mw;
                        var tempHeight = rect.Height + 2 * mw;
                        tempLeft = tempLeft < 0 ? 0 : tempLeft;
                        tempTop = tempTop < 0 ? 0 : tempTop;
                        if (tempLeft + tempWidth > fullWidth)
                        {
                            tempWidth = fullWidth - tempLeft;
                        }
                        if (tempTop + tempHeight > fullHeight)
                        {
                            tempHeight = fullHeight - tempTop;
                        }
                        newRects.Add(new Rectangle(tempLeft, tempTop, tempWidth, tempHeight));
                    }
                    tempRects = newRects;
                }
            }
            #endregion

            //如果有偏移设置就矩形框移动
            if (rectSet.MoveX != 0 || rectSet.MoveY != 0)
            {
                // Shifting runs on the padded boxes, so the padding moves with them.
                tempRects = BitmapHelper.ExcuteMoveRects(fileInfo, rectSet, tempRects);
            }

            //移除数据量较小的矩形框，两个结果集合按序号对应
            if (rectSet.ClearArea > 0)
            {
                tempRects = tempRects.Where(u => u.Width * u.Height > rectSet.ClearArea).ToList();
            }

            //转换为百分比坐标
            var percentRects = BitmapHelper.ConvertToPercentRects(fileInfo, tempRects, rectSet.ClearArea);
            return new BitmapAutoRectResultDto(tempRects, percentRects);
        }

        /// <summary>
        /// 3代执行自动化框选操作(增加相似真值框识别)
        /// </summary>
        /// <param name="rectSet">框选参数</param>
        /// <param name="fileInfo">图像信息</param>
        /// <param name="likeDic">真值特征点字典</param>
        /// <returns></returns>
        public static BitmapAutoRectResultDto ExcuteAutoRect(AuteRectSetDto rectSet, BitmapInfoDto fileInfo, Dictionary<int, List<Dictionary<int, List<double>>>> likeDic)
        {
            //算法二值化处理
            BitmapHelper.ExcuteBinary(fileInfo, rectSet.ColorType, rectSet.ColorLimit);
            //执行腐蚀
            if (rectSet.SizeFS != Size.Empty)
            {
                // Same erosion and dilation steps as in the other overloads.
                BitmapHelper.ExcuteEroseBySize(fileInfo, rectSet.SizeFS);
            }
            //执行膨胀
            if (rectSet.SizePZ != Size.Empty)
            {
                BitmapHelper.ExcuteDilateBySize(fileInfo, rectSet.SizePZ.Width);
            }
            //根据过滤后的0，1掩膜图，查询图像中存在的物体
            var objects = BitmapHelper.ExcuteFindObjects(fileInfo);
            if (objects == null || objects.Count == 0)
                return null;

            //根据物体包含的点坐标信息创建矩形
            var tempRects = BitmapHelper.ConvertToRects(objects);
            if (tempRects == null || tempRects.Count == 0)
                return null;

            //将有部分相融的矩形框框合并
            tempRects = BitmapHelper.CombineLinkRect(tempRects);
            if (tempRects == null || tempRects.Count == 0)
                return null;

            //清除边界的标记
            if (rectSet.BorderWidth > 0)
            {
                tempRects = BitmapHelper.ClearBorderMarks(fileInfo, tempRects, rectSet.BorderWidth);
                if (tempRects == null || tempRects.Count == 0)
                    return null;
            }
            //如果有偏移设置就矩形框移动
            if (rectSet.MoveX != 0 || rectSet.MoveY != 0)
            {
                tempRects = BitmapHelper.ExcuteMoveRects(fileInfo, rectSet, tempRects);
            }
            //移除数据量较小的矩形框
            if (rectSet.ClearArea > 0)
            {
                tempRects = tempRects.Where(u => u.Width * u.Height > rectSet.ClearArea).ToList();
            }

            //转换为百分比坐标
            var percentRects = BitmapHelper.ConvertToPercentRects(fileInfo, tempRects, rectSet.ClearArea);
            // LikeMarkDic keys are indices into the returned Rects. A box gets an entry only when
            // its best score is under the limit below, so there can be fewer entries than boxes.
            // The dictionary stays empty when likeDic is null or empty.
            var likeMarkDic = new Dictionary<int, int?>();
            if (likeDic != null && likeDic.Count > 0)
            {
                for (int i = 0; i < tempRects.Count; i++)
                {
                    var tempRect = tempRects[i];
                    //计算该矩形框所对应的图像的特征点
                    var checkDic = LikeHelper.CalcPoint(tempRect, fileInfo);

                    int? likeIndex = null;
                    //执行相似度比较
                    var tempItem = likeDic.Where(u => u.Value != null && u.Value.Count > 0).FirstOrDefault();
                    // FirstOrDefault on a dictionary yields a default pair whose Value is null
                    // when no entry has samples, and then the box is skipped. Otherwise the first
                    // sample of the first non-empty entry sets the starting best score and mark
                    // id.
                    if (tempItem.Value == null)
                        continue;
                    var sample = tempItem.Value[0];
                    double bestLike = LikeHelper.ExcuteLike(sample, checkDic);
                    likeIndex = tempItem.Key;
                    foreach (var temp in likeDic)
                    {
                        var markId = temp.Key;
                        var samples = temp.Value;
                        if (samples == null || samples.Count == 0)
                        {
                            continue;
                        }
                        for (int z = 0; z < samples.Count; z++)
                        {
                            sample = samples[z];
                            var like = LikeHelper.ExcuteLike(sample, checkDic);
                            // A lower ExcuteLike result counts as closer. The strict < keeps the
                            // earlier mark id on a tie, so scoring the starting sample again in
                            // this loop does not change the result.
                            if (like < bestLike)
                            {
                                bestLike = like;
                                likeIndex = markId;
                            }
                        }
                    }
                    // Only a best score under 2.1 is recorded; any other box gets no entry.
                    if (bestLike < 2.1)
                    {
                        likeMarkDic.Add(i, likeIndex);
                    }
                }
            }
            BitmapAutoRectResultDto result = new BitmapAutoRectResultDto(tempRects, percentRects);
            result.LikeMarkDic = likeMarkDic;
            return result;
        }

        /// <summary>
        /// 执行矩形偏移
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="rectSet"></param>
        /// <param name="rects"></param>
        /// <returns></returns>
        public static List<Rectangle> ExcuteMoveRects(BitmapInfoDto fileInfo, AuteRectSetDto rectSet, List<Rectangle> rects)
        {
            // Changes the passed list in place and returns that same list. Rectangle is a struct,
            // so the copy is shifted and written back to rects[i]; changing rect alone would leave
            // the list as it was.
            for (int i = 0; i < rects.Count; i++)
            {
                var rect = rects[i];
                if (rectSet.MoveX != 0)
                {
                    // A shift is applied only when the new X is at most the image width. Example:
                    // with width 100, X 95 and MoveX 10 the new X would be 105, so X stays 95.
                    // Negative moves always pass this test and can make X negative. Y is checked
                    // against the height in the same way.
                    if (rect.X + rectSet.MoveX <= fileInfo.SizeInfo.Width)
                        rect.X = rect.X + rectSet.MoveX;
                }
                if (rectSet.MoveY != 0)
                {
                    if (rect.Y + rectSet.MoveY <= fileInfo.SizeInfo.Height)
                        rect.Y = rect.Y + rectSet.MoveY;
                }
                rects[i] = rect;
            }
            return rects;
        }

        /// <summary>
        /// 将一张图转换为一张绘图的图
        /// </summary>
        /// <param name="fileInfo">图像信息</param>
        /// <param name="pictureBoxWidth">画布控件宽度</param>
        /// <param name="fileRects">框选矩形集合</param>
        /// <returns></returns>
        public static Bitmap ConvetToBitmap(BitmapInfoDto fileInfo, int pictureBoxWidth, List<BitmapRectInfoDto> fileRects, Color projectRectColor, List<Color> markColors, Color textColor, decimal pictureScale, int selectRectIndex = -1)
        {
            using (MemoryStream ms = new MemoryStream(fileInfo.Bytes))
            using (Bitmap decoded = new Bitmap(ms))
            {
                // The bitmap is decoded from the current Bytes, so any recolouring done earlier
                // shows up here. A copy is returned, as the decoded bitmap needs the stream, which
                // is closed when this method returns.
                Bitmap bitmap = new Bitmap(decoded);
                // With no boxes, the decoded copy is returned as it is.
                if (fileRects == null || fileRects.Count == 0)
                {
                    return bitmap;
                }
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    for (int i = 0; i < fileRects.Count; i++)
                    {
                        var fileRect = fileRects[i];
                        //定制颜色集合中颜色的优先级高于默认颜色
                        var mark_color = projectRectColor;
                        // A colour from markColors replaces projectRectColor only when ColorIndex
                        // is inside the list and that entry is not Color.Empty.
                        if (markColors != null && markColors.Count > fileRect.ColorIndex)
                        {
                            var tempColor = markColors[fileRect.ColorIndex];
                            if (tempColor != Color.Empty)
                            {
                                mark_color = tempColor;
                            }
                        }
                        using (Pen pen = new Pen(mark_color, 1))
                        {
                            //矩形画笔
                            Rectangle rect = fileRect.Rect;
                            // DrawRectangle with a 1-pixel pen covers Width + 1 by Height + 1
                            // pixels, so the right and bottom lines sit one pixel outside the
                            // box's last column and row.
                            g.DrawRectangle(pen, rect);
                            //文本画刷
                            var textFontSize = 9;
                            if (!string.IsNullOrEmpty(fileRect.RectStr))
                            {
                                //绘制文本
                                var startY = rect.Y;
                                //预留文本高度
                                int textHeight = (int)(textFontSize * 1.8M);
                                // The text height is 9 * 1.8 = 16.2, truncated to 16. The label is
                                // drawn 16 pixels above the box when the box top is below y = 16;
                                // otherwise it starts at the box top and overlaps the box.
                                if (startY - textHeight > 0)
                                {
                                    startY -= textHeight;
                                }
                                g.DrawString(fileRect.RectStr, new Font("微软雅黑", textFontSize), new SolidBrush(textColor), rect.X, startY, StringFormat.GenericDefault);
                            }
                            // The selected box is shaded with black at alpha 150 of 255 after its
                            // outline and label are drawn, so the box area darkens, including any
                            // part of the label inside it.
                            if (selectRectIndex == i)
                            {
                                SolidBrush brush = new SolidBrush(Color.FromArgb(150, Color.Black));
                                g.FillRectangle(brush, rect);
                            }
                        }
                    }
                }
                return bitmap;
            }
        }

        /// <summary>
        /// 将指定图像区域覆盖为背景色
        /// </summary>
        /// <param name="fileInfo">图像对象信息</param>
        /// <param name="rect">矩形框选</param>
        /// <param name="backColor">背景色</param>
        /// <returns></returns>
        public static void ExcuteEraseBySize(BitmapInfoDto fileInfo, Rectangle rect, Color backColor)
        {
            //执行擦除，即将该范围的图像全部置为背景色
            try
            {
                var x1 = rect.X;
                // x2 and y2 are exclusive. A pixel outside the image is written elsewhere in Bytes
                // or throws inside SetColor; a throw is caught and stops the loop, so part of the
                // area may already be erased.
                var x2 = rect.X + rect.Width;
                var y1 = rect.Y;
                var y2 = rect.Y + rect.Height;
                // Columns are the outer loop and rows the inner one; the order does not change the
                // result because every pixel gets the same colour.
                for (int x = x1; x < x2; x++)
                {
                    for (int y = y1; y < y2; y++)
                    {
                        // SetColor takes the row first, so y is passed before x.
                        fileInfo.SetColor(y, x, backColor);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so the caller gets no sign that the erase stopped part
                // way.
                LogHelper.WriteLine("BitmapHelper.ExcuteEraseBySize执行擦除异常" + ex.Message);
                return;
            }

        }

        /// <summary>
        /// 执行矢量计算(修正中心点和矩形大小)
        /// </summary>
        /// <param name="info">图像信息</param>
        /// <param name="rects">矩形框</param>
        public static void ExcuteRectVector(BitmapInfoDto info, List<Rectangle> rects)
        {
            if (rects == null || rects.Count == 0)
            {
                return;
            }
            for (int i = 0; i < rects.Count; i++)
            {
                var tempRect = rects[i];
                int centerX = tempRect.X + tempRect.Width / 2;
                int centerY = tempRect.Y + tempRect.Height / 2;
                int maxWidth = Math.Max(tempRect.Width, tempRect.Height);

                var x1 = tempRect.X;
                var x2 = tempRect.X + tempRect.Width - 1;
                var y1 = tempRect.Y;
                var y2 = tempRect.Y + tempRect.Height - 1;

                List<Point> sumPoints = new List<Point>();
            }
        }
        #endregion
    }
}
