/*
 * Runs the main form's startup and fills and drives its host grid. The constructor builds a
 * version stamp from the assembly version, checks the stored license, loads saved settings and
 * requires the accepted EULA stamp to match the build, exiting if it does not. It then starts an
 * update check in the background. Host lists come from a pasted string, a chosen text file or
 * dropped files, and dataGridView1_Populate turns them into grid rows, capped by the evaluation or
 * licensed host count. Pinger runs per row on a worker thread and sends every grid change through
 * Invoke, and RemoteRebootWMI asks a host to reboot over WMI.
 */
using System;
using App;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Management;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Security.Principal;

namespace RemoteRebootX
{
    public partial class Form_Main : Form
    {
        private byte[] byteArrayBatchPatchWUAvbscript = new byte[0];
        private byte[] byteArrayBatchPatchWUAcSharp = new byte[0];
        private byte[] byteArrayinteropWuApiLibDll = new byte[0];

        /// <summary>
        /// Starts true, so a session counts as evaluation until checkLicenseStatus matches a stored
        /// key.
        /// </summary>
        public bool isEval = true;
        /// <summary>
        /// dataGridView1_Populate admits rows only while visible rows (Rows.Count minus
        /// HiddenHosts) are at most this value minus one, which caps an evaluation grid at 7
        /// visible hosts.
        /// </summary>
        public int numberOfHostsAllowedInEvalMode = 7;
        /// <summary>
        /// The constructor compares this with buildDateTime, so any stored value other than the
        /// current build's stamp brings up the EULA dialog again.
        /// </summary>
        public string eulaAccepted = "";
        /// <summary>
        /// Read by Pinger together with its countDown counter.
        /// </summary>
        public bool autoPingStop = true;
        public bool showGettingStartedFormBool = true;
        public bool schedulerButtonIsVisible = true;
        public bool autoSizeColumnWidthBool = true;
        public bool autoSizeWindowWidthBool = true;
        public bool autoUnHideColumnsBool = true;
        public bool autoResizeWindowAndResetColumnsOnLaunchBool = true;
        public int globalMaxColumnWidthAllowedToBeSetByAutoSizeColumnWidths = 250;
        public int globalMaxWindoWidthAllowedToBeSetByAutoSizeWindowWidth = 1280;
        public int globalMinWindowWidthForAutoResize = 528;
        public bool checkForUpdatesOnStartupBool = true;
        public bool showGettingStartedTextBox = true;
        private string customTitleBarText = "";

        //boolean is checked if Ping check is Checked or Unchecked
        private bool PingToggleState = true;

        //Global Variables Console User Specifies within the Form_Main Options
        private string globalUsername = "";
        private string globalPassword = "";
        private string globalDomain = "";
        public bool globalIntegratedSecurity = true;

        //Global Variables for Quick Update Variables
        public int globalCDriveSpaceWarningThreshold = 500;
        /// <summary>
        /// The same install folder in three forms: an administrative share path, a local path, and
        /// a quoted local path for use where spaces would split an argument.
        /// </summary>
        public string remoteDirectoryDollarSignNotation = "C$\\Program Files\\RemoteRebootX";
        public string remoteDirectoryColonNotation = "C:\\Program Files\\RemoteRebootX";
        public string remoteDirectoryColonNotationWithQuotes = "\"C:\\Program Files\\RemoteRebootX\"";
        public string baseFileName = "RemoteRebootX";
        public string numberOfUpdatesToInstall = "allUpdates";

        /// <summary>
        /// Applied to the grid's selection colour in the constructor, before the saved settings are
        /// read.
        /// </summary>
        private Color rowSelectionColor = Color.FromArgb(255, 252, 169);
        private Color c1 = Color.FromArgb(255, 230, 250);
        private Color c2 = Color.FromArgb(255, 235, 160);
        private Color c3 = Color.FromArgb(255, 252, 200);
        private Color c4 = Color.FromArgb(224, 255, 224);
        private Color c5 = Color.FromArgb(223, 237, 255);
        private Color c6 = Color.FromArgb(230, 230, 255);

        public Form_Main()
        {
            // Must run first, because every later step touches dataGridView1 or other designer
            // controls.
            InitializeComponent();
            // Rows built from the template get this height, so it affects only rows added after
            // this point.
            dataGridView1.RowTemplate.Height = 17;

            #region define buildDateTime as a DateTime variable
            // With automatic versioning, Build counts days and Revision counts two-second units.
            // The next lines turn them into a timestamp.
            Version appVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            DateTime BasePlus2SecBuildTime = new DateTime(appVersion.Build * TimeSpan.TicksPerDay + appVersion.Revision * TimeSpan.TicksPerSecond * 2);
            // Ticks count from year 1, so adding 1999 years places day zero of Build at the start
            // of year 2000.
            DateTime minDate = BasePlus2SecBuildTime.AddYears(1999);
            DateTime buildDateTimeConvertedDate = minDate.AddDays(0);
            // The stamp is year.month.day.hour.minute without zero padding. The EULA check
            // compares text against exactly this form.
            this.buildDateTime = buildDateTimeConvertedDate.Year + "." + buildDateTimeConvertedDate.Month + "." + buildDateTimeConvertedDate.Day + "." + buildDateTimeConvertedDate.Hour + "." + buildDateTimeConvertedDate.Minute;
            #endregion


            //check the registry to see if the user is in eval mode or not
            if (isAPTversion == false)
            {
                // The return value is not used here. What matters is that the call sets isEval,
                // the purchase link and RemoteRebootXLicenseType.
                checkLicenseStatus();
            }


            setDataGridViewSelectionBackColor(rowSelectionColor);
            retrieveSettingsFromRegistry();

            //force user to accept EULA of the buildDateTime is not equal to EULA Accepted Text
            if(isAPTversion == false)
            {
                // eulaAccepted is compared only after retrieveSettingsFromRegistry has run, so the
                // stored value is what gets tested.
                if (eulaAccepted != buildDateTime)
                {
                    checkEulaAccepted();
                }
                // This second test runs after the modal dialog has returned. If the stamp still
                // does not match, the process exits with code 1 before the form is ever shown.
                if (eulaAccepted != buildDateTime)
                {
                    Environment.Exit(1);
                }
            }

            checkPsExecLicenseStatus();

            //Check for Updates On Startup
            if (isAPTversion == false)
            {
                if (checkForUpdatesOnStartupBool == true)
                {
                    // Calling BeginInvoke on the delegate runs checkForUpdates on a thread-pool
                    // thread, so the constructor does not wait on the network. The argument true
                    // is passed through to checkForUpdates.
                    checkForUpdatesDelegate checkForUpdatesDel = new checkForUpdatesDelegate(this.checkForUpdates);
                    checkForUpdatesDel.BeginInvoke(true, null, null);

                }
            }

            threadToCasuallyEnableAndDisableTheAdForBPBeginInvoke();

        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor has finished, so the getting-started form uses the
            // settings that were already read.
            if (this.showGettingStartedFormBool == true)
            {
                showGettingStartedForm();
            }
        }

        /// <summary>
        /// Reads the encrypted value "1" under the current user's Software\RemoteRebootX key and
        /// decrypts it into whitespace-separated tokens: two name parts and the entered key. It
        /// recomputes dzHash for every tier and compares each result with the key. It returns true
        /// when some tier matches. Any exception lands in the catch, including a missing value
        /// (Decrypt throws on null or empty), bad Base64, or fewer than three tokens. The catch
        /// returns the current isEval negated.
        /// </summary>
        public bool checkLicenseStatus()
        {
            try
            {
                string licenseInfo;
                RegistryKey rk = Registry.CurrentUser;
                // CreateSubKey opens the key if it exists and creates it otherwise, so reading
                // never fails just because the key is missing.
                RegistryKey rkSoftware = rk.CreateSubKey("Software");
                RegistryKey rkSoftwareCompany = rkSoftware.CreateSubKey("RemoteRebootX");

                licenseInfo = Decrypt((string)rkSoftwareCompany.GetValue("1"));
                rkSoftwareCompany.Close();

                // Split() with no arguments splits on any whitespace. Two spaces in a row produce
                // an empty token and shift com[1] and com[2].
                string[] com = licenseInfo.Split();

                //md5 hash it twice, once pre licenseLevel and once post licenseLevel
                string evalLicense = dzHash(com[0], com[1], "");
                string twentyFiveHostsLicense = dzHash(com[0], com[1], "25");
                string fiftyHostsLicense = dzHash(com[0], com[1], "50");
                string seventyFiveHostsLicense = dzHash(com[0], com[1], "75");
                string oneHundredHostsLicense = dzHash(com[0], com[1], "100");
                string oneHundredTwentyFiveHostsLicense = dzHash(com[0], com[1], "125");
                string oneHundredFiftyHostsLicense = dzHash(com[0], com[1], "150");
                string oneHundredFiftyFiveHostsLicense = dzHash(com[0], com[1], "175");
                string twoHundredHostsLicense = dzHash(com[0], com[1], "200");
                string twoHundredTwentyFiveHostsLicense = dzHash(com[0], com[1], "225");
                string twoHundredFiftyHostsLicense = dzHash(com[0], com[1], "250");
                string thisEnteredKey = com[2];/*this is what the user entered in the textbox*/

                //set evalmode to true at first
                isEval = true;
                linkLabelPurchase.Visible = true;

                //set the isEval boolean to false if anything matches
                if (evalLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 0; }
                if (twentyFiveHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 25; }
                if (fiftyHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 50; }
                if (seventyFiveHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 75; }
                if (oneHundredHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 100; }
                if (oneHundredTwentyFiveHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 125; }
                if (oneHundredFiftyHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 150; }
                if (oneHundredFiftyFiveHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 175; }
                if (twoHundredHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 200; }
                if (twoHundredTwentyFiveHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 225; }
                if (twoHundredFiftyHostsLicense == thisEnteredKey) { isEval = false; linkLabelPurchase.Visible = false; RemoteRebootXLicenseType = 250; }
                return !isEval;
            }
            catch (Exception)
            {
                return !isEval;
            }
        }

        /// <summary>
        /// Shows the EULA dialog modally, passing it the build stamp. If the dialog is already open
        /// and not disposed, it only brings it to the front.
        /// </summary>
        public void checkEulaAccepted()
        {
            if (this.eulaAcceptedForm == null || this.eulaAcceptedForm.IsDisposed)
            {
                this.eulaAcceptedForm = new Form_EULA(this,buildDateTime);
                this.eulaAcceptedForm.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the dialog closes, which is why the constructor can
                // re-test eulaAccepted right after this call.
                eulaAcceptedForm.ShowDialog();
            }
            else
            {
                this.eulaAcceptedForm.Focus();
            }
        }

        public void checkPsExecLicenseStatus()
        {
        }

        /// <summary>
        /// Builds a string from the names, fixed text and a fixed number written at both ends, then
        /// hashes it with HashString. It hashes the result again, adding the tier suffix.
        /// </summary>
        public string dzHash(string firstName, string lastName, string licenseType)
        {
            long value1;
            value1 = 1312200;

            double value2;
            // Math.Pow returns a double, so the number is turned into text in floating-point
            // notation rather than as an exact integer.
            value2 = System.Math.Pow(value1, 4);

            string value2str;
            value2str = Convert.ToString(value2);
            // Convert.ToString follows the current culture. Replacing ',' with '.' makes the text
            // the same on comma-decimal systems, so the same inputs give the same hash everywhere.
            value2str = value2str.Replace(',', '.');

            string value4, value5, value6, value7;

            value4 = firstName + lastName + "Reboot (force) initiated successfully " + lastName + " " + firstName + " Access Denied.  Please check your credentials.";

            value5 = (value2str + value4 + value2str);

            value6 = HashString(value5);

            // With an empty licenseType, Trim removes the trailing space, so the evaluation-tier
            // hash is just the hash of the first hash.
            value7 = HashString((value6 + " " + licenseType).Trim());
            return value7;
        }

        /// <summary>
        /// Returns the MD5 of the ASCII bytes of Value as 32 lowercase hex characters, two per
        /// byte.
        /// </summary>
        private string HashString(string Value)
        {
            MD5CryptoServiceProvider _md5Hasher = new MD5CryptoServiceProvider();
            // ASCII encoding turns every non-ASCII character into '?', so names that differ only
            // in such characters hash the same.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(Value);
            data = _md5Hasher.ComputeHash(data);

            string hash = "";

            for (int i = 0; i < data.Length; i++)
            {
                hash = hash + data[i].ToString("x2").ToLower(); // Hexadecimal - lower case
            }
            return hash;
        }

        /// <summary>
        /// The same byte array from Form_LicenseInfo serves as both the DES key and the IV in
        /// Encrypt and Decrypt, so both must agree for values to round-trip.
        /// </summary>
        static byte[] bytes = Form_LicenseInfo.bytes;

        /// <summary>
        /// Reverses Encrypt: it decodes the Base64, decrypts it with DES and reads the plaintext
        /// back as text. Null or empty input throws ArgumentNullException, which is how a missing
        /// registry value reaches checkLicenseStatus's catch.
        /// </summary>
        public static string Decrypt(string cryptedString)
        {
            if (String.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException
                   ("The string which needs to be decrypted can not be null.");
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(cryptoStream);
            return reader.ReadToEnd();
        }
        public static string Encrypt(string originalString)
        {
            if (String.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException
                       ("The string which needs to be encrypted can not be null.");
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            // The key array is also used as the IV, matching Decrypt.
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // The writer is flushed first so all text reaches the CryptoStream. FlushFinalBlock
            // then writes the final padded block, without which Decrypt would fail on truncated
            // data.
            cryptoStream.FlushFinalBlock();
            writer.Flush();
            // GetBuffer can return a larger array than what was written, so only Length bytes are
            // encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        /// <summary>
        /// Splits ServersList into host entries and appends one row per non-empty entry, stopping
        /// at the host cap. Each entry may carry a MAC address after '#' and notes after '|'.
        /// Afterwards the method reveals any column that received data, resizes according to the
        /// options and resets the title.
        /// </summary>
        public void dataGridView1_Populate(string ServersList)
        {
            Random rnd = new Random();
            string[] rows;

            //look for '|' bar as a delimiter (where nothing else is found in '\n', ';', '\r', ' ')
            if (ServersList.Contains('|'))
            {
                // When any '|' is present, spaces are kept so that notes can contain them. For
                // example, "srv1|rack 4" becomes one row with notes "rack 4". In this mode "srv1
                // srv2" on one line stays a single host entry.
                rows = ServersList.Split(new char[] { ',', '\n', ';', '\r' });
            }
            else
            {
                // Without '|', a space also separates hosts, so "srv1 srv2" gives two rows.
                rows = ServersList.Split(new char[] { ',', '\n', ';', '\r', ' ' });
            }

            //unhide Column[0]
            if (rows.Count() > 0 && autoUnHideColumnsBool == true && dataGridView1.Columns[HostColumn].Visible == false)
            {
                // Only the host column is shown again here. Columns that receive data are revealed
                // after the loop.
                dataGridView1.Columns[HostColumn].Visible = true;
                setAutoSizeColumnMode();  //readjust all the column sizes
            }

            //create row and column for extra text at the end of each computername if it doesn't already exist
            bool hasExtraTextInServerListAtEnd_MacAddress = false;
            bool hasExtraTextInServerListAtEnd_Notes = false;

            // j starts at the current row count, so new rows go after the existing ones. It
            // advances only when a row is actually added, which keeps it equal to the index of the
            // newest row.
            int j = dataGridView1.Rows.Count;
            foreach (String server in rows)
            {
                //only add the values if they are less that the numberOfHostsAllowedInEvalMode;

                if (isEval == false || dataGridView1.Rows.Count - HiddenHosts <= numberOfHostsAllowedInEvalMode - 1)
                {

                    // Tier cap, skipped in evaluation mode and for tier 0. With a 25-host license,
                    // entries are admitted while there are at most 24 visible rows.
                    if (isEval == true || this.RemoteRebootXLicenseType == 0 || dataGridView1.Rows.Count - HiddenHosts <= this.RemoteRebootXLicenseType - 1)
                    {

                        // Empty tokens are skipped. These come from adjacent delimiters, such as
                        // the "\r\n" line endings that give an empty piece between '\r' and '\n'.
                        if (server != "")
                        {
                            string server_FirstPartOfString = "";
                            string server_MacAddress_EXTRATEXT = "";
                            string server_Notes_EXTRATEXT = "";

                            //if it has both '#' and '|'
                            if (server.Contains("#") == true && server.Contains("|") == true)
                            {
                                try
                                {
                                    // In "pc1|lab#MAC" the text after '#' contains no '|', so
                                    // barParts[1] throws. Control then moves to the catch, which
                                    // handles the reversed order.
                                    string[] hashParts = server.Split(new char[] { '#' });
                                    server_FirstPartOfString = hashParts[0].Trim();
                                    string[] barParts = hashParts[1].Split(new char[] { '|' });
                                    server_MacAddress_EXTRATEXT = barParts[0].Trim();
                                    server_Notes_EXTRATEXT = barParts[1].Trim();
                                    hasExtraTextInServerListAtEnd_MacAddress = true; hasExtraTextInServerListAtEnd_Notes = true;
                                }
                                catch (Exception)
                                {
                                    // '|' before '#': the notes come before the MAC address.
                                    if (server.IndexOf('|') < server.IndexOf('#'))
                                    {
                                        // With '|' before '#', splitting on both characters gives
                                        // host, notes and MAC, in that order.
                                        string[] parts = server.Split(new char[] { '|', '#' });
                                        server_FirstPartOfString = parts[0].Trim();
                                        server_Notes_EXTRATEXT = parts[1].Trim();
                                        server_MacAddress_EXTRATEXT = parts[2].Trim();
                                        hasExtraTextInServerListAtEnd_MacAddress = true; hasExtraTextInServerListAtEnd_Notes = true;
                                    }
                                }
                            }
                            //else if (it has '#' or '|' , go to else if statements
                            else if (server.Contains("#") == true || server.Contains("|") == true)
                            {
                                //now if it singly either '#' or '|' is true
                                //make server text = everythign before '#'
                                if (server.Contains("#") == true)
                                {
                                    // Only the first two pieces are used, so anything after a
                                    // second '#' is dropped.
                                    string[] hashParts = server.Split(new char[] { '#' });
                                    server_FirstPartOfString = hashParts[0].Trim();
                                    server_MacAddress_EXTRATEXT = hashParts[1].Trim();
                                    hasExtraTextInServerListAtEnd_MacAddress = true;
                                }
                                else if (server.Contains("|") == true)
                                {
                                    string[] barParts = server.Split(new char[] { '|' });
                                    server_FirstPartOfString = barParts[0].Trim();
                                    server_Notes_EXTRATEXT = barParts[1].Trim();
                                    hasExtraTextInServerListAtEnd_Notes = true;
                                }
                            }

                            dataGridView1.Rows.Add();
                            // An entry such as "#MAC" leaves an empty host part, so the whole
                            // trimmed entry, including '#', becomes the host name.
                            if (server_FirstPartOfString != "")
                            {
                                dataGridView1[HostColumn, j].Value = server_FirstPartOfString;
                            }
                            else
                            {
                                dataGridView1[HostColumn, j].Value = server.Trim();
                            }
                            dataGridView1[macAddressColumn, j].Value = server_MacAddress_EXTRATEXT;
                            dataGridView1[NotesColumn, j].Value = server_Notes_EXTRATEXT;
                            // Setting the checkboxes to false gives pingCheckBoxGet a value to
                            // read; the cell would otherwise hold null.
                            dataGridView1[PingCheckBoxColumn, j].Value = false;
                            dataGridView1[RebootCheckBoxColumn, j].Value = false;

                            // Fills the row with made-up progress and disk values instead of real
                            // data.
                            if (isCreateRandomProgressBars == true)
                            {
                                int Progress_InstallingDownloadingSeed = rnd.Next(1, 3); ;  //define the random number to be 1 or 2. therefore 'Downloading' or 'Installing'
                                string Progress_InstallingDownloadingCompleteString = "";

                                if (Progress_InstallingDownloadingSeed == 1)
                                {
                                    Progress_InstallingDownloadingCompleteString = "Downloading";
                                }
                                if (Progress_InstallingDownloadingSeed == 2)
                                {
                                    Progress_InstallingDownloadingCompleteString = "Installing";
                                }

                                int Progress_PercentAssignment = rnd.Next(1, 101); ;  //define the random number to be between 1 and 100
                                if (Progress_PercentAssignment == 100)
                                {
                                    Progress_InstallingDownloadingCompleteString = "Installing";
                                } //if 100% then it is always 'Installing'

                                // The progress cell holds '#'-separated fields: status word,
                                // percent, update label, then three -1 values.
                                dataGridView1[progressBarColumn, j].Value = (Progress_InstallingDownloadingCompleteString + "#" + Progress_PercentAssignment.ToString() + "#Windows Update KB1324354#-1#-1#-1");
                                dataGridView1[WSUSLogColumn, j].Value = "Executing BatchPatchWUA.exe";

                                string Finished_C_Column_Color;
                                Finished_C_Column_Color = "False";
                                if (Progress_PercentAssignment < 6) { Finished_C_Column_Color = "True"; } //this will determine if the progress bar turns OrangeRed or Yellow.  if < 6 then OrangeRed, else Yellow

                                // For percent 30: 100 * 70 = 7000, so the cell becomes "used
                                // (7,000MB / 10,000MB)#70#False#-1#-1#-1". At percent 100 the
                                // number is 0, which the "#,#" format renders as empty text.
                                dataGridView1[diskSpaceColumn, j].Value = "used (" + (100 * (100 - Progress_PercentAssignment)).ToString("#,#", CultureInfo.InvariantCulture) + "MB / 10,000MB)#" + (100 - Progress_PercentAssignment).ToString() + "#" + Finished_C_Column_Color + "#-1#-1#-1"; ;

                            }





                            dataGridView1[usernameColumn, j].Value = "";
                            dataGridView1[passwordColumn, j].Value = "";
                            dataGridView1[domainColumn, j].Value = "";
                            dataGridView1[customPatchColumn, j].Value = "";
                            dataGridView1[customPatchInstallerColumn, j].Value = "";
                            dataGridView1[customPatchParametersColumn, j].Value = "";
                            dataGridView1[customPsExecColumn, j].Value = "";

                            dataGridView1[localProcessColumn, j].Value = "";

                            dataGridView1[jobQueueColumn, j].Value = "";

                            // Default wake-on-LAN target for every new row: the limited broadcast
                            // address, port 7.
                            dataGridView1[wakeOnLanBroadcastAndPortColumn, j].Value = "255.255.255.255:7";
                            j++;
                        }
                    }
                }

            }
            // Columns are only revealed here, never hidden. One entry with a '#' is enough to show
            // the MAC column for the whole grid.
            if (hasExtraTextInServerListAtEnd_MacAddress == true)
            {
                dataGridView1.Columns[macAddressColumn].Visible = true;
            }
            if (hasExtraTextInServerListAtEnd_Notes == true)
            {
                dataGridView1.Columns[NotesColumn].Visible = true;
            }
            // Resizing runs once after all rows are added, because each new host name may widen
            // the columns.
            if (this.autoSizeColumnWidthBool == true)
            {
                this.autoSizeColumnWidths();
            }
            if (this.autoSizeWindowWidthBool == true)
            {
                this.autoSizeWindowWidth();
            }
            if (this.autoSizeWindowHeightBool == true)
            {
                this.autoSizeWindowHeight();
            }
            setAutoSizeColumnMode();
            updateTitleBarText(customTitleBarText);
        }

        /// <summary>
        /// Reads the whole chosen file as one host list and passes it to dataGridView1_Populate.
        /// The resizing and title reset below also run when the dialog is cancelled.
        /// </summary>
        public void dataGridView1_PopluateFromTextFile()
        {
            string rowsString;
            OpenFileDialog importHostsFileDialog = new OpenFileDialog();
            importHostsFileDialog.Title = "Import hosts file";
            // ExpandEnvironmentVariables fills in %username% in this path.
            importHostsFileDialog.InitialDirectory = Environment.ExpandEnvironmentVariables("c:\\documents and settings\\%username%\\desktop");
            importHostsFileDialog.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            // FilterIndex counts from 1, so this selects the second filter entry.
            importHostsFileDialog.FilterIndex = 2;
            importHostsFileDialog.RestoreDirectory = true;

            if (importHostsFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader sr = File.OpenText(importHostsFileDialog.FileName);
                rowsString = sr.ReadToEnd();
                sr.Close();
                dataGridView1_Populate(rowsString);
                // The short name is the text after the last backslash in the full path.
                string[] pathParts = importHostsFileDialog.FileName.Split(new char[] { '\\' }); string shortFileName = pathParts[pathParts.Count() - 1];
                updateTitleBarText(shortFileName);
            }
            if (this.autoSizeColumnWidthBool == true)
            {
                this.autoSizeColumnWidths();
            }
            if (this.autoSizeWindowWidthBool == true)
            {
                this.autoSizeWindowWidth();
            }
            if (this.autoSizeWindowHeightBool == true)
            {
                this.autoSizeWindowHeight();
            }
            updateTitleBarText(customTitleBarText);
        }

        /// <summary>
        /// Only file drops set an effect. Any other data leaves the effect at None, so the grid
        /// refuses the drop.
        /// </summary>
        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            // In evaluation mode this notice appears once per drop, however many files are
            // dropped, before any of them is loaded.
            if (isEval == true)
            {
                MessageBox.Show("RemoteRebootX is running in evaluation mode.  No more than " + numberOfHostsAllowedInEvalMode + " hosts can be displayed at once.  To purchase the full version, please visit http://www.vendor.example.", "Evaluation Version!", MessageBoxButtons.OK);
            }
            string rowsString;
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string filename in files)
            {
                // Matches ".rrx" or ".xml" anywhere in the path, not only at the end. Those files
                // go to the XML importer, and every other file is read as a plain host list.
                if (filename.Contains(".rrx") || filename.Contains(".xml"))
                {
                    importQuickBootXMLFile(filename);
                    string[] pathParts = filename.Split(new char[] { '\\' }); string shortFileName = pathParts[pathParts.Count() - 1];
                    updateTitleBarText(shortFileName);

                }
                else
                {
                    StreamReader sr = File.OpenText(filename);
                    rowsString = sr.ReadToEnd();
                    sr.Close();
                    dataGridView1_Populate(rowsString);
                    string[] pathParts = filename.Split(new char[] { '\\' }); string shortFileName = pathParts[pathParts.Count() - 1];
                    updateTitleBarText(shortFileName);
                }
            }
        }

        /// <summary>
        /// Called through Invoke from the ping thread. It returns the checkbox value as text,
        /// "True" or "False".
        /// </summary>
        private string pingCheckBoxGet(int row)
        {
            return dataGridView1.Rows[row].Cells[PingCheckBoxColumn].Value.ToString();
        }

        /// <summary>
        /// Pings one row's host every 1.5 seconds with a 3.5-second timeout and a 32-byte payload.
        /// It stops when the row's ping box is unchecked or a send throws. Test_Ping_1 to
        /// Test_Ping_4 hold the last four results, newest first. They start as letters that match
        /// neither failure status. A success after four straight failures is shown in Blue instead
        /// of Black, to mark a host that has come back.
        /// </summary>
        private void Pinger(string hostname, int row)
        {

            int countDown = 9;
            string reply;
            Ping pingSender = new Ping();
            PingOptions options = new PingOptions();

            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = 3500;

            string Test_Ping_1 = "A";
            string Test_Ping_2 = "B";
            string Test_Ping_3 = "C";
            string Test_Ping_4 = "D";
            bool firstTimeThisCodeRuns = true;

            int RunOnceSoItStops = 0;
            while (RunOnceSoItStops != 1)
            {
                try
                {

                    PingReply pingReply = pingSender.Send(hostname, timeout, buffer, options);
                    // The checkbox is read after the send, so on the pass that notices it was
                    // unchecked, that reply is discarded and the row is greyed.
                    if (dataGridView1.Invoke(new pingCheckBoxGetDelegate(pingCheckBoxGet), new object[] { row }).ToString() != "True")
                    {
                        dataGridView1.Invoke(new updatePingReplyColumnDelegate(updateDataGridView_PingReply), new object[] { "ThisStringIsJustFillerInThisParticularSpot", row, "Gray" });
                        break;
                    }
                    // countDown starts at 9 and is lowered only in the came-back branch below.
                    // Once it reaches 0 and autoPingStop is set, each later pass also sends a
                    // "False" update to the row.
                    if (countDown <= 0 && autoPingStop == true)
                    {
                        dataGridView1.Invoke(new updatePingReplyColumnDelegate(updateDataGridView_PingReply), new object[] { "False", row, "False" });
                    }

                    if (pingReply.Status == IPStatus.Success)
                    {
                        reply = "Reply from " + pingReply.Address.ToString() + "  time=" + pingReply.RoundtripTime.ToString() + "ms";
                        bool cameBackOnline = false;
                        if (Test_Ping_1 == "TimedOut" || Test_Ping_1 == "DestinationHostUnreachable")
                        {
                            if (Test_Ping_2 == "TimedOut" || Test_Ping_2 == "DestinationHostUnreachable")
                            {
                                if (Test_Ping_3 == "TimedOut" || Test_Ping_3 == "DestinationHostUnreachable")
                                {
                                    if (Test_Ping_4 == "TimedOut" || Test_Ping_4 == "DestinationHostUnreachable")
                                    {
                                        dataGridView1.Invoke(new updatePingReplyColumnDelegate(updateDataGridView_PingReply), new object[] { reply, row, "Blue" });
                                        RunOnceSoItStops--;
                                        countDown--;
                                        cameBackOnline = true;
                                    }
                                }
                            }
                        }
                        if (cameBackOnline == false)
                        {
                            dataGridView1.Invoke(new updatePingReplyColumnDelegate(updateDataGridView_PingReply), new object[] { reply, row, "Black" });
                        }
                    }
                    else
                    {
                        // On failure, the IPStatus name becomes the reply text. This is what the
                        // history checks compare against "TimedOut" and
                        // "DestinationHostUnreachable".
                        reply = pingReply.Status.ToString();
                        dataGridView1.Invoke(new updatePingReplyColumnDelegate(updateDataGridView_PingReply), new object[] { reply, row, "Red" });
                    }

                    //this section of IF statements is just for keeping track of old pings so you can keep backup values.
                    if (!(Test_Ping_1 == "TimedOut" || Test_Ping_1 == "DestinationHostUnreachable")
                                || !(Test_Ping_2 == "TimedOut" || Test_Ping_2 == "DestinationHostUnreachable")
                                || !(Test_Ping_3 == "TimedOut" || Test_Ping_3 == "DestinationHostUnreachable")
                                || !(Test_Ping_4 == "TimedOut" || Test_Ping_4 == "DestinationHostUnreachable"))
                    {
                        Test_Ping_4 = Test_Ping_3;
                        Test_Ping_3 = Test_Ping_2;
                        Test_Ping_2 = Test_Ping_1;
                        Test_Ping_1 = reply;
                    }

                }
                catch (Exception)
                {
                    // Ping.Send throws when the name cannot be resolved. The row gets an orange
                    // message and its box is unchecked on the UI thread, and then the loop ends.
                    dataGridView1.Invoke(new updatePingReplyColumnDelegate(updateDataGridView_PingReply), new object[] { "Ping Failed: Could not find host.", row, "Orange" });
                    dataGridView1.Invoke(new genericClickDelegate(delegate { this.dataGridView1.Rows[row].Cells[PingCheckBoxColumn].Value = false; }));
                    break;

                }
                // Resizing happens only after the first pass, once reply text has been written to
                // the row.
                if (firstTimeThisCodeRuns == true)
                {
                    if (this.autoSizeColumnWidthBool == true)
                    {
                        dataGridView1.Invoke(new autoSizeColumnWidthsDelegate(this.autoSizeColumnWidths));
                    }
                    if (this.autoSizeWindowWidthBool == true)
                    {
                        dataGridView1.Invoke(new autoSizeColumnWidthsDelegate(this.autoSizeWindowWidth));
                    }
                    if (this.autoSizeWindowHeightBool == true)
                    {
                        dataGridView1.Invoke(new autoSizeColumnWidthsDelegate(this.autoSizeWindowHeight));
                    }
                }
                firstTimeThisCodeRuns = false;

                System.Threading.Thread.Sleep(1500);
            }
            pingSender.Dispose();
        }   //endThread

        /// <summary>
        /// Connects to root\cimv2 on the host and calls Win32Shutdown on each Win32_OperatingSystem
        /// instance, writing progress to the row. It returns 0 on success and returns 1271 or 1191
        /// with the matching message. Any other code gets a message and the loop goes on to the
        /// next instance. Exceptions and an exhausted loop both return 1.
        /// </summary>
        private int RemoteRebootWMI(String ComputerName, int row, string username, string password, string domain)
        {

            bool customCredentials = true;
            // If any one of the three values is blank, all custom credentials are dropped and the
            // connection uses the current user's identity.
            if (username == "" || password == "" || domain == "") { customCredentials = false; }



            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                // The "ntlmdomain:" authority form tells WMI to authenticate with NTLM against the
                // given domain. It is applied only when the scope receives these options.
                options.Authority = "ntlmdomain:" + domain;


                //if one of the parameters is blank, set the scope to integrated security.
                ManagementScope scope;
                if (customCredentials == false)
                {
                    scope = new ManagementScope("\\\\" + ComputerName + "\\root\\cimv2");
                }
                else //two ways, with UN/PWD/Domain and without
                {
                    scope = new ManagementScope("\\\\" + ComputerName + "\\root\\cimv2", options);
                }

                // The status is written before Connect because connecting to an unreachable host
                // can block for some time.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_RebootMessages), new object[] { "Attempting to initiate reboot...", row, "Black" });
                scope.Connect();
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject managementObject in queryCollection)
                {
                    // 2 is the Win32Shutdown flag for a normal reboot, and a result of 0 means
                    // success.
                    String[] ExecParams = { "2" };
                    object r = managementObject.InvokeMethod("Win32Shutdown", ExecParams);
                    if (Convert.ToInt32(r) == 0)
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_RebootMessages), new object[] { "Reboot initiated successfully", row, "Black" });
                        return (Convert.ToInt32(r));
                    }
                    else if (Convert.ToInt32(r) == 1271)
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_RebootMessages), new object[] { "Console is locked.  Please try reboot (force)", row, "Orange" });
                        return (Convert.ToInt32(r));
                    }
                    else if (Convert.ToInt32(r) == 1191)
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_RebootMessages), new object[] { "User is logged on.  Please try reboot (force)", row, "Orange" });
                        return (Convert.ToInt32(r));
                    }
                    else
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_RebootMessages), new object[] { "Failed to initiate reboot.  Win32Shutdown returned '" + Convert.ToInt32(r) + "'", row, "Orange" });
                    }
                }
            }
            catch (Exception e)
            {
                // Connection and access errors are shown with their exception text. They return 1,
                // the same value as the fall-through case.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(updateDataGridView_RebootMessages), new object[] { e.Message, row, "Orange" });
                return 1;
            }
            return 1;
        }
    }
}
