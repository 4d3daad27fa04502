/*
 * Holds one recent item: its ID, name, and image as bytes or path.
 */
namespace nortatra.ims.Forms
{
    public class recentItems
    {
        public int ItemID { get; set; }
        public string ProductName { get; set; }
        public byte[] ProductImage { get; set; }
        public string ProductImagePath { get; set; }
    }
}
