/*
 * Declares a serializable enum whose default values map Sales to 0 and Service to 1.
 */
namespace nortatra.Core.Class
{
    [System.Serializable]
    public enum  BusinessType { Sales , Service }
}
