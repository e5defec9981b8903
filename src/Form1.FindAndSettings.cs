using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
namespace VbotFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Colours row item dark red for both normal and selected text, then calls
        /// SONY_VISCA_SEND(2, 1, 0). The row index affects only the colouring, not that call's
        /// arguments. Any exception, such as an index outside the grid, is swallowed and nothing
        /// else happens.
        /// </summary>
        void SendVBOTTallyGet(int item)
        {
            try
            {
                dataGridView1.Rows[item].DefaultCellStyle.ForeColor = Color.FromArgb(200, 0, 0);
                dataGridView1.Rows[item].DefaultCellStyle.SelectionForeColor = Color.FromArgb(200, 0, 0);

                SONY_VISCA_SEND(2, 1, 0);//request
                // Pumps pending window messages so the recoloured row is painted before control
                // returns.
                Application.DoEvents();
            }
            catch
            {

            }
        }

        void Disconnect()
        {

        }
        /// <summary>
        /// Copies one grid row into the editing controls, using the column layout SendVBOTFind
        /// writes: 0 host name, 1 IP, 3 DHCP, 4 XC IP, 5 XC port, 7 version, 8 pan limit, 9 tilt
        /// limit. Columns 2 and 6 are not copied.
        /// </summary>
        void SetGridSelect(int item)
        {
            try
            {
                // butEnable(false) runs before any cell is read, so it is called even when the row
                // turns out to be unreadable.
                butEnable(false);
                int h = item;

                textHOST_Name.Text = dataGridView1.Rows[h].Cells[0].Value.ToString();
                textHOST_IP.Text = dataGridView1.Rows[h].Cells[1].Value.ToString();
                // Only the exact text "true" checks DHCP. "True", "1" or any other value unchecks
                // it.
                if (dataGridView1.Rows[h].Cells[3].Value.ToString() == "true") {
                    checkDHCP.Checked = true;
                }
                else
                    checkDHCP.Checked = false;

                textXC_IP.Text = dataGridView1.Rows[h].Cells[4].Value.ToString();
                textXCPort.Text = dataGridView1.Rows[h].Cells[5].Value.ToString();
                // Each limit lookup has its own try block. A null cell here leaves that combo box
                // as it was and moves on, whereas a failure on an earlier field skips everything
                // after it, including the version label.
                try
                {
                    // Exact text match: "90" selects index 0, "150" index 1 and "350" index 2. Any
                    // other value falls back to index 1.
                    if (dataGridView1.Rows[h].Cells[8].Value.ToString() == "90")
                        comComboLimit.SelectedIndex = 0;
                    else if (dataGridView1.Rows[h].Cells[8].Value.ToString() == "150")
                        comComboLimit.SelectedIndex = 1;
                    else if (dataGridView1.Rows[h].Cells[8].Value.ToString() == "350")
                        comComboLimit.SelectedIndex = 2;
                    else
                        comComboLimit.SelectedIndex = 1;
                }
                catch { }
                try
                {

                    // Same pattern for tilt: "20", "25", "30" and "35" select indexes 0 to 3, and
                    // anything else selects index 2.
                    if (dataGridView1.Rows[h].Cells[9].Value.ToString() == "20")
                        comComboLimit1.SelectedIndex = 0;
                    else if (dataGridView1.Rows[h].Cells[9].Value.ToString() == "25")
                        comComboLimit1.SelectedIndex = 1;
                    else if (dataGridView1.Rows[h].Cells[9].Value.ToString() == "30")
                        comComboLimit1.SelectedIndex = 2;
                    else if (dataGridView1.Rows[h].Cells[9].Value.ToString() == "35")
                        comComboLimit1.SelectedIndex = 3;
                    else
                        comComboLimit1.SelectedIndex = 2;
                }
                catch { }
                strVersion.Text = dataGridView1.Rows[h].Cells[7].Value.ToString();


            }
            catch
            {

            }
        }
        private void butSet_Click(object sender, EventArgs e)
        {




        }

        /// <summary>
        /// Maps the pan combo index to the three-digit degree string the device command carries: 0
        /// gives "090", 1 gives "150", 2 gives "350" and any higher index gives "150". Every path
        /// that sends replaces the initial value first. With no selection (index -1) nothing is
        /// sent and an error box appears instead.
        /// </summary>
        private void butLimitSet_Click(object sender, EventArgs e)
        {
            string limitPan ="015";

            if (comComboLimit.SelectedIndex >= 0)
            {
                if(comComboLimit.SelectedIndex == 0)
                {
                    limitPan = "090";
                }
                else if (comComboLimit.SelectedIndex == 1)
                {
                    limitPan = "150";
                }
                else if (comComboLimit.SelectedIndex == 2)
                {
                    limitPan = "350";
                }
                else
                    limitPan = "150";

                SetVBOTLimitPan(limitPan);
            }
            else
            {
                MessageBox.Show("Please enter your HOST Name (Max Length 16)", "Set vBOT Error",
       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Tilt equivalent of the pan handler: 0 gives "020", 1 "025", 2 "030", 3 "035" and any
        /// higher index "030". Index -1 shows an error box instead of sending.
        /// </summary>
        private void butLimitTiltSet_Click(object sender, EventArgs e)
        {
            string setTiltDegree = "030";

            if (comComboLimit1.SelectedIndex >= 0)
            {
                if (comComboLimit1.SelectedIndex == 0)
                {
                    setTiltDegree = "020";
                }
                else if (comComboLimit1.SelectedIndex == 1)
                {
                    setTiltDegree = "025";
                }
                else if (comComboLimit1.SelectedIndex == 2)
                {
                    setTiltDegree = "030";
                }
                else if (comComboLimit1.SelectedIndex == 3)
                    setTiltDegree = "035";
                else
                    setTiltDegree = "030";

                SetVBOTLimitTilt(setTiltDegree);
            }
            else
            {
                MessageBox.Show("Please enter your HOST Name (Max Length 16)", "Set vBOT Error",
        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the XC port and IP, pads the port to four digits, waits, sends
        /// seltazo-set-xcip to the selected unit, then reruns the search.
        /// </summary>
        private void but_XC_IPset_Click(object sender, EventArgs e)
        {
            int data1 = 0;
            int data2 = 0;

            // The checkbox states collapse into one mode code. XC checked gives 1 even if Palco-D
            // is also checked, Palco-D alone gives 2, and neither gives 0. These are the codes
            // SendVBOTFind turns into "xcActive", "Palco-D" and "Lanc" for ten-field replies.
            int b_Active = checkXCActive.Checked ? 1 : 0;
            if (checkXCActive.Checked)
                b_Active = 1;
            else if (checkPalcoDActive.Checked)
                b_Active = 2;
            else
                b_Active = 0;

            // Non-numeric text, or a value outside 1 to 9999, shows an error and returns before
            // anything is sent. 9999 is the largest value that still fits the four-digit padding
            // applied below.
            long portNumber;
            //port check
            if (!long.TryParse(textXCPort.Text, out portNumber) || portNumber < 1 || portNumber > 9999)
            {
                MessageBox.Show("Please enter port as a number. (1-9999)", "Set vBOT Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //IP check
            if (!ValidateIPv4(textXC_IP.Text))
            {
                // 잘못된 IP 주소일 경우
                MessageBox.Show("Please check your XC Ip ", "Set vBOT Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                int port_number = Convert.ToInt32(textXCPort.Text);
                // D4 pads with leading zeros, so 80 becomes "0080" and 1234 stays "1234". The
                // padded form is also written back to the text box.
                string port_str = port_number.ToString("D4");

                textXCPort.Text = port_str;
                // Blocks the UI thread for 5 seconds under a wait cursor before the send. No
                // messages are pumped meanwhile, so the window does not respond.
                Cursor.Current = Cursors.WaitCursor;
                System.Threading.Thread.Sleep(5000);
                Cursor.Current = Cursors.Default;

                // data1 and data2 are always 0 here. With XC checked, port 80 and a selected row,
                // the datagram reads "seltazo-set-xcip <mac> 1,0,0 0080 <xc ip>". SendVBOTFind
                // then clears and refills the grid, so the row selection is lost.
                SetVBOTXcIp(textXC_IP.Text, port_str, b_Active, data1, data2);
                SendVBOTFind();
            }
        }

        /// <summary>
        /// Accepts names of 1 to 15 characters; a 16-character name fails the check and shows the
        /// error box. The name and the IP/DHCP settings go out as two separate broadcasts to the
        /// same MAC.
        /// </summary>
        private void but_HOST_NameSet_Click(object sender, EventArgs e)
        {
            if (textHOST_Name.Text.Length > 0 && textHOST_Name.Text.Length < 16)
            {
                SetVBOTHostName(textHOST_Name.Text);
                SetVBOTHostIp(textHOST_IP.Text, checkDHCP.Checked);

                // SetVBOTHostIp already waits 5 seconds after its send, so with this pause about
                // 10 seconds pass before the search is broadcast.
                Cursor.Current = Cursors.WaitCursor;
                System.Threading.Thread.Sleep(5000);
                Cursor.Current = Cursors.Default;

                SendVBOTFind();
            }
            else
            {
                MessageBox.Show("Please enter your HOST Name (Max Length 16)", "Set vBOT Error",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Broadcasts "seltazo-set-limitPan &lt;mac&gt; &lt;degrees&gt;" with a trailing NUL. The
        /// datagram reaches every host on the segment, so the MAC from column 2 of the first
        /// selected cell's row is the only field naming the target. With no selection the MAC stays
        /// empty and the command is still sent.
        /// </summary>
        void SetVBOTLimitPan(string setPanDegree)
        {
            try
            {
                int max_value = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);

                string mac = "";
                if (max_value > 0)
                {
                    if (max_value > 0)
                    {
                        int item = dataGridView1.SelectedCells[0].RowIndex;
                        // Column 2 holds the MAC in the colon-separated form that SendVBOTFind
                        // stores.
                        mac = dataGridView1.Rows[item].Cells[2].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }


                int port;
                string broadcast_ip;

                port = 3366;
                // The returned value is a local interface address, not a broadcast address. The
                // socket binds to it on the same port it sends to.
                broadcast_ip = GetBroadcastIP();

                try
                {
                    Application.DoEvents();

                    // The field is cleared before the bind. If the UdpClient constructor throws,
                    // the field stays null and the catch does not close an older socket a second
                    // time.
                    serverBroadcastFind = null;


                    // Binding to one specific local address picks which interface the broadcast
                    // leaves from when the machine has several.
                    IPEndPoint BroadcastLocalEndPoint = new IPEndPoint(IPAddress.Parse(broadcast_ip), port);
                    serverBroadcastFind = new UdpClient(BroadcastLocalEndPoint);
                    serverBroadcastFind.EnableBroadcast = true;
                    IPEndPoint BroadcastRemoteEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);

                    // The "\0" appends a NUL byte to the datagram; the host-name, IP and XC
                    // commands are sent without one. Example: pan combo index 0 gives
                    // "seltazo-set-limitPan <mac> 090" followed by the NUL.
                    byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("seltazo-set-limitPan " + mac + " " + setPanDegree + "\0");
                    serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    Cursor.Current = Cursors.WaitCursor;
                    System.Threading.Thread.Sleep(50);
                    Cursor.Current = Cursors.Default;

                    // Closing releases the local address and port so the next command or search
                    // can bind them again.
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(GetTimeString() + "Limit Pan set End");

                }
                catch (Exception ex)
                {
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(ex.Message);

                }

            }

            catch (Exception ex)
            {

                // This outer catch covers grid access and GetBroadcastIP. Failures are only
                // written to the console, and the user sees no message.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Same as SetVBOTLimitPan but with "seltazo-set-limitTilt". The degree string is always
        /// three digits, e.g. "025".
        /// </summary>
        void SetVBOTLimitTilt(string setTiltDegree)
        {
            try
            {
                int max_value = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);

                string mac = "";
                if (max_value > 0)
                {
                    if (max_value > 0)
                    {
                        int item = dataGridView1.SelectedCells[0].RowIndex;
                        mac = dataGridView1.Rows[item].Cells[2].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                int port;
                string broadcast_ip;

                port = 3366;
                broadcast_ip = GetBroadcastIP();
                try
                {
                    Application.DoEvents();

                    serverBroadcastFind = null;
                    IPEndPoint BroadcastLocalEndPoint = new IPEndPoint(IPAddress.Parse(broadcast_ip), port);
                    serverBroadcastFind = new UdpClient(BroadcastLocalEndPoint);
                    serverBroadcastFind.EnableBroadcast = true;
                    IPEndPoint BroadcastRemoteEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);

                    // Example: tilt combo index 1 sends "seltazo-set-limitTilt <mac> 025" followed
                    // by a NUL byte.
                    byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("seltazo-set-limitTilt " + mac + " " + setTiltDegree + "\0");
                    serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    Cursor.Current = Cursors.WaitCursor;
                    System.Threading.Thread.Sleep(50);
                    Cursor.Current = Cursors.Default;

                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(GetTimeString() + "Limit Tilt set End");

                }
                catch (Exception ex)
                {
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(ex.Message);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Broadcasts "seltazo-set-hostname &lt;mac&gt; &lt;name&gt;" to port 3366. The name goes
        /// out exactly as typed, so spaces in it add further space-separated words to the command.
        /// </summary>
        void SetVBOTHostName(string setName)
        {
            try
            {
                int max_value = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);

                string mac = "";
                // With no selected row the MAC stays empty, and the command is still broadcast.
                if (max_value > 0)
                {
                    if (max_value > 0)
                    {
                        int item = dataGridView1.SelectedCells[0].RowIndex;
                        mac = dataGridView1.Rows[item].Cells[2].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                int port;
                string broadcast_ip;

                port = 3366;
                broadcast_ip = GetBroadcastIP();
                try
                {
                    Application.DoEvents();

                    serverBroadcastFind = null;


                    IPEndPoint BroadcastLocalEndPoint = new IPEndPoint(IPAddress.Parse(broadcast_ip), port);
                    serverBroadcastFind = new UdpClient(BroadcastLocalEndPoint);
                    serverBroadcastFind.EnableBroadcast = true;
                    IPEndPoint BroadcastRemoteEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);

                    // No NUL is appended, unlike the limit commands. The name is UTF-8 encoded, so
                    // a non-ASCII character takes more than one byte.
                    byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("seltazo-set-hostname " + mac + " " + setName);

                    serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    Cursor.Current = Cursors.WaitCursor;
                    System.Threading.Thread.Sleep(50);
                    Cursor.Current = Cursors.Default;

                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(GetTimeString() + "Host Name set End");
                }

                catch (Exception ex)
                {
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(ex.Message);
                }
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Broadcasts "seltazo-set-xcip &lt;mac&gt; &lt;mode&gt;,&lt;data1&gt;,&lt;data2&gt;
        /// &lt;port&gt; &lt;ip&gt;". The caller has already validated and padded the port and IP,
        /// and this method sends them unchanged.
        /// </summary>
        void SetVBOTXcIp(string setIp, string setport, int b_Active, int data1, int data2)
        {
            try
            {
                string mac = "";
                string xcIp;
                string xcPort;
                xcIp = setIp;
                xcPort = setport;

                int max_value = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
                if (max_value > 0)
                {
                    if (max_value > 0)
                    {
                        int item = dataGridView1.SelectedCells[0].RowIndex;
                        mac = dataGridView1.Rows[item].Cells[2].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                int port;
                string broadcast_ip;

                port = 3366;
                broadcast_ip = GetBroadcastIP();
                try
                {
                    Application.DoEvents();

                    serverBroadcastFind = null;


                    IPEndPoint BroadcastLocalEndPoint = new IPEndPoint(IPAddress.Parse(broadcast_ip), port);
                    serverBroadcastFind = new UdpClient(BroadcastLocalEndPoint);
                    serverBroadcastFind.EnableBroadcast = true;
                    IPEndPoint BroadcastRemoteEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
                    // The mode and the two data values are joined with commas into a single
                    // space-free word, so 2, 0, 0 gives "2,0,0". The command then keeps exactly
                    // five space-separated words after its name.
                    String xcdata = b_Active.ToString() + "," + data1.ToString() + "," + data2.ToString();
                    byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("seltazo-set-xcip " + mac + " " + xcdata + " " + xcPort + " " + xcIp);

                    serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    Cursor.Current = Cursors.WaitCursor;
                    System.Threading.Thread.Sleep(50);
                    Cursor.Current = Cursors.Default;

                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(GetTimeString() + "XcIp set End");
                }

                catch (Exception ex)
                {
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(ex.Message);
                }
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        /// <summary>
        /// Broadcasts "seltazo-set-ip &lt;mac&gt; true|false &lt;ip&gt;". The IP is sent as typed,
        /// without validation here, and is included even when DHCP is on.
        /// </summary>
        void SetVBOTHostIp(string setIp, bool dhcp)
        {
            try
            {
                // Starts from a preset MAC rather than an empty one. With no selected row, the
                // command carries that preset value.
                string mac = "00:50:c2:6e:90:00";

                int max_value = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
                if (max_value > 0)
                {
                    if (max_value > 0)
                    {
                        int item = dataGridView1.SelectedCells[0].RowIndex;
                        mac = dataGridView1.Rows[item].Cells[2].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                int port;
                string broadcast_ip;

                port = 3366;
                broadcast_ip = GetBroadcastIP();
                try
                {
                    Application.DoEvents();

                    serverBroadcastFind = null;


                    IPEndPoint BroadcastLocalEndPoint = new IPEndPoint(IPAddress.Parse(broadcast_ip), port);
                    serverBroadcastFind = new UdpClient(BroadcastLocalEndPoint);
                    serverBroadcastFind.EnableBroadcast = true;
                    IPEndPoint BroadcastRemoteEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);

                    // The DHCP flag travels as the word "true" or "false"; the two branches differ
                    // only in that word.
                    if (dhcp == true)
                    {
                        byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("seltazo-set-ip " + mac + " " + "true" + " " + setIp);
                        serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    }
                    else
                    {
                        byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("seltazo-set-ip " + mac + " " + "false" + " " + setIp);
                        serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // Waits 5 seconds after sending, where the other set commands wait 50 ms. The
                    // UI thread stays blocked for the whole pause.
                    System.Threading.Thread.Sleep(5000);
                    Cursor.Current = Cursors.Default;

                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(GetTimeString() + "HostIp set End");
                }

                catch (Exception ex)
                {
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(ex.Message);
                }
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Builds the console log prefix, starting with CR/LF. Traced at 14:05:09.007 on the 3rd of
        /// a month, it returns "\r\n14:03 14_05_09_007:".
        /// </summary>
        public string GetTimeString()
        {
            string retString = "\r\n";//new line

            retString += DateTime.Now.Hour.ToString().PadLeft(2, '0');
            retString += ":";
            retString += DateTime.Now.Day.ToString().PadLeft(2, '0');
            retString += " ";

            retString += DateTime.Now.Hour.ToString().PadLeft(2, '0');
            retString += "_";
            retString += DateTime.Now.Minute.ToString().PadLeft(2, '0');
            retString += "_";
            retString += DateTime.Now.Second.ToString().PadLeft(2, '0');
            retString += "_";
            retString += DateTime.Now.Millisecond.ToString().PadLeft(3, '0');
            retString += ":";

            return retString;
        }

        void GetLocalIPAddresses()
        {
            Console.WriteLine("Local IP Address List:");
            cbNetworkSel.Items.Clear();
            cbNetworkSel.Text = string.Empty;

            foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (netInterface.OperationalStatus is OperationalStatus.Up)
                {
                    IPInterfaceProperties ipProperties = netInterface.GetIPProperties();
                    foreach (var ip in ipProperties.UnicastAddresses)
                    {
                        // IPv4 주소만 출력
                        if (ip.Address.AddressFamily is AddressFamily.InterNetwork)
                        {
                            var ipAddress = $"{ip.Address}";
                            Console.WriteLine($"Interface: {ipAddress}");
                            if (ipAddress != "127.0.0.1")
                                cbNetworkSel.Items.Add(ipAddress);
                        }
                    }
                    // Runs after each up interface, so index 0 is set repeatedly and the first
                    // address collected stays selected. If no address qualifies, the box stays
                    // empty with no selection, and GetBroadcastIP falls back to its fixed address.
                    if (cbNetworkSel.Items.Count > 0)
                    {
                        cbNetworkSel.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text of the selected cbNetworkSel item, which callers bind their UdpClient
        /// to. With no selection it returns a fixed fallback address. If that address does not
        /// belong to this machine, the bind throws and the caller's catch handles it.
        /// </summary>
        string GetBroadcastIP()
        {

            string broadcastIp = "";
            int selectedIndex = cbNetworkSel.SelectedIndex;
            if (selectedIndex >= 0)
            {
                string selectedItem = cbNetworkSel.Items[selectedIndex].ToString();

                Console.WriteLine("선택된 텍스트: " + selectedItem);

                broadcastIp = selectedItem;
            }
            else
            {
                Console.WriteLine("선택된 항목이 없습니다.");
                broadcastIp = "192.168.0.115";
            }



            return broadcastIp;
        }

        /// <summary>
        /// Clears both message boxes and the grid, broadcasts "get-seltazo", waits, then lists one
        /// row per MAC from the replies. Errors before the wait show a message box; errors while
        /// reading replies are only logged.
        /// </summary>
        void SendVBOTFind()
        {
            try
            {
                this.txtRxMsg.Clear();
                this.txtTxMsg.Clear();
                string broadcast_ip = GetBroadcastIP();
                int port = 3366;

                byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("get-seltazo");


                // g_Broadcast_Wait_Time sets both the progress bar range and the number of 1 ms
                // wait steps below.
                progress_Wait.Minimum = 0;
                progress_Wait.Maximum = g_Broadcast_Wait_Time;

                try
                {
                    Application.DoEvents();

                    serverBroadcastFind = null;


                    IPEndPoint BroadcastLocalEndPoint = new IPEndPoint(IPAddress.Parse(broadcast_ip), port);
                    serverBroadcastFind = new UdpClient(BroadcastLocalEndPoint);
                    // This local copy keeps a handle on the search's own socket so it can be put
                    // back into the shared field after the wait.
                    UdpClient findClient = serverBroadcastFind;
                    serverBroadcastFind.EnableBroadcast = true;
                    IPEndPoint BroadcastRemoteEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
                    // The socket is bound to port 3366 and sends to port 3366, so its own
                    // "get-seltazo" datagram can arrive back on it. The reply loop skips that
                    // exact text.
                    serverBroadcastFind.Send(sendByte, sendByte.Length, BroadcastRemoteEndPoint);

                    Cursor.Current = Cursors.WaitCursor;
                    // Rows are cleared only after the send succeeds. If the bind or send throws,
                    // the previous list stays in the grid.
                    dataGridView1.Rows.Clear();
                    Application.DoEvents();

                    // Each step sleeps at least 1 ms and pumps messages, so the progress bar and
                    // window stay responsive. The wait therefore lasts at least
                    // g_Broadcast_Wait_Time milliseconds, and longer if the timer resolution is
                    // coarse. Replies queue in the socket meanwhile.
                    for (int i = 0; i < progress_Wait.Maximum; i++)
                    {

                        // GetAsyncKeyState sets its high bit (0x8000) while the key is held down.
                        // Holding F4 therefore ends the wait early and goes straight to reading
                        // whatever has already arrived.
                        if (((GetAsyncKeyState(Keys.F4) & 0x8000) != 0))
                        {
                            break;
                        }

                        System.Threading.Thread.Sleep(1);
                        progress_Wait.Value = i;
                        Application.DoEvents();
                    }
                    Cursor.Current = Cursors.Default;

                    // A set command or camera search clicked during the wait points the shared
                    // field at its own socket or clears it; the search reads and closes its own.
                    serverBroadcastFind = findClient;

                    try
                    {
                        // Reads only datagrams already queued. Once Available reaches 0, the loop
                        // ends without waiting for late replies.
                        while (serverBroadcastFind != null && serverBroadcastFind.Available != 0)
                        {
                            byteRxDataBroadcastFind = serverBroadcastFind.Receive(ref BroadcastRemoteEndPoint);

                            // Replies are decoded with the system default code page, while
                            // commands are sent as UTF-8.
                            string strRxBroadcastFind = System.Text.Encoding.Default.GetString(byteRxDataBroadcastFind);

                            if (strRxBroadcastFind == "get-seltazo")
                            {

                            }
                            else
                            {
                                // Sized for up to 20 columns. Only the first 10, 12 or 13 entries
                                // are filled, and the rest stay null.
                                string[] strRxData = new string[20];
                                string strRxdataBroadcastFind = strRxBroadcastFind;
                                // Quotes, braces and the "seltazo:" prefix are removed wherever
                                // they appear, not only at the ends, so a value containing any of
                                // them loses those characters too.
                                strRxdataBroadcastFind = strRxdataBroadcastFind.Replace("\"", "");
                                strRxdataBroadcastFind = strRxdataBroadcastFind.Replace("{", "");
                                strRxdataBroadcastFind = strRxdataBroadcastFind.Replace("}", "");
                                strRxdataBroadcastFind = strRxdataBroadcastFind.Replace("seltazo:", "");
                                strRxdataBroadcastFind = strRxdataBroadcastFind.Trim();


                                // Empty pieces from doubled commas are dropped before counting. A
                                // reply such as seltazo:{"hostname":"cam1","mac":"aa-bb",...}
                                // becomes hostname:cam1,mac:aa-bb,... and splits into one piece
                                // per field. Each piece's label is removed by position, so fields
                                // arriving in another order keep their labels.
                                string[] vars = strRxdataBroadcastFind.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); ;
                                // The field count picks the reply layout. 10 fields end at the
                                // tilt limit, 12 add the pan and tilt reverse flags, and 13 add
                                // PanTiltChange. Any other count shows an error box for that
                                // reply, and reading then continues.
                                if (vars.Length == 10)
                                {

                                    string hostname = vars[0].Replace("hostname:", "");
                                    string mac = vars[1].Replace("mac:", "");
                                    // Dashes become colons, so "aa-bb-cc" is stored as "aa:bb:cc"
                                    // and compared against column 2 in that form.
                                    mac = mac.Replace("-", ":");
                                    string ip = vars[2].Replace("ip:", "");
                                    string dhcp = vars[3].Replace("dhcp:", "");
                                    string xc_ip = vars[4].Replace("xcIp:", "");
                                    string xc_port = vars[5].Replace("xcPort:", "");
                                    string xc_Active = vars[6].Replace("xcActive:", "");
                                    string vbot_version = vars[7].Replace("VBOTVer:", "");


                                    string val8 = vars[8].Replace("LimitPan:", "");
                                    string val9 = vars[9].Replace("LimitTiltDown:", "");

                                    strRxData[0] = hostname;
                                    strRxData[1] = ip;
                                    strRxData[2] = mac;
                                    strRxData[3] = dhcp;
                                    strRxData[4] = xc_ip;
                                    strRxData[5] = xc_port;
                                    // Ten-field replies turn the mode code into a name: 0 Lanc, 1
                                    // xcActive, 2 Palco-D, 4 Multicom, 8 Servo, and anything else
                                    // Lanc. The 12- and 13-field layouts store the raw code
                                    // instead.
                                    if (xc_Active == "0")
                                        strRxData[6] = "Lanc";
                                    else if (xc_Active == "1")
                                        strRxData[6] = "xcActive";
                                    else if (xc_Active == "2")
                                        strRxData[6] = "Palco-D";
                                    else if (xc_Active == "4")
                                        strRxData[6] = "Multicom";
                                    else if (xc_Active == "8")
                                        strRxData[6] = "Servo";
                                    else
                                        strRxData[6] = "Lanc";

                                    strRxData[7] = vbot_version;


                                    strRxData[8] = val8;
                                    strRxData[9] = val9;

                                    // A MAC already in the grid is skipped, so repeated replies
                                    // from one unit add only one row. This layout leaves Sel_Mac
                                    // unchanged.
                                    if (FindMac(mac) == false)
                                        dataGridView1.Rows.Add(strRxData);

                                }
                                else  if (vars.Length == 12)
                                {

                                    string hostname = vars[0].Replace("hostname:", "");
                                    string mac = vars[1].Replace("mac:", "");
                                    mac = mac.Replace("-", ":");
                                    string ip = vars[2].Replace("ip:", "");
                                    string dhcp = vars[3].Replace("dhcp:", "");
                                    string xc_ip = vars[4].Replace("xcIp:", "");
                                    string xc_port = vars[5].Replace("xcPort:", "");
                                    string xc_Active = vars[6].Replace("xcActive:", "");
                                    string vbot_version = vars[7].Replace("VBOTVer:", "");
                                    string val8 = vars[8].Replace("LimitPan:", "");
                                    string val9 = vars[9].Replace("LimitTiltDown:", "");
                                    string vall0 = vars[10].Replace("PanReverse:", "");
                                    string val11 = vars[11].Replace("TiltReverse:", "");


                                    strRxData[0] = hostname;
                                    strRxData[1] = ip;
                                    strRxData[2] = mac;
                                    strRxData[3] = dhcp;
                                    strRxData[4] = xc_ip;
                                    strRxData[5] = xc_port;
                                    // The raw mode code, such as "1", goes into column 6
                                    // unchanged.
                                    strRxData[6] = xc_Active;

                                    strRxData[7] = vbot_version;

                                    strRxData[8] = val8;
                                    strRxData[9] = val9;

                                    // Only "1" counts as reversed. "0", an empty value or any
                                    // other text becomes "false".
                                    strRxData[10] = vall0 == "1" ? "true" : "false";
                                    strRxData[11] = val11 == "1" ? "true" : "false";

                                    if (FindMac(mac) == false)
                                    {
                                        dataGridView1.Rows.Add(strRxData);
                                        // Sel_Mac follows the most recently added unit, so after
                                        // the loop it shows the last new MAC from a 12- or
                                        // 13-field reply.
                                        Sel_Mac.Text = mac;
                                    }

                                    Application.DoEvents();
                                }
                                else if (vars.Length == 13)
                                {
                                    
                                    string hostname = vars[0].Replace("hostname:", "");
                                    string mac = vars[1].Replace("mac:", "");
                                    mac = mac.Replace("-", ":");
                                    string ip = vars[2].Replace("ip:", "");
                                    string dhcp = vars[3].Replace("dhcp:", "");
                                    string xc_ip = vars[4].Replace("xcIp:", "");
                                    string xc_port = vars[5].Replace("xcPort:", "");
                                    string xc_Active = vars[6].Replace("xcActive:", "");
                                    string vbot_version = vars[7].Replace("VBOTVer:", "");
                                    string val8 = vars[8].Replace("LimitPan:", "");
                                    string val9 = vars[9].Replace("LimitTiltDown:", "");
                                    string vall0 = vars[10].Replace("PanReverse:", "");
                                    string val11 = vars[11].Replace("TiltReverse:", "");
                                    string val12 = vars[12].Replace("PanTiltChange:", "");


                                    strRxData[0] = hostname;
                                    strRxData[1] = ip;
                                    strRxData[2] = mac;
                                    strRxData[3] = dhcp;
                                    strRxData[4] = xc_ip;
                                    strRxData[5] = xc_port;
                                    strRxData[6] = xc_Active;

                                    strRxData[7] = vbot_version;

                                    strRxData[8] = val8;
                                    strRxData[9] = val9;

                                    strRxData[10] = vall0 == "1" ? "true" : "false";
                                    strRxData[11] = val11 == "1" ? "true" : "false";
                                    // PanTiltChange follows the same rule, "1" gives "true" and
                                    // anything else "false", and fills column 12.
                                    strRxData[12] = val12 == "1" ? "true" : "false";

                                    if (FindMac(mac) == false)
                                    {
                                        dataGridView1.Rows.Add(strRxData);
                                        Sel_Mac.Text = mac;
                                    }

                                    Application.DoEvents();
                                }
                                else
                                {
                                    // The box blocks the loop until it is dismissed. The remaining
                                    // queued replies are read after it closes.
                                    MessageBox.Show("Error" , "Data Length Error Data Length[" + vars.Length.ToString()+"]", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }

                            }
                            // Pauses 10 ms after every datagram, including the skipped echo.
                            System.Threading.Thread.Sleep(10);
                        }
                        // Closes the search socket, which the restore above put back into the
                        // field, freeing port 3366 on that address.
                        if (serverBroadcastFind != null) serverBroadcastFind.Close();
                        Console.WriteLine(GetTimeString() + "Find End");
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading ends the loop. Rows already added stay in the
                        // grid, and no message box is shown.
                        if (serverBroadcastFind != null) serverBroadcastFind.Close();
                        Console.WriteLine(ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    // Bind and send failures land here and, unlike read failures, are also shown
                    // to the user.
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(ex.Message);

                    MessageBox.Show(ex.Message, "Finder  Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);


                }


                // Runs after the search whether it succeeded or failed, 200 ms after the socket
                // has been closed.
                System.Threading.Thread.Sleep(200);
                SendVBOTAllTallyGet();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Scans column 2 row by row for an exact, case-sensitive match with the normalised MAC.
        /// Any exception during the scan, such as a row whose column 2 is null, returns false, so
        /// the caller adds the row anyway.
        /// </summary>
        private bool FindMac(string mac)
        {

            DataGridView dgv = dataGridView1;
            try
            {
                int iRowCount = dgv.RowCount;

                for (int i = 0; i < iRowCount; i++)
                {

                    if (dataGridView1.Rows[i].Cells[2].Value.ToString() == mac)
                        return true;

                }

                return false;

            }
            catch
            {
                return false;
            }
        }


        private void reportButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Generate report button clicked!");
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
