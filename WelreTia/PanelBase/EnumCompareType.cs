/*
 * Names three comparison kinds, each labelled by its trailing comment.
 */
using System.Windows.Forms;

namespace WelreTia.PanelBase
{
    public enum EnumCompareType
    {
        DaYu, //大于
        XiaoYu, //小于
        DengYu, //等于
    }
}
