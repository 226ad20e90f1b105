using NormalHelper;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelreTia.UI
{
    public partial class PanelPicturePreview : UserControl
    {
    }
}
