/*
 * Lets the user compose an OPATH filter string for database properties by clicking buttons that
 * splice property names, comparison and logical operators, and parentheses into opathTextBox, then
 * reports through the cancelled flag whether the dialog was confirmed. Every Click handler is
 * wired in InitializeComponent and works only on opathTextBox's Text and SelectionStart, which is
 * the only state they share. Most handlers follow one rule: a caret at position 0 appends the
 * token to the end, and any other caret inserts it at the caret. The -and, -or and -not handlers
 * add a quote-aware step that tries to place the operator after a quoted value. A caller can read
 * the public cancelled field and opathTextBox once the form has closed.
 */
using System;
using System.Windows.Forms;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Runtime.InteropServices;

namespace RBAC_Manager
{
    public partial class Form19 : Form
    {
        public Form19()
        {
            // Builds every control and attaches all the Click handlers below; no handler can fire
            // before this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Starts true, so closing the window any way other than the OK button, such as the
        /// title-bar close box, which runs neither button handler, still reads as cancelled.
        /// </summary>
        public bool cancelled = true;

        private void okButton_Click(object sender, EventArgs e)
        {
            // Cleared before closing so the flag is already false when code waiting on the form
            // resumes.
            this.cancelled = false;
            // Closing goes through the static Form.ActiveForm rather than this, so it acts on
            // whichever form holds activation at the moment of the click.
            ActiveForm.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Set again even though it starts true, so a form reused after an earlier OK still
            // reports cancelled.
            this.cancelled = true;
            ActiveForm.Close();
        }

        /// <summary>
        /// Only SelectionStart is read: selection length is ignored, so highlighted text is kept
        /// and the name goes in front of it.
        /// </summary>
        private void adminDisplayNameButton_Click(object sender, EventArgs e)
        {
            // A caret at 0 cannot be told apart from "no position chosen", so even in non-empty
            // text the name goes to the end: with "Guid " and the caret at 0 the result is "Guid
            // AdminDisplayName ".
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "AdminDisplayName ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "AdminDisplayName ");
            }

        }

        /// <summary>
        /// Each inserted name carries one trailing space, so two clicks on an empty box, the first
        /// with this button, give "AllowFileRestore " followed by the next name with a space
        /// between them.
        /// </summary>
        private void allowFileRestoreButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "AllowFileRestore ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "AllowFileRestore ");
            }

        }

        /// <summary>
        /// No space is added before the name: with "Name" and the caret at 4, the result is
        /// "NameBackgroundDatabaseMaintenance ".
        /// </summary>
        private void backgroundDatabaseMaintenanceButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "BackgroundDatabaseMaintenance ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "BackgroundDatabaseMaintenance ");
            }

        }

        /// <summary>
        /// String.Insert returns a new string, so the box only changes when that result is assigned
        /// back to Text.
        /// </summary>
        private void circularLoggingEnabledButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "CircularLoggingEnabled ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "CircularLoggingEnabled ");
            }

        }

        /// <summary>
        /// Insert needs SelectionStart no greater than Text.Length, which a caret position inside
        /// the box keeps.
        /// </summary>
        private void databaseCreatedButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "DatabaseCreated ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "DatabaseCreated ");
            }

        }

        private void deletedItemRetentionButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "DeletedItemRetention ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "DeletedItemRetention ");
            }

        }

        /// <summary>
        /// With "Name -eq" and the caret at 5, after "Name ", Insert(5, "Description ") gives "Name
        /// Description -eq".
        /// </summary>
        private void descriptionButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "Description ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "Description ");
            }

        }

        private void distinguishedNameButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "DistinguishedName ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "DistinguishedName ");
            }

        }

        /// <summary>
        /// The whole Text is replaced on each click rather than written through the selection.
        /// </summary>
        private void edbFilePathButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "EdbFilePath ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "EdbFilePath ");
            }

        }

        private void eventHistoryRetentionPeriodButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "EventHistoryRetentionPeriod ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "EventHistoryRetentionPeriod ");
            }

        }

        private void exchangeLegacyDNButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "ExchangeLegacyDN ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "ExchangeLegacyDN ");
            }

        }

        private void exchangeVersionButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "ExchangeVersion ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "ExchangeVersion ");
            }

        }

        /// <summary>
        /// Same append-or-insert rule; with "Name -eq" and the caret at 5 the result is "Name Guid
        /// -eq".
        /// </summary>
        private void guidButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "Guid ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "Guid ");
            }

        }

        private void issueWarningQuotaButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "IssueWarningQuota ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "IssueWarningQuota ");
            }

        }

        private void logFilePrefixButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "LogFilePrefix ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "LogFilePrefix ");
            }

        }

        private void logFileSizeButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "LogFileSize ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "LogFileSize ");
            }

        }

        /// <summary>
        /// The token is a fixed literal; nothing checks whether a name or operator already sits at
        /// the caret.
        /// </summary>
        private void logFolderPathButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "LogFolderPath ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "LogFolderPath ");
            }

        }

        private void masterServerOrAvailabilityGroupButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "MasterServerOrAvailabilityGroup ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "MasterServerOrAvailabilityGroup ");
            }

        }

        private void mountAtStartupButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "MountAtStartup ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "MountAtStartup ");
            }

        }

        /// <summary>
        /// On an empty box SelectionStart is 0, so the first click always takes the append path and
        /// the text becomes "Name ".
        /// </summary>
        private void nameButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "Name ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "Name ");
            }

        }

        private void objectCategoryButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "ObjectCategory ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "ObjectCategory ");
            }

        }

        private void objectClassButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "ObjectClass ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "ObjectClass ");
            }

        }

        /// <summary>
        /// Same rule as the other property buttons; only the literal differs.
        /// </summary>
        private void publicFolderDatabaseButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "PublicFolderDatabase ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "PublicFolderDatabase ");
            }

        }

        private void retainDeletedItemsUntilBackupButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "RetainDeletedItemsUntilBackup ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "RetainDeletedItemsUntilBackup ");
            }

        }

        private void serverButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "Server ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "Server ");
            }

        }

        /// <summary>
        /// WhenChanged and WhenChangedUTC are separate tokens with separate handlers.
        /// </summary>
        private void whenChangedButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "WhenChanged ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "WhenChanged ");
            }

        }

        private void whenChangedUTCButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "WhenChangedUTC ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "WhenChangedUTC ");
            }

        }

        private void whenCreatedButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "WhenCreated ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "WhenCreated ");
            }

        }

        /// <summary>
        /// Last property button; the literal matches the button caption set in InitializeComponent.
        /// </summary>
        private void whenCreatedUTCButton_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "WhenCreatedUTC ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "WhenCreatedUTC ");
            }

        }

        /// <summary>
        /// Runs three separate if statements, not an if/else chain, and each one re-reads
        /// SelectionStart and Text, so an earlier step that reassigned Text can change what the
        /// later steps see.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Caret at 0 appends "-and " at the end, the same rule as the property buttons.
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-and ";
            }

            // Requires Text.Length of at least SelectionStart + 2, which keeps both
            // Substring(SelectionStart, 1) and Insert at SelectionStart + 2 in range; with text
            // "\"\"" and the caret at 1, 2 > 2 fails and this step is skipped.
            if (opathTextBox.Text.Length > opathTextBox.SelectionStart + 1)
            {
                // With "Name -eq \"\" " (length 12) and the caret at 10, between the quotes a
                // comparison button leaves, the character at 10 is the closing quote, so "-and "
                // goes in at 12, past that quote and its trailing space, giving "Name -eq \"\"
                // -and ".
                if (opathTextBox.Text.Substring(opathTextBox.SelectionStart, 1) == "\"")
                {
                    // cursor within the quotes, add after the quotes addition
                    opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart + 2, "-and ");
                }
            }

            // Evaluated after the steps above, with SelectionStart read as it stands after any
            // Text reassignment there, so whether it also inserts depends on the caret at that
            // point.
            if (opathTextBox.SelectionStart != 0)
            {
                // add at cursor if the selection isn't begining of the text box
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-and ");
            }
        }

        /// <summary>
        /// Same three sequential checks as the -and handler, with "-or " as the token.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-or ";
            }

            if (opathTextBox.Text.Length > opathTextBox.SelectionStart + 1)
            {
                // With "Name -eq \"\" " and the caret at 9, just before the opening quote, 12 > 10
                // holds and "-or " goes in at 11, between the closing quote and the trailing
                // space, giving "Name -eq \"\"-or  ".
                if (opathTextBox.Text.Substring(opathTextBox.SelectionStart, 1) == "\"")
                {
                    // cursor within the quotes, add after the quotes addition
                    opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart + 2, "-or ");
                }
            }

            if (opathTextBox.SelectionStart != 0)
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-or ");
            }
        }

        /// <summary>
        /// Same three sequential checks as the -and and -or handlers, with "-not " as the token.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-not ";
            }

            if (opathTextBox.Text.Length > opathTextBox.SelectionStart + 1)
            {
                // Only a double quote at the caret triggers the +2 placement; a caret on any other
                // character falls through to the insert at the caret.
                if (opathTextBox.Text.Substring(opathTextBox.SelectionStart, 1) == "\"")
                {
                    // cursor within the quotes, add after the quotes addition
                    opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart + 2, "-not ");
                }
            }

            if (opathTextBox.SelectionStart != 0)
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-not ");
            }
        }

        /// <summary>
        /// A single if/else: the operator is followed by an empty pair of double quotes and a
        /// space, so with "Name " and the caret at 0 the result is "Name -eq \"\" ", the shape the
        /// logical buttons' quote test looks at.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-eq \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-eq \"\" ");
            }
        }

        /// <summary>
        /// Same template as -eq, with "-ne"; the quote pair and trailing space are part of the
        /// literal.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-ne \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-ne \"\" ");
            }

        }

        /// <summary>
        /// The less-than template "-lt \"\" " is seven characters long, so the closing quote sits
        /// at offset 5 from where it was inserted.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-lt \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-lt \"\" ");
            }

        }

        /// <summary>
        /// "-le" uses the same seven-character template as "-lt".
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-le \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-le \"\" ");
            }

        }

        /// <summary>
        /// Same append-or-insert template as the other comparison buttons, with "-gt".
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-gt \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-gt \"\" ");
            }
        }

        /// <summary>
        /// "-ge" follows the same template; nothing checks that a property name precedes the
        /// operator.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-ge \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-ge \"\" ");
            }

        }

        /// <summary>
        /// "-like \"\" " is eight characters long; the quote pair follows the operator and one
        /// space, as in the other comparison templates.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-like \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-like \"\" ");
            }
        }

        /// <summary>
        /// "-notlike" gets the same empty quote pair and trailing space as "-like".
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "-notlike \"\" ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "-notlike \"\" ");
            }

        }

        /// <summary>
        /// The opening parenthesis is inserted with no trailing space, unlike every other token, so
        /// a name inserted straight after it touches it, as in "(Name ".
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + "(";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, "(");
            }
        }

        /// <summary>
        /// The closing parenthesis carries a trailing space like the other tokens, so "( ... ) " is
        /// followed by a space; nothing checks that the parentheses balance.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            if (opathTextBox.SelectionStart == 0)
            {
                // add to end
                opathTextBox.Text = opathTextBox.Text + ") ";
            }
            else
            {
                // add at cursor
                opathTextBox.Text = opathTextBox.Text.Insert(opathTextBox.SelectionStart, ") ");
            }

        }
    }
}
