using System.Collections.Generic;
using System.Drawing;
using WelreTia.Dto;

namespace FormHelper.Dto
{
    /// <summary>
    /// 图像文件中的一个标记框：文件路径 + 框在文件Rects中的下标。
    /// Compiled into the program, because it carries the program's ProjectMarkItemDto.
    /// </summary>
    public class MarkRectDto
    {
        public MarkRectDto(string filePath, int rectIndex, List<ProjectMarkItemDto> markTypes, int markId)
        {
            this.FilePath = filePath;
            this.RectIndex = rectIndex;
            this.MarkTypes = markTypes;
            this.MarkId = markId;
        }

        /// <summary>
        /// 图像文件完整路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 框在文件Rects中的下标
        /// </summary>
        public int RectIndex { get; set; }

        /// <summary>
        /// 项目的标签类型
        /// </summary>
        public List<ProjectMarkItemDto> MarkTypes { get; set; }

        /// <summary>
        /// 框的标签id
        /// </summary>
        public int MarkId { get; set; }

        /// <summary>
        /// 排序用的临时值：换算后的矩形、是否竖放、宽、高、长边、序号
        /// </summary>
        public Rectangle TempRect { get; set; }
        public bool TempIsVertical { get; set; }
        public int TempWidth { get; set; }
        public int TempHeight { get; set; }
        public int TempMaxLen { get; set; }
        public int TempNum { get; set; }
    }
}
