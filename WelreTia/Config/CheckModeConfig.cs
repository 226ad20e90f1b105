/*
 * Holds one shared set of review-mode view settings (whether file names may be shown, the image
 * zoom factor and the page size) and stores them as JSON in check_mode.txt through a plain carrier
 * type. Until ReadConfig runs, the instance holds type defaults (false, 0, 0), so it should be
 * loaded before use. The zoom methods step ImageScale by whole units above 1 and by tenths below,
 * keeping it within 0.1 to 10. SaveConfig clamps PageSize before writing, and every method logs
 * and swallows its own exceptions.
 */
using Newtonsoft.Json;
using NormalHelper;
using System;
using System.IO;

namespace WelreTia.Config
{
    /// <summary>
    /// 审核模式模块管理
    /// </summary>
    public class CheckModeConfig : BaseConfig
    {
        private CheckModeConfig() { }

        private static CheckModeConfig instance;

        private static readonly object lockObject = new object();

        public static CheckModeConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    // The second null check inside the lock stops two threads that both saw null
                    // from each creating an instance.
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new CheckModeConfig();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 是否可以查看图像文件名
        /// </summary>
        public bool EnabelSeeFileName { get; set; }

        /// <summary>
        /// 放大缩小多少倍
        /// </summary>
        public decimal ImageScale { get; set; }

        /// <summary>
        /// 分片个数
        /// </summary>
        public int PageSize { get; set; }


        public void ExcuteScaleSmall(int? minLimit = null)
        {
            try
            {
                // Strictly above 1 the step is 1, so 3.0 goes to 2.0 and 2.0 to 1.0; at 1.0 itself
                // the step drops to 0.1, giving 0.9.
                if (this.ImageScale > 1.0M)
                {
                    this.ImageScale = this.ImageScale - 1.0M;
                }
                else
                {
                    this.ImageScale = this.ImageScale - 0.1M;
                }
                if (this.ImageScale <= 0.1M)
                {
                    this.ImageScale = 0.1M;
                }
                // minLimit is a whole number: with minLimit 1, a scale of 1.0 steps down to 0.9
                // and is pushed back up to 1.
                if (minLimit != null && this.ImageScale < minLimit.Value)
                {
                    this.ImageScale = minLimit.Value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"CheckModeConfig.ExcuteScaleSmall执行缩小异常" + ex.Message);
            }
        }

        public void ExcuteScaleBig()
        {
            try
            {
                // Stepping up uses >=, so 1.0 becomes 2.0 while 0.9 becomes 1.0; from 9.5 it would
                // reach 10.5 and be capped at 10.
                if (this.ImageScale >= 1.0M)
                {
                    this.ImageScale = this.ImageScale + 1.0M;
                }
                else
                {
                    this.ImageScale = this.ImageScale + 0.1M;
                }
                if (this.ImageScale >= 10.0M)
                {
                    this.ImageScale = 10.0M;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"CheckModeConfig.ExcuteScaleSmall执行缩小异常" + ex.Message);
            }
        }

        public void ReadConfig()
        {
            try
            {
                var config = new TempCheckModeConfig(true, 1.0M, 150);
                // The path getter creates an empty file when none exists, so a first run reads an
                // empty string and keeps the defaults true, 1.0 and 150.
                if (File.Exists(BaseConfig.CheckModeConfigFilePath))
                {
                    var str = File.ReadAllText(BaseConfig.CheckModeConfigFilePath);
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Json.NET builds the carrier through its only constructor, matching
                        // parameter names to the JSON properties.
                        var temp = JsonConvert.DeserializeObject<TempCheckModeConfig>(str);
                        if (temp != null)
                        {
                            config = temp;
                        }
                    }
                }
                this.ImageScale = config.ImageScale;
                this.EnabelSeeFileName = config.EnabelSeeFileName;
                // Only non-positive page sizes are replaced here; the upper cap of 500 is applied
                // when saving.
                this.PageSize = config.PageSize <= 0 ? 150 : config.PageSize;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"CheckModeConfig.ReadConfig读取配置文件异常" + ex.Message);
                // A file that cannot be read gives the same defaults as a missing one.
                this.ImageScale = 1.0M;
                this.EnabelSeeFileName = true;
                this.PageSize = 150;
            }
        }

        public void SaveConfig()
        {
            try
            {
                // The clamp is written back to the instance, so after saving, a page size of 0
                // reads as 150 and 800 reads as 500, both in memory and on disk.
                if (this.PageSize <= 0) this.PageSize = 150;
                if (this.PageSize > 500) this.PageSize = 500;

                var config = new TempCheckModeConfig(this.EnabelSeeFileName, this.ImageScale, this.PageSize);
                var str = JsonConvert.SerializeObject(config);
                File.WriteAllText(BaseConfig.CheckModeConfigFilePath, str);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"CheckModeConfig.SaveConfig保存配置文件异常" + ex.Message);
            }
        }
    }

    /// <summary>
    /// Carries only the three saved values, and is the shape that goes to and from the JSON text.
    /// </summary>
    internal class TempCheckModeConfig
    {
        public TempCheckModeConfig(bool enabelSeeFileName, decimal imageScale, int pageSize)
        {
            this.EnabelSeeFileName = enabelSeeFileName;
            this.ImageScale = imageScale;
            this.PageSize = pageSize;
        }
        public bool EnabelSeeFileName { get; set; }
        public decimal ImageScale { get; set; }

        public int PageSize { get; set; }
    }
}
