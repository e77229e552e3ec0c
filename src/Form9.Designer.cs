namespace RBAC_Manager
{
    partial class Form9
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.scopeNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.restrictionFilterComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.restrictionFilterTextBox = new System.Windows.Forms.TextBox();
            this.recipientRootCheckBox = new System.Windows.Forms.CheckBox();
            this.orgUnitComboBox = new System.Windows.Forms.ComboBox();
            this.exclusiveCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Scope Name";
            // 
            // scopeNameTextBox
            // 
            this.scopeNameTextBox.Location = new System.Drawing.Point(15, 31);
            this.scopeNameTextBox.Name = "scopeNameTextBox";
            this.scopeNameTextBox.Size = new System.Drawing.Size(390, 20);
            this.scopeNameTextBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Restriction Type";
            // 
            // restrictionFilterComboBox
            // 
            this.restrictionFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.restrictionFilterComboBox.FormattingEnabled = true;
            this.restrictionFilterComboBox.Items.AddRange(new object[] {
            "RecipientRestrictionFilter",
            "ServerRestrictionFilter",
            "ServerList",
            "DatabaseRestrictionFilter"});
            this.restrictionFilterComboBox.Location = new System.Drawing.Point(15, 80);
            this.restrictionFilterComboBox.Name = "restrictionFilterComboBox";
            this.restrictionFilterComboBox.Size = new System.Drawing.Size(248, 21);
            this.restrictionFilterComboBox.TabIndex = 1;
            this.restrictionFilterComboBox.SelectedIndexChanged += new System.EventHandler(this.restrictionFilterComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(222, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Filter (or comma separated list of server names)";
            // 
            // restrictionFilterTextBox
            // 
            this.restrictionFilterTextBox.Location = new System.Drawing.Point(15, 129);
            this.restrictionFilterTextBox.Name = "restrictionFilterTextBox";
            this.restrictionFilterTextBox.Size = new System.Drawing.Size(390, 20);
            this.restrictionFilterTextBox.TabIndex = 2;
            // 
            // recipientRootCheckBox
            // 
            this.recipientRootCheckBox.AutoSize = true;
            this.recipientRootCheckBox.Location = new System.Drawing.Point(15, 162);
            this.recipientRootCheckBox.Name = "recipientRootCheckBox";
            this.recipientRootCheckBox.Size = new System.Drawing.Size(93, 17);
            this.recipientRootCheckBox.TabIndex = 3;
            this.recipientRootCheckBox.Text = "RecipientRoot";
            this.recipientRootCheckBox.UseVisualStyleBackColor = true;
            this.recipientRootCheckBox.CheckedChanged += new System.EventHandler(this.recipientRootCheckBox_CheckedChanged);
            // 
            // orgUnitComboBox
            // 
            this.orgUnitComboBox.Enabled = false;
            this.orgUnitComboBox.FormattingEnabled = true;
            this.orgUnitComboBox.Location = new System.Drawing.Point(15, 185);
            this.orgUnitComboBox.Name = "orgUnitComboBox";
            this.orgUnitComboBox.Size = new System.Drawing.Size(390, 21);
            this.orgUnitComboBox.TabIndex = 4;
            // 
            // exclusiveCheckBox
            // 
            this.exclusiveCheckBox.AutoSize = true;
            this.exclusiveCheckBox.Location = new System.Drawing.Point(15, 220);
            this.exclusiveCheckBox.Name = "exclusiveCheckBox";
            this.exclusiveCheckBox.Size = new System.Drawing.Size(71, 17);
            this.exclusiveCheckBox.TabIndex = 5;
            this.exclusiveCheckBox.Text = "Exclusive";
            this.exclusiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(241, 245);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(330, 245);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Form9
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(417, 280);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.exclusiveCheckBox);
            this.Controls.Add(this.orgUnitComboBox);
            this.Controls.Add(this.recipientRootCheckBox);
            this.Controls.Add(this.restrictionFilterTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.restrictionFilterComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.scopeNameTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form9";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Management Scope";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox scopeNameTextBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox restrictionFilterComboBox;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox restrictionFilterTextBox;
        public System.Windows.Forms.CheckBox recipientRootCheckBox;
        public System.Windows.Forms.ComboBox orgUnitComboBox;
        public System.Windows.Forms.CheckBox exclusiveCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
