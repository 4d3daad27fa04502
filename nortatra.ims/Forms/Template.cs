/*
 * Ribbon form that builds its designer layout and then walks its control tree once: text boxes are
 * emptied, FlexGrids get light-grey alternate rows and a Tahoma font, and any other control is
 * searched through its children.
 */
using nortatra.ims.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nortatra.ims.Forms
{
    public partial class Template : C1.Win.C1Ribbon.C1RibbonForm
    {

        public Template()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the walk reads Controls, which is empty
            // before then.
            ClearTextBoxes();

          

            string formHeaderLabel  = Text;
        }
        public void ClearTextBoxes()
        {
           
            // Starts as null so the lambda can call itself through func; it descends only into
            // controls that are neither text boxes nor grids.
            Action<Control.ControlCollection> func = null;
            func = (controls) => {
                foreach (Control control in controls)
                {
                    if (control is TextBox)
                        (control as TextBox).Clear();
                    else if (control is C1.Win.C1FlexGrid.C1FlexGrid)
                    {
                        (control as C1.Win.C1FlexGrid.C1FlexGrid).Styles.Alternate.BackColor = Color.LightGray;
                        (control as C1.Win.C1FlexGrid.C1FlexGrid).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    }

                    else func(control.Controls);
                };
            };
            func(Controls);
        }
      

        private void Template_Load(System.Object sender, System.EventArgs e)
        {

        }
    }
}
