/*
 * Declares a serializable two-value choice where No is 0 and Yes is 1.
 */
namespace nortatra.Core.Class
{
    [System.Serializable]
    public enum Answer { No, Yes }
}
