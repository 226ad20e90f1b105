/*
 * Holds the drawing and marking options as a plain settings object: sorting, picture audit, zoom,
 * erase, alignment lines and mark colors. The parameterless constructor fills defaults. The
 * eight-argument constructor sets everything except the erase group, which is applied separately
 * through SetErase.
 */
using Newtonsoft.Json;
using NormalHelper;
using WelreTia.Dto;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.Config
{
    public class TempDrawMarkConfig
    {
        public TempDrawMarkConfig()
        {
            // This constructor leaves MarkColors null and OrderUseMarkCount false.
            OrderUseFileName = true;
            EnablePictureAudit = false;
            ImageScale = 2;
            EnableMouseWheelScale = false;
            EnableMouseMoveScale = false;
            EnableErase = false;
            EraseKey = Keys.F1;
            BackColor = Color.Empty;
            EnableAlignLine = true;
        }

        /// <summary>
        /// Erase settings are untouched here, so without a later SetErase call EnableErase is
        /// false, EraseKey is Keys.None and BackColor equals Color.Empty.
        /// </summary>
        public TempDrawMarkConfig(bool orderUseFileName, bool orderUseMarkCount, bool enablePictureAudit, int imageScale, bool enableMouseWheelScale, bool enableMouseMoveScale, bool enableAlignLine, List<Color> markColors)
        {
            OrderUseFileName = orderUseFileName;
            OrderUseMarkCount = orderUseMarkCount;
            EnablePictureAudit = enablePictureAudit;
            ImageScale = imageScale;
            MarkColors = markColors;
            EnableMouseWheelScale = enableMouseWheelScale;
            EnableMouseMoveScale = enableMouseMoveScale;
            EnableAlignLine = enableAlignLine;
        }

        public void SetErase(bool enableErase, Keys key, Color backColor)
        {
            EnableErase = enableErase;
            EraseKey = key;
            BackColor = backColor;
        }

        /// <summary>
        /// 是否启用排序，以图片名称排序
        /// </summary>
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
    }
}
