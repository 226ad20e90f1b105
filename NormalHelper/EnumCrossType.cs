namespace NormalHelper
{
    /// <summary>
    /// 交叉类型
    /// </summary>
    public enum EnumCrossType
    {
        /// <summary>
        /// 没有交叉
        /// </summary>
        NotCross,
        /// <summary>
        /// A包含B
        /// </summary>
        AContainsB,
        /// <summary>
        /// B包含A
        /// </summary>
        BContainsA,
        /// <summary>
        /// 交叉
        /// </summary>
        PartCross,
    }
}
