/*
 * Builds one color picker per default label type when the control loads, and Save writes their
 * colors back to the mark color config. The pickers are laid out three per row and take saved
 * colors by index, so the Nth picker edits the Nth stored color. Save reads the pickers back in
 * the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    public partial class PanelSetMarkColors : UserControl
    {

        public PanelSetMarkColors()
        {
            InitializeComponent();
            this.Load += PanelSetMarkColors_Load;
        }
        /// <summary>
        /// 组建加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelSetMarkColors_Load(object sender, EventArgs e)
        {
            try
            {
                // The picker count comes from the default label list, not from the saved colors.
                // Extra saved colors are ignored, and pickers without a saved color keep their own
                // default.
                int count = Config.DefaultConfig.DefaultProjectMarkItems.Count;
                int StartX1 = 20;
                int StartX2 = 20 + 313;
                int StartX3 = 20 + 313 + 313;
                int StartY = 20+6;
                int OffY = 60;

                int row = 0;
                int column = 0;
                int x = 0;
                int y = 0;
                List<Color> savedColors = Config.DrawMarkConfig.Instance.MarkColors ?? new List<Color>();
                for (int i = 0; i < count; i++)
                {
                    // Index i goes to row i / 3 and column i % 3, with columns 313 px apart and
                    // rows 60 px apart. For i = 4 this is row 1, column 1, so x = 333 and y = 86.
                    row = i / 3;
                    column = i % 3;
                    x = 0;
                    y = row * OffY + StartY;
                    switch (column)
                    {
                        case 0:
                            x = StartX1;
                            break;
                        case 1:
                            x = StartX2;
                            break;
                        case 2:
                            x = StartX3;
                            break;
                    }
                    UITemp.PanelColorSelect item = new UITemp.PanelColorSelect();
                    item.UserText = "标签类型" + (i + 1);
                    item.Location = new System.Drawing.Point(x, y);
                    if (savedColors!=null&&savedColors.Count>i)
                    {
                        // Only the ARGB channel values of the saved color are passed to the
                        // picker.
                        item.UserSelectColor = Color.FromArgb(savedColors[i].ToArgb());
                    }
                    this.Controls.Add(item);
                }
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelSetMarkColors.PanelSetMarkColors_Load加载界面异常" + ex.Message);
            }
        }
        /// <summary>
        /// 保存方法
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                List<Color> markColors = new List<Color>();
                // Every child control is cast to the picker type, so any other control added to
                // this panel would throw here and make Save return false. Before Load has run
                // there are no children, and an empty list is saved.
                foreach (UITemp.PanelColorSelect item in this.Controls)
                {
                    markColors.Add(item.UserSelectColor);
                }
                Config.DrawMarkConfig.Instance.MarkColors = markColors;
                Config.DrawMarkConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelSetMarkColors.Save保存标签颜色执行异常" + ex.Message);
                return false;
            }
        }
    }
}
