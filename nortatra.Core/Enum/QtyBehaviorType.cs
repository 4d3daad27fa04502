namespace nortatra.Core.Enum
{
    /// <summary>
    /// How an invoice type moves stock: InvType.QtyBehavior holds 1 for inward (purchase), -1 for
    /// outward and 0 for neither.
    /// </summary>
    public enum QtyBehaviorType { Purchase = 1 }
}
