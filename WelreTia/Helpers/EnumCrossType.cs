namespace Helpers {
    /// <summary>
    /// How two regions A and B overlap.
    /// </summary>
    public enum EnumCrossType {
        NotCross,       //不相交
        AContainsB,     //A包含B
        BContainsA,     //B包含A
        PartCross       //大部分相交
    }
}
