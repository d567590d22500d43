namespace MivoZa {
    partial class LicenseForm {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelLicense;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.labelLicense = new System.Windows.Forms.Label();
            this.labelAccount = new System.Windows.Forms.Label();
            this.labelExpired = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.labelSignInDiffAccount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicense.Location = new System.Drawing.Point(29, 23);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(202, 20);
            this.labelLicense.TabIndex = 0;
            this.labelLicense.Text = "Licensed for 1 computer to:";
            // 
            // labelAccount
            // 
            this.labelAccount.AutoSize = true;
            this.labelAccount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccount.Location = new System.Drawing.Point(57, 57);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Size = new System.Drawing.Size(57, 17);
            this.labelAccount.TabIndex = 1;
            this.labelAccount.Text = "<email>";
            // 
            // labelExpired
            // 
            this.labelExpired.AutoSize = true;
            this.labelExpired.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExpired.Location = new System.Drawing.Point(57, 87);
            this.labelExpired.Name = "labelExpired";
            this.labelExpired.Size = new System.Drawing.Size(68, 17);
            this.labelExpired.TabIndex = 2;
            this.labelExpired.Text = "Valid until ";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(137, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // labelSignInDiffAccount
            // 
            this.labelSignInDiffAccount.AutoSize = true;
            this.labelSignInDiffAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSignInDiffAccount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSignInDiffAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(138)))), ((int)(((byte)(245)))));
            this.labelSignInDiffAccount.Location = new System.Drawing.Point(20, 124);
            this.labelSignInDiffAccount.Name = "labelSignInDiffAccount";
            this.labelSignInDiffAccount.Size = new System.Drawing.Size(182, 15);
            this.labelSignInDiffAccount.TabIndex = 4;
            this.labelSignInDiffAccount.Text = "Sign in with a different account";
            this.labelSignInDiffAccount.Click += new System.EventHandler(this.onSignInClick);
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 182);
            this.Controls.Add(this.labelSignInDiffAccount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelExpired);
            this.Controls.Add(this.labelAccount);
            this.Controls.Add(this.labelLicense);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "LicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.Label labelExpired;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label labelSignInDiffAccount;
    }
}
