namespace nortatra.ims.Forms.POS
{
    /// <summary>
    /// The purchase details of an invoice: supplier's invoice number, PO number, delivery date and
    /// other info. InvoicePOS fills the fields before and reads them after the dialog.
    /// </summary>
    public partial class InvoicePOSOtherInfo : C1.Win.C1Ribbon.C1RibbonForm
    {
        public InvoicePOSOtherInfo(InvoicePOS parent)
        {
            InitializeComponent();
        }
    }
}
