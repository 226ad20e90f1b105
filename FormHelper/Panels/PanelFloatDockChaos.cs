namespace FormHelper.Panels
{
    /// <summary>
    /// 大小不一的子控件使用的浮动布局容器（如不同尺寸的图像），排列方式同PanelFloatDock：
    /// 每行高度取该行最高的控件
    /// </summary>
    public class PanelFloatDockChaos : PanelFloatDock
    {
    }
}
