/*
 * Four selectable colour types: HSV, two RGB variants and HSI.
 */
namespace NormalHelper
{
    /// <summary>
    /// 颜色类型
    /// </summary>
    public enum EnumColorType
    {
        HSV,
        RGB_Blue,
        RGB_Red,
        HSI
    }
}
