/*
 * Acts as a small type-ahead picker: text typed into the box is matched, ignoring case, as a
 * prefix of each value in KeyDic, and the keys of up to three matches are shown in the three
 * labels below it. Clicking a shown label hands its text, which is a key, to
 * UserActionSelectMarkTypeName, hides the whole control and resets it through ExcuteClear. KeyDic
 * has to be assigned before typing for anything to match, and ExcuteMouseIn moves keyboard focus
 * into the box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    /// <summary>
    /// 绘制快捷键字符映射
    /// </summary>
    public partial class PanelKeyCombine : UserControl
    {
        /// <summary>
        /// Receives the KeyDic key of the clicked suggestion; if left null, a click still hides and
        /// clears the control.
        /// </summary>
        public Action<string> UserActionSelectMarkTypeName
        {
            set; get;
        }
        /// <summary>
        /// 鼠标移动到定位到输入框
        /// </summary>
        public void ExcuteMouseIn()
        {
            this.ActiveControl = textBox1;
            textBox1.Focus();
        }
        /// <summary>
        /// 根据当前系统控制属性的value来显示容器
        /// </summary>
        public Dictionary<string, string> KeyDic
        {
            // Only the keys are displayed; the values are what the input is matched against, and
            // entries with null or empty values are never offered.
            get; set;
        }
        public PanelKeyCombine()
        {
            InitializeComponent();
            textBox1.TextChanged += TextBox1_TextChanged;
            textBox1.KeyDown += TextBox1_KeyDown;
            text_line_1.Click += Text_line_Click;
            text_line_2.Click += Text_line_Click;
            text_line_3.Click += Text_line_Click;
        }

        /// <summary>
        /// Shared by all three suggestion labels. Empty text ends early, which also covers hidden
        /// labels because reload_lines blanks them. The callback runs first, so an exception from
        /// it skips hiding and clearing and is only logged.
        /// </summary>
        private void Text_line_Click(object sender, EventArgs e)
        {
            try
            {
                var label = sender as Label;
                if (label == null)
                {
                    return;
                }
                var labelText = label.Text;
                if (string.IsNullOrEmpty(labelText))
                {
                    return;
                }
                this.UserActionSelectMarkTypeName?.Invoke(labelText);
                this.Visible = false;
                ExcuteClear();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelKeyCombine.Text_line_1_Click" + ex.Message);
            }
        }

        private void TextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelKeyCombine.TextBox1_KeyDown执行异常" + ex.Message);
            }
        }

        /// <summary>
        /// 重置展示文本
        /// </summary>
        /// <param name="lines"></param>
        private void reload_lines(List<string> lines)
        {
            // Every label is blanked and hidden first so a shorter list leaves no stale entries:
            // three matches followed by one leaves only text_line_1 visible. Items past the third
            // are ignored.
            try
            {
                text_line_1.Text = "";
                text_line_1.Visible = false;
                text_line_2.Text = "";
                text_line_2.Visible = false;
                text_line_3.Text = "";
                text_line_3.Visible = false;
                if (lines == null || lines.Count == 0)
                {
                    return;
                }
                if (lines.Count > 0)
                {
                    text_line_1.Text = lines[0];
                    text_line_1.Visible = true;
                }
                if (lines.Count > 1)
                {
                    text_line_2.Text = lines[1];
                    text_line_2.Visible = true;
                }
                if (lines.Count > 2)
                {
                    text_line_3.Text = lines[2];
                    text_line_3.Visible = true;
                }
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelKeyCombine.reload_lines执行异常" + ex.Message);
            }
        }

        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //输入的值
                var keyStr = textBox1.Text;
                // Clearing the box hides the last suggestions.
                if (string.IsNullOrEmpty(keyStr))
                {
                    reload_lines(null);
                    return;
                }
                // With no dictionary the method returns without calling reload_lines, so
                // suggestions already on screen stay as they were.
                if(KeyDic == null || KeyDic.Count == 0)
                {
                    return;
                }
                List<string> matchingKeys = new List<string>();
                foreach (var pair in KeyDic)
                {
                    if (string.IsNullOrEmpty(pair.Value))
                    {
                        continue;
                    }
                    var valueStr = pair.Value.ToLower();//不区分大小写
                    var keyStrLower = keyStr.ToLower();//判断小写：不区分大小写
                    // Example: with KeyDic {"a":"Car","b":"cat","c":"Dog"}, typing "CA" lowercases
                    // both sides to "ca", so keys "a" and "b" match, in the dictionary's
                    // enumeration order, and fill the first two labels.
                    if (valueStr.StartsWith(keyStrLower))
                    {
                        matchingKeys.Add(pair.Key);
                    }
                }
                reload_lines(matchingKeys);
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelKeyCombine.KeyStr的Set执行异常" + ex.Message);
            }
        }
        /// <summary>
        /// 重置UI
        /// </summary>
        public void ExcuteClear()
        {
            // Emptying the box normally raises TextChanged, which already hides the labels; the
            // explicit resets below still cover a box that was empty already.
            textBox1.Text = "";
            text_line_1.Text = "";
            text_line_1.Visible = false;
            text_line_2.Text = "";
            text_line_2.Visible = false;
            text_line_3.Text = "";
            text_line_3.Visible = false;
        }
    }
}
