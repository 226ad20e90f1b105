/*
 * Stores one mark rectangle as a class id plus a centre point and size given as fractions of the
 * image's width and height, so it fits any rendering size of the same picture. SetRect and
 * ConvertToRect convert between this form and pixel rectangles, and the string constructor parses
 * one line of a mark file. The move and scale methods convert to pixels, adjust, and convert back,
 * changing nothing when the result would reach an image edge. ExcuteDrawRect paints the box and
 * its label onto a copy of a PictureBox image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.Dto
{
    public class ProjectFileRectDto
    {
        #region  可以使用的数据和属性设置
        private ConstTexts textObj = new ConstTexts();

        public ProjectFileRectDto() { }

        public ProjectFileRectDto(int markId, decimal centerX, decimal centerY, decimal rectWidth, decimal rectHeight)
        {
            this.MarkId = markId;
            this.CenterX = centerX;
            this.CenterY = centerY;
            this.RectWidth = rectWidth;
            this.RectHeight = rectHeight;
        }

        public void SetRect(int imageWidth, int imageHeight, Rectangle rect)
        {
            // For a 200 by 100 image and rectangle (20, 10, 40, 20), the centre is (40, 20),
            // stored as CenterX 0.2 and CenterY 0.2, with width and height both 0.2.
            var centerX = (decimal)rect.X + ((decimal)rect.Width * 1.0M) / 2;
            var centerY = (decimal)rect.Y + ((decimal)rect.Height * 1.0M) / 2;

            this.CenterX = (centerX) / imageWidth;
            this.CenterY = (centerY) / imageHeight;

            this.RectWidth = ((decimal)rect.Width * 1.0M) / imageWidth;
            this.RectHeight = ((decimal)rect.Height * 1.0M) / imageHeight;
        }

        // 0                    // 10                 // 20   // 
        //05 0.6548987 0.232323 0.356765 0.57687

        public ProjectFileRectDto(string rectStr)
        {
            if (string.IsNullOrEmpty(rectStr))
            {
                throw new Exception(this.textObj.字符串格式不正确);
            }
            // Repeated spaces are collapsed, but anything other than exactly five fields throws;
            // Convert also throws on non-numeric text, and "05" reads as 5.
            var arrs = rectStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrs.Length != 5)
            {
                throw new Exception(this.textObj.字符串格式不正确);
            }
            this.MarkId = Convert.ToInt32(arrs[0]);
            this.CenterX = Convert.ToDecimal(arrs[1]);
            this.CenterY = Convert.ToDecimal(arrs[2]);
            this.RectWidth = Convert.ToDecimal(arrs[3]);
            this.RectHeight = Convert.ToDecimal(arrs[4]);
        }
        #endregion

        public int MarkId { get; set; }
        public decimal CenterX { get; set; }
        public decimal CenterY { get; set; }
        public decimal RectWidth { get; set; }
        public decimal RectHeight { get; set; }

        public Rectangle ConvertToRect(int srcImageWidth, int srcImageHeight)
        {
            var centerX = this.CenterX * srcImageWidth;
            var centerY = this.CenterY * srcImageHeight;

            var rectWidth = this.RectWidth * srcImageWidth;
            var rectHeight = this.RectHeight * srcImageHeight;

            // Reverses SetRect: 0.2 × 200 gives a centre of 40 and a width of 40, so x is 20. The
            // int casts drop fractions, so a round trip can shift a box by a pixel.
            var x = centerX - (rectWidth / 2);
            var y = centerY - (rectHeight / 2);

            return new Rectangle((int)x, (int)y, (int)rectWidth, (int)rectHeight);
        }

        /// <summary>
        /// 绘制图像上的矩形，返回的是copy的图像
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="rectName"></param>
        public void ExcuteDrawRect(PictureBox pictureBox, string rectName, bool hideText = false)
        {
            var imgWidth = pictureBox.Image.Width;
            var imgHeight = pictureBox.Image.Height;

            var rect = this.ConvertToRect(imgWidth, imgHeight);

            // Each call draws on the image currently shown, so calling it for several rectangles
            // leaves all of them on the final image.
            var newImg = new Bitmap(pictureBox.Image);//copy实际图像上，而不是copy下面的图像

            using (var g = Graphics.FromImage(newImg))
            {
                using (var p = new Pen(Color.Red, 1.0f))
                {
                    g.DrawRectangle(p, rect);

                    // Label size grows with how far the image is shrunk to fit the box: a
                    // 1600-pixel image in a 400-pixel box gives 32, and anything below 8 is raised
                    // to 8.
                    var rate = new decimal(8) * pictureBox.Image.Width / pictureBox.Width;
                    rate = rate < 8 ? 8 : rate;
                    if (!hideText)
                    {
                        int y = rect.Y;
                        // The label goes 10 pixels above the top edge, or stays at the edge itself
                        // when moving up would bring it to 0 or above.
                        if (y - 10 > 0)
                        {
                            y = y - 10;
                        }
                        using var font = new Font("微软雅黑", (int)rate);
                        using var brush = new SolidBrush(Color.White);
                        g.DrawString(rectName, font, brush, rect.X, y, StringFormat.GenericDefault);
                    }
                }
            }
            pictureBox.Image = newImg;
        }
        /// <summary>
        /// 用于矩形微调
        /// </summary>
        /// <param name="moveX"></param>
        public void ExcuteMoveX(int imgWidth, int imgHeight, int moveX)
        {
            if (moveX == 0) return;

            var rect = this.ConvertToRect(imgWidth, imgHeight);
            // The move applies only if the box stays strictly inside the image: with X at 5, a
            // move of -5 gives X 0 and is dropped without notice.
            rect = new Rectangle(rect.X + moveX, rect.Y, rect.Width, rect.Height);
            //不能超出图像
            if (rect.X > 0 && rect.X + rect.Width < imgWidth)
            {
                this.SetRect(imgWidth, imgHeight, rect);
            }
        }

        public void ExcuteMoveY(int imgWidth, int imgHeight, int moveY)
        {
            if (moveY == 0) return;

            var rect = this.ConvertToRect(imgWidth, imgHeight);
            // Same rule vertically: Y must stay above 0 and the bottom edge below the image
            // height.
            rect = new Rectangle(rect.X, rect.Y + moveY, rect.Width, rect.Height);
            //不能超出图像
            if (rect.Y > 0 && rect.Y + rect.Height < imgHeight)
            {
                this.SetRect(imgWidth, imgHeight, rect);
            }
        }

        public void ExcuteScale(int imgWidth, int imgHeight, int len)
        {
            if (len == 0) return;

            // Growth is split so the box stays centred; a len of 1 or -1 gives 0 and does nothing.
            // Odd lengths shift the centre by half a pixel, e.g. len 3 moves by 1 and grows by 3.
            var halfLen = len / 2;
            if (halfLen == 0) return;
            var rect = this.ConvertToRect(imgWidth, imgHeight);
            // A negative len shrinks the box: -4 moves the top-left corner in by 2 and reduces
            // width and height by 4.
            rect = new Rectangle(rect.X - halfLen, rect.Y - halfLen, rect.Width + len, rect.Height + len);
            // The resized box must stay strictly inside the image on both axes, or the change is
            // dropped.
            if (rect.Y > 0 && rect.Y + rect.Height < imgHeight)
            {
                if (rect.X > 0 && rect.X + rect.Width < imgWidth)
                {
                    this.SetRect(imgWidth, imgHeight, rect);
                }
            }
        }
    }
}
