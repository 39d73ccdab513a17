using DSUtilities;
using DSUtilities.Controls;
using DSUtilities.Controls.Themes;
using DSUtilities.Templates;
using System.Windows.Forms;
namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    partial class TransferReportSettingFormNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferReportSettingFormNew));
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblReportTo = new System.Windows.Forms.Label();
            this.pnlOnFailed = new System.Windows.Forms.Panel();
            this.lblFailedRunningLink = new System.Windows.Forms.Label();
            this.chkBoxNorFilesForSchedule = new System.Windows.Forms.CheckBox();
            this.lblOnFailed = new System.Windows.Forms.Label();
            this.chkBoxFailedToStartScheduled = new System.Windows.Forms.CheckBox();
            this.pnlSaveAfter = new System.Windows.Forms.Panel();
            this.btnConfigureEmail = new System.Windows.Forms.Button();
            this.btnConfigureFtp = new System.Windows.Forms.Button();
            this.btnConfigureSaveLocationOnPC = new System.Windows.Forms.Button();
            this.chkBoxSendReportAsEmail = new System.Windows.Forms.CheckBox();
            this.chkBoxSaveOnPc = new System.Windows.Forms.CheckBox();
            this.chkBoxUploadReport = new System.Windows.Forms.CheckBox();
            this.lblSaveAfter = new System.Windows.Forms.Label();
            this.groupLine2 = new DSUtilities.Controls.GroupLine();
            this.lblSaveReport = new System.Windows.Forms.Label();
            this.groupLine1 = new DSUtilities.Controls.GroupLine();
            this.pnlSaveReport = new System.Windows.Forms.Panel();
            this.rdOverwriteReport = new System.Windows.Forms.RadioButton();
            this.rdSaveHistory = new System.Windows.Forms.RadioButton();
            this.chkBoxEnableSaveReport = new System.Windows.Forms.CheckBox();
            this.pnlReportTranferManually = new System.Windows.Forms.Panel();
            this.rdTransferManualHistory = new System.Windows.Forms.RadioButton();
            this.rdRemoveTransferReport = new System.Windows.Forms.RadioButton();
            this.chkBoxTransferFilesNoFile = new System.Windows.Forms.CheckBox();
            this.pnlCommandArea.SuspendLayout();
            this.pnlControlArea.SuspendLayout();
            this.pnlOnFailed.SuspendLayout();
            this.pnlSaveAfter.SuspendLayout();
            this.pnlSaveReport.SuspendLayout();
            this.pnlReportTranferManually.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            // 
            // pnlCommandArea
            // 
            this.pnlCommandArea.Controls.Add(this.btnHelp);
            this.pnlCommandArea.Controls.Add(this.btnClose);
            this.pnlCommandArea.Controls.Add(this.OkBtn);
            this.pnlCommandArea.Controls.Add(this.CancelBtn);
            resources.ApplyResources(this.pnlCommandArea, "pnlCommandArea");
            // 
            // pnlControlArea
            // 
            this.pnlControlArea.Controls.Add(this.pnlReportTranferManually);
            this.pnlControlArea.Controls.Add(this.pnlSaveReport);
            this.pnlControlArea.Controls.Add(this.groupLine1);
            this.pnlControlArea.Controls.Add(this.lblSaveReport);
            this.pnlControlArea.Controls.Add(this.pnlSaveAfter);
            this.pnlControlArea.Controls.Add(this.pnlOnFailed);
            this.pnlControlArea.Controls.Add(this.lblReportTo);
            resources.ApplyResources(this.pnlControlArea, "pnlControlArea");
            this.pnlControlArea.Controls.SetChildIndex(this.lblReportTo, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.pnlOnFailed, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.pnlSaveAfter, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblSaveReport, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.groupLine1, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.pnlSaveReport, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.lblHeading, 0);
            this.pnlControlArea.Controls.SetChildIndex(this.pnlReportTranferManually, 0);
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
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblReportTo
            // 
            resources.ApplyResources(this.lblReportTo, "lblReportTo");
            this.lblReportTo.Name = "lblReportTo";
            // 
            // pnlOnFailed
            // 
            resources.ApplyResources(this.pnlOnFailed, "pnlOnFailed");
            this.pnlOnFailed.Controls.Add(this.lblFailedRunningLink);
            this.pnlOnFailed.Controls.Add(this.chkBoxNorFilesForSchedule);
            this.pnlOnFailed.Controls.Add(this.lblOnFailed);
            this.pnlOnFailed.Controls.Add(this.chkBoxFailedToStartScheduled);
            this.pnlOnFailed.Name = "pnlOnFailed";
            // 
            // lblFailedRunningLink
            // 
            resources.ApplyResources(this.lblFailedRunningLink, "lblFailedRunningLink");
            this.lblFailedRunningLink.Name = "lblFailedRunningLink";
            // 
            // chkBoxNorFilesForSchedule
            // 
            resources.ApplyResources(this.chkBoxNorFilesForSchedule, "chkBoxNorFilesForSchedule");
            this.chkBoxNorFilesForSchedule.Checked = true;
            this.chkBoxNorFilesForSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxNorFilesForSchedule.Name = "chkBoxNorFilesForSchedule";
            this.chkBoxNorFilesForSchedule.UseVisualStyleBackColor = true;
            this.chkBoxNorFilesForSchedule.CheckedChanged += new System.EventHandler(this.chkBoxNorFilesForSchedule_CheckedChanged);
            // 
            // lblOnFailed
            // 
            resources.ApplyResources(this.lblOnFailed, "lblOnFailed");
            this.lblOnFailed.Name = "lblOnFailed";
            // 
            // chkBoxFailedToStartScheduled
            // 
            resources.ApplyResources(this.chkBoxFailedToStartScheduled, "chkBoxFailedToStartScheduled");
            this.chkBoxFailedToStartScheduled.Checked = true;
            this.chkBoxFailedToStartScheduled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxFailedToStartScheduled.Name = "chkBoxFailedToStartScheduled";
            this.chkBoxFailedToStartScheduled.UseVisualStyleBackColor = true;
            this.chkBoxFailedToStartScheduled.CheckedChanged += new System.EventHandler(this.chkBoxFailedToStartScheduled_CheckedChanged);
            // 
            // pnlSaveAfter
            // 
            resources.ApplyResources(this.pnlSaveAfter, "pnlSaveAfter");
            this.pnlSaveAfter.Controls.Add(this.btnConfigureEmail);
            this.pnlSaveAfter.Controls.Add(this.btnConfigureFtp);
            this.pnlSaveAfter.Controls.Add(this.btnConfigureSaveLocationOnPC);
            this.pnlSaveAfter.Controls.Add(this.chkBoxSendReportAsEmail);
            this.pnlSaveAfter.Controls.Add(this.chkBoxSaveOnPc);
            this.pnlSaveAfter.Controls.Add(this.chkBoxUploadReport);
            this.pnlSaveAfter.Controls.Add(this.lblSaveAfter);
            this.pnlSaveAfter.Controls.Add(this.groupLine2);
            this.pnlSaveAfter.Name = "pnlSaveAfter";
            // 
            // btnConfigureEmail
            // 
            resources.ApplyResources(this.btnConfigureEmail, "btnConfigureEmail");
            this.btnConfigureEmail.Name = "btnConfigureEmail";
            this.btnConfigureEmail.UseVisualStyleBackColor = true;
            this.btnConfigureEmail.Click += new System.EventHandler(this.btnConfigureEmail_Click);
            // 
            // btnConfigureFtp
            // 
            resources.ApplyResources(this.btnConfigureFtp, "btnConfigureFtp");
            this.btnConfigureFtp.Name = "btnConfigureFtp";
            this.btnConfigureFtp.UseVisualStyleBackColor = true;
            this.btnConfigureFtp.Click += new System.EventHandler(this.btnConfigureFtp_Click);
            // 
            // btnConfigureSaveLocationOnPC
            // 
            resources.ApplyResources(this.btnConfigureSaveLocationOnPC, "btnConfigureSaveLocationOnPC");
            this.btnConfigureSaveLocationOnPC.Name = "btnConfigureSaveLocationOnPC";
            this.btnConfigureSaveLocationOnPC.UseVisualStyleBackColor = true;
            this.btnConfigureSaveLocationOnPC.Click += new System.EventHandler(this.btnConfigureSaveLocationOnPC_Click);
            // 
            // chkBoxSendReportAsEmail
            // 
            resources.ApplyResources(this.chkBoxSendReportAsEmail, "chkBoxSendReportAsEmail");
            this.chkBoxSendReportAsEmail.Name = "chkBoxSendReportAsEmail";
            this.chkBoxSendReportAsEmail.UseVisualStyleBackColor = true;
            this.chkBoxSendReportAsEmail.CheckedChanged += new System.EventHandler(this.chkBoxSendReportAsEmail_CheckedChanged);
            // 
            // chkBoxSaveOnPc
            // 
            resources.ApplyResources(this.chkBoxSaveOnPc, "chkBoxSaveOnPc");
            this.chkBoxSaveOnPc.Checked = true;
            this.chkBoxSaveOnPc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxSaveOnPc.Name = "chkBoxSaveOnPc";
            this.chkBoxSaveOnPc.UseVisualStyleBackColor = true;
            this.chkBoxSaveOnPc.CheckedChanged += new System.EventHandler(this.chkBoxSaveOnPc_CheckedChanged);
            // 
            // chkBoxUploadReport
            // 
            resources.ApplyResources(this.chkBoxUploadReport, "chkBoxUploadReport");
            this.chkBoxUploadReport.Name = "chkBoxUploadReport";
            this.chkBoxUploadReport.UseVisualStyleBackColor = true;
            this.chkBoxUploadReport.CheckedChanged += new System.EventHandler(this.chkBoxUploadReport_CheckedChanged);
            // 
            // lblSaveAfter
            // 
            resources.ApplyResources(this.lblSaveAfter, "lblSaveAfter");
            this.lblSaveAfter.Name = "lblSaveAfter";
            // 
            // groupLine2
            // 
            resources.ApplyResources(this.groupLine2, "groupLine2");
            this.groupLine2.CustomXmlPath = null;
            this.groupLine2.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine2.Name = "groupLine2";
            this.groupLine2.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Office2010;
            // 
            // lblSaveReport
            // 
            resources.ApplyResources(this.lblSaveReport, "lblSaveReport");
            this.lblSaveReport.Name = "lblSaveReport";
            // 
            // groupLine1
            // 
            resources.ApplyResources(this.groupLine1, "groupLine1");
            this.groupLine1.CustomXmlPath = null;
            this.groupLine1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupLine1.Name = "groupLine1";
            this.groupLine1.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Office2010;
            // 
            // pnlSaveReport
            // 
            resources.ApplyResources(this.pnlSaveReport, "pnlSaveReport");
            this.pnlSaveReport.Controls.Add(this.rdOverwriteReport);
            this.pnlSaveReport.Controls.Add(this.rdSaveHistory);
            this.pnlSaveReport.Controls.Add(this.chkBoxEnableSaveReport);
            this.pnlSaveReport.Name = "pnlSaveReport";
            // 
            // rdOverwriteReport
            // 
            resources.ApplyResources(this.rdOverwriteReport, "rdOverwriteReport");
            this.rdOverwriteReport.Name = "rdOverwriteReport";
            this.rdOverwriteReport.TabStop = true;
            this.rdOverwriteReport.UseVisualStyleBackColor = true;
            // 
            // rdSaveHistory
            // 
            resources.ApplyResources(this.rdSaveHistory, "rdSaveHistory");
            this.rdSaveHistory.Name = "rdSaveHistory";
            this.rdSaveHistory.TabStop = true;
            this.rdSaveHistory.UseVisualStyleBackColor = true;
            // 
            // chkBoxEnableSaveReport
            // 
            resources.ApplyResources(this.chkBoxEnableSaveReport, "chkBoxEnableSaveReport");
            this.chkBoxEnableSaveReport.Name = "chkBoxEnableSaveReport";
            this.chkBoxEnableSaveReport.UseVisualStyleBackColor = true;
            this.chkBoxEnableSaveReport.CheckedChanged += new System.EventHandler(this.chkBoxEnableSaveReport_CheckedChanged);
            // 
            // pnlReportTranferManually
            // 
            resources.ApplyResources(this.pnlReportTranferManually, "pnlReportTranferManually");
            this.pnlReportTranferManually.Controls.Add(this.rdTransferManualHistory);
            this.pnlReportTranferManually.Controls.Add(this.rdRemoveTransferReport);
            this.pnlReportTranferManually.Controls.Add(this.chkBoxTransferFilesNoFile);
            this.pnlReportTranferManually.Name = "pnlReportTranferManually";
            // 
            // rdTransferManualHistory
            // 
            resources.ApplyResources(this.rdTransferManualHistory, "rdTransferManualHistory");
            this.rdTransferManualHistory.Name = "rdTransferManualHistory";
            this.rdTransferManualHistory.TabStop = true;
            this.rdTransferManualHistory.UseVisualStyleBackColor = true;
            // 
            // rdRemoveTransferReport
            // 
            resources.ApplyResources(this.rdRemoveTransferReport, "rdRemoveTransferReport");
            this.rdRemoveTransferReport.Name = "rdRemoveTransferReport";
            this.rdRemoveTransferReport.TabStop = true;
            this.rdRemoveTransferReport.UseVisualStyleBackColor = true;
            // 
            // chkBoxTransferFilesNoFile
            // 
            resources.ApplyResources(this.chkBoxTransferFilesNoFile, "chkBoxTransferFilesNoFile");
            this.chkBoxTransferFilesNoFile.Name = "chkBoxTransferFilesNoFile";
            this.chkBoxTransferFilesNoFile.UseVisualStyleBackColor = true;
            this.chkBoxTransferFilesNoFile.CheckedChanged += new System.EventHandler(this.chkBoxTransferFilesNoFile_CheckedChanged);
            // 
            // TransferReportSettingFormNew
            // 
            this.AcceptButton = this.OkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.MaximizeBox = true;
            this.Name = "TransferReportSettingFormNew";
            this.Load += new System.EventHandler(this.TransferReportSettingForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TransferReportSettingForm_HelpRequested);
            this.pnlCommandArea.ResumeLayout(false);
            this.pnlControlArea.ResumeLayout(false);
            this.pnlControlArea.PerformLayout();
            this.pnlOnFailed.ResumeLayout(false);
            this.pnlOnFailed.PerformLayout();
            this.pnlSaveAfter.ResumeLayout(false);
            this.pnlSaveAfter.PerformLayout();
            this.pnlSaveReport.ResumeLayout(false);
            this.pnlSaveReport.PerformLayout();
            this.pnlReportTranferManually.ResumeLayout(false);
            this.pnlReportTranferManually.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblReportTo;
        private System.Windows.Forms.Panel pnlOnFailed;
        private System.Windows.Forms.Label lblFailedRunningLink;
        private System.Windows.Forms.CheckBox chkBoxFailedToStartScheduled;
        private System.Windows.Forms.CheckBox chkBoxNorFilesForSchedule;
        private System.Windows.Forms.Label lblOnFailed;
        private System.Windows.Forms.Panel pnlSaveAfter;
        private System.Windows.Forms.Button btnConfigureSaveLocationOnPC;
        private System.Windows.Forms.Button btnConfigureEmail;
        private System.Windows.Forms.Button btnConfigureFtp;
        private System.Windows.Forms.CheckBox chkBoxSendReportAsEmail;
        private System.Windows.Forms.CheckBox chkBoxSaveOnPc;
        private System.Windows.Forms.CheckBox chkBoxUploadReport;
        private GroupLine groupLine2;
        private System.Windows.Forms.Label lblSaveAfter;
        private System.Windows.Forms.Label lblSaveReport;
        private GroupLine groupLine1;
        private System.Windows.Forms.Panel pnlSaveReport;
        private System.Windows.Forms.RadioButton rdSaveHistory;
        private System.Windows.Forms.RadioButton rdOverwriteReport;
        private System.Windows.Forms.CheckBox chkBoxEnableSaveReport;
        private System.Windows.Forms.Panel pnlReportTranferManually;
        private System.Windows.Forms.CheckBox chkBoxTransferFilesNoFile;
        private System.Windows.Forms.RadioButton rdTransferManualHistory;
        private System.Windows.Forms.RadioButton rdRemoveTransferReport;
    }
}
