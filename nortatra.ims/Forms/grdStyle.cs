namespace nortatra.ims.Forms
{
    /// <summary>
    /// Holds the shared grid style (grd.NewStyle in grdStyle.resx) that BarCode applies to its grids.
    /// </summary>
    public class grdStyle
    {
    }
}
