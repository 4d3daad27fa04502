/*
 * Serializable enum of four payment modes, numbered 0 through 3 in declaration order.
 */
namespace nortatra.Core.Class
{
    [System.Serializable]
    public enum PayMode { Cash, Credit, Card , UPI}
}
