using System;
using System.Windows.Forms;
using System.IO;
using Delphi.Models.People;
using Delphi.Configuration;
using System.Data.SqlClient;

namespace StatProgram
{
    /// <summary>
    /// Window to accept login information for the database
    /// to be connected to
    /// </summary>
    public partial class LoginForm : Form
    {
        #region Constructors
        public LoginForm()
        {
            InitializeComponent();
        }
        #endregion


        #region Events
        public event EventHandler UserLoggedIn;
        #endregion


        #region Functions

        /// <summary>
        /// Attempts a login when the login button is clicked
        /// </summary>
        /// <param name="sender">Object sending the event call</param>
        /// <param name="e">The arguments for the event being passed</param>
        private void loginBtn_Click(object sender, EventArgs e)
        {
            // These are snapshots taken before ConfirmLoginInformation writes the settings. A
            // failed attempt puts them back below, so the stored settings only change when a login
            // succeeds.
            string newCon = Constants.GetSetting("Conn");
            string newDB = Constants.GetSetting("SLDB");
            string newSLM = Constants.GetSetting("SL");
            if (ConfirmLoginInformation(sender, e))
            {
                if(null != UserLoggedIn) UserLoggedIn.Invoke(this, new EventArgs());
                this.Close();
            }
            else
            {
                Constants.SetSetting("SLDB", newDB);
                Constants.SetSetting("SL", newSLM);
                Constants.SetSetting("Conn", newCon);
            }
        }

        /// <summary>
        /// Common function for verifying login information
        /// </summary>
        /// <param name="sender">Object sending the event call</param>
        /// <param name="e">The arguments for the event being passed</param>
        public bool ConfirmLoginInformation(object sender, EventArgs e)
        {
            bool retVal = false;
            // User name always assumed to be "lower case" and without spaces 
            string userName = lfUsernameTB.Text.ToLower().Trim();
            // Only the lower-cased password reaches CheckPassword, so case typed here never
            // matters.
            string pw = lfPasswordTB.Text.ToLower();
            if (string.Empty.Equals(userName))
            {
                MessageBox.Show("Username is required", "Login Error", MessageBoxButtons.OK);
                return false;
            }

            // The password box is enabled only while the direct-database box is checked. A
            // password is therefore demanded only in that mode.
            if (lfPasswordTB.Enabled && string.Empty.Equals(pw.Trim()))
            {
                MessageBox.Show("Password is required to log in directly to a db", "Login Error", MessageBoxButtons.OK);
                return false;
            }

            // Stat file mode: SL is stored as "1", and no password is checked on this path.
            if (!lfDBCB.Checked)
            {
                string sldb = lfStatFileTB.Text.Trim();
                if (!File.Exists(sldb))
                {
                    if (DialogResult.Yes.Equals(MessageBox.Show("Statistics file doesn't exist. Would you like to create another", "Login Error",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2)))
                    {
                        // The create flow hides and closes this form, and reports success through
                        // FileCreated. This call still returns false.
                        lfCreateBtn_Click(sender, e);
                    }
                    return false;
                }

                // These are written before the user lookup. If any later step fails,
                // loginBtn_Click restores the previous values.
                Constants.SetSetting("SLDB", sldb);
                Constants.SetSetting("SL", "1");
                CurrentUser.User = DelphiAssociate.GetByUserName(userName);
                if (null == CurrentUser.User)
                {
                    MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                    return false;
                }
                Delphi.Models.Campuses.Campus c = null;
                try
                {
                    // Stat file mode reads ViewingCampus, while database mode reads CurrentCampus.
                    // A null campus or a thrown exception is reported as an invalid username.
                    c = CurrentUser.User.ViewingCampus;
                    if (null == c)
                    {
                        MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                        return false;
                    }
                    else
                        CurrentUser.SelectedCampus = c;
                }
                catch
                {
                    MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                    return false;
                }
                retVal = true;
            }
            else
            {
                // Validate that they're in the database
                Constants.SetSetting("Conn", lfDBTB.Text);
                Constants.SetSetting("SL", "0");
                try
                {
                    // An exception here is shown as a connection problem. A null result means the
                    // user name was not found.
                    CurrentUser.User = DelphiAssociate.ValidateUserName(userName);
                }
                catch
                {
                    MessageBox.Show("An error occurred connecting to the database. Please ensure connection string is correct",
                        "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (null == CurrentUser.User)
                {
                    MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                    return false;
                }

                Delphi.Models.Campuses.Campus c = null;
                try
                {
                    c = CurrentUser.User.CurrentCampus;
                    if (null == c)
                    {
                        MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                        return false;
                    }
                    else
                        CurrentUser.SelectedCampus = c;
                }
                catch
                {
                    MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                    return false;
                }


                // A correct password is not enough on its own: a user with no roles is refused
                // below.
                retVal = c.CheckPassword(CurrentUser.User, pw);
                if (retVal)
                {
                    if (CurrentUser.User.RoleCount > 0)
                    {
                        retVal = true;
                    }
                    else
                    {
                        MessageBox.Show("Invalid Username", "Login Error", MessageBoxButtons.OK);
                        retVal = false;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Username and Password", "Login Error", MessageBoxButtons.OK);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Called when the application is loading to accept the form's properties
        /// </summary>
        /// <param name="sender">Object sending the event call</param>
        /// <param name="e">The arguments for the event being passed</param>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            lfStatFileTB.Text = Constants.GetSetting("SLDB");
            lfDBTB.Text = Constants.GetSetting("Conn");
            // The box is checked unless SL is exactly "1". The designer starts the connection and
            // password boxes disabled, which matches the unchecked state. This matters because no
            // CheckedChanged fires when the value stays false.
            lfDBCB.Checked = ! Constants.GetSetting("SL").Equals("1"); 
            lfUsernameTB.Focus();
        }

        /// <summary>
        /// Calls for the user to be able to select a file
        /// </summary>
        /// <param name="sender">Object sending the event call</param>
        /// <param name="e">The arguments for the event being passed</param>
        private void lfLaunchBtn_Click(object sender, EventArgs e)
        {
            lfOpenDialog.CheckFileExists = true;
            // This is the ExpansionStats folder under the user's Personal folder. It is used only
            // when no path has been typed.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ExpansionStats";
            if (!lfStatFileTB.Text.Trim().Equals(string.Empty))
            {
                lfOpenDialog.FileName = lfStatFileTB.Text;
            }
            else
            {
                lfOpenDialog.InitialDirectory = desktop;
            }

            if (DialogResult.OK.Equals(lfOpenDialog.ShowDialog()))
            {
                lfStatFileTB.Text = lfOpenDialog.FileName;
            }
        }

        /// <summary>
        /// Called when the Create Stats File is clicked.
        /// Opens the form for creating a new stats file.
        /// </summary>
        /// <param name="sender">Object sending the event call</param>
        /// <param name="e">The arguments for the event being passed</param>
        private void lfCreateBtn_Click(object sender, EventArgs e)
        {
            // The login form stays hidden while NewFile is open, then closes whether or not a file
            // was made. A form shown with ShowDialog is not disposed on close, hence the explicit
            // Dispose.
            this.Hide();
            NewFile newFileForm = new NewFile();
            newFileForm.FileCreated += new EventHandler(newFileForm_FileCreated);
            
            newFileForm.ShowDialog();
            newFileForm.Dispose();
            this.Close();
        }

        void  newFileForm_FileCreated(object sender, EventArgs e)
        {
            // Creating a file counts as logging in for UserLoggedIn subscribers.
            if (null != UserLoggedIn) UserLoggedIn(this, new EventArgs());
        }

        /// <summary>
        /// Called when the should connect straight to DB checkbox is toggled. Enables or disables the textbox.
        /// </summary>
        /// <param name="sender">Object sending the event call</param>
        /// <param name="e">The arguments for the event being passed</param>
        private void lfDBCB_CheckedChanged(object sender, EventArgs e)
        {
            lfDBTB.Enabled = lfDBCB.Checked;
            lfPasswordTB.Enabled = lfDBCB.Checked;
        }
        #endregion
    }
}
