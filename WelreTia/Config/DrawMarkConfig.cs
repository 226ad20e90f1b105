/*
 * Holds one shared set of marking options and stores them as JSON in draw_mark_config.txt. The
 * options cover list ordering, picture audit, zoom and mouse-zoom switches, an erase key, a
 * background colour, alignment lines and mark colours. ReadConfig copies the parsed values onto
 * the instance, repairs two of them and then calls SaveConfig, so the file is rewritten in
 * normalized form on every load. Both methods log and swallow their exceptions.
 */
using Newtonsoft.Json;
using NormalHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.Config
{
    /// <summary>
    /// 图像标记设置
    /// </summary>
    public class DrawMarkConfig : BaseConfig
    {
        private DrawMarkConfig() { }

        private static DrawMarkConfig instance;

        private static readonly object lockObject = new object();

        public static DrawMarkConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    // As in CheckModeConfig, only the first caller to get past both null checks
                    // creates the instance.
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new DrawMarkConfig();
                        }
                    }
                }
                return instance;
            }
        }

        public bool OrderUseFileName { get; set; }
        public bool OrderUseMarkCount { get; set; }

        
        public bool EnablePictureAudit { get; set; }

        public int ImageScale { get; set; }
        public bool EnableMouseWheelScale { get; set; }

        public bool EnableMouseMoveScale { get; set; }

        public Keys EraseKey { get; set; }
        public bool EnableErase { get; set; }

        public bool EnableAlignLine { get; set; }

        public Color BackColor { get; set; }

        public List<Color> MarkColors { get; set; }

        public void ReadConfig()
        {
            try
            {
                var config = new TempDrawMarkConfig();
                // The path getter creates the file empty if it is absent, and an empty file keeps
                // the values of a new TempDrawMarkConfig.
                var str = File.ReadAllText(BaseConfig.DrawMarkConfigFilePath);
                if (!string.IsNullOrEmpty(str))
                {
                    var temp = JsonConvert.DeserializeObject<TempDrawMarkConfig>(str);
                    if (temp != null)
                    {
                        config = temp;
                    }
                }
                this.OrderUseFileName = config.OrderUseFileName;
                this.OrderUseMarkCount = config.OrderUseMarkCount;
                // At least one ordering flag is left true; when both are off, ordering by file
                // name is chosen.
                if (this.OrderUseFileName == false && this.OrderUseMarkCount == false)
                {
                    this.OrderUseFileName = true;
                }

                this.EnablePictureAudit = config.EnablePictureAudit;
                this.MarkColors = config.MarkColors;
                this.ImageScale = config.ImageScale;
                // A zero or negative zoom factor falls back to 2.
                if (this.ImageScale <= 0)
                {
                    this.ImageScale = 2;
                }
                this.EnableMouseMoveScale = config.EnableMouseMoveScale;
                this.EnableMouseWheelScale = config.EnableMouseWheelScale;
                this.EraseKey = config.EraseKey;
                this.EnableErase = config.EnableErase;
                this.BackColor = config.BackColor;
                this.EnableAlignLine = config.EnableAlignLine;
                // Saving right after loading writes the repaired flags and zoom back, so the file
                // and the instance agree.
                this.SaveConfig();
            }
            catch (Exception ex)
            {
                // If the JSON cannot be parsed, none of the assignments above run: the instance
                // keeps whatever values it had (type defaults on a first load) and nothing is
                // saved.
                LogHelper.WriteLine($"DrawMarkConfig.ReadConfig读取配置异常" + ex.Message);
            }
        }

        public void SaveConfig()
        {
            try
            {
                var config = new TempDrawMarkConfig(this.OrderUseFileName, this.OrderUseMarkCount, this.EnablePictureAudit,this.ImageScale, this.EnableMouseWheelScale,
                                                this.EnableMouseMoveScale, this.EnableAlignLine, this.MarkColors);
                // The erase settings and background colour go in through SetErase rather than the
                // constructor, and this happens before serializing so that they reach the file.
                config.SetErase(this.EnableErase, this.EraseKey, this.BackColor);
                var str = JsonConvert.SerializeObject(config);
                File.WriteAllText(BaseConfig.DrawMarkConfigFilePath, str);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"DrawMarkConfig.SaveConfig保存配置异常" + ex.Message);
            }
        }
    }
}
