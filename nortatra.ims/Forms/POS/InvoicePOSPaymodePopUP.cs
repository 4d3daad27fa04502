/*
 * Modal picker for a payment mode. The constructor stores the preselected mode, and Shown focuses
 * that mode's button. Clicking a mode button or pressing its number copies the button's Tag into
 * paymode and closes the form, and the caller then reads paymode. Cancel instead sets the parent's
 * CancelSave and closes the form through its Cancel dialog result.
 */
using System;
using System.Windows.Forms;
using nortatra.Core.Class;

namespace nortatra.ims.Forms.POS
{
    public partial class InvoicePOSPaymodePopUP : C1.Win.C1Ribbon.C1RibbonForm
    {

        InvoicePOS parent;
        public InvoicePOSPaymodePopUP(int mode,InvoicePOS mparent)
        {
            InitializeComponent();
            paymode = mode;
            parent = mparent;
        }

        /// <summary>
        /// Holds the preselected mode until a mode is picked; cancelling leaves it unchanged.
        /// </summary>
        public int paymode = 0;

        private void paymode_click(object sender, EventArgs e)
        {
            paymode = Convert.ToInt16(((Button)sender).Tag);
            this.Close();
        }

        private void InvoicePOSPaymodePopUP_Shown(object sender, EventArgs e)
        {
            if (paymode == (int)PayMode.Cash)
                btnCashpay.Focus();
            else if (paymode == (int)PayMode.Credit)
                btnCreditpay.Focus();
            else if (paymode == (int)PayMode.Card)
                btnCardPay.Focus();
            else if (paymode == (int)PayMode.UPI)
                btnupipay.Focus();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            parent.CancelSave = true;
        }

        private void InvoicePOSPaymodePopUP_KeyDown(object sender, KeyEventArgs e)
        {

            // Key values 49 to 53 are the top-row digits 1 to 5, and 97 to 101 are the keypad
            // digits, matching the number on each button.
            if (e.KeyValue == 49 || e.KeyValue == 97)
            {
                paymode_click(btnCashpay, new EventArgs());
            }
            else if (e.KeyValue == 50 ||  e.KeyValue == 98)
            {
                paymode_click(btnCreditpay, new EventArgs());
            }
            else if (e.KeyValue == 51 || e.KeyValue == 99)
            {
                paymode_click(btnCardPay, new EventArgs());
            }
            else if (e.KeyValue == 52 || e.KeyValue == 100)
            {
                paymode_click(btnupipay, new EventArgs());
            }
            else if (e.KeyValue == 53 || e.KeyValue == 101)
            {
                // Acts as the Cancel button: sets CancelSave and closes the form.
                btnclose.PerformClick();
            }
        }
    }
}
