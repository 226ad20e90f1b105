/*
 * Builds the side panel that edits auto-box parameters: a title, an HSI range editor, a button
 * that raises UserCalcBackClick, and seven labelled integer inputs. The DataSource setter pushes a
 * ProjectAutoRectDto into the controls, and the getter copies the controls back into that same
 * object, with empty boxes mapped to null both ways. The getter marshals itself when called off
 * the UI thread, while the setter and SetHSIRange touch the controls directly.
 */
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI.PanelAutoRectControl
{
    /// <summary>
    /// 自动框图的参数：背景色HSI范围、计算背景色按钮和各尺寸输入项
    /// </summary>
    public class PanelAutoRectAttrs : UserControl
    {
        /// <summary>
        /// Holds the DTO last assigned; the getter changes and returns this object, so it is shared
        /// with whoever assigned it.
        /// </summary>
        private ProjectAutoRectDto _dataSource;
        private PanelHSVSet panel_hsi;
        private Label btn_calc_back;
        private PanelFormInput text_fs;
        private PanelFormInput text_pz;
        private PanelFormInput text_dbd;
        private PanelFormInput text_border_width;
        private PanelFormInput text_clear_area;
        private PanelFormInput text_move_x;
        private PanelFormInput text_move_y;

        /// <summary>
        /// 计算背景色的点击
        /// </summary>
        public Action UserCalcBackClick;

        public PanelAutoRectAttrs()
        {
            this.Controls.Add(new Label() { Text = "框图设置", Font = new Font("微软雅黑", 12F, FontStyle.Bold), ForeColor = Color.LightGreen, Padding = new Padding(12, 4, 0, 0), TextAlign = ContentAlignment.MiddleLeft, Bounds = new Rectangle(0, 0, 240, 48) });
            this.panel_hsi = new PanelHSVSet() { Location = new Point(0, 48), Width = 240 };
            // The button spans y 222 to 256, just below the HSI panel (which starts at 48 and, at
            // 166 tall, ends at 214) and above the first input row at 270.
            this.btn_calc_back = new Label() { Text = "计算背景色", Font = new Font("微软雅黑", 10F), ForeColor = Color.White, BackColor = Color.FromArgb(70, 74, 78), TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(12, 222, 216, 34), Cursor = Cursors.Hand };
            this.btn_calc_back.Click += (s, e) => this.UserCalcBackClick?.Invoke();
            StyleHoverHelper.Add(this.btn_calc_back);
            this.Controls.Add(this.panel_hsi);
            this.Controls.Add(this.btn_calc_back);
            this.text_fs = this.AddInput("腐蚀尺寸:", 0);
            this.text_pz = this.AddInput("膨胀尺寸:", 1);
            this.text_dbd = this.AddInput("对比度:", 2);
            this.text_border_width = this.AddInput("边缘宽度:", 3);
            this.text_clear_area = this.AddInput("过滤面积:", 4);
            this.text_move_x = this.AddInput("水平移动:", 5);
            this.text_move_y = this.AddInput("垂直移动:", 6);
            this.BackColor = Color.FromArgb(50, 54, 58);
            this.Size = new Size(240, 720);
            // Runs after every child has been added, so all of their texts go through the
            // translation step.
            Language.LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// Stacks the inputs 42 px apart starting at y 270: index 0 lands at 270 and index 6 at
        /// 522, leaving a 10 px gap between the 32 px rows.
        /// </summary>
        private PanelFormInput AddInput(string text, int index)
        {
            PanelFormInput input = new PanelFormInput() { AttrFont = new Font("微软雅黑", 10F), AttrLabelText = text, AttrRect = new Rectangle(0, 0, 220, 32), BackColor = Color.FromArgb(108, 117, 125), Location = new Point(4, 270 + index * 42) };
            this.Controls.Add(input);
            return input;
        }

        /// <summary>
        /// 框图参数。Reading it writes the shown values back into the same instance and returns
        /// it, so the caller saves what is on screen. An empty box gives null; text that is not a
        /// number throws. Read from worker threads, so the boxes are read on the UI thread.
        /// </summary>
        public ProjectAutoRectDto DataSource
        {
            get
            {
                // Off the UI thread, the getter calls itself again through Invoke, which blocks
                // the worker until the UI thread has read the boxes and returned the DTO.
                if (this.InvokeRequired)
                {
                    return (ProjectAutoRectDto)this.Invoke(new Func<ProjectAutoRectDto>(() => this.DataSource));
                }
                // With no DTO assigned, nothing is read from the controls.
                if (this._dataSource == null)
                {
                    return null;
                }
                this._dataSource.HSIRange = this.panel_hsi.GetColors();
                this._dataSource.SizeFS = ToInt(this.text_fs.AttrInputValue);
                this._dataSource.SizePZ = ToInt(this.text_pz.AttrInputValue);
                this._dataSource.SizeDBD = ToInt(this.text_dbd.AttrInputValue);
                this._dataSource.SizeEdge = ToInt(this.text_border_width.AttrInputValue);
                this._dataSource.SizeFilterArea = ToInt(this.text_clear_area.AttrInputValue);
                this._dataSource.SizeMoveX = ToInt(this.text_move_x.AttrInputValue);
                this._dataSource.SizeMoveY = ToInt(this.text_move_y.AttrInputValue);
                return this._dataSource;
            }
            set
            {
                // The reference is kept, not copied. It is stored before the null check, so
                // assigning null makes the getter return null.
                this._dataSource = value;
                if (value == null)
                {
                    return;
                }
                // A range not yet set (first use) keeps the values shown.
                if (value.HSIRange != null && value.HSIRange.Length == 6)
                {
                    this.SetHSIRange(value.HSIRange);
                }
                // Convert.ToString on a null int? gives an empty string, so a null size shows as
                // an empty box and reads back as null.
                this.text_fs.AttrInputValue = Convert.ToString(value.SizeFS);
                this.text_pz.AttrInputValue = Convert.ToString(value.SizePZ);
                this.text_dbd.AttrInputValue = Convert.ToString(value.SizeDBD);
                this.text_border_width.AttrInputValue = Convert.ToString(value.SizeEdge);
                this.text_clear_area.AttrInputValue = Convert.ToString(value.SizeFilterArea);
                this.text_move_x.AttrInputValue = Convert.ToString(value.SizeMoveX);
                this.text_move_y.AttrInputValue = Convert.ToString(value.SizeMoveY);
            }
        }

        /// <summary>
        /// 显示背景色范围 [hMin, hMax, sMin, sMax, iMin, iMax]
        /// </summary>
        public void SetHSIRange(int[] range)
        {
            // Expects at least six entries. Each value goes to a NumericUpDown limited to 0..255,
            // which throws for anything outside that range.
            this.panel_hsi.H_Min = range[0];
            this.panel_hsi.H_Max = range[1];
            this.panel_hsi.S_Min = range[2];
            this.panel_hsi.S_Max = range[3];
            this.panel_hsi.I_Min = range[4];
            this.panel_hsi.I_Max = range[5];
        }

        /// <summary>
        /// Besides non-numeric text, a number outside the int range also throws
        /// (OverflowException). Whitespace-only text is not treated as empty and is passed to
        /// Convert.ToInt32.
        /// </summary>
        private static int? ToInt(string text)
        {
            return string.IsNullOrEmpty(text) ? (int?)null : Convert.ToInt32(text);
        }
    }
}
