/*
 * Lets the user switch the interface language and manage the language file. The drop-down lists
 * the known language keys. A change of selection immediately writes the key to both SystemConfig
 * and LanguageHelper and saves the config. Two buttons rebuild the language file from the
 * program's texts and copy it into a chosen folder.
 */
using Language;
using NormalHelper;
using WelreTia.Config;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 语言设置：选中即保存，没有执行按钮；另可更新、下载语言包
    /// </summary>
    public class PanelSetLanguage : PanelSetBase
    {
        private ComboBox combo_language;

        public PanelSetLanguage()
        {
            combo_language = new ComboBox();
            combo_language.DropDownStyle = ComboBoxStyle.DropDownList;
            combo_language.BackColor = Color.FromArgb(210, 210, 210);
            combo_language.Items.AddRange(LanguageHelper.DefaultLanguageKeys.ToArray());
            AddLabeled("系统语言", combo_language);
            AddButton(textObj.更新语言包, Btn_update_language_Click);
            AddButton(textObj.下载语言包, Btn_download_language_Click);
            // IndexOf returns -1 for a saved key that is not in the list, which leaves nothing
            // selected. The index is set before the handler is attached, so loading the panel does
            // not trigger a save.
            combo_language.SelectedIndex = LanguageHelper.DefaultLanguageKeys.IndexOf(SystemConfig.CurrentUsedLanguageKey);
            combo_language.SelectedIndexChanged += Combo_language_SelectedIndexChanged;
        }

        /// <summary>
        /// 按序号取语言KEY（下拉项的文字可能已被翻译）；之后新建的界面使用新语言
        /// </summary>
        private void Combo_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = combo_language.SelectedIndex;
                if (index < 0)
                {
                    return;
                }
                // The key list and the drop-down items share the same order, because the items
                // were built from that list.
                string key = LanguageHelper.DefaultLanguageKeys[index];
                SystemConfig.CurrentUsedLanguageKey = key;
                // Both are set: the config keeps the choice for the next start, and LanguageHelper
                // uses it for texts translated from now on.
                LanguageHelper.LanguageKey = key;
                SystemConfig.SaveConfig();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetLanguage.Combo_language_SelectedIndexChanged保存语言设置异常" + ex.Message);
            }
        }

        /// <summary>
        /// 按程序中现有的文字重建语言文件，已有的翻译保留
        /// </summary>
        private void Btn_update_language_Click(object sender, EventArgs e)
        {
            try
            {
                // 重建语言文件会创建所有界面，其构造函数会占用快捷键，这里还给当前界面
                var keyDownEvent = Program.KeyDownEvent;
                LanguageHelper.ResetLanguageFile();
                // Restores the handler captured before the rebuild, so the current screen keeps
                // its shortcuts.
                Program.KeyDownEvent = keyDownEvent;
                Program.ShowMessage(textObj.执行完毕);
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// 把语言文件另存到选中的文件夹，便于翻译
        /// </summary>
        private void Btn_download_language_Click(object sender, EventArgs e)
        {
            try
            {
                var foldPath = FoldHelper.SelectFold();
                if (string.IsNullOrEmpty(foldPath))
                {
                    // An empty path means no folder was chosen, so nothing is shown.
                    return;
                }
                if (!Directory.Exists(foldPath))
                {
                    Program.ShowMessage(textObj.另存为的路径不存在);
                    return;
                }
                // Overwrites a file of the same name already in the target folder.
                File.Copy(LanguageHelper.FileFullPath, Path.Combine(foldPath, Path.GetFileName(LanguageHelper.FileFullPath)), true);
                Program.ShowMessage(textObj.执行完毕);
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }
    }
}
