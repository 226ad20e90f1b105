namespace WelreTia.UI.PanelAutoRectControl
{
    /// <summary>
    /// PanelAutoRect's designer names the picture panel in this namespace; it is the shared
    /// WelreTia.UI.PanelPicture.
    /// </summary>
    public class PanelPicture : WelreTia.UI.PanelPicture
    {
    }
}
