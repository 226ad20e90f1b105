/*
 * Plain pair of label names, passed to the constructor as merged name then original name; nothing
 * here checks either value.
 */
namespace WelreTia.UIMenu
{
    /// <summary>
    /// 合并标签表格的一行：第0列为合并后的标签名称，第1列为项目中原有的标签名称
    /// </summary>
    public class TempMergeDto
    {
        public TempMergeDto(string now, string src)
        {
            this.NowMarkStr = now;
            this.SrcMarkStr = src;
        }

        /// <summary>
        /// 合并后的标签名称
        /// </summary>
        public string NowMarkStr { get; set; }

        /// <summary>
        /// 原标签名称，可为空
        /// </summary>
        public string SrcMarkStr { get; set; }
    }
}
