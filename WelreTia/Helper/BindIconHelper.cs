/*
 * Sets a PictureBox's image to a project resource icon or a caller-supplied bitmap, centres it
 * with CenterImage and usually hands the box to a new HoverStyleHelper. The five named binders
 * each fix a resource icon and always pass the box on. The BindIcon overloads let the caller
 * choose the bitmap and skip the helper. InitButton also forwards an optional hover colour. Every
 * method does nothing when the box is null.
 */
using System.Drawing;

using System.Windows.Forms;

namespace WelreTia.Helper
{
    public class BindIconHelper
    {
        public void BindPictureLast(PictureBox pictureBox)
        {
            if (pictureBox == null)
            {
                return;
            }

            // The HoverStyleHelper created below is not kept in a field, so the box itself is its
            // only link to the rest of this code.
            pictureBox.Image = Properties.Resources.up;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            new HoverStyleHelper(pictureBox);
        }
         
        public void BindPictureNext(PictureBox pictureBox)
        {
            if (pictureBox == null)
            {
                return;
            }

            pictureBox.Image = Properties.Resources.down;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            new HoverStyleHelper(pictureBox);
        }

        public void BindMarkAdd(PictureBox pictureBox)
        {
            if (pictureBox == null)
            {
                return;
            }

            pictureBox.Image = Properties.Resources.cross;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            new HoverStyleHelper(pictureBox);
        }
        public void BindMarkEdit(PictureBox pictureBox)
        {
            if (pictureBox == null)
            {
                return;
            }

            pictureBox.Image = Properties.Resources.edit;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            
            new HoverStyleHelper(pictureBox);
        }

        public void BindMarkDelete(PictureBox pictureBox)
        {
            if (pictureBox == null)
            {
                return;
            }

            pictureBox.Image = Properties.Resources.delete;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            new HoverStyleHelper(pictureBox);
        }

        public void BindIcon(PictureBox pictureBox, Bitmap icon, Size size, bool needHoveStyle = true)
        {
            if (pictureBox == null)
            {
                return;
            }

            // The Bitmap(Image, Size) constructor draws a new bitmap scaled to size, so the box
            // shows a resized copy and the caller's icon is left as it was.
            pictureBox.Image = new Bitmap(icon, size);
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            // Passing false leaves only the image and size mode set, for boxes that should show an
            // icon but get no HoverStyleHelper.
            if (needHoveStyle)
            {
                new HoverStyleHelper(pictureBox);
            }
        }
        public void BindIcon(PictureBox pictureBox, Bitmap icon, bool needHoveStyle = true)
        {
            if (pictureBox == null)
            {
                return;
            }

            // Unlike the sized overload, this assigns the caller's bitmap object itself, so it
            // keeps its own dimensions.
            pictureBox.Image =  icon;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            if (needHoveStyle)
            {
                new HoverStyleHelper(pictureBox);
            }
        }

        public  void InitButton(PictureBox pictureBox, Bitmap icon, Color? hoveColor=null)
        { 

            if (pictureBox == null)
            {
                return;
            }

            pictureBox.Image = icon;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            // A null hoveColor is forwarded as is, so when no colour is given, HoverStyleHelper
            // gets null rather than a colour chosen here.
            new HoverStyleHelper(pictureBox, hoveColor);

        }


    }
}
