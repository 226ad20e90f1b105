/*
 * Pairs a caption label with a color drop-down that offers a fixed palette of 38 colors. The
 * constructor records each color in ColorDic with an "r,g,b" text, then adds the entries to the
 * combo box in dictionary order. Combo item i therefore stands for the i-th dictionary key.
 * UserSelectColor reads and writes the selection through that index mapping, and UserText gets or
 * sets the caption.
 */
using NormalHelper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    public class PanelColorSelect : UserControl
    {
        private Label label1;
        private ComboBoxExtend comboBoxExtend1;
        private System.ComponentModel.IContainer components = null;

        public PanelColorSelect()
        {
            InitializeComponent();
            #region 颜色选项
            // Walks the hue ring in steps of 42 or 43 (about 255/6): from green-yellow through
            // yellow, red, magenta, blue and cyan back to pure green, then black and white. All
            // entries must stay distinct, because a duplicate makes Dictionary.Add throw.
            this.AddColor(42, 255, 0);
            this.AddColor(85, 255, 0);
            this.AddColor(128, 255, 0);
            this.AddColor(170, 255, 0);
            this.AddColor(213, 255, 0);
            this.AddColor(255, 255, 0);
            this.AddColor(255, 213, 0);
            this.AddColor(255, 170, 0);
            this.AddColor(255, 128, 0);
            this.AddColor(255, 85, 0);
            this.AddColor(255, 42, 0);
            this.AddColor(255, 0, 0);
            this.AddColor(255, 0, 42);
            this.AddColor(255, 0, 85);
            this.AddColor(255, 0, 128);
            this.AddColor(255, 0, 170);
            this.AddColor(255, 0, 213);
            this.AddColor(255, 0, 255);
            this.AddColor(213, 0, 255);
            this.AddColor(170, 0, 255);
            this.AddColor(128, 0, 255);
            this.AddColor(85, 0, 255);
            this.AddColor(42, 0, 255);
            this.AddColor(0, 0, 255);
            this.AddColor(0, 42, 255);
            this.AddColor(0, 85, 255);
            this.AddColor(0, 128, 255);
            this.AddColor(0, 170, 255);
            this.AddColor(0, 213, 255);
            this.AddColor(0, 255, 255);
            this.AddColor(0, 255, 213);
            this.AddColor(0, 255, 170);
            this.AddColor(0, 255, 128);
            this.AddColor(0, 255, 85);
            this.AddColor(0, 255, 42);
            this.AddColor(0, 255, 0);
            this.AddColor(0, 0, 0);
            this.AddColor(255, 255, 255);

            // Must run after every AddColor call, because only colors already in ColorDic become
            // combo items.
            InitSelect(comboBoxExtend1);
            #endregion
        }

        /// <summary>
        /// 颜色配置
        /// </summary>
        public System.Collections.Generic.Dictionary<Color, string> ColorDic = new System.Collections.Generic.Dictionary<Color, string>();
        /// <summary>
        /// 添加颜色
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        private void AddColor(int r, int g, int b)
        {
            // The three-argument FromArgb sets alpha to 255. Example: (255, 128, 0) is stored with
            // the text "255,128,0".
            Color color = Color.FromArgb(r, g, b);
            ColorDic.Add(color, r.ToString()+"," + g.ToString() + ","+b.ToString());
            
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        /// <param name="select"></param>
        private void InitSelect(ComboBoxExtend select)
        {
            foreach (var item in ColorDic)
            {
                // Each item shows the "r,g,b" text. Items are added in the order ColorDic
                // enumerates, which is the order the getter and setter index against.
                select.AddItemWithColor(item.Value, item.Key);
            }
        }
        /// <summary>
        /// 用户选中的颜色
        /// </summary>
        public Color UserSelectColor
        {
            get
            {
                try
                {
                    // SelectedIndex is -1 when nothing is selected, and that case returns
                    // Color.Empty.
                    int index = this.comboBoxExtend1.SelectedIndex;
                    var keys = ColorDic.Keys;
                    if (index < 0)
                    {
                        return Color.Empty;
                    }
                    if (keys == null || keys.Count <= index)
                    {
                        return Color.Empty;
                    }
                    // ElementAt walks the keys up to the index. Example: index 5 is the sixth
                    // entry added, (255, 255, 0).
                    return System.Linq.Enumerable.ElementAt(ColorDic.Keys, index);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelColorSet.UserSelectColor获取选中的颜色执行异常"+ ex.Message);
                    return Color.Empty;
                }
            }
            set
            {
                try
                {
                    if (ColorDic == null || ColorDic.Count == 0)
                    {
                        return;
                    }
                    // Copies the keys into a list so they can be indexed by position.
                    var keys = System.Linq.Enumerable.ToList(ColorDic.Keys);
                    for (int i = 0; i < keys.Count; i++)
                    {
                        Color item = keys[i];
                        // Color equality also compares named-color state, so Color.Yellow does not
                        // match FromArgb(255, 255, 0). When nothing matches, the current selection
                        // is left unchanged.
                        if (item == value)
                        {
                            this.comboBoxExtend1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("PanelColorSelect.UserSelectColor修改选中颜色执行异常"+ex.Message);
                }
            }
        }

        public string UserText
        {
            // The caption shown left of the drop-down, which defaults to the designer text.
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBoxExtend1 = new ComboBoxExtend();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(69, 75, 81);
            this.label1.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "标签类型1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // comboBoxExtend1
            // 
            this.comboBoxExtend1.BackColor = Color.White;
            this.comboBoxExtend1.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExtend1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExtend1.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxExtend1.FormattingEnabled = true;
            this.comboBoxExtend1.Location = new Point(126, 6);
            this.comboBoxExtend1.Name = "comboBoxExtend1";
            this.comboBoxExtend1.Size = new Size(178, 36);
            this.comboBoxExtend1.TabIndex = 1;
            // 
            // PanelColorSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(69, 75, 81);
            this.Controls.Add(this.comboBoxExtend1);
            this.Controls.Add(this.label1);
            this.Name = "PanelColorSelect";
            this.Size = new Size(307, 50);
            this.ResumeLayout(false);
        }
    }
}
