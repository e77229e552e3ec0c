using System;

namespace RBAC_Manager
{
    public partial class Form19
    {

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form19));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            toolStripButton13.Click += new EventHandler(toolStripButton13_Click);
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3.Click += new EventHandler(toolStripButton3_Click);
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4.Click += new EventHandler(toolStripButton4_Click);
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            toolStripButton5.Click += new EventHandler(toolStripButton5_Click);
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton6.Click += new EventHandler(toolStripButton6_Click);
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripButton7.Click += new EventHandler(toolStripButton7_Click);
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            toolStripButton8.Click += new EventHandler(toolStripButton8_Click);
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            toolStripButton9.Click += new EventHandler(toolStripButton9_Click);
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            toolStripButton10.Click += new EventHandler(toolStripButton10_Click);
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            toolStripButton11.Click += new EventHandler(toolStripButton11_Click);
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            toolStripButton12.Click += new EventHandler(toolStripButton12_Click);
            adminDisplayNameButton = new System.Windows.Forms.Button();
            adminDisplayNameButton.Click += new EventHandler(adminDisplayNameButton_Click);
            allowFileRestoreButton = new System.Windows.Forms.Button();
            allowFileRestoreButton.Click += new EventHandler(allowFileRestoreButton_Click);
            backgroundDatabaseMaintenanceButton = new System.Windows.Forms.Button();
            backgroundDatabaseMaintenanceButton.Click += new EventHandler(backgroundDatabaseMaintenanceButton_Click);
            circularLoggingEnabledButton = new System.Windows.Forms.Button();
            circularLoggingEnabledButton.Click += new EventHandler(circularLoggingEnabledButton_Click);
            databaseCreatedButton = new System.Windows.Forms.Button();
            databaseCreatedButton.Click += new EventHandler(databaseCreatedButton_Click);
            deletedItemRetentionButton = new System.Windows.Forms.Button();
            deletedItemRetentionButton.Click += new EventHandler(deletedItemRetentionButton_Click);
            descriptionButton = new System.Windows.Forms.Button();
            descriptionButton.Click += new EventHandler(descriptionButton_Click);
            distinguishedNameButton = new System.Windows.Forms.Button();
            distinguishedNameButton.Click += new EventHandler(distinguishedNameButton_Click);
            edbFilePathButton = new System.Windows.Forms.Button();
            edbFilePathButton.Click += new EventHandler(edbFilePathButton_Click);
            eventHistoryRetentionPeriodButton = new System.Windows.Forms.Button();
            eventHistoryRetentionPeriodButton.Click += new EventHandler(eventHistoryRetentionPeriodButton_Click);
            exchangeLegacyDNButton = new System.Windows.Forms.Button();
            exchangeLegacyDNButton.Click += new EventHandler(exchangeLegacyDNButton_Click);
            exchangeVersionButton = new System.Windows.Forms.Button();
            exchangeVersionButton.Click += new EventHandler(exchangeVersionButton_Click);
            guidButton = new System.Windows.Forms.Button();
            guidButton.Click += new EventHandler(guidButton_Click);
            issueWarningQuotaButton = new System.Windows.Forms.Button();
            issueWarningQuotaButton.Click += new EventHandler(issueWarningQuotaButton_Click);
            logFilePrefixButton = new System.Windows.Forms.Button();
            logFilePrefixButton.Click += new EventHandler(logFilePrefixButton_Click);
            logFileSizeButton = new System.Windows.Forms.Button();
            logFileSizeButton.Click += new EventHandler(logFileSizeButton_Click);
            logFolderPathButton = new System.Windows.Forms.Button();
            logFolderPathButton.Click += new EventHandler(logFolderPathButton_Click);
            masterServerOrAvailabilityGroupButton = new System.Windows.Forms.Button();
            masterServerOrAvailabilityGroupButton.Click += new EventHandler(masterServerOrAvailabilityGroupButton_Click);
            mountAtStartupButton = new System.Windows.Forms.Button();
            mountAtStartupButton.Click += new EventHandler(mountAtStartupButton_Click);
            nameButton = new System.Windows.Forms.Button();
            nameButton.Click += new EventHandler(nameButton_Click);
            objectCategoryButton = new System.Windows.Forms.Button();
            objectCategoryButton.Click += new EventHandler(objectCategoryButton_Click);
            objectClassButton = new System.Windows.Forms.Button();
            objectClassButton.Click += new EventHandler(objectClassButton_Click);
            publicFolderDatabaseButton = new System.Windows.Forms.Button();
            publicFolderDatabaseButton.Click += new EventHandler(publicFolderDatabaseButton_Click);
            retainDeletedItemsUntilBackupButton = new System.Windows.Forms.Button();
            retainDeletedItemsUntilBackupButton.Click += new EventHandler(retainDeletedItemsUntilBackupButton_Click);
            serverButton = new System.Windows.Forms.Button();
            serverButton.Click += new EventHandler(serverButton_Click);
            whenChangedButton = new System.Windows.Forms.Button();
            whenChangedButton.Click += new EventHandler(whenChangedButton_Click);
            whenChangedUTCButton = new System.Windows.Forms.Button();
            whenChangedUTCButton.Click += new EventHandler(whenChangedUTCButton_Click);
            whenCreatedButton = new System.Windows.Forms.Button();
            whenCreatedButton.Click += new EventHandler(whenCreatedButton_Click);
            whenCreatedUTCButton = new System.Windows.Forms.Button();
            whenCreatedUTCButton.Click += new EventHandler(whenCreatedUTCButton_Click);
            okButton = new System.Windows.Forms.Button();
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton = new System.Windows.Forms.Button();
            cancelButton.Click += new EventHandler(cancelButton_Click);
            opathTextBox = new System.Windows.Forms.TextBox();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, toolStripSeparator1, toolStripButton2, toolStripSeparator2, toolStripButton13, toolStripSeparator12, toolStripButton3, toolStripSeparator3, toolStripButton4, toolStripSeparator4, toolStripButton5, toolStripSeparator5, 
        toolStripButton6, toolStripSeparator6, toolStripButton7, toolStripSeparator7, toolStripButton8, toolStripSeparator8, toolStripButton9, toolStripSeparator9, toolStripButton10, toolStripSeparator10, toolStripButton11, toolStripSeparator11, 
        toolStripButton12 });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(525, 25);
            toolStrip1.TabIndex = 32;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(33, 22);
            toolStripButton1.Text = "-and";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton2.Image = (System.Drawing.Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(25, 22);
            toolStripButton2.Text = "-or";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton13
            // 
            toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton13.Image = (System.Drawing.Image)resources.GetObject("toolStripButton13.Image");
            toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton13.Name = "toolStripButton13";
            toolStripButton13.Size = new System.Drawing.Size(31, 22);
            toolStripButton13.Text = "-not";
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton3.Image = (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
            toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new System.Drawing.Size(27, 22);
            toolStripButton3.Text = "-eq";
            toolStripButton3.ToolTipText = "equal";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton4
            // 
            toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton4.Image = (System.Drawing.Image)resources.GetObject("toolStripButton4.Image");
            toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new System.Drawing.Size(27, 22);
            toolStripButton4.Text = "-ne";
            toolStripButton4.ToolTipText = "not equal";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton5
            // 
            toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton5.Image = (System.Drawing.Image)resources.GetObject("toolStripButton5.Image");
            toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new System.Drawing.Size(23, 22);
            toolStripButton5.Text = "-lt";
            toolStripButton5.ToolTipText = "less than";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton6
            // 
            toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton6.Image = (System.Drawing.Image)resources.GetObject("toolStripButton6.Image");
            toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Size = new System.Drawing.Size(23, 22);
            toolStripButton6.Text = "-le";
            toolStripButton6.ToolTipText = "less equal";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton7
            // 
            toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton7.Image = (System.Drawing.Image)resources.GetObject("toolStripButton7.Image");
            toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Size = new System.Drawing.Size(25, 22);
            toolStripButton7.Text = "-gt";
            toolStripButton7.ToolTipText = "greater than";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton8
            // 
            toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton8.Image = (System.Drawing.Image)resources.GetObject("toolStripButton8.Image");
            toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton8.Name = "toolStripButton8";
            toolStripButton8.Size = new System.Drawing.Size(27, 22);
            toolStripButton8.Text = "-ge";
            toolStripButton8.ToolTipText = "greater equal";
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton9
            // 
            toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton9.Image = (System.Drawing.Image)resources.GetObject("toolStripButton9.Image");
            toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton9.Name = "toolStripButton9";
            toolStripButton9.Size = new System.Drawing.Size(30, 22);
            toolStripButton9.Text = "-like";
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton10
            // 
            toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton10.Image = (System.Drawing.Image)resources.GetObject("toolStripButton10.Image");
            toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton10.Name = "toolStripButton10";
            toolStripButton10.Size = new System.Drawing.Size(46, 22);
            toolStripButton10.Text = "-notlike";
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton11
            // 
            toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton11.Image = (System.Drawing.Image)resources.GetObject("toolStripButton11.Image");
            toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton11.Name = "toolStripButton11";
            toolStripButton11.Size = new System.Drawing.Size(23, 22);
            toolStripButton11.Text = "(";
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton12
            // 
            toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButton12.Image = (System.Drawing.Image)resources.GetObject("toolStripButton12.Image");
            toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton12.Name = "toolStripButton12";
            toolStripButton12.Size = new System.Drawing.Size(23, 22);
            toolStripButton12.Text = ")";
            // 
            // adminDisplayNameButton
            // 
            adminDisplayNameButton.Location = new System.Drawing.Point(3, 39);
            adminDisplayNameButton.Name = "adminDisplayNameButton";
            adminDisplayNameButton.Size = new System.Drawing.Size(169, 23);
            adminDisplayNameButton.TabIndex = 1;
            adminDisplayNameButton.Text = "AdminDisplayName";
            adminDisplayNameButton.UseVisualStyleBackColor = true;
            // 
            // allowFileRestoreButton
            // 
            allowFileRestoreButton.Location = new System.Drawing.Point(3, 68);
            allowFileRestoreButton.Name = "allowFileRestoreButton";
            allowFileRestoreButton.Size = new System.Drawing.Size(169, 23);
            allowFileRestoreButton.TabIndex = 2;
            allowFileRestoreButton.Text = "AllowFileRestore";
            allowFileRestoreButton.UseVisualStyleBackColor = true;
            // 
            // backgroundDatabaseMaintenanceButton
            // 
            backgroundDatabaseMaintenanceButton.Location = new System.Drawing.Point(3, 97);
            backgroundDatabaseMaintenanceButton.Name = "backgroundDatabaseMaintenanceButton";
            backgroundDatabaseMaintenanceButton.Size = new System.Drawing.Size(169, 23);
            backgroundDatabaseMaintenanceButton.TabIndex = 3;
            backgroundDatabaseMaintenanceButton.Text = "BackgroundDatabaseMaintenance";
            backgroundDatabaseMaintenanceButton.UseVisualStyleBackColor = true;
            // 
            // circularLoggingEnabledButton
            // 
            circularLoggingEnabledButton.Location = new System.Drawing.Point(3, 126);
            circularLoggingEnabledButton.Name = "circularLoggingEnabledButton";
            circularLoggingEnabledButton.Size = new System.Drawing.Size(169, 23);
            circularLoggingEnabledButton.TabIndex = 4;
            circularLoggingEnabledButton.Text = "CircularLoggingEnabled";
            circularLoggingEnabledButton.UseVisualStyleBackColor = true;
            // 
            // databaseCreatedButton
            // 
            databaseCreatedButton.Location = new System.Drawing.Point(3, 155);
            databaseCreatedButton.Name = "databaseCreatedButton";
            databaseCreatedButton.Size = new System.Drawing.Size(169, 23);
            databaseCreatedButton.TabIndex = 5;
            databaseCreatedButton.Text = "DatabaseCreated";
            databaseCreatedButton.UseVisualStyleBackColor = true;
            // 
            // deletedItemRetentionButton
            // 
            deletedItemRetentionButton.Location = new System.Drawing.Point(3, 184);
            deletedItemRetentionButton.Name = "deletedItemRetentionButton";
            deletedItemRetentionButton.Size = new System.Drawing.Size(169, 23);
            deletedItemRetentionButton.TabIndex = 6;
            deletedItemRetentionButton.Text = "DeletedItemRetention";
            deletedItemRetentionButton.UseVisualStyleBackColor = true;
            // 
            // descriptionButton
            // 
            descriptionButton.Location = new System.Drawing.Point(3, 213);
            descriptionButton.Name = "descriptionButton";
            descriptionButton.Size = new System.Drawing.Size(169, 23);
            descriptionButton.TabIndex = 7;
            descriptionButton.Text = "Description";
            descriptionButton.UseVisualStyleBackColor = true;
            // 
            // distinguishedNameButton
            // 
            distinguishedNameButton.Location = new System.Drawing.Point(3, 242);
            distinguishedNameButton.Name = "distinguishedNameButton";
            distinguishedNameButton.Size = new System.Drawing.Size(169, 23);
            distinguishedNameButton.TabIndex = 8;
            distinguishedNameButton.Text = "DistinguishedName";
            distinguishedNameButton.UseVisualStyleBackColor = true;
            // 
            // edbFilePathButton
            // 
            edbFilePathButton.Location = new System.Drawing.Point(3, 271);
            edbFilePathButton.Name = "edbFilePathButton";
            edbFilePathButton.Size = new System.Drawing.Size(169, 23);
            edbFilePathButton.TabIndex = 9;
            edbFilePathButton.Text = "EdbFilePath";
            edbFilePathButton.UseVisualStyleBackColor = true;
            // 
            // eventHistoryRetentionPeriodButton
            // 
            eventHistoryRetentionPeriodButton.Location = new System.Drawing.Point(3, 300);
            eventHistoryRetentionPeriodButton.Name = "eventHistoryRetentionPeriodButton";
            eventHistoryRetentionPeriodButton.Size = new System.Drawing.Size(169, 23);
            eventHistoryRetentionPeriodButton.TabIndex = 10;
            eventHistoryRetentionPeriodButton.Text = "EventHistoryRetentionPeriod";
            eventHistoryRetentionPeriodButton.UseVisualStyleBackColor = true;
            // 
            // exchangeLegacyDNButton
            // 
            exchangeLegacyDNButton.Location = new System.Drawing.Point(178, 39);
            exchangeLegacyDNButton.Name = "exchangeLegacyDNButton";
            exchangeLegacyDNButton.Size = new System.Drawing.Size(169, 23);
            exchangeLegacyDNButton.TabIndex = 11;
            exchangeLegacyDNButton.Text = "ExchangeLegacyDN";
            exchangeLegacyDNButton.UseVisualStyleBackColor = true;
            // 
            // exchangeVersionButton
            // 
            exchangeVersionButton.Location = new System.Drawing.Point(178, 68);
            exchangeVersionButton.Name = "exchangeVersionButton";
            exchangeVersionButton.Size = new System.Drawing.Size(169, 23);
            exchangeVersionButton.TabIndex = 12;
            exchangeVersionButton.Text = "ExchangeVersion";
            exchangeVersionButton.UseVisualStyleBackColor = true;
            // 
            // guidButton
            // 
            guidButton.Location = new System.Drawing.Point(178, 97);
            guidButton.Name = "guidButton";
            guidButton.Size = new System.Drawing.Size(169, 23);
            guidButton.TabIndex = 13;
            guidButton.Text = "Guid";
            guidButton.UseVisualStyleBackColor = true;
            // 
            // issueWarningQuotaButton
            // 
            issueWarningQuotaButton.Location = new System.Drawing.Point(178, 126);
            issueWarningQuotaButton.Name = "issueWarningQuotaButton";
            issueWarningQuotaButton.Size = new System.Drawing.Size(169, 23);
            issueWarningQuotaButton.TabIndex = 14;
            issueWarningQuotaButton.Text = "IssueWarningQuota";
            issueWarningQuotaButton.UseVisualStyleBackColor = true;
            // 
            // logFilePrefixButton
            // 
            logFilePrefixButton.Location = new System.Drawing.Point(178, 155);
            logFilePrefixButton.Name = "logFilePrefixButton";
            logFilePrefixButton.Size = new System.Drawing.Size(169, 23);
            logFilePrefixButton.TabIndex = 15;
            logFilePrefixButton.Text = "LogFilePrefix";
            logFilePrefixButton.UseVisualStyleBackColor = true;
            // 
            // logFileSizeButton
            // 
            logFileSizeButton.Location = new System.Drawing.Point(178, 184);
            logFileSizeButton.Name = "logFileSizeButton";
            logFileSizeButton.Size = new System.Drawing.Size(169, 23);
            logFileSizeButton.TabIndex = 16;
            logFileSizeButton.Text = "LogFileSize";
            logFileSizeButton.UseVisualStyleBackColor = true;
            // 
            // logFolderPathButton
            // 
            logFolderPathButton.Location = new System.Drawing.Point(178, 213);
            logFolderPathButton.Name = "logFolderPathButton";
            logFolderPathButton.Size = new System.Drawing.Size(169, 23);
            logFolderPathButton.TabIndex = 17;
            logFolderPathButton.Text = "LogFolderPath";
            logFolderPathButton.UseVisualStyleBackColor = true;
            // 
            // masterServerOrAvailabilityGroupButton
            // 
            masterServerOrAvailabilityGroupButton.Location = new System.Drawing.Point(178, 242);
            masterServerOrAvailabilityGroupButton.Name = "masterServerOrAvailabilityGroupButton";
            masterServerOrAvailabilityGroupButton.Size = new System.Drawing.Size(169, 23);
            masterServerOrAvailabilityGroupButton.TabIndex = 18;
            masterServerOrAvailabilityGroupButton.Text = "MasterServerOrAvailabilityGroup";
            masterServerOrAvailabilityGroupButton.UseVisualStyleBackColor = true;
            // 
            // mountAtStartupButton
            // 
            mountAtStartupButton.Location = new System.Drawing.Point(178, 271);
            mountAtStartupButton.Name = "mountAtStartupButton";
            mountAtStartupButton.Size = new System.Drawing.Size(169, 23);
            mountAtStartupButton.TabIndex = 19;
            mountAtStartupButton.Text = "MountAtStartup";
            mountAtStartupButton.UseVisualStyleBackColor = true;
            // 
            // nameButton
            // 
            nameButton.Location = new System.Drawing.Point(178, 300);
            nameButton.Name = "nameButton";
            nameButton.Size = new System.Drawing.Size(169, 23);
            nameButton.TabIndex = 20;
            nameButton.Text = "Name";
            nameButton.UseVisualStyleBackColor = true;
            // 
            // objectCategoryButton
            // 
            objectCategoryButton.Location = new System.Drawing.Point(353, 39);
            objectCategoryButton.Name = "objectCategoryButton";
            objectCategoryButton.Size = new System.Drawing.Size(169, 23);
            objectCategoryButton.TabIndex = 21;
            objectCategoryButton.Text = "ObjectCategory";
            objectCategoryButton.UseVisualStyleBackColor = true;
            // 
            // objectClassButton
            // 
            objectClassButton.Location = new System.Drawing.Point(353, 68);
            objectClassButton.Name = "objectClassButton";
            objectClassButton.Size = new System.Drawing.Size(169, 23);
            objectClassButton.TabIndex = 22;
            objectClassButton.Text = "ObjectClass";
            objectClassButton.UseVisualStyleBackColor = true;
            // 
            // publicFolderDatabaseButton
            // 
            publicFolderDatabaseButton.Location = new System.Drawing.Point(353, 97);
            publicFolderDatabaseButton.Name = "publicFolderDatabaseButton";
            publicFolderDatabaseButton.Size = new System.Drawing.Size(169, 23);
            publicFolderDatabaseButton.TabIndex = 23;
            publicFolderDatabaseButton.Text = "PublicFolderDatabase";
            publicFolderDatabaseButton.UseVisualStyleBackColor = true;
            // 
            // retainDeletedItemsUntilBackupButton
            // 
            retainDeletedItemsUntilBackupButton.Location = new System.Drawing.Point(353, 126);
            retainDeletedItemsUntilBackupButton.Name = "retainDeletedItemsUntilBackupButton";
            retainDeletedItemsUntilBackupButton.Size = new System.Drawing.Size(169, 23);
            retainDeletedItemsUntilBackupButton.TabIndex = 24;
            retainDeletedItemsUntilBackupButton.Text = "RetainDeletedItemsUntilBackup";
            retainDeletedItemsUntilBackupButton.UseVisualStyleBackColor = true;
            // 
            // serverButton
            // 
            serverButton.Location = new System.Drawing.Point(353, 155);
            serverButton.Name = "serverButton";
            serverButton.Size = new System.Drawing.Size(169, 23);
            serverButton.TabIndex = 25;
            serverButton.Text = "Server";
            serverButton.UseVisualStyleBackColor = true;
            // 
            // whenChangedButton
            // 
            whenChangedButton.Location = new System.Drawing.Point(353, 184);
            whenChangedButton.Name = "whenChangedButton";
            whenChangedButton.Size = new System.Drawing.Size(169, 23);
            whenChangedButton.TabIndex = 26;
            whenChangedButton.Text = "WhenChanged";
            whenChangedButton.UseVisualStyleBackColor = true;
            // 
            // whenChangedUTCButton
            // 
            whenChangedUTCButton.Location = new System.Drawing.Point(353, 213);
            whenChangedUTCButton.Name = "whenChangedUTCButton";
            whenChangedUTCButton.Size = new System.Drawing.Size(169, 23);
            whenChangedUTCButton.TabIndex = 27;
            whenChangedUTCButton.Text = "WhenChangedUTC";
            whenChangedUTCButton.UseVisualStyleBackColor = true;
            // 
            // whenCreatedButton
            // 
            whenCreatedButton.Location = new System.Drawing.Point(353, 242);
            whenCreatedButton.Name = "whenCreatedButton";
            whenCreatedButton.Size = new System.Drawing.Size(169, 23);
            whenCreatedButton.TabIndex = 28;
            whenCreatedButton.Text = "WhenCreated";
            whenCreatedButton.UseVisualStyleBackColor = true;
            // 
            // whenCreatedUTCButton
            // 
            whenCreatedUTCButton.Location = new System.Drawing.Point(353, 271);
            whenCreatedUTCButton.Name = "whenCreatedUTCButton";
            whenCreatedUTCButton.Size = new System.Drawing.Size(169, 23);
            whenCreatedUTCButton.TabIndex = 29;
            whenCreatedUTCButton.Text = "WhenCreatedUTC";
            whenCreatedUTCButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(355, 414);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 30;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(437, 414);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 31;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // opathTextBox
            // 
            opathTextBox.Location = new System.Drawing.Point(3, 330);
            opathTextBox.Multiline = true;
            opathTextBox.Name = "opathTextBox";
            opathTextBox.Size = new System.Drawing.Size(519, 64);
            opathTextBox.TabIndex = 0;
            // 
            // Form19
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(525, 449);
            Controls.Add(opathTextBox);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(whenCreatedUTCButton);
            Controls.Add(whenCreatedButton);
            Controls.Add(whenChangedUTCButton);
            Controls.Add(whenChangedButton);
            Controls.Add(serverButton);
            Controls.Add(retainDeletedItemsUntilBackupButton);
            Controls.Add(publicFolderDatabaseButton);
            Controls.Add(objectClassButton);
            Controls.Add(objectCategoryButton);
            Controls.Add(nameButton);
            Controls.Add(mountAtStartupButton);
            Controls.Add(masterServerOrAvailabilityGroupButton);
            Controls.Add(logFolderPathButton);
            Controls.Add(logFileSizeButton);
            Controls.Add(logFilePrefixButton);
            Controls.Add(issueWarningQuotaButton);
            Controls.Add(guidButton);
            Controls.Add(exchangeVersionButton);
            Controls.Add(exchangeLegacyDNButton);
            Controls.Add(eventHistoryRetentionPeriodButton);
            Controls.Add(edbFilePathButton);
            Controls.Add(distinguishedNameButton);
            Controls.Add(descriptionButton);
            Controls.Add(deletedItemRetentionButton);
            Controls.Add(databaseCreatedButton);
            Controls.Add(circularLoggingEnabledButton);
            Controls.Add(backgroundDatabaseMaintenanceButton);
            Controls.Add(allowFileRestoreButton);
            Controls.Add(adminDisplayNameButton);
            Controls.Add(toolStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form19";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "OPATH Builder for Filterable Database Properties";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button adminDisplayNameButton;
        private System.Windows.Forms.Button allowFileRestoreButton;
        private System.Windows.Forms.Button backgroundDatabaseMaintenanceButton;
        private System.Windows.Forms.Button circularLoggingEnabledButton;
        private System.Windows.Forms.Button databaseCreatedButton;
        private System.Windows.Forms.Button deletedItemRetentionButton;
        private System.Windows.Forms.Button descriptionButton;
        private System.Windows.Forms.Button distinguishedNameButton;
        private System.Windows.Forms.Button edbFilePathButton;
        private System.Windows.Forms.Button eventHistoryRetentionPeriodButton;
        private System.Windows.Forms.Button exchangeLegacyDNButton;
        private System.Windows.Forms.Button exchangeVersionButton;
        private System.Windows.Forms.Button guidButton;
        private System.Windows.Forms.Button issueWarningQuotaButton;
        private System.Windows.Forms.Button logFilePrefixButton;
        private System.Windows.Forms.Button logFileSizeButton;
        private System.Windows.Forms.Button logFolderPathButton;
        private System.Windows.Forms.Button masterServerOrAvailabilityGroupButton;
        private System.Windows.Forms.Button mountAtStartupButton;
        private System.Windows.Forms.Button nameButton;
        private System.Windows.Forms.Button objectCategoryButton;
        private System.Windows.Forms.Button objectClassButton;
        private System.Windows.Forms.Button publicFolderDatabaseButton;
        private System.Windows.Forms.Button retainDeletedItemsUntilBackupButton;
        private System.Windows.Forms.Button serverButton;
        private System.Windows.Forms.Button whenChangedButton;
        private System.Windows.Forms.Button whenChangedUTCButton;
        private System.Windows.Forms.Button whenCreatedButton;
        private System.Windows.Forms.Button whenCreatedUTCButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        public System.Windows.Forms.TextBox opathTextBox;
    }
}
