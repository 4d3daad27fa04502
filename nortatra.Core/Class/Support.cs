using bridge.Auth;
using nortatra.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using TableDependency.SqlClient;

namespace nortatra.Core.Class
{
    /// <summary>
    /// Helpers shared by every part: dialogs, conversions, report tables, settings and the licence
    /// check.
    /// </summary>
    public static class Support
    {
        /// <summary>
        /// Journal (voucher) types that payments post; the numbers are the jv_type codes the
        /// reports name (CR, CP, BR, BP).
        /// </summary>
        public enum JV_Types { Customer_Receipt = 2, Expense_payment = 3, Bank_Receipt = 4, Bank_Payments = 5 }

        /// <summary>
        /// The result of a licence check.
        /// </summary>
        public class AppKey
        {
            public bool Status { get; set; }
        }

        /// <summary>
        /// Watches KotMaster for kitchen orders when this station handles printing.
        /// </summary>
        public static SqlTableDependency<KotMaster> dep;

        // Settings of this installation, from App.config.
        public static string PrintHandle => ConfigurationManager.AppSettings["PrintHandle"];
        public static string DefaultClient => ConfigurationManager.AppSettings["DefaultClient"];
        public static string DefaultTransactionType => ConfigurationManager.AppSettings["DefaultTransactionType"];

        /// <summary>
        /// Checks the licence key for this email through bridge.Auth under both secret phrases.
        /// </summary>
        public static Task<AppKey> checkKey(string key, string email)
        {
            return Task.Run(() =>
            {
                Validate v = new Validate();
                bool ok = v.IsValid(key, "{LICENCE-SECRET-PHASE-1}" + email) || v.IsValid(key, "{LICENCE-SECRET-PHASE-2}" + email);
                return new AppKey { Status = ok };
            });
        }

        /// <summary>
        /// A modal prompt; the entered text is returned in value when the user presses OK.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, bool isPassword, bool multiLine, IWin32Window owner, ref string value)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = promptText, AutoSize = true, Location = new System.Drawing.Point(9, 12) };
                TextBox textBox = new TextBox { Text = value, UseSystemPasswordChar = isPassword, Multiline = multiLine, Location = new System.Drawing.Point(12, 36), Size = new System.Drawing.Size(372, multiLine ? 80 : 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(228, textBox.Bottom + 12) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(309, textBox.Bottom + 12) };
                form.Text = title;
                form.ClientSize = new System.Drawing.Size(396, ok.Bottom + 12);
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog(owner);
                value = textBox.Text;
                return result;
            }
        }

        /// <summary>
        /// MD5 of the UTF-8 text as lower-case hex; passwords are stored this way.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static void ShowError(this Exception ex)
        {
            LogError(ex);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Appends the exception to error.log in the working folder.
        /// </summary>
        public static void LogError(Exception ex)
        {
            try
            {
                File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "error.log"), DateTime.Now + " " + ex + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        public static bool CheckNet()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// The amount in words in the Indian system (thousand, lakh, crore), e.g. 120500 gives
        /// "One Lakh Twenty Thousand Five Hundred". With useAnd, "and" comes before the last two
        /// digits ("One Hundred and Five").
        /// </summary>
        public static string NumberToText(int number, bool titleCase, bool useAnd)
        {
            string text = number == 0 ? "zero" : (number < 0 ? "minus " + Words(-(long)number, useAnd) : Words(number, useAnd));
            return titleCase ? CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text) : text;
        }

        private static readonly string[] units = { "", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
        private static readonly string[] tens = { "", "", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

        private static string Words(long n, bool useAnd)
        {
            var parts = new List<string>();
            foreach (var step in new[] { Tuple.Create(10000000L, "crore"), Tuple.Create(100000L, "lakh"), Tuple.Create(1000L, "thousand"), Tuple.Create(100L, "hundred") })
            {
                if (n >= step.Item1)
                {
                    parts.Add(Words(n / step.Item1, useAnd) + " " + step.Item2);
                    n %= step.Item1;
                }
            }
            if (n > 0)
            {
                if (useAnd && parts.Count > 0) parts.Add("and");
                parts.Add(n < 20 ? units[n] : (tens[n / 10] + (n % 10 > 0 ? " " + units[n % 10] : "")));
            }
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Parses an amount as the forms show it: currency signs, group separators and spaces are
        /// ignored, and empty text is 0.
        /// </summary>
        public static double ToDouble(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value ?? "")
                if (char.IsDigit(c) || c == '.' || c == '-') sb.Append(c);
            return sb.Length == 0 ? 0 : double.Parse(sb.ToString(), CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(this string value)
        {
            return Convert.ToDecimal(ToDouble(value));
        }

        /// <summary>
        /// A table with one column per public property of T (nullable types unwrapped) and one row
        /// per item, for report data sources.
        /// </summary>
        public static DataTable ConvetToTable<T>(this IEnumerable<T> data)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable(typeof(T).Name);
            foreach (PropertyDescriptor prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        public static string XmlSerialize<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T XmlDeserialize<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
