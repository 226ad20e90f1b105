/*
 * Lists four color-space kinds: HSV, two RGB variants and HSI.
 */
namespace WelreTia.Helper.BitmapHelper
{
    public enum EnumColorType
    {
        HSV,
        RGB_Blue,
        RGB_Red,
        HSI
    }
}
