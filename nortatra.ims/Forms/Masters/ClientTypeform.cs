using nortatra.Data;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Client types (ClientType) that clients are grouped by.
    /// </summary>
    public class ClientTypeform : CodeNameMaster<ClientType>
    {
        public ClientTypeform() : base("Client Type", "Client type", "Type_Name")
        {
        }
    }
}
