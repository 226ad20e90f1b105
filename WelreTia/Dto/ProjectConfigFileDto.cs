/*
 * Carries one project's settings as a plain data object. Name, folder path, mark items and file
 * names to skip come in through the constructor. The minimum width, height and area and the
 * optional rectangle colour are set later through SetMarkConfig. Nothing here reads or writes disk
 * or checks its values.
 */
using WelreTia.Dto;
using System.Collections.Generic;

namespace WelreTia.Dto
{
    public class ProjectConfigFileDto
    {
        public ProjectConfigFileDto(string name, string fileFoldPath,
            List<ProjectMarkItemDto> markItems, List<string> exceptFileNames)
        {
            Name = name;
            FileFoldPath = fileFoldPath;
            MarkItems = markItems;
            ExceptFileNames = exceptFileNames;
        }

        /// <summary>
        /// The parameters come in width, height, area order, while the properties declare height
        /// first. A null colour leaves MarkColor without a value.
        /// </summary>
        public void SetMarkConfig(int markMinWidth, int markMinHeight, int markMinArea, System.Drawing.Color? markColor)
        {
            this.MarkMinWidth = markMinWidth;
            this.MarkMinHeight = markMinHeight;
            this.MarkMinArea = markMinArea;
            this.MarkColor = markColor;
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 文件夹全路径
        /// </summary>
        public string FileFoldPath { get; set; }
        /// <summary>
        /// 标签格式
        /// </summary>
        public List<ProjectMarkItemDto> MarkItems { get; set; }


        /// <summary>
        /// 不需要处理的文件名
        /// </summary>
        public List<string> ExceptFileNames { get; set; }

        /// <summary>
        /// 图像位图数据转矩阵信息时的最小高度
        /// </summary>
        public int MarkMinHeight { get; set; }
        /// <summary>
        /// 图像位图数据转矩阵信息时的最小宽度
        /// </summary>
        public int MarkMinWidth { get; set; }
        /// <summary>
        /// 图像位图数据转矩阵信息时的最小面积
        /// </summary>
        public int MarkMinArea { get; set; }
        /// <summary>
        /// 检测模式下绘制外接矩形框的颜色
        /// </summary>
        public System.Drawing.Color? MarkColor { get; set; }
    }
}
