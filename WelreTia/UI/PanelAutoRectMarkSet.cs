/*
 * Lays out one child group control per mark item of the assigned source, side by side, and routes
 * selection, new images and pixel extraction through them. Setting DataSource disposes the current
 * children and rebuilds them through ShowMarkItems, which selects the first group. Each child's
 * SelectedClick reports back to MarkItemSelectedClick, which deselects the other groups and passes
 * the chosen item, or null, to SelectedMark. AddMarkPicture sends a bitmap to the selected groups,
 * and GetAllSet turns each group's stored image files into point dictionaries keyed by mark item
 * Id.
 */
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UI
{
    public partial class PanelAutoRectMarkSet : UserControl
    {
        public ProjectAutoRectDto _dataSource;
        public Action<ProjectMarkItemDto> SelectedMark;

        public PanelAutoRectMarkSet()
        {
            InitializeComponent();
        }

        public ProjectAutoRectDto DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
                // Assigning null keeps the groups already shown; a new source replaces them.
                if (_dataSource == null)
                    return;

                // Disposing a child removes it from Controls, so disposing index 0 until the
                // collection is empty clears every child.
                while (Controls.Count > 0)
                    Controls[0].Dispose();
                ShowMarkItems();
            }
        }

        public void ShowMarkItems()
        {
            // Starting at -4 and adding 4 before each placement puts the first group at x=0 and
            // later ones 4 pixels apart: widths 100 and 120 give positions 0 and 104.
            int x = -4;
            for (int i = 0; i < _dataSource.MarkItems.Count; i++)
            {
                PanelAutoRectMarkLikeSet set = new PanelAutoRectMarkLikeSet();
                set.DataSource = _dataSource.MarkItems[i];
                // Groups take the panel's current height and, being anchored top and bottom,
                // stretch vertically with it afterwards.
                set.Height = Height;
                set.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                set.SelectedClick += MarkItemSelectedClick;
                x += 4;
                set.Location = new Point(x, 0);
                Controls.Add(set);
                x += set.Width;
            }

            // With no mark items nothing is selected; otherwise the first group starts selected.
            if (Controls != null && Controls.Count > 0)
            {
                PanelAutoRectMarkLikeSet set = Controls[0] as PanelAutoRectMarkLikeSet;
                set.Selected = true;
            }
        }

        private void MarkItemSelectedClick(bool selected, ProjectMarkItemDto markItem)
        {
            if (Controls == null || Controls.Count == 0)
                return;
            for (int i = 0; i < Controls.Count; i++)
            {
                PanelAutoRectMarkLikeSet set = Controls[i] as PanelAutoRectMarkLikeSet;

                // Groups are matched by mark item Id: the clicked group forwards its item when it
                // became selected and null when deselected, while every other group is deselected.
                if (set.DataSource.MarkItem.Id == markItem.Id)
                {
                    if (selected)
                    {
                        SelectedMark(markItem);
                    }
                    else
                    {
                        SelectedMark(null);
                    }
                }
                else
                {
                    if (set.Selected)
                        set.Selected = false;
                }
            }
        }

        public void AddMarkPicture(Bitmap bmp)
        {
            if (Controls == null || Controls.Count == 0)
                return;

            // The bitmap goes to every selected group; if none is selected it is not added
            // anywhere.
            for (int i =0;i < Controls.Count; i++)
            {
                PanelAutoRectMarkLikeSet set = Controls[i] as PanelAutoRectMarkLikeSet;
                if (!set.Selected)
                    continue;

                set.AddPicture(bmp);
            }
        }
        /// <summary>
        /// 获取所有的像元
        /// 返回的key:标记的ID，文件夹顺序，为波长编号，value为每个波长的像元
        /// <param name="hsiRange">阻止范围,必须选择</param>
        /// <param name="fsSize">腐蚀范围,为空不启用</param>
        /// </summary>
        public Dictionary<int, List<Dictionary<int, List<double>>>> GetAllSet(int[] hsiRange,int? fsSize=null)
        {
            if (Controls == null || Controls.Count == 0)
                return null;

            Dictionary<int, List<Dictionary<int, List<double>>>> pointsByMarkId = new Dictionary<int, List<Dictionary<int, List<double>>>>();
            // Groups without stored image files get no entry, so the result may lack some Ids;
            // with no child controls at all, null is returned instead of an empty dictionary.
            for(int i =0; i < Controls.Count;i++)
            {
                PanelAutoRectMarkLikeSet set = Controls[i] as PanelAutoRectMarkLikeSet;
                List<string> pics = set.DataSource.GetBitmapFiles();
                if (pics == null || pics.Count == 0)
                    continue;
                int id = set.DataSource.MarkItem.Id;
                List<Dictionary<int, List<double>>> points = new List<Dictionary<int, List<double>>>();
                for (int p = 0; p < pics.Count; p++)
                {
                    // Each file is loaded, binarized against the HSI range, eroded with an fsSize
                    // by fsSize square only when fsSize is given, then reduced to a point
                    // dictionary appended in file order.
                    NormalHelper.BitmapHelper.BitmapInfoDto dto = new NormalHelper.BitmapHelper.BitmapInfoDto(pics[p]);
                    NormalHelper.BitmapHelper.ExcuteBinary(dto, NormalHelper.EnumColorType.HSI, hsiRange);
                    if (fsSize != null)
                    {
                        NormalHelper.BitmapHelper.ExcuteEroseBySize(dto, new Size(fsSize.Value, fsSize.Value));
                    }
                    Dictionary<int, List<double>> point = NormalHelper.LikeHelper.CalcPoint(dto);
                    points.Add(point);
                }
                // Dictionary.Add throws if two groups share the same mark item Id.
                pointsByMarkId.Add(id, points);
            }

            return pointsByMarkId;
        }
    }
}
