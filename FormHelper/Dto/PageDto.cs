using System;

namespace FormHelper.Dto
{
    /// <summary>
    /// 分页信息：页码从1开始
    /// </summary>
    public class PageDto
    {
        /// <summary>
        /// total条数据按pageSize分页，例如41条每页20条共3页，0条为0页
        /// </summary>
        public PageDto(int total, int pageSize)
        {
            this.PageSize = pageSize;
            this.PageTotal = (int)Math.Ceiling(total / (double)pageSize);
            this.CurrentPage = 1;
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageTotal { get; set; }

        /// <summary>
        /// 当前页（从1开始）；调用方可以直接赋值，这里不做范围限制
        /// </summary>
        public int CurrentPage { get; set; }
    }
}
