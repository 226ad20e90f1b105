/*
 * Resolves a "data" folder beside the executable and three settings files inside it, creating each
 * one on first access so callers can read or write it at once. Each file getter goes through
 * BaseFold, so the folder always exists before its file is created, and a newly created file
 * starts empty.
 */
using System.IO;
using System.Windows.Forms;

namespace WelreTia.Config
{
    /// <summary>
    /// 项目配置管理
    /// </summary>
    public class BaseConfig
    {
        /// <summary>
        /// 基础数据保存目录
        /// </summary>
        public static string BaseFold
        {
            get
            {
                // Application.StartupPath is the folder of the running executable, so the data
                // folder goes wherever the program goes.
                var foldPath = Path.Combine(Application.StartupPath, "data");
                if (!Directory.Exists(foldPath))
                {
                    Directory.CreateDirectory(foldPath);
                }
                return foldPath;
            }
        }

        /// <summary>
        /// 系统配置文件名，便于修改
        /// </summary>
        public static string SystemConfigFilePath
        {
            get
            {
                var filePath = Path.Combine(BaseFold, "config.txt");
                if (!File.Exists(filePath))
                {
                    // An empty file is what the config readers treat as having no saved settings,
                    // so they fall back to their defaults.
                    File.WriteAllText(filePath, "");
                }
                return filePath;
            }
        }
        /// <summary>
        /// 图像标记数据保存路径
        /// </summary>
        public static string DrawMarkConfigFilePath
        {
            get
            {
                var filePath = Path.Combine(BaseFold, "draw_mark_config.txt");
                if (!File.Exists(filePath))
                {
                    File.WriteAllText(filePath, "");
                }
                return filePath;
            }
        }

        public static string CheckModeConfigFilePath
        {
            get
            {
                var filePath = Path.Combine(BaseFold, "check_mode.txt");
                if (!File.Exists(filePath))
                {
                    File.WriteAllText(filePath, "");
                }
                return filePath;
            }
        }
    }
}
