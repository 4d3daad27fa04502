namespace nortatra.ims.Forms
{
    partial class report
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(report));
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // grd
            // 
            this.grd.AllowDelete = true;
            this.grd.AllowFiltering = true;
            this.grd.ColumnInfo = "1,1,0,0,0,125,Columns:";
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.ExtendLastCol = true;
            this.grd.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.grd.Location = new System.Drawing.Point(0, 0);
            this.grd.Name = "grd";
            this.grd.Rows.Count = 2;
            this.grd.Rows.DefaultSize = 25;
            this.grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grd.Size = new System.Drawing.Size(800, 450);
            this.grd.StyleInfo = resources.GetString("grd.StyleInfo");
            this.grd.TabIndex = 9;
            this.grd.AfterDragColumn += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.grd_AfterDragColumn);
            this.grd.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.grd_AfterDataRefresh);
            // 
            // report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.grd);
            this.Name = "report";
            this.Text = "report";
            this.Load += new System.EventHandler(this.report_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grd;
    }
}
