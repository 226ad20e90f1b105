/*
 * Builds a settings menu. The constructor pairs each localized row text with a handler, hands the
 * list to the PanelMenu base through DataSource, and then localizes the control texts. Each
 * handler builds one settings panel and shows it, mostly inside a modal FormDialog whose execute
 * click calls the panel's Save; the dialog is disposed once ShowDialog returns. The mark-drawing
 * and mark-rectangle handlers first need SystemConfig.CurrentProjectFoldPath, and the rectangle
 * one swaps the main screen through Program.Url instead of opening a dialog. Row texts, titles,
 * button texts and messages all come from one ConstTexts instance.
 */
using WelreTia.UI;
using WelreTia.Config;
using WelreTia.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NormalHelper;
using WelreTia.Dto;

namespace WelreTia.UIMenu
{

    /// <summary>
    /// Settings menu listing one row per dialog; the rows appear in the order they are added to
    /// dataList.
    /// </summary>
    public class PanelMenuMarkDrawSet : PanelMenu
    {
        /// <summary>
        /// This single instance supplies every row text, dialog title, button text and message used
        /// in this class.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();
        private System.ComponentModel.IContainer components = null;

        public PanelMenuMarkDrawSet()
        {
            InitializeComponent();

            // A new row needs a MenuRowDto added here plus a parameterless handler method, and its
            // position in this list is its position in the menu.
            List<MenuRowDto> dataList = new List<MenuRowDto>();

            // MenuRowDto takes the row text and the method tied to that row, and the handler is
            // passed as a method group.
            MenuRowDto setBtn = new MenuRowDto(textObj.绘制标签设置, ShowMarkSetDialog);
            dataList.Add(setBtn);

            MenuRowDto setMarkColorBtn = new MenuRowDto(textObj.标签颜色设置, ShowMarkColorSetDialog);
            dataList.Add(setMarkColorBtn);

            MenuRowDto setShortKey = new MenuRowDto(textObj.快捷键设置, ShowShortKeyDialog);
            dataList.Add(setShortKey);

            MenuRowDto languageSet = new MenuRowDto(textObj.语言设置, ShowLanguageSetDialog);
            dataList.Add(languageSet);

            MenuRowDto fileOrderBtn = new MenuRowDto(textObj.文件排序设置, ShowFileOrderDialog);
            dataList.Add(fileOrderBtn);

            MenuRowDto pictureAuditBtn = new MenuRowDto(textObj.审核功能设置, ShowPictureAuditDialog);
            dataList.Add(pictureAuditBtn);

            MenuRowDto speedModeBtn = new MenuRowDto(textObj.极速模式设置, ShowSpeedModeDialog);
            dataList.Add(speedModeBtn);
            

            MenuRowDto pictureScaleBtn = new MenuRowDto(textObj.图像缩放设置, ShowPictureScaleDialog);
            dataList.Add(pictureScaleBtn);

            MenuRowDto pictureEraseBtn = new MenuRowDto(textObj.擦除功能设置, ShowPictureEraseDialog);
            dataList.Add(pictureEraseBtn);

            MenuRowDto resetMarkRectBtn = new MenuRowDto(textObj.修改标签框设置, ShowMarkRectDialog);
            dataList.Add(resetMarkRectBtn);

            MenuRowDto exceptMarkRectBtn = new MenuRowDto(textObj.异常标记算法设置, ShowExceptObjectDialog);
            dataList.Add(exceptMarkRectBtn);

            MenuRowDto mouseFresuqencyCtrlBtn = new MenuRowDto(textObj.降低鼠标刷新率, ShowSlowMouseDialog);
            dataList.Add(mouseFresuqencyCtrlBtn);

            // The row titled as other settings opens the alignment-line panel, PanelSetAlignLine.
            MenuRowDto otherBtn = new MenuRowDto(textObj.其他设置, ShowPictureLineDialog);
            dataList.Add(otherBtn);

            this.DataSource = dataList;

            // Runs after DataSource is set, so the row controls already exist when their texts are
            // localized.
            Language.LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// Most Show…Dialog methods below host a settings panel in a modal FormDialog and wire the
        /// dialog's execute button to that panel's Save.
        /// </summary>
        private void ShowExceptObjectDialog()
        {
            try
            {
                // A new panel and a new dialog are built each time this row is used, and nothing
                // is kept between openings.
                PanelSetExceptObjectAreaPercent setPanel = new PanelSetExceptObjectAreaPercent();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.异常标记算法设置;
                formDialog.Url = setPanel;
                // Save is handed over as a delegate for the dialog's execute button to call, and
                // it is not called here.
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                // ShowDialog blocks this handler until the dialog closes.
                formDialog.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here. An exception thrown inside ShowDialog skips this line and goes to the
                // catch.
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the user sees no message.
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowExceptObjectDialog" + ex.Message);
            }
        }
        private void ShowSlowMouseDialog()
        {
            try
            {
                // Follows the same pattern as ShowExceptObjectDialog, with the mouse-rate panel
                // and its title.
                PanelSetMouseHZ setPanel = new PanelSetMouseHZ();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.降低鼠标刷新率;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                // Log entries join the method tag and the exception message with no separator
                // between them.
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowSlowMouseDialog" + ex.Message);
            }
        }

        private void ShowMarkRectDialog()
        {
            try
            {
                // With no open project this returns silently, unlike ShowMarkSetDialog, which
                // tells the user.
                if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath))
                {
                    return;
                }
                PanelAutoResetRect setPanel = new PanelAutoResetRect();
                // This builds a new ProjectDto from the current path, whereas ShowMarkSetDialog
                // first looks the project up in SystemConfig.ProjectList.
                setPanel.DataSource = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
                // This one replaces the current screen instead of opening a modal dialog.
                Program.Url = setPanel;
            }
            catch (Exception ex)
            {
                // The log tag names the speed mode method, so entries from here look like
                // speed-mode failures.
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowSpeedModeDialog极速模式" + ex.Message);
            }
        }


        private void ShowSpeedModeDialog()
        {
            try
            {
                // The speed-mode panel follows the same modal pattern and uses the same log tag
                // that ShowMarkRectDialog also writes.
                PanelSetSpeedMode setPanel = new PanelSetSpeedMode();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.极速模式设置;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowSpeedModeDialog极速模式" + ex.Message);
            }
        }

        private void ShowPictureLineDialog()
        {
            try
            {
                PanelSetAlignLine setPanel = new PanelSetAlignLine();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.其他设置;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowPictureLineDialog显示对齐线" + ex.Message);
            }
        }

        private void ShowPictureEraseDialog()
        {
            try
            {
                // Erase settings use the same modal pattern, and the log message names this
                // dialog.
                PanelSetPictureErase setPanel = new PanelSetPictureErase();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.擦除功能设置;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowPictureEraseDialog擦除功能设置窗口打开异常" + ex.Message);
            }
        }

        private void ShowPictureScaleDialog()
        {
            try
            {
                // Image scale settings are built, shown and saved the same way as the others.
                PanelSetImageScale setPanel = new PanelSetImageScale();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.图像缩放设置;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowPictureScaleDialog图像缩放设置窗口打开异常" + ex.Message);
            }
        }

        private void ShowFileOrderDialog()
        {
            try
            {
                // File order settings follow the same pattern, with their own title and log
                // message.
                PanelSetFileOrder setPanel = new PanelSetFileOrder();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.文件排序设置;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowFileOrderDialog文件排序设置窗口打开异常" + ex.Message);
            }
        }
        private void ShowMarkColorSetDialog()
        {
            try
            {
                // Mark colour settings: the title and the execute text come from textObj, like the
                // rest.
                PanelSetMarkColors setPanel = new PanelSetMarkColors();
                FormDialog formDialog = new FormDialog();
                formDialog.Title = textObj.标签颜色设置;
                formDialog.Url = setPanel;
                formDialog.ExcuteClick = setPanel.Save;
                formDialog.BtnExcuteText = textObj.保存;
                formDialog.ShowDialog();
                formDialog.Dispose();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMenuMarkDrawSet.ShowMarkColorSetDialog标签颜色设置窗口打开异常" + ex.Message);
            }
        }

        /// <summary>
        /// Language changes take effect from inside the panel, so there is no execute button and
        /// only a close button is shown.
        /// </summary>
        private void ShowLanguageSetDialog()
        {
            // No ExcuteClick is set here, which matches the hidden execute button.
            PanelSetLanguage setPanel = new PanelSetLanguage();
            FormDialog formDialog = new FormDialog();
            formDialog.Title = textObj.语言设置;
            formDialog.Url = setPanel;
            formDialog.HideExcuteButton = true;
            formDialog.BtnCancelText = textObj.关闭;
            // Like the short-key and audit handlers, this method has no try/catch, so an exception
            // while showing the dialog reaches the caller.
            formDialog.ShowDialog();
            formDialog.Dispose();
        }
        /// <summary>
        /// This and ShowPictureAuditDialog have no try/catch and set no execute button text, so an
        /// exception while opening propagates to the caller.
        /// </summary>
        private void ShowShortKeyDialog()
        {
            // BtnExcuteText is not set here, so the execute button keeps whatever text FormDialog
            // gives it by default.
            PanelSetShortKey setPanel = new PanelSetShortKey();
            FormDialog formDialog = new FormDialog();
            formDialog.Title = textObj.快捷键设置;
            formDialog.Url = setPanel;
            formDialog.ExcuteClick = setPanel.Save;
            formDialog.ShowDialog();
            formDialog.Dispose();
        }

        private void ShowPictureAuditDialog()
        {
            // Audit settings: the panel's Save is the execute action, as with the short-key
            // dialog.
            PanelSetPictureAudit setPanel = new PanelSetPictureAudit();
            FormDialog formDialog = new FormDialog();
            formDialog.Title = textObj.审核功能设置;
            formDialog.Url = setPanel;
            formDialog.ExcuteClick = setPanel.Save;
            formDialog.ShowDialog();
            formDialog.Dispose();
        }
        /// <summary>
        /// Needs an open project whose folder still exists; otherwise the user is told why and
        /// nothing opens.
        /// </summary>
        private void ShowMarkSetDialog()
        {
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.请先打开一个项目);
                return;
            }
            // A non-empty path is still checked on disk, because the folder it names may no longer
            // exist.
            if (!Directory.Exists(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.当前项目路径不存在);
                return;
            }
            PanelSetDrawMark setPanel = new PanelSetDrawMark();

            // The project the marking screen draws with is edited, so a saved change applies at
            // once; a fresh ProjectDto is built from the current folder path when the list has none.
            setPanel.DataSource = SystemConfig.ProjectList?.Find(u => u.FileFoldPath == SystemConfig.CurrentProjectFoldPath) ?? new ProjectDto(SystemConfig.CurrentProjectFoldPath);


            // No BtnExcuteText is set here, as in the short-key and audit dialogs. The method has
            // no try/catch, so exceptions reach the caller.
            FormDialog formDialog = new FormDialog();
            formDialog.Title = textObj.绘制标签设置;
            formDialog.Url = setPanel;
            formDialog.ExcuteClick = setPanel.Save;
            formDialog.ShowDialog();
            formDialog.Dispose();
        }

        /// <summary>
        /// Disposes the designer container if there is one, then lets the PanelMenu base dispose
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sizes and names the control, because the rows come from DataSource in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelMenuMarkDrawSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelMenuMarkDrawSet";
            this.Size = new System.Drawing.Size(200, 252);
            this.ResumeLayout(false);
        }

    }
}
