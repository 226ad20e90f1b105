/*
 * Defines the contract a marking interaction follows: mouse and key handlers whose signatures fit
 * WinForms event wiring, the current operation kind, a MarkChange callback and a text-hiding flag.
 * It also declares the enum listing those operation kinds.
 */
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.PanelBase;
using System;
using System.Windows.Forms;

namespace WelreTia.Flows
{
    public interface IMarkFlow
    {
        /// <summary>
        /// 标记是添加标记、删除标记、拖动移动标记、拉伸大小图像
        /// </summary>
        EnumMarkOperateType _markOperateType { get; }
        void MouseDown(object sender, MouseEventArgs e);
        void MouseMove(object sender, MouseEventArgs e);
        void MouseUp(object sender, MouseEventArgs e);
        void KeyDown(object sender, KeyEventArgs e);
        Action MarkChange { get; set; }
        bool HideText { get; set; }
    }

    public enum EnumMarkOperateType
    {
        Add, //添加标记
        MarkLabelDelete, //删除标记
        Hover, //光标在目标上
        Move, //鼠标移动
        Show, //展示信息
        ModifyType,//修改类型
        CropBitmap //剪裁图片
    }
}
