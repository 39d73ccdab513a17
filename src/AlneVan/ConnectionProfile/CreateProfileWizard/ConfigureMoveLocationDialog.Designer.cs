namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    partial class ConfigureMoveLocationDialog
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblMoveLocation;
        private DSUtilities.Controls.PathTextBox txtMoveLocation;
        private System.Windows.Forms.Button btnSelectMoveLocation;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
        private DSUtilities.Controls.ErrorProviderEx epMoveLocation;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureMoveLocationDialog));
            this.lblMoveLocation = new System.Windows.Forms.Label();
            this.txtMoveLocation = new DSUtilities.Controls.PathTextBox();
            this.btnSelectMoveLocation = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.epMoveLocation = new DSUtilities.Controls.ErrorProviderEx(this.components);
            this.pnlCommandArea.SuspendLayout();
            this.pnlControlArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epMoveLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            // 
            // pnlCommandArea
            // 
            this.pnlCommandArea.Controls.Add(this.OkBtn);
            this.pnlCommandArea.Controls.Add(this.CancelBtn);
            resources.ApplyResources(this.pnlCommandArea, "pnlCommandArea");
            // 
            // pnlControlArea
            // 
            this.pnlControlArea.Controls.Add(this.btnSelectMoveLocation);
            this.pnlControlArea.Controls.Add(this.txtMoveLocation);
            this.pnlControlArea.Controls.Add(this.lblMoveLocation);
            resources.ApplyResources(this.pnlControlArea, "pnlControlArea");
            this.pnlControlArea.Controls.SetChildIndex(this.lblHeading, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblMoveLocation, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.txtMoveLocation, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.btnSelectMoveLocation, 0);
            // 
            // lblMoveLocation
            // 
            resources.ApplyResources(this.lblMoveLocation, "lblMoveLocation");
            this.lblMoveLocation.Name = "lblMoveLocation";
            // 
            // txtMoveLocation
            // 
            this.txtMoveLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtMoveLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            resources.ApplyResources(this.txtMoveLocation, "txtMoveLocation");
            this.txtMoveLocation.Name = "txtMoveLocation";
            this.txtMoveLocation.ToolTipPosition = DSUtilities.Controls.ToolTipPosition.Rightward;
            this.txtMoveLocation.ValidationType = DSUtilities.Controls.ValidationType.Directory;
            this.txtMoveLocation.TextChanged += new System.EventHandler(this.txtMoveLocation_TextChanged);
            this.txtMoveLocation.Leave += new System.EventHandler(this.txtMoveLocation_Leave);
            // 
            // btnSelectMoveLocation
            // 
            resources.ApplyResources(this.btnSelectMoveLocation, "btnSelectMoveLocation");
            this.btnSelectMoveLocation.Name = "btnSelectMoveLocation";
            this.btnSelectMoveLocation.UseVisualStyleBackColor = true;
            this.btnSelectMoveLocation.Click += new System.EventHandler(this.btnSelectMoveLocation_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // epMoveLocation
            // 
            this.epMoveLocation.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.epMoveLocation.ContainerControl = this;
            // 
            // TreeMoveLocationDialog
            // 
            this.AcceptButton = this.OkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.Name = "TreeMoveLocationDialog";
            this.pnlCommandArea.ResumeLayout(false);
            this.pnlControlArea.ResumeLayout(false);
            this.pnlControlArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epMoveLocation)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
