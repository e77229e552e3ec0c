namespace RBAC_Manager
{
    partial class Form7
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
            this.roleGroupTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.managementRoleListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.recipientCheckBox = new System.Windows.Forms.CheckBox();
            this.recipientComboBox = new System.Windows.Forms.ComboBox();
            this.configCheckBox = new System.Windows.Forms.CheckBox();
            this.configComboBox = new System.Windows.Forms.ComboBox();
            this.orgUnitScopeCheckBox = new System.Windows.Forms.CheckBox();
            this.orgUnitScopeComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Role Group Name";
            // 
            // roleGroupTextBox
            // 
            this.roleGroupTextBox.Location = new System.Drawing.Point(34, 31);
            this.roleGroupTextBox.Name = "roleGroupTextBox";
            this.roleGroupTextBox.Size = new System.Drawing.Size(248, 20);
            this.roleGroupTextBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Management Roles";
            // 
            // managementRoleListView
            // 
            this.managementRoleListView.CheckBoxes = true;
            this.managementRoleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader});
            this.managementRoleListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.managementRoleListView.Location = new System.Drawing.Point(34, 80);
            this.managementRoleListView.Name = "managementRoleListView";
            this.managementRoleListView.Size = new System.Drawing.Size(248, 222);
            this.managementRoleListView.TabIndex = 1;
            this.managementRoleListView.UseCompatibleStateImageBehavior = false;
            this.managementRoleListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 225;
            // 
            // recipientCheckBox
            // 
            this.recipientCheckBox.AutoSize = true;
            this.recipientCheckBox.Location = new System.Drawing.Point(343, 31);
            this.recipientCheckBox.Name = "recipientCheckBox";
            this.recipientCheckBox.Size = new System.Drawing.Size(162, 17);
            this.recipientCheckBox.TabIndex = 2;
            this.recipientCheckBox.Text = "CustomRecipientWriteScope";
            this.recipientCheckBox.UseVisualStyleBackColor = true;
            this.recipientCheckBox.CheckedChanged += new System.EventHandler(this.recipientCheckBox_CheckedChanged);
            // 
            // recipientComboBox
            // 
            this.recipientComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recipientComboBox.Enabled = false;
            this.recipientComboBox.FormattingEnabled = true;
            this.recipientComboBox.Location = new System.Drawing.Point(343, 54);
            this.recipientComboBox.Name = "recipientComboBox";
            this.recipientComboBox.Size = new System.Drawing.Size(248, 21);
            this.recipientComboBox.TabIndex = 3;
            this.recipientComboBox.SelectedIndexChanged += new System.EventHandler(this.recipientComboBox_SelectedIndexChanged);
            // 
            // configCheckBox
            // 
            this.configCheckBox.AutoSize = true;
            this.configCheckBox.Location = new System.Drawing.Point(343, 88);
            this.configCheckBox.Name = "configCheckBox";
            this.configCheckBox.Size = new System.Drawing.Size(147, 17);
            this.configCheckBox.TabIndex = 4;
            this.configCheckBox.Text = "CustomConfigWriteScope";
            this.configCheckBox.UseVisualStyleBackColor = true;
            this.configCheckBox.CheckedChanged += new System.EventHandler(this.configCheckBox_CheckedChanged);
            // 
            // configComboBox
            // 
            this.configComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.configComboBox.Enabled = false;
            this.configComboBox.FormattingEnabled = true;
            this.configComboBox.Location = new System.Drawing.Point(343, 111);
            this.configComboBox.Name = "configComboBox";
            this.configComboBox.Size = new System.Drawing.Size(248, 21);
            this.configComboBox.TabIndex = 5;
            this.configComboBox.SelectedIndexChanged += new System.EventHandler(this.configComboBox_SelectedIndexChanged);
            // 
            // orgUnitScopeCheckBox
            // 
            this.orgUnitScopeCheckBox.AutoSize = true;
            this.orgUnitScopeCheckBox.Location = new System.Drawing.Point(343, 147);
            this.orgUnitScopeCheckBox.Name = "orgUnitScopeCheckBox";
            this.orgUnitScopeCheckBox.Size = new System.Drawing.Size(188, 17);
            this.orgUnitScopeCheckBox.TabIndex = 6;
            this.orgUnitScopeCheckBox.Text = "RecipientOrganizationalUnitScope";
            this.orgUnitScopeCheckBox.UseVisualStyleBackColor = true;
            this.orgUnitScopeCheckBox.CheckedChanged += new System.EventHandler(this.orgUnitScopeCheckBox_CheckedChanged);
            // 
            // orgUnitScopeComboBox
            // 
            this.orgUnitScopeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.orgUnitScopeComboBox.Enabled = false;
            this.orgUnitScopeComboBox.FormattingEnabled = true;
            this.orgUnitScopeComboBox.Location = new System.Drawing.Point(343, 170);
            this.orgUnitScopeComboBox.Name = "orgUnitScopeComboBox";
            this.orgUnitScopeComboBox.Size = new System.Drawing.Size(248, 21);
            this.orgUnitScopeComboBox.TabIndex = 7;
            this.orgUnitScopeComboBox.SelectedIndexChanged += new System.EventHandler(this.orgUnitScopeComboBox_SelectedIndexChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(445, 279);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(534, 279);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Form7
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(621, 314);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.orgUnitScopeComboBox);
            this.Controls.Add(this.orgUnitScopeCheckBox);
            this.Controls.Add(this.configComboBox);
            this.Controls.Add(this.configCheckBox);
            this.Controls.Add(this.recipientComboBox);
            this.Controls.Add(this.recipientCheckBox);
            this.Controls.Add(this.managementRoleListView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.roleGroupTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form7";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Role Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox roleGroupTextBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ListView managementRoleListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        public System.Windows.Forms.CheckBox recipientCheckBox;
        public System.Windows.Forms.ComboBox recipientComboBox;
        public System.Windows.Forms.CheckBox configCheckBox;
        public System.Windows.Forms.ComboBox configComboBox;
        public System.Windows.Forms.CheckBox orgUnitScopeCheckBox;
        public System.Windows.Forms.ComboBox orgUnitScopeComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
