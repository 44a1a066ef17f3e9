/*
 * Carries out remote administration steps on the host named in one grid row, mostly through WMI
 * and in one case through SQL Server, and writes progress and outcome text into that row's cells.
 * The WMI methods share one pattern: an empty username, password or domain selects the identity of
 * this process, otherwise NTLM domain credentials are passed; each posts an 'Attempting' message,
 * connects, queries or calls a WMI method, then posts the result in black or the error in orange.
 * The ...IfRequired methods try a plain reboot or shutdown and call the matching forced method
 * when the plain call returns nonzero. Autologon values are written and deleted through the
 * StdRegProv class in root\default. Every cell write from the WMI and SQL methods goes through
 * dataGridView1.Invoke, while updateDataGridView_PingReply writes the grid directly.
 */
namespace RemoteRebootX
{
    using System;
    using App;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Net.NetworkInformation;
    using Microsoft.Win32;
    using System.Data.SqlClient;
    using System.Data;
    using System.Threading; // also gives access to the Mutex class
    using System.Management;


    public partial class Form_Main : System.Windows.Forms.Form
    {

        /// <summary>
        /// Asks the host's Win32_OperatingSystem instance to reboot with flag 6, the value this
        /// file uses for the forced reboot (RemoteRebootWMIForceIfRequired passes 2 for the plain
        /// one). It returns 0 only when Win32Shutdown returns 0; a nonzero result, an empty query
        /// result, any exception, and the exception treated as success below all end in 1. Progress
        /// and outcome go to the row's reboot-messages cell.
        /// </summary>
        private int RemoteRebootWMIForce(string ComputerName, int row, string username, string password, string domain) //';'0 = all clear
        {
            // Credentials are used only when all three parts are non-empty. A null part is not
            // equal to "" and so still selects the credentialed scope.
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                // The options object is filled in on both paths but is handed to the scope only in
                // the credentialed branch.
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    // Without credentials the connection runs as the identity of this process; for
                    // a host PC01 the path is \\PC01\root\cimv2.
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }
                // Control.Invoke runs the cell update on the thread that owns the grid and waits
                // for it, so this message is on screen before the possibly slow Connect starts.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Attempting to initiate reboot (force)...", row, "Black" });
                // Unreachable hosts, refused access and bad credentials surface here as
                // exceptions, all handled by the catch below.
                scope.Connect();
                ObjectQuery q = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                // Get runs the WQL query on the connected scope. An empty collection skips the
                // loop, leaving only the 'Attempting' message shown, and the method returns 1.
                ManagementObjectCollection coll = searcher.Get();

                foreach (ManagementObject os in coll)
                {
                    /* assumes only 1 result or arrays only respond as result = last element */
                    String[] args = { "6" };  // reboot takes args
                    // InvokeMethod with an object array passes the strings as the method's
                    // in-parameters and returns its ReturnValue, which Convert.ToInt32 turns into
                    // the status code tested below.
                    object result = os.InvokeMethod("Win32Shutdown", args); //http://msdn.microsoft.com/en-us/library/aa394058(VS.85).aspx
                    if (Convert.ToInt32(result) == 0)
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Reboot (force) initiated successfully", row, "Black" });
                        // Returning here means any later instances are not acted on.
                        return Convert.ToInt32(result);
                    }
                    else
                    {
                        // No return here: the loop moves to the next instance, and after the last
                        // one the method returns 1, so with several instances the last message
                        // shown wins.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate reboot (force).  Win32Shutdown returned '" + Convert.ToInt32(result) + "'", row, "Orange" });
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly this text is shown as a successful forced
                // reboot; control then leaves the catch and reaches the final return 1. Any other
                // exception message is shown in orange.
                if (ex.Message == "Parameter count mismatch.") //shutdown started successfully
                {
                    dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Reboot (force) initiated successfully", row, "Black" });
                }
                else
                {
                    dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { ex.Message, row, "Orange" });
                    return 1;
                }
            }
            // Reached after the loop ends without a zero result, after an empty query, or after
            // the message-matched exception above.
            return 1;
        }

        /// <summary>
        /// Tries a plain reboot with flag 2 first and calls RemoteRebootWMIForce only when that
        /// returns nonzero. The forced call writes its own messages to the same row and its return
        /// value is dropped, so the caller gets the plain call's code: 0, 1271, 1191 or any other
        /// nonzero value, or 1 after an exception or an empty query. Unlike the forced method,
        /// every exception here is shown in orange with no special message match.
        /// </summary>
        private int RemoteRebootWMIForceIfRequired(string ComputerName, int row, string username, string password, string domain) //responds to ACPI shutdown disable
        {
            //'0 = all clear
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }
                // Shown before Connect so the row displays progress while the host is being
                // contacted.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Attempting to initiate reboot...", row, "Black" });
                scope.Connect();
                ObjectQuery q = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                ManagementObjectCollection coll = searcher.Get();

                // Every branch inside returns, so only the first instance is ever acted on.
                foreach (ManagementObject os in coll)
                {
                    // assumes only 1 result or arrays only respond as result = last element
                    String[] args = { "2" };  // reboot takes args
                    object result = os.InvokeMethod("Win32Shutdown", args); //http://msdn.microsoft.com/en-us/library/aa394058(VS.85).aspx
                    if (Convert.ToInt32(result) == 0)
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Reboot initiated successfully.", row, "Black" });
                        return Convert.ToInt32(result);
                    }
                    else if (Convert.ToInt32(result) == 1271) // console locked
                    {

                        // Black rather than orange, because the forced retry runs right after and
                        // writes its own messages to this row.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate reboot.  Console is locked.", row, "Black" });
                        // Passes the same host, row and credentials; the forced call opens its own
                        // new connection instead of reusing this scope.
                        RemoteRebootWMIForce(ComputerName, row, username, password, domain); //kick it with force
                        return Convert.ToInt32(result);
                    }
                    else if (Convert.ToInt32(result) == 1191) //user logged on
                    {

                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate reboot.  User is logged on.", row, "Black" });
                        RemoteRebootWMIForce(ComputerName, row, username, password, domain); //kick it with force
                        return Convert.ToInt32(result);
                    }
                    else
                    {
                        // Any other nonzero code is shown in orange and still leads to the forced
                        // retry, so every nonzero result from the plain call ends in a forced
                        // attempt.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate reboot.  Win32Shutdown returned '" + Convert.ToInt32(result) + "'", row, "Orange" });
                        RemoteRebootWMIForce(ComputerName, row, username, password, domain); //kick it with force
                        return Convert.ToInt32(result);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure to connect or query skips the forced retry entirely; only a nonzero
                // Win32Shutdown result triggers it.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { ex.Message, row, "Orange" });
                return 1;
            }
            return 1;
        }


        /// <summary>
        /// Requests a plain shutdown with flag 1 and never escalates: for 1271 and 1191 it only
        /// tells the user to try the forced shutdown and returns that code. It returns 0 on
        /// success, the code for those two cases, and 1 for exceptions, other nonzero codes or an
        /// empty query result.
        /// </summary>
        private int RemoteShutdownWMI(string ComputerName, int row, string username, string password, string domain) //'0 = all clear
        {
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }

                // Shutdown status shares the reboot-messages column with the reboot methods.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Attempting to initiate shutdown...", row, "Black" });
                scope.Connect();
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
                ManagementObjectCollection coll = searcher.Get();


                foreach (ManagementObject os in coll)
                {
                    //assumes only 1 result or arrays only respond as result = last element
                    String[] args = { "1" }; // shutdown takes args
                    object result = os.InvokeMethod("Win32Shutdown", args); //http://msdn.microsoft.com/en-us/library/aa394058(VS.85).aspx
                    if (Convert.ToInt32(result) == 0)
                    {

                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Shutdown initiated successfully", row, "Black" });
                        return Convert.ToInt32(result);
                    }
                    else if (Convert.ToInt32(result) == 1271) // console in lock down
                    {

                        // Orange here, unlike the IfRequired variant, because no retry follows and
                        // the user has to start the forced shutdown.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Console is locked.  Please try shutdown (force)", row, "Orange" });
                        return Convert.ToInt32(result);
                    }
                    else if (Convert.ToInt32(result) == 1191) //user logged on
                    {

                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "User is logged on.  Please try shutdown (force)", row, "Orange" });
                        return Convert.ToInt32(result);
                    }
                    else
                    {
                        // No return: another nonzero code is shown, the loop continues, and the
                        // method ends in the return 1 below once the instances run out.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate shutdown.  Win32Shutdown returned '" + Convert.ToInt32(result) + "'", row, "Orange" });
                    }
                }
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { ex.Message, row, "Orange" });
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Counterpart of RemoteRebootWMIForce using flag 5, the value this file uses for a forced
        /// shutdown against 1 for the plain one. Same return rule: 0 only for a zero Win32Shutdown
        /// result, 1 for everything else, including the message-matched exception below, which is
        /// still shown as a success.
        /// </summary>
        private int RemoteShutdownWMIForce(string ComputerName, int row, string username, string password, string domain) //'0 = all clear
        {
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Attempting to initiate shutdown (force)...", row, "Black" });
                scope.Connect();
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
                ManagementObjectCollection coll = searcher.Get();


                foreach (ManagementObject os in coll)
                {
                    //assumes only 1 result or arrays only respond as result = last element
                    String[] args = { "5" }; // shutdown takes args
                    object result = os.InvokeMethod("Win32Shutdown", args); //http://msdn.microsoft.com/en-us/library/aa394058(VS.85).aspx
                    if (Convert.ToInt32(result) == 0)
                    {

                        // Returning here means any later instances are not acted on.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Shutdown (force) initiated successfully", row, "Black" });
                        return Convert.ToInt32(result);
                    }
                    else
                    {
                        // Falls through to the next instance and finally to the return 1 after the
                        // catch.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate shutdown (force).  Win32Shutdown returned '" + Convert.ToInt32(result) + "'", row, "Orange" });
                    }
                }
            }
            catch (Exception ex)
            {
                // Same exact-message match as in RemoteRebootWMIForce; control falls through to
                // the final return 1.
                if (ex.Message == "Parameter count mismatch.")
                {
                    //shutdown started successfully
                    dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Shutdown (force) initiated successfully", row, "Black" });
                }
                else
                {
                    dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { ex.Message, row, "Orange" });
                    return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Plain shutdown with flag 1, then RemoteShutdownWMIForce on any nonzero result, in the
        /// same way RemoteRebootWMIForceIfRequired escalates reboots. The forced call's result is
        /// not returned; the caller sees the plain call's code, or 1 after an exception or an empty
        /// query.
        /// </summary>
        private int RemoteShutdownWMIForceIfRequired(string ComputerName, int row, string username, string password, string domain) //'responds to ACPI shutdown disable
        {
            //'0 = all clear
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Attempting to initiate shutdown...", row, "Black" });
                scope.Connect();
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
                ManagementObjectCollection coll = searcher.Get();


                foreach (ManagementObject os in coll)
                {
                    // assumes only 1 result or arrays only respond as result = last element
                    String[] args = { "1" }; // shutdown takes args
                    object result = os.InvokeMethod("Win32Shutdown", args); //http://msdn.microsoft.com/en-us/library/aa394058(VS.85).aspx
                    if (Convert.ToInt32(result) == 0)
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Shutdown initiated successfully.", row, "Black" });
                        return Convert.ToInt32(result);
                    }
                    else if (Convert.ToInt32(result) == 1271) // console in lock down
                    {
                        // Black because the forced shutdown runs next and reports on its own.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate shutdown.  Console is locked.", row, "Black" });
                        RemoteShutdownWMIForce(ComputerName, row, username, password, domain); //kick it with force
                        return Convert.ToInt32(result);
                    }
                    else if (Convert.ToInt32(result) == 1191) //user logged on
                    {
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate shutdown.  User is logged on.", row, "Black" });
                        RemoteShutdownWMIForce(ComputerName, row, username, password, domain); //kick it with force
                        return Convert.ToInt32(result);
                    }
                    else
                    {
                        // Unlike RemoteShutdownWMI, an unrecognised nonzero code also goes on to
                        // the forced call.
                        dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { "Failed to initiate shutdown.  Win32Shutdown returned '" + Convert.ToInt32(result) + "'", row, "Orange" });
                        RemoteShutdownWMIForce(ComputerName, row, username, password, domain); //kick it with force
                        return Convert.ToInt32(result);
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection and query failures end here without any forced attempt.
                dataGridView1.Invoke(new updateRebootExceptionsColumnDelegate(this.updateDataGridView_RebootMessages), new object[] { ex.Message, row, "Orange" });
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Reads LastBootUpTime from the host's first Win32_OperatingSystem instance, cuts the WMI
        /// datetime text into fixed-width pieces and shows and returns it as
        /// month/day/two-digit-year hour:minute. It returns "Error" after any exception, which is
        /// also shown in orange. Status goes to the last-boot-time cell rather than the
        /// reboot-messages cell.
        /// </summary>
        private string LastBootUpTime(string ComputerName, int row, string username, string password, string domain) //'0 = all clear
        {
            // Kept as the return value when the query yields no instance, since the loop body then
            // never runs and no final cell update is made.
            string result = "Unknown Error";
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }
                // This text stays in the last-boot-time cell until the parsed time or an error
                // message replaces it.
                dataGridView1.Invoke(new updateLastBootTimeColumnDelegate(this.updateDataGridView_LastBootUpTime), new object[] { "Attempting to retrieve last boot time...", row, "Black" });
                scope.Connect();
                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
                ManagementObjectCollection coll = searcher.Get();

                foreach (ManagementObject os in coll)
                {
                    string tempYMD;
                    // The property is CIM datetime text: digits for year, month, day, hour, minute
                    // and second, then fractional seconds and a UTC offset. The cuts below assume
                    // exactly that 25-character layout; a shorter value makes Remove throw, and a
                    // null property makes ToString throw, both shown by the catch.
                    tempYMD = os["LastBootUpTime"].ToString(); //replaces 'mTimeInformation
                    // Remove(4, 21) keeps characters 0-3, the year, and drops the other 21, which
                    // needs the string to be 25 characters long.
                    string fourDigitYear = tempYMD.Remove(4, 21);
                    tempYMD = tempYMD.Remove(0, 4);
                    // Drops the century, keeping the last two digits of the year.
                    string twoDigitYear = fourDigitYear.Remove(0, 2);
                    // Takes the first two characters of tempYMD, which are the month digits.
                    string month = tempYMD.Remove(2, 19);
                    tempYMD = tempYMD.Remove(0, 2);
                    // The count to remove falls by 2 each time because tempYMD shrinks by 2: 21
                    // characters left for the month (Remove(2, 19)), 19 for the day (Remove(2,
                    // 17)), 17 for the hour, 15 for the minute and 13 for the second.
                    string day = tempYMD.Remove(2, 17);
                    tempYMD = tempYMD.Remove(0, 2);
                    string hour = tempYMD.Remove(2, 15);
                    tempYMD = tempYMD.Remove(0, 2);
                    string minute = tempYMD.Remove(2, 13);
                    tempYMD = tempYMD.Remove(0, 2);
                    string second = tempYMD.Remove(2, 11);
                    tempYMD = tempYMD.Remove(0, 2);

                    // With the pieces above, a value starting 20231107... gives "11/07/23 08:30"
                    // in month/day/two-digit-year hour:minute order.
                    string bootUpTime = (month + "/" + day + "/" + twoDigitYear + " " + hour + ":" + minute);


                    // Only this first instance is used; break stops after one update.
                    dataGridView1.Invoke(new updateLastBootTimeColumnDelegate(this.updateDataGridView_LastBootUpTime), new object[] { bootUpTime, row, "Black" });
                    result = bootUpTime;
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in orange and the method returns "Error" rather than a
                // time.
                dataGridView1.Invoke(new updateLastBootTimeColumnDelegate(this.updateDataGridView_LastBootUpTime), new object[] { ex.Message, row, "Orange" });
                result = "Error";
            }
            return result;
        }

        /// <summary>
        /// Queries the host's network adapter configurations that have IP enabled and takes the
        /// MacAddress of the first one WMI returns, showing it in the MAC address cell and
        /// returning it. With no such adapter the result stays "Unknown Error" and the cell keeps
        /// the 'Attempting' text; any exception, including a missing MacAddress value, is shown in
        /// orange and returns "Error".
        /// </summary>
        private string getMacAddress(string ComputerName, int row, string username, string password, string domain)
        {
            string result = "Unknown Error";
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\cimv2", options);
                }
                dataGridView1.Invoke(new updateDataGridViewMacAddressColumnDelegate(this.updateDataGridView_MacAddress), new object[] { "Attempting to retrieve MAC address...", row, "Black" });
                scope.Connect();
                // The WQL filter leaves out adapters whose IPEnabled is false, so they are never
                // picked.
                ObjectQuery query = new ObjectQuery("Select * from Win32_NetworkAdapterConfiguration Where IPEnabled = True");
                ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
                ManagementObjectCollection coll = searcher.Get();

                foreach (ManagementObject adapter in coll)
                {
                    // The address is shown as WMI returns it, with no reformatting.
                    string tempResult = adapter["MacAddress"].ToString(); // replaces 'IPMAC.MacAddress'
                    dataGridView1.Invoke(new updateDataGridViewMacAddressColumnDelegate(this.updateDataGridView_MacAddress), new object[] { tempResult, row, "Black" });
                    result = tempResult;
                    break; // only grab first mac return
                }
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateDataGridViewMacAddressColumnDelegate(this.updateDataGridView_MacAddress), new object[] { ex.Message, row, "Orange" });
                result = "Error";
            }
            return result;
        }

        /// <summary>
        /// Sets the Winlogon values that log the host on by itself at its next start (AutoAdminLogon
        /// "1", DefaultUserName, DefaultPassword, DefaultDomainName) through the WMI registry provider
        /// StdRegProv of the host. The result goes to the row's messages.
        /// </summary>
        private void insertAutoLogonRegistryKeys(string ComputerName, int row, string username, string password, string domain, string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName)
        {
            // Same credential rule as the other methods: all three parts must be non-empty for the
            // credentialed scope.
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    // StdRegProv is reached through root\default, not cimv2, so this scope differs
                    // from the reboot and query methods.
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\default");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\default", options);
                }
                // This method writes to the all-messages column and passes a timestamp as a fourth
                // argument, unlike the single-column updaters used above.
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: Attempting to insert autologon registry keys...", row, "Black", DateTime.Now });
                scope.Connect();
                // ManagementClass binds to the StdRegProv class itself; SetStringValue is invoked
                // on the class, not on an instance.
                ManagementClass registry = new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
                // Rows are name/value pairs written in this order; GetLength(0) gives the row
                // count, 4. A failed write returns at once, so a failure on DefaultPassword leaves
                // AutoAdminLogon and DefaultUserName already set and DefaultDomainName untouched.
                string[,] values = { { "AutoAdminLogon", "1" }, { "DefaultUserName", autoLogonUserName }, { "DefaultPassword", autoLogonPassword }, { "DefaultDomainName", autoLogonDomainName } };
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    // Every value goes in as a string through SetStringValue, including
                    // AutoAdminLogon's "1".
                    ManagementBaseObject inParams = registry.GetMethodParameters("SetStringValue");
                    inParams["hDefKey"] = 0x80000002; //HKEY_LOCAL_MACHINE
                    // All four values land under the same Winlogon key.
                    inParams["sSubKeyName"] = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon";
                    inParams["sValueName"] = values[i, 0];
                    inParams["sValue"] = values[i, 1];
                    ManagementBaseObject outParams = registry.InvokeMethod("SetStringValue", inParams, null);
                    // StdRegProv reports failure in ReturnValue rather than by throwing, so each
                    // call's code is checked here; 0 is success.
                    if (Convert.ToInt32(outParams["ReturnValue"]) != 0)
                    {
                        dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: Failed to set " + values[i, 0] + ".  SetStringValue returned '" + Convert.ToInt32(outParams["ReturnValue"]) + "'", row, "Orange", DateTime.Now });
                        return;
                    }
                }
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: Autologon registry keys inserted successfully", row, "Black", DateTime.Now });
            }
            catch (Exception ex)
            {
                // Nothing is returned, so a caller can tell success from failure only through the
                // grid messages.
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: " + ex.Message, row, "Orange", DateTime.Now });
            }
        }

        /// <summary>
        /// Deletes the four Winlogon values that insertAutoLogonRegistryKeys sets. A value that is not
        /// there (2) counts as removed. Returns 0 when all are gone, 1 otherwise.
        /// </summary>
        private int removeAutoLogonRegistryKeys(string ComputerName, int row, string username, string password, string domain)
        {
            // Same credential rule as insertAutoLogonRegistryKeys, connecting to the same
            // root\default namespace.
            bool customCredentials = true;
            if (username == "" || password == "" || domain == "") //either credentials.vbExcluded or failed to import
            {
                customCredentials = false;
            }

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = username;
                options.Password = password;
                options.Authority = "ntlmdomain:" + domain; //windows domain

                ManagementScope scope;
                if (!customCredentials)
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\default");
                }
                else
                {
                    scope = new System.Management.ManagementScope(@"\\" + ComputerName + @"\root\default", options);
                }
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: Attempting to remove autologon registry keys...", row, "Black", DateTime.Now });
                scope.Connect();
                ManagementClass registry = new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
                // Deletes the values in the same order that insertAutoLogonRegistryKeys writes
                // them.
                foreach (string valueName in new string[] { "AutoAdminLogon", "DefaultUserName", "DefaultPassword", "DefaultDomainName" })
                {
                    ManagementBaseObject inParams = registry.GetMethodParameters("DeleteValue");
                    inParams["hDefKey"] = 0x80000002; //HKEY_LOCAL_MACHINE
                    inParams["sSubKeyName"] = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon";
                    inParams["sValueName"] = valueName;
                    ManagementBaseObject outParams = registry.InvokeMethod("DeleteValue", inParams, null);
                    // Codes 0 and 2 both pass, so running the removal twice, or on a host that
                    // never had autologon set, still ends in success and returns 0. Any other code
                    // stops the loop with earlier values already deleted.
                    if (Convert.ToInt32(outParams["ReturnValue"]) != 0 && Convert.ToInt32(outParams["ReturnValue"]) != 2)
                    {
                        dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: Failed to remove " + valueName + ".  DeleteValue returned '" + Convert.ToInt32(outParams["ReturnValue"]) + "'", row, "Orange", DateTime.Now });
                        return 1;
                    }
                }
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: Autologon registry keys removed successfully", row, "Black", DateTime.Now });
                // Reached only when all four deletions passed the check above.
                return 0;
            }
            catch (Exception ex)
            {
                dataGridView1.Invoke(new updateDataGridViewAllMessagesDelegate(this.updateDataGridView_AllMessages), new object[] { "Autologon: " + ex.Message, row, "Orange", DateTime.Now });
                // Any exception, including a failure to connect, returns 1.
                return 1;
            }
        }

        private void GetSQLVersion(String ComputerName, int row)
        {
            // Integrated Security=SSPI makes the connection use the Windows identity of this
            // process; the WMI credentials taken by the other methods play no part here.
            string connectionString = "Initial Catalog=master;Data Source=" + ComputerName + ";Integrated Security=SSPI;";
            SqlConnection Connect_sqldata = new SqlConnection(connectionString);
            string CommandText = "select @@version as 'SQL Version Info'";
            SqlDataAdapter mSQLAdapter = new SqlDataAdapter(CommandText, Connect_sqldata);
            DataTable mSQLTable = new DataTable();
            int RowsAdded;

            try
            {
                dataGridView1.Invoke(new updateSQLStatusColumnDelegate(this.updatedataGridView_SQLStatus), new object[] { "Attempting to retrieve SQL status...", row, "Black" });
                // Because the connection is already open, Fill uses it as given and leaves it
                // open; the finally block below is what closes it.
                Connect_sqldata.Open();
                RowsAdded = mSQLAdapter.Fill(mSQLTable);
                // With no rows the cell keeps the 'Attempting' text.
                if (RowsAdded > 0)
                {
                    String SQLOutput = "";
                    foreach (DataRow tRow in mSQLTable.Rows)
                    {
                        // Rows are joined with no separator; select @@version yields one row, so
                        // this reads its single column once.
                        SQLOutput = SQLOutput + tRow[0].ToString();
                    }
                    dataGridView1.Invoke(new updateSQLStatusColumnDelegate(this.updatedataGridView_SQLStatus), new object[] { SQLOutput, row, "Black" });
                }
            }
            catch (SqlException ex)
            {
                string ErrorMessage = "";
                // Each server error becomes a numbered entry, so two errors give 'Error #0
                // Message: ... *** Error #1 Message: ... *** '.
                for (int i = 0; i < ex.Errors.Count; i++)
                {
                    ErrorMessage = ErrorMessage + "Error #" + i + " Message: " + ex.Errors[i].Message + " *** ";
                }
                dataGridView1.Invoke(new updateSQLStatusColumnDelegate(this.updatedataGridView_SQLStatus), new object[] { ErrorMessage, row, "Orange" });
            }
            finally
            {
                // Closes only if Open changed the state, covering both the success path and the
                // SqlException path.
                if ((Connect_sqldata.State != ConnectionState.Closed))
                {
                    Connect_sqldata.Close();
                }
            }
        }
        /// <summary>
        /// Counts characters with each run of consecutive whitespace counted as one, so "a  b"
        /// gives 3 and "  a" gives 2. An empty string gives 0; a null string makes the foreach
        /// throw.
        /// </summary>
        private static int CountChars(string value)
        {
            int result = 0;
            bool inWhitespace = false;

            foreach (char letter in value)
            {
                if (char.IsWhiteSpace(letter))
                {
                    // Only the first whitespace character of a run adds 1; the flag suppresses the
                    // rest until a non-whitespace character resets it.
                    if (!inWhitespace)
                    {
                        result++;
                    }
                    inWhitespace = true;
                }
                else
                {
                    result++;
                    inWhitespace = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Writes a ping status into the row's ping reply cell and colours it by the color keyword.
        /// It reads and changes the grid directly without Invoke, so it has to run on the grid's UI
        /// thread, for example by being passed to dataGridView1.Invoke the way the WMI methods pass
        /// their updaters.
        /// </summary>
        private void updateDataGridView_PingReply(string text, int row, string color)
        {
            // With auto-unhide on, the first status for a hidden column makes it visible and
            // reruns the column sizing; later calls skip this because the column is then visible.
            if (autoUnHideColumnsBool && !(dataGridView1.Columns[PingReplyColumn].Visible))
            {
                dataGridView1.Columns[PingReplyColumn].Visible = true;
                this.setAutoSizeColumnMode();
            }
            // The keyword "False" unticks the row's ping check box. It matches none of the colour
            // tests below, so the text is still written and the cell's colour is left unchanged.
            if (color == "False")
            {
                dataGridView1.Rows[row].Cells[PingCheckBoxColumn].Value = false;
            }

            // to user Gray you must call Gray before defining other colors.
            if (color == "Gray") //never resolved, didn't try ping
            {
                // For Gray the text argument is never written, so the cell keeps its previous
                // value; only the fore colour and italic font change, and SelectionForeColor is
                // left as it was.
                dataGridView1[PingReplyColumn, row].Style.ForeColor = Color.Gray;
                System.Drawing.Font myFont = new System.Drawing.Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                dataGridView1[PingReplyColumn, row].Style.Font = myFont;
            }
            else
            {
                // Any keyword other than Gray writes the text first; a keyword that matches none
                // of the tests below, such as "False", leaves the previous colours and font.
                dataGridView1[PingReplyColumn, row].Value = text;

                // Black, Red and Blue set colours only, so a cell made italic by an earlier Gray
                // or Orange status stays italic.
                if (color == "Black") // send 
                {
                    dataGridView1[PingReplyColumn, row].Style.ForeColor = Color.Black;
                    dataGridView1[PingReplyColumn, row].Style.SelectionForeColor = Color.Black;
                }
                if (color == "Red") // dns error
                {
                    dataGridView1[PingReplyColumn, row].Style.ForeColor = Color.Red;
                    dataGridView1[PingReplyColumn, row].Style.SelectionForeColor = Color.Red;
                }
                if (color == "Blue") // in session
                {
                    dataGridView1[PingReplyColumn, row].Style.ForeColor = Color.Blue;
                    dataGridView1[PingReplyColumn, row].Style.SelectionForeColor = Color.Blue;
                }
                if (color == "Orange") // timeout
                {
                    // The selection colour is set to match so the text keeps its colour while the
                    // row is selected.
                    dataGridView1[PingReplyColumn, row].Style.ForeColor = Color.Orange;
                    dataGridView1[PingReplyColumn, row].Style.SelectionForeColor = Color.Orange;
                    // Orange also switches the cell to italic, built from the grid's default font.
                    System.Drawing.Font myFont = new System.Drawing.Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Italic);
                    dataGridView1[PingReplyColumn, row].Style.Font = myFont;
                }
            }
        }
    }
}
