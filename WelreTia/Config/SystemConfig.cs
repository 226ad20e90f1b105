/*
 * Keeps the application settings as static members shared by every caller, saved as one JSON
 * document at SystemConfigFilePath. ReadConfig deserializes that document into the nested
 * TempSystemConfig and copies each value into the statics. It fills defaults for missing or empty
 * values and rebuilds ProjectList through AddProject from folders that still exist. It then calls
 * SaveConfig, which packs the statics back into a TempSystemConfig and overwrites the file, so
 * every field is written out. Until ReadConfig runs, properties such as ProjectList and AppTitle
 * keep their type defaults.
 */
using Newtonsoft.Json;
using NormalHelper;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.Config
{
    public class SystemConfig : BaseConfig
    {
        public const string AppName = "WelreTia";

        public static Keys MarkDeleteKey = Keys.Delete;

        public static Keys LastPictureKey = Keys.F7;

        public static Keys NextPictureKey = Keys.F8;

        public static bool EnableMouseRight = false;

        public static string VersionCode { get; set; }

        public static List<ProjectDto> ProjectList { get; set; }

        public static string CurrentProjectFoldPath { get; set; }

        public static bool EnableMarkTypeCountNoLimit { get; set; }

        public static bool EnableCycleBin { get; set; }

        public static string CurrentUsedLanguageKey { get; set; }

        public static string AppTitle { get; set; }

        public static bool EnableSpeedMode { get; set; }  //鼠标是否为光速移动

        public static bool EnablSlowMouse { get; set; }  //是否启用缓慢移动鼠标

        public static int SlowMouseCount { get; set; }  //缓慢移动数量

        public static int ExceptObjectAreaPercent { get; set; }

        /// <summary>
        /// The new modifier hides a same-named BaseConfig member; the path is fixed once, at type
        /// initialization, to VersionUpdate.exe beside the startup folder.
        /// </summary>
        public static new readonly string UpdateExeFilePath = Path.Combine(Application.StartupPath, "VersionUpdate.exe");

        /// <summary>
        /// Inserts or replaces by folder path, so each path appears once: with A and B listed,
        /// adding B2 that shares B's FileFoldPath gives A, B2, with B2 in B's old slot rather than
        /// appended.
        /// </summary>
        public static void AddProject(ProjectDto obj)
        {
            if (ProjectList == null || ProjectList.Count == 0)
            {
                ProjectList = new List<ProjectDto>();
            }
            var result = ProjectList.Where(u => u.FileFoldPath == obj.FileFoldPath).FirstOrDefault();
            if (result == null)
            {
                ProjectList.Add(obj);
            }
            else
            {
                ProjectList[ProjectList.IndexOf(result)] = obj;
            }
        }

        public static void ReadConfig()
        {
            try
            {
                // A missing or empty file makes the method return before SaveConfig, so no file is
                // created and the statics keep their current values.
                if (!File.Exists(SystemConfigFilePath))
                {
                    return;
                }
                string data = File.ReadAllText(SystemConfigFilePath);
                if (string.IsNullOrEmpty(data))
                {
                    return;
                }
                TempSystemConfig systemConfig = JsonConvert.DeserializeObject<TempSystemConfig>(data);
                // A key absent from the JSON arrives as Keys.None and is taken as is, unlike the
                // two picture keys below.
                MarkDeleteKey = systemConfig.MarkDeleteKey;
                // When the file lacks this key, the TempSystemConfig constructor receives
                // Keys.None, which replaces its F7 initializer. The check against "None" therefore
                // keeps the static F7 default, and NextPictureKey is handled the same way with F8.
                if (systemConfig.LastPictureKey.ToString() != "None")
                {
                    LastPictureKey = systemConfig.LastPictureKey;
                }
                if (systemConfig.NextPictureKey.ToString() != "None")
                {
                    NextPictureKey = systemConfig.NextPictureKey;
                }
                EnableMouseRight = systemConfig.EnableMouseRight;
                EnablSlowMouse = systemConfig.EnablSlowMouse;
                SlowMouseCount = systemConfig.SlowMouseCount;
                CurrentUsedLanguageKey = systemConfig.CurrentUsedLanguageKey;
                CurrentProjectFoldPath = systemConfig.HistoryProjectFoldPath;
                AppTitle = systemConfig.AppTitle;
                EnableSpeedMode = systemConfig.EnableSpeedMode;
                EnableMarkTypeCountNoLimit = systemConfig.EnableMarkTypeCountNoLimit;
                EnableCycleBin = systemConfig.EnableCycleBin;
                if (string.IsNullOrEmpty(AppTitle))
                {
                    AppTitle = "打标软件";
                }
                
                ExceptObjectAreaPercent = systemConfig.ExceptObjectAreaPercent;
                // A missing value deserializes to 0, so zero or negative falls back to 99.
                if(ExceptObjectAreaPercent <= 0)
                {
                    ExceptObjectAreaPercent = 99;
                }

                if (string.IsNullOrEmpty(systemConfig.VersionCode))
                {
                    VersionCode = "5.2.17";
                }
                else
                {
                    VersionCode = systemConfig.VersionCode;
                }
                if (string.IsNullOrEmpty(CurrentUsedLanguageKey))
                {
                    CurrentUsedLanguageKey = Language.LanguageHelper.DefaultLanguageKeys[0];
                }
                // The last opened folder is merged into the saved list so it is reloaded even when
                // it was never stored there. A null folder is added too, then skipped below
                // because Directory.Exists returns false for null.
                List<string> projectFoldPaths = systemConfig.ProjectFoldFullPaths ?? new List<string>();
                if (!projectFoldPaths.Contains(CurrentProjectFoldPath))
                {
                    projectFoldPaths.Add(CurrentProjectFoldPath);
                }
                foreach (string projectFoldPath in projectFoldPaths)
                {
                    // Folders no longer on disk are dropped, and because SaveConfig follows, they
                    // also vanish from the rewritten file.
                    if (!Directory.Exists(projectFoldPath))
                    {
                        continue;
                    }
                    AddProject(new ProjectDto(projectFoldPath));
                }
                //读取到的数据重新保存了，否则有些配置没有
                SaveConfig();
            }
            catch (Exception ex)
            {
                // Failures are only logged: statics assigned before the exception keep their new
                // values and SaveConfig is not reached.
                LogHelper.WriteLine("SystemConfig.ReadData执行异常" + ex.Message);
            }
        }

        public static void SaveConfig()
        {
            try
            {
                ProjectList = ProjectList == null ? new List<ProjectDto>() : ProjectList;
                // Distinct collapses duplicates, so two ProjectDto entries with the same
                // FileFoldPath save as a single path.
                var projectFoldFullPaths = ProjectList.Select(u => u.FileFoldPath).Distinct().ToList();
                // Same title default as ReadConfig, and it changes the static itself, not just the
                // saved copy.
                if (string.IsNullOrEmpty(AppTitle))
                {
                    AppTitle = "打标软件";
                }
                TempSystemConfig systemConfig = new TempSystemConfig(projectFoldFullPaths,
                    MarkDeleteKey, CurrentUsedLanguageKey,
                    CurrentProjectFoldPath, VersionCode, AppTitle, EnableSpeedMode, LastPictureKey, NextPictureKey,
                    EnableMouseRight, ExceptObjectAreaPercent, EnablSlowMouse, SlowMouseCount);
                // These two flags are not constructor parameters, so they are set afterwards; when
                // reading, the JSON library likewise fills them after construction.
                systemConfig.EnableMarkTypeCountNoLimit = EnableMarkTypeCountNoLimit;
                systemConfig.EnableCycleBin = EnableCycleBin;
                string value = JsonConvert.SerializeObject(systemConfig);
                File.WriteAllText(SystemConfigFilePath, value);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("SystemConfig.SaveData执行异常" + ex.Message);
            }
        }
        /// <summary>
        /// Shape of the JSON document. Its only constructor takes parameters, so deserialization
        /// goes through it, and values the file lacks arrive as the parameter type's default, such
        /// as Keys.None, 0, false or null.
        /// </summary>
        class TempSystemConfig
        {
            public Keys LastPictureKey = Keys.F7;
            public Keys NextPictureKey = Keys.F8;
            public bool EnableMouseRight = false;

            public TempSystemConfig(List<string> projectFoldFullPaths,
                Keys markDeleteKey, string currentUsedLanguageKey,
                string historyProjectFoldPath, string versionCode, string appTitle, bool enableSpeedMode,
                Keys lastPicture, Keys nextPicture, bool enableMouseRight, int exceptObjectAreaPercent, bool enableSlowMouse, int slowMouseCount)
            {
                ProjectFoldFullPaths = projectFoldFullPaths;
                MarkDeleteKey = markDeleteKey;
                CurrentUsedLanguageKey = currentUsedLanguageKey;
                HistoryProjectFoldPath = historyProjectFoldPath;
                VersionCode = versionCode;
                AppTitle = appTitle;
                EnableSpeedMode = enableSpeedMode;
                LastPictureKey = lastPicture;
                NextPictureKey = nextPicture;
                EnableMouseRight = enableMouseRight;
                ExceptObjectAreaPercent = exceptObjectAreaPercent;
                EnablSlowMouse = enableSlowMouse;
                SlowMouseCount = slowMouseCount;
            }

            public bool EnablSlowMouse { get; set; }  //是否启用缓慢移动

            public int SlowMouseCount { get; set; }  //缓慢移动数量

            public List<string> ProjectFoldFullPaths { get; set; }

            public Keys MarkDeleteKey { get; set; }

            public int ExceptObjectAreaPercent { get; set; }

            public string CurrentUsedLanguageKey { get; set; }

            public string HistoryProjectFoldPath { get; set; }

            public string VersionCode { get; set; }

            public string AppTitle { get; set; }

            public bool EnableSpeedMode { get; set; }
            public bool EnableMarkTypeCountNoLimit { get; set; }  //是否启用标注类型数量不限制

            public bool EnableCycleBin { get; set; }  //启用垃圾箱
        }
    }
}
