/*
 * Builds the file-tools menu: the constructor registers twelve rows, each pairing a caption with a
 * handler, and hands them to the base DataSource. Most handlers host a settings panel in a
 * FormDialog and pass it the panel's own method as ExcuteClick. The split and combine rows instead
 * replace the main view through Program.Url. The two delete handlers read the current project
 * folder from SystemConfig, select target files by their exception names and ask for confirmation.
 * They then delete the files under a progress form and reopen the project in PanelDrawMarks.
 */
using WelreTia.Dto;
using WelreTia.UI;
using WelreTia.UITemp;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Language;
using WelreTia.Config;

namespace WelreTia.UIMenu
{
    public partial class PanelMenuFileSet : PanelMenu
    {
        /// <summary>
        /// One instance supplies the captions and titles that are read through its properties.
        /// </summary>
        ConstTexts textObj = new ConstTexts();

        public PanelMenuFileSet()
        {
            InitializeComponent();
            // Rows appear top to bottom in the order they are added.
            List<MenuRowDto> rows = new List<MenuRowDto>();

            //1、初始化数据源
            //文件-拆分文件夹
            MenuRowDto fileSplitFold = new MenuRowDto(textObj.拆分文件夹, ShowSplitDialog);
            rows.Add(fileSplitFold);

            //文件-合并文件夹
            MenuRowDto combineFold = new MenuRowDto("合并项目", ShowCombineProject);
            rows.Add(combineFold);

            //txt转excel文件
            MenuRowDto txtToExcel = new MenuRowDto("txt转excel", ShowTxtToExcel);
            rows.Add(txtToExcel);

            //excel转txt文件
            MenuRowDto excelToTxt = new MenuRowDto("excel转txt", ShowExcelToTxt);
            rows.Add(excelToTxt);

            //删除异常标记的所有文件
            MenuRowDto deleteExceptFiles = new MenuRowDto("删除异常标记的所有文件", DeleteExceptFiles);
            rows.Add(deleteExceptFiles);

            //删除没有异常标记的所有文件
            MenuRowDto deleteNormalFiles = new MenuRowDto("删除没有异常标记的所有文件", DeleteNormalFiles);
            rows.Add(deleteNormalFiles);

            //删除查询结果
            MenuRowDto deleteSearchResult = new MenuRowDto("删除查询结果", DeleteSearchResult);
            rows.Add(deleteSearchResult);

            //移动标签文件
            MenuRowDto moveMarkFile = new MenuRowDto("移动标签文件", MoveMarkFile);
            rows.Add(moveMarkFile);

            //合并项目标记文件
            MenuRowDto mergeMark = new MenuRowDto("合并项目标签", MergeMark);
            rows.Add(mergeMark);

            //文件导出
            MenuRowDto exportSearchResult = new MenuRowDto("文件导出", ExportSearchResult);
            rows.Add(exportSearchResult);

            //漏标检测
            MenuRowDto missCheck = new MenuRowDto("漏标检测", MissCheck);
            rows.Add(missCheck);

            //转换为Logo
            MenuRowDto convertLogo = new MenuRowDto("转换Logo文件", ConvertToLogo);
            rows.Add(convertLogo);

            this.DataSource = rows;

            // This runs after DataSource is assigned, so the row controls already exist. The base
            // constructor made the same call before any row was added.
            Language.LanguageHelper.ResetControlTexts(this);
        }

        void ConvertToLogo()
        {

            // Errors thrown while building or showing the dialog are logged and go no further.
            // This handler passes the exception object itself, while the handlers below log only
            // ex.Message.
            try
            {
                PanelSetChangeLogo panelGoto = new PanelSetChangeLogo();
                FormDialog dialog = new FormDialog();
                dialog.Title = textObj.转换Logo文件;
                dialog.Url = panelGoto;
                // The dialog gets the panel's Excute method as its execute action, so the
                // conversion work lives in the panel.
                dialog.ExcuteClick = panelGoto.Excute;
                dialog.BtnExcuteText = textObj.执行;
                dialog.ShowDialog();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelMenuFileSet.ConvertToLogo执行异常", ex);
            }
        }

        void ExportSearchResult()
        {
            try
            {
                PanelSetSearchResultExport panelGoto = new PanelSetSearchResultExport();
                FormDialog dialog = new FormDialog();
                dialog.Title = "文件导出";
                dialog.Url = panelGoto;
                // Here the action is the panel's Export method, not an Excute method.
                dialog.ExcuteClick = panelGoto.Export;
                dialog.ShowDialog();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelMenuFileSet.ExportSearchResult执行异常" + ex.Message);
            }
        }

        void MissCheck()
        {
            try
            {
                PanelSetMissCheck panelGoto = new PanelSetMissCheck();
                FormDialog dialog = new FormDialog();
                dialog.Title = "漏标检测";
                dialog.Url = panelGoto;
                dialog.ExcuteClick = panelGoto.Excute;
                dialog.ShowDialog();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelMenuFileSet.ExportSearchResult执行异常" + ex.Message);
            }
        }

        void MergeMark()
        {
            try
            {
                UI.UIMergeMark.PanelProjectMergeMark panelGoto = new UI.UIMergeMark.PanelProjectMergeMark();
                FormDialog dialog = new FormDialog();
                dialog.Title = "合并标签";
                dialog.Url = panelGoto;
                dialog.ExcuteClick = panelGoto.Excute;
                dialog.ShowDialog();
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelMenuFileSet.MergeMark执行异常" + ex.Message);
            }
        }

        void MoveMarkFile()
        {
            // There is no try/catch here, so an exception from the panel or dialog propagates to
            // whoever invoked the click action.
            PanelSetSearchResultMove panelGoto = new PanelSetSearchResultMove();
            FormDialog dialog = new FormDialog();
            dialog.Title = "移动标签文件";
            dialog.Url = panelGoto;
            dialog.ExcuteClick = panelGoto.Excute;
            // Only the cancel caption is set. The execute caption is left as FormDialog has it.
            dialog.BtnCancelText = textObj.关闭;
            dialog.ShowDialog();
        }

        void DeleteSearchResult()
        {
            // The setup matches MoveMarkFile, with the delete panel's Excute as the action.
            PanelSetSearchResultDelete panelGoto = new PanelSetSearchResultDelete();
            FormDialog dialog = new FormDialog();
            dialog.Title = "删除查询结果";
            dialog.Url = panelGoto;
            dialog.ExcuteClick = panelGoto.Excute;
            dialog.BtnCancelText = textObj.关闭;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Deletes every image of the current project whose name is not in its exception names,
        /// after confirmation and under a progress form, and then reopens the project.
        /// </summary>
        void DeleteNormalFiles()
        {
            //1、检查是否有项目存在
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath) || !Directory.Exists(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.系统项目列表为空_当前设置无效);
                return;
            }

            // FindAllFiles is called before FileItems and ExceptFileNames are read below.
            ProjectDto projectInfo = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            //搜索文件列表
            projectInfo.FindAllFiles();

            if (projectInfo.FileItems == null || projectInfo.FileItems.Count == 0)
            {
                Program.ShowMessage("未发现图像文件！");
                return;
            }

            List<ProjectFileDto> wantDeleteFiles = new List<ProjectFileDto>();
            // Names are matched against ImageFileName exactly, through List.Contains.
            if (projectInfo.ExceptFileNames == null || projectInfo.ExceptFileNames.Count == 0)
            {
                // With no exception names, every image is a target. The list assigned is FileItems
                // itself, not a copy.
                wantDeleteFiles = projectInfo.FileItems;
            }
            else
            {
                if (projectInfo.ExceptFileNames != null && projectInfo.ExceptFileNames.Count > 0)
                {
                    // Example: files a.jpg, b.jpg and c.jpg with exception names {b.jpg} leave
                    // a.jpg and c.jpg, so the prompt asks about 2 files.
                    wantDeleteFiles = projectInfo.FileItems.Where(u => !projectInfo.ExceptFileNames.Contains(u.ImageFileName)).ToList();
                }
            }

            if (wantDeleteFiles == null || wantDeleteFiles.Count == 0)
            {
                // This is reached when every image's name is in the exception list.
                Program.ShowMessage("全部都是异常文件，无需删除！");
                return;
            }

            // The deletion sits inside the callback passed to ShowMessage, so it runs only through
            // that confirmation.
            Program.ShowMessage("即将删除" + wantDeleteFiles.Count + "个文件，请确认！", () =>
            {
                FormProgress form = new FormProgress();
                form.Max = wantDeleteFiles.Count;
                form.Text = "正在删除文件" + wantDeleteFiles.Count + "个";
                form.ExcuteShowInvoke = () =>
                {
                    // Val is set to i + 1, so after the last of 5 files it equals Max, which is 5.
                    for (int i = 0; i < wantDeleteFiles.Count; i++)
                    {
                        var item = wantDeleteFiles[i];
                        projectInfo.DeletePicture(item);
                        form.Val = i + 1;
                    }
                };
                return true;
            });

            // A fresh ProjectDto is built from the same folder rather than reusing the one listed
            // before deletion. This line runs as soon as ShowMessage returns, on every path past
            // the checks above.
            projectInfo = new ProjectDto(projectInfo.FileFoldPath);
            Program.Url = new PanelDrawMarks(projectInfo);
        }

        /// <summary>
        /// Does the opposite of DeleteNormalFiles: only images whose ImageFileName appears in the
        /// exception names are deleted.
        /// </summary>
        void DeleteExceptFiles()
        {
            //1、检查是否有项目存在
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath) || !Directory.Exists(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.系统项目列表为空_当前设置无效);
                return;
            }

            ProjectDto projectInfo = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            //搜索文件列表
            projectInfo.FindAllFiles();

            if (projectInfo.FileItems == null || projectInfo.FileItems.Count == 0)
            {
                Program.ShowMessage("未发现图像文件！");
                return;
            }

            if (projectInfo.ExceptFileNames == null || projectInfo.ExceptFileNames.Count == 0)
            {
                // Stops before any filtering when the project has no exception names at all.
                Program.ShowMessage("未发现异常文件！");
                return;
            }

            // Exception names that match no listed image are ignored. For example, names {x.jpg}
            // with files a.jpg and b.jpg give an empty list, and the next check stops.
            var exceptFiles = projectInfo.FileItems.Where(u => projectInfo.ExceptFileNames.Contains(u.ImageFileName)).ToList();
            if (exceptFiles == null || exceptFiles.Count == 0)
            {
                Program.ShowMessage("异常文件为空！");
                return;
            }

            Program.ShowMessage("即将删除" + exceptFiles.Count + "个异常文件，请确认！", () =>
            {
                FormProgress form = new FormProgress();
                form.Max = exceptFiles.Count;
                form.Text = "正在删除异常文件" + exceptFiles.Count + "个";
                form.ExcuteShowInvoke = () =>
                {
                    for (int i = 0; i < exceptFiles.Count; i++)
                    {
                        var item = exceptFiles[i];
                        projectInfo.DeletePicture(item);
                        form.Val = i + 1;
                    }
                };
                return true;
            });

            // Reloads the project in the same way as DeleteNormalFiles, so the view shows the
            // folder as it is after deletion.
            projectInfo = new ProjectDto(projectInfo.FileFoldPath);
            Program.Url = new PanelDrawMarks(projectInfo);
        }

        /// <summary>
        /// The split and combine rows open full views through Program.Url rather than a dialog.
        /// </summary>
        void ShowSplitDialog()
        {
            Program.Url = new PanelFoldSplit();
        }

        void ShowCombineProject()
        {
            Program.Url = new PanelMenuFoldCombine();
        }

        void ShowCombineDialog()
        {
            Program.Url = new PanelFoldCombine();
        }

        void ShowClear1216()
        {
            Program.Url = new Panel1216();
        }

        void ShowTxtToExcel()
        {
            PanelSetLanguageExcel panelGoto = new PanelSetLanguageExcel();
            FormDialog dialog = new FormDialog();
            dialog.Title = textObj.语言设置;
            dialog.Url = panelGoto;
            // No ExcuteClick is assigned and the execute button is hidden. The cancel caption
            // comes from textObj.
            dialog.HideExcuteButton = true;
            dialog.BtnCancelText = textObj.关闭;
            dialog.ShowDialog();
        }

        void ShowExcelToTxt()
        {
            PanelSetLanguageTxt panelGoto = new PanelSetLanguageTxt();
            FormDialog dialog = new FormDialog();
            // The setup matches ShowTxtToExcel, including the same textObj title, with the txt
            // panel in place of the excel one.
            dialog.Title = textObj.语言设置;
            dialog.Url = panelGoto;
            dialog.HideExcuteButton = true;
            dialog.BtnCancelText = textObj.关闭;
            dialog.ShowDialog();
        }
    }
}
