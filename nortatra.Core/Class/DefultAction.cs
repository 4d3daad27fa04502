/*
 * Serializable enum of three actions; Print is 0, so an unset field defaults to it.
 */
namespace nortatra.Core.Class
{
    [System.Serializable]
    public enum DefultAction { Print, PrintPreview, NoAction}
}
