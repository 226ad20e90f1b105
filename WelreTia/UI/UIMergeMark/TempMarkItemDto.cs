/*
 * Holds a mark id and name, plus SrcList, the original marks merged into it. Merge appends another
 * item's sources and extends Name with their names joined by "/".
 */
using System.Collections.Generic;
using System.Linq;

namespace WelreTia.UI.UIMergeMark
{
    public class TempMarkItemDto
    {
        public void Init(int markId, string name)
        {
            this.MarkId = markId;
            this.Name = name;
            // A separate copy, so the source entry keeps the original name after Merge changes
            // this item's Name.
            var ownSource = new TempMarkItemDto
            {
                MarkId = markId,
                Name = name
            };
            SrcList = new List<TempMarkItemDto>();
            SrcList.Add(ownSource);
        }
        public void InitNew(int markId, string name)
        {
            this.MarkId = markId;
            this.Name = name;
        }
        public void Merge(TempMarkItemDto other)
        {
            if (SrcList == null || SrcList.Count == 0)
            {
                SrcList = new List<TempMarkItemDto>();
            }
            // An item whose SrcList is null or empty, such as one set up only with InitNew,
            // changes nothing.
            if (other.SrcList != null && other.SrcList.Count > 0)
            {
                SrcList.AddRange(other.SrcList);
                var names = other.SrcList.Select(u => u.Name).ToList();
                // For example, "A" merged with an item whose sources are B and C becomes "A/B/C".
                Name = Name + "/" + string.Join("/", names);
            }
        }
        public int MarkId { get; set; }

        public string Name { get; set; }
        public List<TempMarkItemDto> SrcList { get; set; }
    }
}
