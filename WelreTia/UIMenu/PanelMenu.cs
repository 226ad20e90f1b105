/*
 * Builds a vertical menu from a list of MenuRowDto items. Assigning DataSource creates one
 * PanelMenuRow per item, stacks the rows top to bottom and sets the control's height to their sum.
 * Subclasses fill the list in their constructors, and each row gets its text, its click action and
 * this menu.
 */
using Language;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    public partial class PanelMenu : UserControl
    {
        public List<MenuRowDto> _dataSource = null;

        public PanelMenu()
        {
            InitializeComponent();

            Language.LanguageHelper.ResetControlTexts(this);
        }

        public List<MenuRowDto> DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // A null or empty list is still stored, but neither the controls nor the height
                // change.
                if (value == null || value.Count == 0)
                {

                }
                else
                {
                    int height = 0;
                    for (int i = 0; i < value.Count; i++)
                    {
                        MenuRowDto row = value[i];
                        PanelMenuRow panelRow = new PanelMenuRow(this, row.Text, row.ClickAction);
                        // Rows are placed by index: if each row is 40 pixels high, three rows sit
                        // at y = 0, 40 and 80, and the menu becomes 120 high.
                        panelRow.Location = new Point(0, i * panelRow.Height);
                        this.Controls.Add(panelRow);

                        height += panelRow.Height;
                    }

                    this.Height = height;
                }
            }
        }
    }

    [JsonObject]
    public class MenuRowDto
    {
        public MenuRowDto() { }

        public MenuRowDto(string text, Action clickAction)
        {
            Text = text;
            ClickAction = clickAction;
        }

        public string Text { get; set; }
        public Action ClickAction { set; get; }
    }
}
