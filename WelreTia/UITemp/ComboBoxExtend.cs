/*
 * Provides a drop-down-only combo box that draws each item as a filled 22-pixel colour square
 * followed by its text. Colours are kept in a list that runs parallel to Items and is filled by
 * the two Add methods. The DrawItem handler reads that list using the index of the item being
 * painted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    public class ComboBoxExtend : ComboBox
    {
        private ImageList imageList;

        /// <summary>
        /// Holds one colour per item, at the same index as Items. AddItemWithIcon stores
        /// Color.Empty here.
        /// </summary>
        private List<Color> Colors = new List<Color>();

        public ComboBoxExtend()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            BackColor = Color.White;
            imageList = new ImageList();
            // OwnerDrawFixed makes the control raise DrawItem for every item, so
            // ComboBoxEx_DrawItem does all the painting.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += new DrawItemEventHandler(ComboBoxEx_DrawItem);
            this.DropDown += new EventHandler(ComboBoxEx_DropDown);
        }

        private void ComboBoxEx_DropDown(object sender, EventArgs e)
        {
            // Limits the open list to 200 pixels. It is set again each time the list opens.
            this.DropDownHeight = 200;
        }

        private void ComboBoxEx_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to paint, and Colors[-1] would throw.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            // Colours are looked up by item index; both Add methods add one, so they stay aligned.
            Color c = this.Colors[e.Index];
            using Pen pen = new Pen(c);
            using SolidBrush brush = new SolidBrush(c);
            using SolidBrush textBrush = new SolidBrush(e.ForeColor);
            // The square is inset 2 pixels from the item's top-left corner, so the text at Left +
            // 24 starts at the square's right edge (2 + 22).
            e.Graphics.DrawRectangle(pen, e.Bounds.Left + 2, e.Bounds.Top + 2, 22, 22);
            e.Graphics.FillRectangle(brush, e.Bounds.Left + 2, e.Bounds.Top + 2, 22, 22);
            e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, textBrush, e.Bounds.Left + 24, e.Bounds.Top);
            e.DrawFocusRectangle();
        }

        public void AddItemWithColor(string text, Color color)
        {
            this.Items.Add(text);
            this.Colors.Add(color);
        }

        public void AddItemWithIcon(string text, Image image)
        {
            this.Items.Add(text);
            this.Colors.Add(Color.Empty);
            this.imageList.Images.Add(image);
        }
    }
}
