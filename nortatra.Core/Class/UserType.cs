/*
 * Serializable enum of five user kinds, numbered 0 to 4, with SuperAdmin as 0.
 */
namespace nortatra.Core.Class
{
    [System.Serializable]
    public enum UserType { SuperAdmin, Admin, User, Accountant, StoreKeeper}
}
