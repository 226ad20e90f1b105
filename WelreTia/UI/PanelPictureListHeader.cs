using NormalHelper;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelreTia.Dto;
using WelreTia.Helper;

namespace WelreTia.UI
{
    public partial class PanelPictureListHeader : UserControl
    {
    }
}
