/*
 * Holds one mark class (its id, name and shortcut keys) and can derive a pinyin-initials string
 * from the name using NPinyin.
 */
using NPinyin;
using NormalHelper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelreTia.Dto
{
    public class ProjectMarkItemDto
    {
        public ProjectMarkItemDto(int id, string name, List<Keys> shortKeys)
        {
            this.Id = id;
            this.Name = name;
            this.ShortKeys = shortKeys;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public List<Keys> ShortKeys { get; set; }
        public string ShortKeyStr { get; set; }

        public void ExcuteShortKeyStr()
        {
            try
            {
                // Cleared first, so an empty name or a failed conversion leaves an empty string
                // rather than the previous value.
                this.ShortKeyStr = "";
                if (string.IsNullOrEmpty(this.Name))
                {
                    return;
                }
                this.ShortKeyStr = Pinyin.GetInitials(this.Name);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("ProjectMarkItemDto.ExcuteShortKeyStr计算拼音的首字母" + ex.Message);
            }
        }
    }
}
