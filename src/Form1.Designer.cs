namespace RBAC_Manager
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.treeRoles = new System.Windows.Forms.TreeView();
            this.checkedListBoxRoleEntries = new System.Windows.Forms.CheckedListBox();
            this.RolesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newRoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createAssignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkedListBoxRoleEntryParams = new System.Windows.Forms.CheckedListBox();
            this.customRolesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createAssignment1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeRoleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeAssignments = new System.Windows.Forms.TreeView();
            this.assignmentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAssignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametersWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRBACEditorLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.rSoPForRBACToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.busyText = new System.Windows.Forms.ToolStripTextBox();
            this.topRolesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newUnScopedTopLevelRoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unScopedRolesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRoleEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonExchangeCmdletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newRoleFromHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createAssignmentUnScopedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeRoleToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmdletFiltertextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmdletParametersFiltertextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonManagementRole = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonRoles = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonScopes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonRun = new System.Windows.Forms.ToolStripButton();
            this.policyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removePolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newPolicyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newPolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newRoleGroupContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newRoleGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newLinkedRoleGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMemberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeRoleGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newScopeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newManagementScopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeScopeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setManagementScopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeManagementScopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RolesContextMenu.SuspendLayout();
            this.customRolesContextMenu.SuspendLayout();
            this.assignmentContextMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.topRolesContextMenu.SuspendLayout();
            this.unScopedRolesContextMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.policyContextMenu.SuspendLayout();
            this.newPolicyContextMenu.SuspendLayout();
            this.newRoleGroupContextMenu.SuspendLayout();
            this.groupsContextMenu.SuspendLayout();
            this.newScopeContextMenu.SuspendLayout();
            this.removeScopeContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeRoles
            // 
            this.treeRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeRoles.BackColor = System.Drawing.SystemColors.Window;
            this.treeRoles.HideSelection = false;
            this.treeRoles.Location = new System.Drawing.Point(4, 55);
            this.treeRoles.Name = "treeRoles";
            this.treeRoles.Size = new System.Drawing.Size(245, 368);
            this.treeRoles.TabIndex = 2;
            this.treeRoles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeRoles_MouseUp);
            // 
            // checkedListBoxRoleEntries
            // 
            this.checkedListBoxRoleEntries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxRoleEntries.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBoxRoleEntries.CheckOnClick = true;
            this.checkedListBoxRoleEntries.FormattingEnabled = true;
            this.checkedListBoxRoleEntries.Location = new System.Drawing.Point(253, 173);
            this.checkedListBoxRoleEntries.Name = "checkedListBoxRoleEntries";
            this.checkedListBoxRoleEntries.Size = new System.Drawing.Size(394, 244);
            this.checkedListBoxRoleEntries.TabIndex = 4;
            this.checkedListBoxRoleEntries.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxRoleEntries_ItemCheck);
            this.checkedListBoxRoleEntries.SelectedValueChanged += new System.EventHandler(this.checkedListBoxRoleEntries_SelectedValueChanged);
            // 
            // RolesContextMenu
            // 
            this.RolesContextMenu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RolesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newRoleToolStripMenuItem,
            this.createAssignmentToolStripMenuItem});
            this.RolesContextMenu.Name = "RolesContextMenu";
            this.RolesContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.RolesContextMenu.ShowImageMargin = false;
            this.RolesContextMenu.Size = new System.Drawing.Size(166, 48);
            // 
            // newRoleToolStripMenuItem
            // 
            this.newRoleToolStripMenuItem.Name = "newRoleToolStripMenuItem";
            this.newRoleToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.newRoleToolStripMenuItem.Text = "New Role From Here";
            this.newRoleToolStripMenuItem.Click += new System.EventHandler(this.newRoleToolStripMenuItem_Click);
            // 
            // createAssignmentToolStripMenuItem
            // 
            this.createAssignmentToolStripMenuItem.Name = "createAssignmentToolStripMenuItem";
            this.createAssignmentToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.createAssignmentToolStripMenuItem.Text = "New Role Assignment";
            this.createAssignmentToolStripMenuItem.Click += new System.EventHandler(this.createAssignmentToolStripMenuItem_Click);
            // 
            // checkedListBoxRoleEntryParams
            // 
            this.checkedListBoxRoleEntryParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxRoleEntryParams.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBoxRoleEntryParams.CheckOnClick = true;
            this.checkedListBoxRoleEntryParams.FormattingEnabled = true;
            this.checkedListBoxRoleEntryParams.Location = new System.Drawing.Point(435, 173);
            this.checkedListBoxRoleEntryParams.Name = "checkedListBoxRoleEntryParams";
            this.checkedListBoxRoleEntryParams.Size = new System.Drawing.Size(212, 244);
            this.checkedListBoxRoleEntryParams.TabIndex = 5;
            this.checkedListBoxRoleEntryParams.Visible = false;
            this.checkedListBoxRoleEntryParams.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxRoleEntryParams_ItemCheck);
            // 
            // customRolesContextMenu
            // 
            this.customRolesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createAssignment1ToolStripMenuItem,
            this.removeRoleToolStripMenuItem1});
            this.customRolesContextMenu.Name = "customRolesContextMenu";
            this.customRolesContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.customRolesContextMenu.ShowImageMargin = false;
            this.customRolesContextMenu.Size = new System.Drawing.Size(166, 48);
            // 
            // createAssignment1ToolStripMenuItem
            // 
            this.createAssignment1ToolStripMenuItem.Name = "createAssignment1ToolStripMenuItem";
            this.createAssignment1ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.createAssignment1ToolStripMenuItem.Text = "New Role Assignment";
            this.createAssignment1ToolStripMenuItem.Click += new System.EventHandler(this.createAssignment1ToolStripMenuItem_Click);
            // 
            // removeRoleToolStripMenuItem1
            // 
            this.removeRoleToolStripMenuItem1.Name = "removeRoleToolStripMenuItem1";
            this.removeRoleToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.removeRoleToolStripMenuItem1.Text = "Remove Role";
            this.removeRoleToolStripMenuItem1.Click += new System.EventHandler(this.removeRoleToolStripMenuItem1_Click);
            // 
            // treeAssignments
            // 
            this.treeAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeAssignments.BackColor = System.Drawing.SystemColors.Window;
            this.treeAssignments.Location = new System.Drawing.Point(253, 55);
            this.treeAssignments.Name = "treeAssignments";
            this.treeAssignments.Size = new System.Drawing.Size(394, 111);
            this.treeAssignments.TabIndex = 3;
            this.treeAssignments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeAssignments_MouseUp);
            // 
            // assignmentContextMenu
            // 
            this.assignmentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setToolStripMenuItem,
            this.removeAssignmentToolStripMenuItem});
            this.assignmentContextMenu.Name = "assignmentContextMenu";
            this.assignmentContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.assignmentContextMenu.ShowImageMargin = false;
            this.assignmentContextMenu.Size = new System.Drawing.Size(259, 48);
            // 
            // setToolStripMenuItem
            // 
            this.setToolStripMenuItem.Name = "setToolStripMenuItem";
            this.setToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.setToolStripMenuItem.Text = "Set Management Role Assignment";
            this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
            // 
            // removeAssignmentToolStripMenuItem
            // 
            this.removeAssignmentToolStripMenuItem.Name = "removeAssignmentToolStripMenuItem";
            this.removeAssignmentToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.removeAssignmentToolStripMenuItem.Text = "Remove Management Role Assignment";
            this.removeAssignmentToolStripMenuItem.Click += new System.EventHandler(this.removeAssignmentToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.busyText});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(645, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parametersWindowToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // parametersWindowToolStripMenuItem
            // 
            this.parametersWindowToolStripMenuItem.CheckOnClick = true;
            this.parametersWindowToolStripMenuItem.Enabled = false;
            this.parametersWindowToolStripMenuItem.Name = "parametersWindowToolStripMenuItem";
            this.parametersWindowToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.parametersWindowToolStripMenuItem.Text = "Show Parameters";
            this.parametersWindowToolStripMenuItem.Click += new System.EventHandler(this.parametersWindowToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showRBACEditorLogToolStripMenuItem,
            this.toolStripSeparator7,
            this.rSoPForRBACToolStripMenuItem,
            this.toolStripSeparator6,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // showRBACEditorLogToolStripMenuItem
            // 
            this.showRBACEditorLogToolStripMenuItem.Name = "showRBACEditorLogToolStripMenuItem";
            this.showRBACEditorLogToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.showRBACEditorLogToolStripMenuItem.Text = "Show RBAC Manager Log";
            this.showRBACEditorLogToolStripMenuItem.Click += new System.EventHandler(this.showRBACEditorLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(206, 6);
            // 
            // rSoPForRBACToolStripMenuItem
            // 
            this.rSoPForRBACToolStripMenuItem.Name = "rSoPForRBACToolStripMenuItem";
            this.rSoPForRBACToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.rSoPForRBACToolStripMenuItem.Text = "RSoP for RBAC";
            this.rSoPForRBACToolStripMenuItem.Click += new System.EventHandler(this.rSoPForRBACToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(206, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.checkForUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // busyText
            // 
            this.busyText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.busyText.AutoSize = false;
            this.busyText.BackColor = System.Drawing.SystemColors.Window;
            this.busyText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.busyText.ForeColor = System.Drawing.Color.Red;
            this.busyText.Name = "busyText";
            this.busyText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.busyText.Size = new System.Drawing.Size(31, 14);
            this.busyText.Text = "Busy";
            this.busyText.Visible = false;
            // 
            // topRolesContextMenu
            // 
            this.topRolesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newUnScopedTopLevelRoleToolStripMenuItem});
            this.topRolesContextMenu.Name = "topRolesContextMenu";
            this.topRolesContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.topRolesContextMenu.ShowImageMargin = false;
            this.topRolesContextMenu.Size = new System.Drawing.Size(205, 26);
            // 
            // newUnScopedTopLevelRoleToolStripMenuItem
            // 
            this.newUnScopedTopLevelRoleToolStripMenuItem.Name = "newUnScopedTopLevelRoleToolStripMenuItem";
            this.newUnScopedTopLevelRoleToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.newUnScopedTopLevelRoleToolStripMenuItem.Text = "New UnScopedTopLevel Role";
            this.newUnScopedTopLevelRoleToolStripMenuItem.Click += new System.EventHandler(this.newUnScopedTopLevelRoleToolStripMenuItem_Click);
            // 
            // unScopedRolesContextMenu
            // 
            this.unScopedRolesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRoleEntryToolStripMenuItem,
            this.newRoleFromHereToolStripMenuItem,
            this.createAssignmentUnScopedToolStripMenuItem1,
            this.removeRoleToolStripMenuItem2});
            this.unScopedRolesContextMenu.Name = "unScopedRolesContextMenu";
            this.unScopedRolesContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.unScopedRolesContextMenu.ShowImageMargin = false;
            this.unScopedRolesContextMenu.Size = new System.Drawing.Size(159, 92);
            // 
            // addRoleEntryToolStripMenuItem
            // 
            this.addRoleEntryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scriptToolStripMenuItem,
            this.nonExchangeCmdletToolStripMenuItem});
            this.addRoleEntryToolStripMenuItem.Name = "addRoleEntryToolStripMenuItem";
            this.addRoleEntryToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.addRoleEntryToolStripMenuItem.Text = "Add Role Entry";
            // 
            // scriptToolStripMenuItem
            // 
            this.scriptToolStripMenuItem.Name = "scriptToolStripMenuItem";
            this.scriptToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.scriptToolStripMenuItem.Text = "Script";
            this.scriptToolStripMenuItem.Click += new System.EventHandler(this.scriptToolStripMenuItem_Click);
            // 
            // nonExchangeCmdletToolStripMenuItem
            // 
            this.nonExchangeCmdletToolStripMenuItem.Name = "nonExchangeCmdletToolStripMenuItem";
            this.nonExchangeCmdletToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.nonExchangeCmdletToolStripMenuItem.Text = "non-Exchange cmdlet";
            this.nonExchangeCmdletToolStripMenuItem.Click += new System.EventHandler(this.nonExchangeCmdletToolStripMenuItem_Click);
            // 
            // newRoleFromHereToolStripMenuItem
            // 
            this.newRoleFromHereToolStripMenuItem.Name = "newRoleFromHereToolStripMenuItem";
            this.newRoleFromHereToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.newRoleFromHereToolStripMenuItem.Text = "New Role From Here";
            this.newRoleFromHereToolStripMenuItem.Click += new System.EventHandler(this.newRoleFromHereToolStripMenuItem_Click);
            // 
            // createAssignmentUnScopedToolStripMenuItem1
            // 
            this.createAssignmentUnScopedToolStripMenuItem1.Name = "createAssignmentUnScopedToolStripMenuItem1";
            this.createAssignmentUnScopedToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.createAssignmentUnScopedToolStripMenuItem1.Text = "Create Assignment";
            this.createAssignmentUnScopedToolStripMenuItem1.Click += new System.EventHandler(this.createAssignmentUnScopedToolStripMenuItem1_Click);
            // 
            // removeRoleToolStripMenuItem2
            // 
            this.removeRoleToolStripMenuItem2.Name = "removeRoleToolStripMenuItem2";
            this.removeRoleToolStripMenuItem2.Size = new System.Drawing.Size(158, 22);
            this.removeRoleToolStripMenuItem2.Text = "Remove Role";
            this.removeRoleToolStripMenuItem2.Click += new System.EventHandler(this.removeRoleToolStripMenuItem2_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cmdletFiltertextBox,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.cmdletParametersFiltertextBox,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.buttonManagementRole,
            this.toolStripSeparator3,
            this.buttonAssignment,
            this.toolStripSeparator4,
            this.buttonRoles,
            this.toolStripSeparator5,
            this.buttonScopes,
            this.toolStripSeparator8,
            this.buttonRun});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(645, 25);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel1.Text = "cmdlet";
            // 
            // cmdletFiltertextBox
            // 
            this.cmdletFiltertextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmdletFiltertextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmdletFiltertextBox.Name = "cmdletFiltertextBox";
            this.cmdletFiltertextBox.Size = new System.Drawing.Size(175, 25);
            this.cmdletFiltertextBox.Text = "none";
            this.cmdletFiltertextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdletFiltertextBox_MouseDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(61, 22);
            this.toolStripLabel2.Text = "Parameter";
            // 
            // cmdletParametersFiltertextBox
            // 
            this.cmdletParametersFiltertextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmdletParametersFiltertextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmdletParametersFiltertextBox.Name = "cmdletParametersFiltertextBox";
            this.cmdletParametersFiltertextBox.Size = new System.Drawing.Size(147, 25);
            this.cmdletParametersFiltertextBox.Text = "none";
            this.cmdletParametersFiltertextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdletParametersFiltertextBox_MouseDown);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Filter";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonManagementRole
            // 
            this.buttonManagementRole.CheckOnClick = true;
            this.buttonManagementRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonManagementRole.Image = ((System.Drawing.Image)(resources.GetObject("buttonManagementRole.Image")));
            this.buttonManagementRole.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonManagementRole.Name = "buttonManagementRole";
            this.buttonManagementRole.Size = new System.Drawing.Size(23, 22);
            this.buttonManagementRole.Text = "Show Management Roles";
            this.buttonManagementRole.Click += new System.EventHandler(this.buttonManagementRole_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonAssignment
            // 
            this.buttonAssignment.CheckOnClick = true;
            this.buttonAssignment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAssignment.Image = ((System.Drawing.Image)(resources.GetObject("buttonAssignment.Image")));
            this.buttonAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAssignment.Name = "buttonAssignment";
            this.buttonAssignment.Size = new System.Drawing.Size(23, 22);
            this.buttonAssignment.Text = "Show Assignment Policies";
            this.buttonAssignment.Click += new System.EventHandler(this.buttonAssignment_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonRoles
            // 
            this.buttonRoles.CheckOnClick = true;
            this.buttonRoles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRoles.Image = ((System.Drawing.Image)(resources.GetObject("buttonRoles.Image")));
            this.buttonRoles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRoles.Name = "buttonRoles";
            this.buttonRoles.Size = new System.Drawing.Size(23, 22);
            this.buttonRoles.Text = "Show Role Groups";
            this.buttonRoles.Click += new System.EventHandler(this.buttonRoles_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonScopes
            // 
            this.buttonScopes.CheckOnClick = true;
            this.buttonScopes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonScopes.Image = ((System.Drawing.Image)(resources.GetObject("buttonScopes.Image")));
            this.buttonScopes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonScopes.Name = "buttonScopes";
            this.buttonScopes.Size = new System.Drawing.Size(23, 22);
            this.buttonScopes.Text = "Show Management Scopes";
            this.buttonScopes.Click += new System.EventHandler(this.buttonScopes_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonRun
            // 
            this.buttonRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRun.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.buttonRun.Image = ((System.Drawing.Image)(resources.GetObject("buttonRun.Image")));
            this.buttonRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(43, 22);
            this.buttonRun.Text = "SAVE!";
            this.buttonRun.Visible = false;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // policyContextMenu
            // 
            this.policyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removePolicyToolStripMenuItem,
            this.makeDefaultToolStripMenuItem});
            this.policyContextMenu.Name = "policyContextMenu";
            this.policyContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.policyContextMenu.ShowImageMargin = false;
            this.policyContextMenu.Size = new System.Drawing.Size(128, 48);
            // 
            // removePolicyToolStripMenuItem
            // 
            this.removePolicyToolStripMenuItem.Name = "removePolicyToolStripMenuItem";
            this.removePolicyToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.removePolicyToolStripMenuItem.Text = "Remove Policy";
            this.removePolicyToolStripMenuItem.Click += new System.EventHandler(this.removePolicyToolStripMenuItem_Click);
            // 
            // makeDefaultToolStripMenuItem
            // 
            this.makeDefaultToolStripMenuItem.Name = "makeDefaultToolStripMenuItem";
            this.makeDefaultToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.makeDefaultToolStripMenuItem.Text = "Make Default";
            this.makeDefaultToolStripMenuItem.Click += new System.EventHandler(this.makeDefaultToolStripMenuItem_Click);
            // 
            // newPolicyContextMenu
            // 
            this.newPolicyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newPolicyToolStripMenuItem});
            this.newPolicyContextMenu.Name = "newPolicyContextMenu";
            this.newPolicyContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.newPolicyContextMenu.ShowImageMargin = false;
            this.newPolicyContextMenu.Size = new System.Drawing.Size(109, 26);
            // 
            // newPolicyToolStripMenuItem
            // 
            this.newPolicyToolStripMenuItem.Name = "newPolicyToolStripMenuItem";
            this.newPolicyToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.newPolicyToolStripMenuItem.Text = "New Policy";
            this.newPolicyToolStripMenuItem.Click += new System.EventHandler(this.newPolicyToolStripMenuItem_Click);
            // 
            // newRoleGroupContextMenu
            // 
            this.newRoleGroupContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newRoleGroupToolStripMenuItem,
            this.newLinkedRoleGroupToolStripMenuItem});
            this.newRoleGroupContextMenu.Name = "newRoleGroupContextMenu";
            this.newRoleGroupContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.newRoleGroupContextMenu.ShowImageMargin = false;
            this.newRoleGroupContextMenu.Size = new System.Drawing.Size(174, 48);
            // 
            // newRoleGroupToolStripMenuItem
            // 
            this.newRoleGroupToolStripMenuItem.Name = "newRoleGroupToolStripMenuItem";
            this.newRoleGroupToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.newRoleGroupToolStripMenuItem.Text = "New Role Group";
            this.newRoleGroupToolStripMenuItem.Click += new System.EventHandler(this.newRoleGroupToolStripMenuItem_Click);
            // 
            // newLinkedRoleGroupToolStripMenuItem
            // 
            this.newLinkedRoleGroupToolStripMenuItem.Name = "newLinkedRoleGroupToolStripMenuItem";
            this.newLinkedRoleGroupToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.newLinkedRoleGroupToolStripMenuItem.Text = "New Linked Role Group";
            // 
            // groupsContextMenu
            // 
            this.groupsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMemberToolStripMenuItem,
            this.removeRoleGroupToolStripMenuItem});
            this.groupsContextMenu.Name = "contextMenuStrip1";
            this.groupsContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.groupsContextMenu.ShowImageMargin = false;
            this.groupsContextMenu.Size = new System.Drawing.Size(155, 48);
            // 
            // addMemberToolStripMenuItem
            // 
            this.addMemberToolStripMenuItem.Name = "addMemberToolStripMenuItem";
            this.addMemberToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.addMemberToolStripMenuItem.Text = "Add Member";
            this.addMemberToolStripMenuItem.Click += new System.EventHandler(this.addMemberToolStripMenuItem_Click);
            // 
            // removeRoleGroupToolStripMenuItem
            // 
            this.removeRoleGroupToolStripMenuItem.Name = "removeRoleGroupToolStripMenuItem";
            this.removeRoleGroupToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.removeRoleGroupToolStripMenuItem.Text = "Remove Role Group";
            this.removeRoleGroupToolStripMenuItem.Click += new System.EventHandler(this.removeRoleGroupToolStripMenuItem_Click);
            // 
            // newScopeContextMenu
            // 
            this.newScopeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newManagementScopeToolStripMenuItem});
            this.newScopeContextMenu.Name = "newScopeContextMenu";
            this.newScopeContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.newScopeContextMenu.ShowImageMargin = false;
            this.newScopeContextMenu.Size = new System.Drawing.Size(183, 26);
            // 
            // newManagementScopeToolStripMenuItem
            // 
            this.newManagementScopeToolStripMenuItem.Name = "newManagementScopeToolStripMenuItem";
            this.newManagementScopeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.newManagementScopeToolStripMenuItem.Text = "New Management Scope";
            this.newManagementScopeToolStripMenuItem.Click += new System.EventHandler(this.newManagementScopeToolStripMenuItem_Click);
            // 
            // removeScopeContextMenu
            // 
            this.removeScopeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setManagementScopeToolStripMenuItem,
            this.removeManagementScopeToolStripMenuItem});
            this.removeScopeContextMenu.Name = "removeScopeContextMenu";
            this.removeScopeContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.removeScopeContextMenu.ShowImageMargin = false;
            this.removeScopeContextMenu.Size = new System.Drawing.Size(202, 48);
            // 
            // setManagementScopeToolStripMenuItem
            // 
            this.setManagementScopeToolStripMenuItem.Name = "setManagementScopeToolStripMenuItem";
            this.setManagementScopeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.setManagementScopeToolStripMenuItem.Text = "Set Management Scope";
            this.setManagementScopeToolStripMenuItem.Click += new System.EventHandler(this.setManagementScopeToolStripMenuItem_Click);
            // 
            // removeManagementScopeToolStripMenuItem
            // 
            this.removeManagementScopeToolStripMenuItem.Name = "removeManagementScopeToolStripMenuItem";
            this.removeManagementScopeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.removeManagementScopeToolStripMenuItem.Text = "Remove Management Scope";
            this.removeManagementScopeToolStripMenuItem.Click += new System.EventHandler(this.removeManagementScopeToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 422);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.checkedListBoxRoleEntryParams);
            this.Controls.Add(this.checkedListBoxRoleEntries);
            this.Controls.Add(this.treeRoles);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.treeAssignments);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "RBAC Manager R2";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.RolesContextMenu.ResumeLayout(false);
            this.customRolesContextMenu.ResumeLayout(false);
            this.assignmentContextMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.topRolesContextMenu.ResumeLayout(false);
            this.unScopedRolesContextMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.policyContextMenu.ResumeLayout(false);
            this.newPolicyContextMenu.ResumeLayout(false);
            this.newRoleGroupContextMenu.ResumeLayout(false);
            this.groupsContextMenu.ResumeLayout(false);
            this.newScopeContextMenu.ResumeLayout(false);
            this.removeScopeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeRoles;
        private System.Windows.Forms.CheckedListBox checkedListBoxRoleEntries;
        private System.Windows.Forms.ContextMenuStrip RolesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newRoleToolStripMenuItem;
        private System.Windows.Forms.CheckedListBox checkedListBoxRoleEntryParams;
        private System.Windows.Forms.ContextMenuStrip customRolesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem createAssignment1ToolStripMenuItem;
        private System.Windows.Forms.TreeView treeAssignments;
        private System.Windows.Forms.ToolStripMenuItem removeRoleToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip assignmentContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeAssignmentToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip topRolesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newUnScopedTopLevelRoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createAssignmentToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip unScopedRolesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem createAssignmentUnScopedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeRoleToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem showRBACEditorLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRoleEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nonExchangeCmdletToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newRoleFromHereToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripTextBox cmdletFiltertextBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox cmdletParametersFiltertextBox;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton buttonManagementRole;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton buttonAssignment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton buttonRoles;
        private System.Windows.Forms.ContextMenuStrip policyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removePolicyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip newPolicyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newPolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeDefaultToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip newRoleGroupContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newRoleGroupToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip groupsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeRoleGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newLinkedRoleGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMemberToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton buttonScopes;
        private System.Windows.Forms.ContextMenuStrip newScopeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newManagementScopeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip removeScopeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeManagementScopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setManagementScopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rSoPForRBACToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox busyText;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton buttonRun;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametersWindowToolStripMenuItem;
    }
}
