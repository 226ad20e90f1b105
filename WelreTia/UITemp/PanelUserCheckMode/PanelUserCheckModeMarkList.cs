/*
 * Row of mark-type tiles built from a project's mark types that acts as a single choice. Clicking
 * a tile selects every tile bound to the same Id, clears the rest and reports the chosen mark
 * type. Setting UserDataSource rebuilds the row. UserTriggerClick clicks a tile by its position,
 * and UserSelectedObj reads back the current choice by scanning the dock's children.
 */
using FormHelper.Panels;
using NormalHelper;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    public partial class PanelUserCheckModeMarkList : UserControl
    {
        private ProjectDto _userDataSource;

        public PanelUserCheckModeMarkList()
        {
            InitializeComponent();
        }

        public ProjectDto UserDataSource
        {
            set
            {
                try
                {
                    // The old tiles are removed before anything else, so a null source leaves an
                    // empty row.
                    this.dock_mark_list.Controls.Clear();
                    _userDataSource = value;
                    if (value == null)
                    {
                        return;
                    }

                    List<Control> markItems = new List<Control>();

                    if (value.MarkTypes != null && value.MarkTypes.Count > 0)
                    {
                        foreach (ProjectMarkItemDto item in value.MarkTypes)
                        {
                            // Shortcut keys are appended in brackets, joined by commas, with every
                            // "NumPad" removed, so a type named A with keys NumPad1 and NumPad2
                            // shows as "A(1,2)". A type with no keys shows only its name.
                            string shortKeyStr = "";
                            if (item.ShortKeys != null && item.ShortKeys.Count > 0)
                            {
                                shortKeyStr = "(" + string.Join(",", item.ShortKeys) + ")";
                                shortKeyStr = shortKeyStr.Replace("NumPad", "");
                            }
                            PanelUserCheckModeMarkItem label = new PanelUserCheckModeMarkItem();
                            // The width is fixed at 90, matching the tile's designer size.
                            label.Width = 90;
                            label.UserText = item.Name + shortKeyStr;
                            label.UserBindVal = item;
                            label.UserClick += mark_type_click;
                            markItems.Add(label);
                        }
                    }

                    // An empty list is still passed on when the project has no mark types.
                    dock_mark_list.UserDataSource = markItems;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("检验模式绑定数据源异常" + ex.Message, value);
                }
            }
        }

        public void UserTriggerClick(int index)
        {
            try
            {
                // The index is zero-based into the dock's children. An index outside that range
                // throws, which is caught and logged, and a child that is not a mark tile is
                // ignored.
                if (this.dock_mark_list.Controls == null || this.dock_mark_list.Controls.Count == 0)
                {
                    return;
                }
                PanelUserCheckModeMarkItem item = this.dock_mark_list.Controls[index] as PanelUserCheckModeMarkItem;
                if (item != null)
                {
                    // This takes the same path as a mouse click, so the tile flips and
                    // mark_type_click then sets the selection for the whole row.
                    item.UserTriggerClick();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.UserTriggerClick" + ex.Message);
            }
        }

        public Action<ProjectMarkItemDto> UserMarkTypeClick
        {
            get;
            set;
        }


        /// <summary>
        /// Runs after the clicked tile has already flipped its own state, and then overrides it.
        /// Every tile whose bound Id equals the clicked one is selected and every other tile is
        /// cleared. Clicking a selected tile therefore leaves it selected rather than toggling it
        /// off, and tiles that share an Id light up together. The listener then receives the
        /// clicked mark type.
        /// </summary>
        private void mark_type_click(PanelUserCheckModeMarkItem item)
        {
            try
            {
                if (this.dock_mark_list.Controls == null || this.dock_mark_list.Controls.Count == 0)
                {
                    return;
                }
                ProjectMarkItemDto markTypeSelected = item.UserBindVal as ProjectMarkItemDto;
                foreach (PanelUserCheckModeMarkItem label in this.dock_mark_list.Controls)
                {
                    ProjectMarkItemDto itemTemp = label.UserBindVal as ProjectMarkItemDto;
                    if (itemTemp.Id == markTypeSelected.Id)
                    {
                        label.UserSelected = true;
                    }
                    else
                    {
                        label.UserSelected = false;
                    }
                }
                if (UserMarkTypeClick != null)
                {
                    UserMarkTypeClick(markTypeSelected);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckModeMarkList.mark_type_click" + ex.Message);
            }
        }


        /// <summary>
        /// Returns the mark type of the first selected tile in child order, or null when no tile is
        /// selected.
        /// </summary>
        public ProjectMarkItemDto UserSelectedObj
        {
            get
            {
                foreach (PanelUserCheckModeMarkItem label in this.dock_mark_list.Controls)
                {
                    if (label.UserSelected)
                    {
                        return label.UserBindVal as ProjectMarkItemDto;
                    }
                }
                return null;
            }
        }
    }
}
