/*
 * Holds application settings meant for editing in a property grid. CategoryAttribute,
 * DescriptionAttribute and DisplayName group, describe and label each property, Browsable(false)
 * hides Colorcode from the grid, and PasswordPropertyText masks Password. Only TaxType, Currency
 * and SaleRateIncluesGST have initializers; the others start at their type defaults, such as 0,
 * null, false or an enum's zero value.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;


namespace nortatra.Core.Class
{
    /// <summary>
    /// Serializable lets the object go through binary serialization, which stores the hidden
    /// backing fields of these auto-properties.
    /// </summary>
    [Serializable()]
    public class velsaRexProps
    {
        [CategoryAttribute("Invoice"), DescriptionAttribute("What action is to be performed after save process is completed"), DisplayName("Default Action After Save")]
        public DefultAction DefaultActionAfterSave { get; set; }
        /// <summary>
        /// Only the int type bounds this count; zero or negative values are accepted.
        /// </summary>
        [CategoryAttribute("Invoice"), DescriptionAttribute("No of prints when print action is selected"), DisplayName("No of Prints")]
        public int NoofPrints { get; set; }

        [CategoryAttribute("Invoice"), DescriptionAttribute("Type of business that handled"), DisplayName("Business Type")]
        public BusinessType DefaultBusinessType { get; set; }

        [CategoryAttribute("Invoice"), DescriptionAttribute("Default payment mode selected"), DisplayName("Payment Mode")]
        public PayMode DefaultPayMode { get; set; }

        /// <summary>
        /// Stored as a plain double with no range check, so any percentage value is accepted.
        /// </summary>
        [CategoryAttribute("Invoice"), DescriptionAttribute("Default Cess percentage"), DisplayName("Cess")]
        public double Cess { get; set; }

        [CategoryAttribute("Quotations"), DescriptionAttribute("Color scheme used in Quotation print"), DisplayName("Quotation Color Scheme")]
        public Color QuotationColorScheme { get; set; }

        [CategoryAttribute("Invoice"), DescriptionAttribute("Product or Service Rates can be changable or not"), DisplayName("Rate Editable")]
        public Answer RateEditable { get; set; }

        [CategoryAttribute("Invoice"), DescriptionAttribute("Check if stock is available at the time of  Invoicing"), DisplayName("Stock Check")]
        public Answer StockCheck { get; set; }

        [CategoryAttribute("Invoice"), DescriptionAttribute("Use the default item rate when stock check set to No"), DisplayName("Use Default Rate")]
        public Answer UseDefaultItemRate { get; set; }

        [CategoryAttribute("Dashboard"), DescriptionAttribute("Show dashboard on main windows"), DisplayName("Show DashBoard")]
        public Answer DashBoard { get; set; }

        [CategoryAttribute("Dashboard"), DescriptionAttribute("Show daily data on Chart"), DisplayName("Show daily data")]
        public Answer Dailydata { get; set; }
        /// <summary>
        /// Hidden from the grid but still an ordinary public property that serialization keeps.
        /// </summary>
        [Browsable(false)]
        public string Colorcode { get; set; }

        /// <summary>
        /// Masked only in the grid; the value itself is held as a plain string.
        /// </summary>
        [CategoryAttribute("Mail"), DescriptionAttribute("Password"), PasswordPropertyText(true)]
        public string Password { get; set; }

        /// <summary>
        /// A free-text property; nothing here checks the address format.
        /// </summary>
        [CategoryAttribute("Mail"), DescriptionAttribute("Gmail ID used to send mails. Enable Less secure app access in GMAIL to Send mail."), DisplayName("Email ID")]
        public string Email { get; set; }
        [CategoryAttribute("Other"), DescriptionAttribute("Check online for new update available"), DisplayName("Check for update")]
        public bool CheckForUpdate { get; set; }
        /// <summary>
        /// Starts as "GST"; any string is accepted because no check limits the value.
        /// </summary>
        [CategoryAttribute("Other"), DescriptionAttribute("Tax Type (GST OR VAT)"), DisplayName("Tax Type (GST OR VAT)")]
        public string TaxType { get; set; } = "GST";
        /// <summary>
        /// Defaults to the rupee sign and, like TaxType, can hold any string.
        /// </summary>
        [CategoryAttribute("Other"), DescriptionAttribute("Currency used"), DisplayName("Currency ")]
        public string Currency { get; set; } = "₹";
        /// <summary>
        /// Defaults to false, so sale rates count as excluding GST until this is changed.
        /// </summary>
        [CategoryAttribute("Invoice"), DescriptionAttribute("Sales rate in inward transactions considered as including GST"), DisplayName("Sales Rate Includes GST")]
        public bool SaleRateIncluesGST { get; set; } = false;

    }

}
