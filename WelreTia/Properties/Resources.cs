/*
 * Supplies the UI's image properties as blank square bitmaps created on demand. Every property
 * goes through one helper that only varies the edge length. Nothing is cached, so each read
 * allocates a separate Bitmap that belongs to whoever read it.
 */
using System.Drawing;

namespace WelreTia.Properties
{
    /// <summary>
    /// 图片资源：空白占位图，大小为显示时的大小；每次取到的都是新图
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Builds a size-by-size image with nothing drawn on it. Each call returns a new instance,
        /// so two reads of the same property are never the same object, and comparing them by
        /// reference never matches.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Where a name ends in a number, the size follows it: bmp_22 and home_22 are 22 by 22.
        /// Names without such a suffix use 16, 20, 24 or 32.
        /// </summary>
        internal static Bitmap add => Blank(32);
        internal static Bitmap back => Blank(20);
        internal static Bitmap bmp_22 => Blank(22);
        internal static Bitmap btn_change_url22 => Blank(22);
        internal static Bitmap check_not_select_20 => Blank(20);
        internal static Bitmap check_select_20 => Blank(20);
        internal static Bitmap close => Blank(16);
        internal static Bitmap crop_22 => Blank(22);
        internal static Bitmap cross => Blank(16);
        internal static Bitmap delete => Blank(16);
        internal static Bitmap down => Blank(20);
        internal static Bitmap edit => Blank(16);
        internal static Bitmap fold_open16 => Blank(16);
        internal static Bitmap home_22 => Blank(22);
        internal static Bitmap icon_check_24 => Blank(24);
        internal static Bitmap icon_da_yu => Blank(32);
        internal static Bitmap icon_deng_yu => Blank(32);
        internal static Bitmap icon_page => Blank(24);
        internal static Bitmap icon_scale_big => Blank(24);
        internal static Bitmap icon_scale_small => Blank(24);
        internal static Bitmap icon_see => Blank(24);
        internal static Bitmap icon_see_not => Blank(24);
        internal static Bitmap icon_xiao_yu => Blank(32);
        internal static Bitmap mark_20 => Blank(20);
        internal static Bitmap mark_22 => Blank(22);
        internal static Bitmap mark_icon_22 => Blank(22);
        internal static Bitmap max => Blank(16);
        internal static Bitmap min => Blank(16);
        internal static Bitmap new_project_22 => Blank(22);
        internal static Bitmap open_fold_22 => Blank(22);
        internal static Bitmap refresh_20 => Blank(20);
        internal static Bitmap search_16 => Blank(16);
        internal static Bitmap up => Blank(20);
    }
}
