/*
 * Builds three rows of paired NumericUpDown boxes for hue, saturation and intensity. It exposes
 * them as six int properties and as one array. All six boxes live in one array indexed row * 2 +
 * column, which is the same order GetColors returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// 背景色HSI范围设置：色调H、饱和度S、亮度I 各一个最小值和最大值，取值 0..255。
    /// H_Min above H_Max is allowed: HSIHelper.InRange reads it as a hue range wrapping past 255.
    /// </summary>
    public class PanelHSVSet : UserControl
    {
        private NumericUpDown[] _inputs = new NumericUpDown[6];

        public PanelHSVSet()
        {
            string[] titles = { "色调H", "饱和度S", "亮度I" };
            Font font = new Font("微软雅黑", 10F);
            for (int i = 0; i < 3; i++)
            {
                // Rows sit 52 px apart at y 10, 62 and 114. The min box is at x 82, the dash at
                // 150 and the max box at 172.
                int top = 10 + i * 52;
                this.Controls.Add(new Label() { Text = titles[i], Font = font, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Bounds = new Rectangle(10, top, 70, 30) });
                this.Controls.Add(new Label() { Text = "-", Font = font, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(150, top, 20, 30) });
                for (int j = 0; j < 2; j++)
                {
                    // Minimum and Maximum bound both the spin buttons and the property setters,
                    // which throw ArgumentOutOfRangeException outside 0..255.
                    NumericUpDown input = new NumericUpDown() { Minimum = 0, Maximum = 255, Font = font, ForeColor = Color.White, BackColor = Color.FromArgb(29, 32, 36), BorderStyle = BorderStyle.FixedSingle, Bounds = new Rectangle(j == 0 ? 82 : 172, top, 66, 30) };
                    this._inputs[i * 2 + j] = input;
                    this.Controls.Add(input);
                }
            }
            this.BackColor = Color.FromArgb(60, 64, 68);
            this.Size = new Size(252, 166);
        }

        /// <summary>
        /// The decimal Value is cast to int; with the default of zero decimal places, the boxes
        /// hold whole numbers.
        /// </summary>
        public int H_Min { get { return (int)this._inputs[0].Value; } set { this._inputs[0].Value = value; } }
        public int H_Max { get { return (int)this._inputs[1].Value; } set { this._inputs[1].Value = value; } }
        public int S_Min { get { return (int)this._inputs[2].Value; } set { this._inputs[2].Value = value; } }
        public int S_Max { get { return (int)this._inputs[3].Value; } set { this._inputs[3].Value = value; } }
        public int I_Min { get { return (int)this._inputs[4].Value; } set { this._inputs[4].Value = value; } }
        public int I_Max { get { return (int)this._inputs[5].Value; } set { this._inputs[5].Value = value; } }

        /// <summary>
        /// 范围，顺序同 HSIHelper.InRange 和 ExcuteRange：[hMin, hMax, sMin, sMax, iMin, iMax]
        /// </summary>
        public int[] GetColors()
        {
            // A new array is built on every call, so callers can keep or change it without
            // affecting the boxes.
            return new int[] { this.H_Min, this.H_Max, this.S_Min, this.S_Max, this.I_Min, this.I_Max };
        }
    }
}
