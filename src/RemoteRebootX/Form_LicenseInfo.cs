/*
 * Shows the product's license state and lets the user enter a license. When the parent form
 * reports a valid license, the constructor hides the entry fields and shows a thank-you, the
 * licensee's name and the host limit; otherwise it shows the entry fields prefilled from the
 * registry. Clicking OK joins first name, last name and key with spaces, encrypts the result and
 * stores it as value "1" under HKCU\Software\RemoteRebootX. It then asks the parent to recheck the
 * license. displayLicenseInfo reverses this with Form_Main.Decrypt and fills the text boxes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace RemoteRebootX
{
    public partial class Form_LicenseInfo : Form
    {
        Form_Main parentForm;                           //Make a private variable of type Form (Descendant) and we'll name it parentForm

        public Form_LicenseInfo(Form_Main frm, int licenseType)
        {
            InitializeComponent();
            parentForm = frm;                           //This is just to store the calling form into our newly defined parentForm variable.
            
            // The parent's license check decides which of the two layouts is shown.
            if (parentForm.checkLicenseStatus())
            {
                textBoxLicenseKey.Visible = false;
                textBoxFirstName.Visible = false;
                textBoxLastName.Visible = false;
                labelFirstName.Visible = false;
                labelLastName.Visible = false; 
                labelLicenseKey.Visible = false;
                button1.Visible = false;
                labelThankYouForPurchasing.Visible = true;
                labelLicensedTo.Visible = true;
                labelLicenseType.Visible = true;

                // Only 0 and multiples of 25 up to 250 have a message. Any other value leaves the
                // label with its designer text.
                if (licenseType == 0)
                    labelLicenseType.Text = "Unlimited hosts may be added to the grid";

                if (licenseType == 25)
                    labelLicenseType.Text = "Maximum of 25 hosts allowed in the grid";

                if (licenseType == 50)
                    labelLicenseType.Text = "Maximum of 50 hosts allowed in the grid";

                if (licenseType == 75)
                    labelLicenseType.Text = "Maximum of 75 hosts allowed in the grid";

                if (licenseType == 100)
                    labelLicenseType.Text = "Maximum of 100 hosts allowed in the grid";

                if (licenseType == 125)
                    labelLicenseType.Text = "Maximum of 125 hosts allowed in the grid";

                if (licenseType == 150)
                    labelLicenseType.Text = "Maximum of 150 hosts allowed in the grid";

                if (licenseType == 175)
                    labelLicenseType.Text = "Maximum of 175 hosts allowed in the grid";

                if (licenseType == 200)
                    labelLicenseType.Text = "Maximum of 200 hosts allowed in the grid";

                if (licenseType == 225)
                    labelLicenseType.Text = "Maximum of 225 hosts allowed in the grid";

                if (licenseType == 250)
                    labelLicenseType.Text = "Maximum of 250 hosts allowed in the grid";

                displayLicenseInfo(); //Read the license information from the local registry
                // This relies on displayLicenseInfo having filled the text boxes first. If that
                // read failed, the boxes are empty and the label shows a single space.
                labelFirstNameLastName.Text = textBoxFirstName.Text + " " + textBoxLastName.Text;
                labelFirstNameLastName.Visible = true;
            }
            else
                displayLicenseInfo(); //Read the license information from the local registry
            
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            putUserInfoIntoRegistry(textBoxFirstName.Text.Trim(),textBoxLastName.Text.Trim(), textBoxLicenseKey.Text.Trim()); //Wrtie the license information to the local registry
            // Lets the parent re-evaluate the license against the value just written. The returned
            // flag is not used here.
            parentForm.checkLicenseStatus();
            this.Close();
            parentForm.Focus();
        }

        private void putUserInfoIntoRegistry(string first, string last, string lic)
        {
            string RegVal;
            try
            {
                RegistryKey keyA;
                RegistryKey keyB;
                RegistryKey keyC;

                keyA = Registry.CurrentUser;
                keyB = keyA.CreateSubKey("Software");
                keyC = keyB.CreateSubKey("RemoteRebootX");

                // The reader takes the first three whitespace-separated tokens, so each part must
                // itself contain no spaces. For example, "Ann", "Lee" and "K1" are stored as "Ann
                // Lee K1".
                RegVal = (first + " " + last + " " + lic);
                keyC.SetValue("1", Encrypt(RegVal));
                keyC.Close();
            }
            catch (Exception f)
            {
                // Registry failures are reported as the full exception text, and the form still
                // closes afterwards.
                MessageBox.Show(f.ToString());
            }
        }


        //DES Encyption - do not change key
        internal static byte[] bytes = Encoding.ASCII.GetBytes("CHANGEME");

        public static string Encrypt(string originalString)
        {
            // Callers in this form never hit this check, since the joined value always contains at
            // least two spaces.
            if (String.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException
                       ("The string which needs to be encrypted can not be null.");
            }
            DESCryptoServiceProvider ddd = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            // The same byte array serves as both the DES key and the IV.
            CryptoStream cryptoStream = new CryptoStream(memoryStream, 
                ddd.CreateEncryptor(bytes, bytes), 
                CryptoStreamMode.Write);
            // The writer encodes as UTF-8. It is flushed before FlushFinalBlock so every character
            // reaches the cipher before the final padded block is written.
            StreamWriter streamWriter = new StreamWriter(cryptoStream);
            streamWriter.Write(originalString);
            streamWriter.Flush();
            cryptoStream.FlushFinalBlock();
            streamWriter.Flush();
            // GetBuffer can be longer than the data written, so Length limits the output. For
            // example, the 10 bytes of "Ann Lee K1" pad to one 16-byte block, which becomes 24
            // Base64 characters.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 
                0, (int)memoryStream.Length);
        }

        //End DES Encryption

        private void displayLicenseInfo()
        {
            try
            {
                string parts;
                RegistryKey keyA;
                RegistryKey keyB;
                RegistryKey keyC;

                keyA = Registry.CurrentUser;
                keyB = keyA.CreateSubKey("Software");
                keyC = keyB.CreateSubKey("RemoteRebootX");

                // If the value is missing or cannot be decrypted, the empty catch below leaves the
                // boxes blank.
                parts = Form_Main.Decrypt((string)keyC.GetValue("1"));
                keyC.Close();

                // Split() with no arguments splits on any whitespace. If there are fewer than
                // three tokens, the index throws and is swallowed, and any boxes already set keep
                // their values.
                string[] blah = parts.Split();
                textBoxFirstName.Text = blah[0];
                textBoxLastName.Text = blah[1];
                textBoxLicenseKey.Text = blah[2];
            }
            catch (Exception)
            {
            }
        }
    }
}
