/*
 * Maintenance handlers for the form that send device settings and queries over UDP broadcast and
 * through SendSonyVISCA. The preset radio buttons store a mode number in m_Preset_Mode and relabel
 * but_Preset_Mode. The MAC editors step the address typed in textMacsetEdit, and the MAC set
 * button broadcasts it on port 3366. Discovery and network setup broadcast framed packets on port
 * 52380 and then wait while a progress bar advances. F4 cuts the wait short, and afterwards the
 * code reads whatever replies have queued. The code shares serverBroadcastFind,
 * byteRxDataBroadcastFind, progress_Wait and g_Broadcast_Wait_Time.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;

namespace VbotFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stores mode 2, and of the four checks only the third one matches, so the button reads
        /// CLEAR.
        /// </summary>
        private void rPresetMode3_CheckedChanged(object sender, EventArgs e)
        {
            m_Preset_Mode = 2;
            if (m_Preset_Mode == 0)
                but_Preset_Mode.Text = "MOVE";
            if (m_Preset_Mode == 1)
                but_Preset_Mode.Text = "SAVE";
            if (m_Preset_Mode == 2)
                but_Preset_Mode.Text = "CLEAR";
            if (m_Preset_Mode == 3)
                but_Preset_Mode.Text = "SPEED";
        }

        /// <summary>
        /// Stores mode 3, so only the last check matches and the button reads SPEED.
        /// </summary>
        private void rPresetMode4_CheckedChanged(object sender, EventArgs e)
        {
            m_Preset_Mode = 3;
            if (m_Preset_Mode == 0)
                but_Preset_Mode.Text = "MOVE";
            if (m_Preset_Mode == 1)
                but_Preset_Mode.Text = "SAVE";
            if (m_Preset_Mode == 2)
                but_Preset_Mode.Text = "CLEAR";
            if (m_Preset_Mode == 3)
                but_Preset_Mode.Text = "SPEED";
        }

        private void butLocalIP_update_Click(object sender, EventArgs e)
        {
            GetLocalIPAddresses();
        }

        private void butQC_Click(object sender, EventArgs e)
        {
            SetVBOTQC(checkQC.Checked);
        }

        /// <summary>
        /// There are two paths. If both MAC boxes hold 17 characters, a visible grid row is
        /// required and the selected MAC is sent together with the edited one. Otherwise only the
        /// edit box must hold 17 characters, and its value is sent in both positions.
        /// </summary>
        private void butMacSet_Click(object sender, EventArgs e)
        {
            // Seventeen characters fits six two-digit hex groups joined by five colons, but only
            // the length is checked and the content is not.
            if (Sel_Mac.Text.Length == 17 && textMacsetEdit.Text.Length == 17)
            {
                try
                {
                    int rowsCount = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible);
                    string serverIp = "";
                    if (rowsCount > 0)
                    {
                        // If no cell is selected, or the third cell holds null, this throws, and
                        // the empty outer catch ends the click with no message.
                        int rowIndex = dataGridView1.SelectedCells[0].RowIndex;
                        serverIp = dataGridView1.Rows[rowIndex].Cells[2].Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    int port = 3366;
                    // GetBroadcastIP gives the local address to bind. If IPAddress.Parse rejects
                    // it, the FormatException is caught and shown in the message box below.
                    string my_ip = GetBroadcastIP();

                    string command = "Mac ";

                    try
                    {
                        // Runs pending UI messages before the socket work blocks the UI thread.
                        Application.DoEvents();
                        // A new socket is bound on port 3366 for each click and closed after the
                        // send. Any exception here, including a bind error, closes it and is shown.
                        serverBroadcastFind = null;
                        IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(my_ip), port);
                        serverBroadcastFind = new UdpClient(ipep);
                        serverBroadcastFind.EnableBroadcast = true;

                        IPEndPoint ep = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
                        // The payload is seltazo-set-Mac, the selected MAC, a space, the new MAC
                        // and a trailing NUL byte, broadcast on port 3366.
                        byte[] sendBytes = Encoding.UTF8.GetBytes("seltazo-set-" + command + Sel_Mac.Text + " " + textMacsetEdit.Text + "\0");
                        serverBroadcastFind.Send(sendBytes, sendBytes.Length, ep);

                        // The wait cursor shows during a 50 ms sleep on the UI thread, and then
                        // the socket is closed.
                        Cursor.Current = Cursors.WaitCursor;
                        Thread.Sleep(50);
                        Cursor.Current = Cursors.Default;

                        if (serverBroadcastFind != null) serverBroadcastFind.Close();
                        Console.WriteLine(GetTimeString() + "Limit Pan set End");
                    }
                    catch (Exception ex)
                    {
                        if (serverBroadcastFind != null) serverBroadcastFind.Close();
                        MessageBox.Show(ex.Message, "Set vBOT Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch
                {
                }
            }
            else
            {
                // This branch runs when Sel_Mac is not 17 characters long. A bad length in the
                // edit box ends the click silently.
                string cMac = textMacsetEdit.Text;
                if (cMac.Length != 17)
                    return;

                int port = 3366;
                string my_ip = GetBroadcastIP();
                string command = "Mac ";

                try
                {
                    Application.DoEvents();
                    serverBroadcastFind = null;
                    IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(my_ip), port);
                    serverBroadcastFind = new UdpClient(ipep);
                    serverBroadcastFind.EnableBroadcast = true;

                    IPEndPoint ep = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
                    // The edit-box MAC fills both the selected and the new position of the
                    // payload.
                    byte[] sendBytes = Encoding.UTF8.GetBytes("seltazo-set-" + command + textMacsetEdit.Text + " " + textMacsetEdit.Text + "\0");
                    serverBroadcastFind.Send(sendBytes, sendBytes.Length, ep);

                    Cursor.Current = Cursors.WaitCursor;
                    Thread.Sleep(50);
                    Cursor.Current = Cursors.Default;

                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    Console.WriteLine(GetTimeString() + "Limit Pan set End");
                }
                catch (Exception ex)
                {
                    if (serverBroadcastFind != null) serverBroadcastFind.Close();
                    MessageBox.Show(ex.Message, "Set vBOT Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Steps the edited MAC down by one, changing only the last two octets. If either box is
        /// not 17 characters long, the edit box is reset to Sel_Mac and nothing is stepped.
        /// </summary>
        private void butMacPrev_Click(object sender, EventArgs e)
        {
            if ((Sel_Mac.Text.Length == 17 && textMacsetEdit.Text.Length == 17) == false)
            {
                textMacsetEdit.Text = Sel_Mac.Text;
                return;
            }

            string cMac = textMacsetEdit.Text;
            string[] newMac = new string[6];

            // Six colon-separated hex parts are expected. Convert.ToInt32 throws FormatException
            // on non-hex text, and a seventh part would index past newMac.
            string[] parts = cMac.Split(':');
            int idx = 0;

            foreach (var part in parts)
            {
                int intValue = Convert.ToInt32(part, 16);
                string textValue = Char.ConvertFromUtf32(intValue);
                char charValue = (Char)intValue;
                Console.WriteLine("hexadecimal value = {0}, int value = {1}, char value = {2} or {3}",
                            part, intValue, textValue, charValue);

                // When the last octet is reached, newMac[4] has already been copied, so a borrow
                // can update it. For example, "1A" gives 26 - 1 = 25, which is written as "19" in
                // uppercase hex.
                if (idx == 5)
                {
                    if (part != "00")
                    {
                        //--
                        byte cNumtmp = Convert.ToByte(Convert.ToInt32(part, 16) - 1);
                        string cLowMac = string.Format("{0:X2}", cNumtmp);
                        newMac[idx] = cLowMac ?? "";
                    }
                    else
                    {
                        //ff 변경
                        byte cNumtmp = Convert.ToByte(Convert.ToInt32(newMac[4], 16) - 1);
                        string cHighMac = string.Format("{0:X2}", cNumtmp);
                        newMac[4] = cHighMac ?? "";
                        newMac[5] = "FF";
                    }
                }
                else
                    newMac[idx] = part ?? "";

                idx++;
            }
            textMacsetEdit.Text = newMac[0] + ":" + newMac[1] + ":" + newMac[2] + ":" + newMac[3] + ":" + newMac[4] + ":" + newMac[5];
        }

        /// <summary>
        /// Steps the edited MAC up by one, with the same reset-on-bad-length rule as the
        /// previous-address handler. All output octets it changes are written in uppercase through
        /// X2.
        /// </summary>
        private void butMacNext_Click(object sender, EventArgs e)
        {
            if ((Sel_Mac.Text.Length == 17 && textMacsetEdit.Text.Length == 17) == false)
            {
                textMacsetEdit.Text = Sel_Mac.Text;
                return;
            }

            string cMac = textMacsetEdit.Text;
            string[] newMac = new string[6];

            string[] parts = cMac.Split(':');
            int idx = 0;

            foreach (var part in parts)
            {
                int intValue = Convert.ToInt32(part, 16);
                string textValue = Char.ConvertFromUtf32(intValue);
                char charValue = (Char)intValue;
                Console.WriteLine("hexadecimal value = {0}, int value = {1}, char value = {2} or {3}",
                            part, intValue, textValue, charValue);

                if (idx == 5)
                {
                    // Both cases of FF are treated as the wrap point. For example, "fe" gives 254
                    // + 1 = 255, which is written as "FF".
                    if (part != "FF" && part != "ff")
                    {
                        //++
                        byte cNumtmp = Convert.ToByte(Convert.ToInt32(part, 16) + 1);
                        string cLowMac = string.Format("{0:X2}", cNumtmp);
                        newMac[idx] = cLowMac ?? "";
                    }
                    else
                    {
                        //00 변경
                        byte cNumtmp = Convert.ToByte(Convert.ToInt32(newMac[4], 16) + 1);
                        string cHighMac = string.Format("{0:X2}", cNumtmp);
                        newMac[4] = cHighMac ?? "";
                        newMac[5] = "00";
                    }
                }
                else
                    newMac[idx] = part ?? "";

                idx++;
            }

            textMacsetEdit.Text = newMac[0] + ":" + newMac[1] + ":" + newMac[2] + ":" + newMac[3] + ":" + newMac[4] + ":" + newMac[5];
        }

        private void butExInit_Click(object sender, EventArgs e)
        {
            // In every SendSonyVISCA call in this file, the second argument equals the number of
            // bytes that come before the trailing 0xFF padding. Here that is three.
            SendSonyVISCA(0, 3, 0x11, 0x06, 0x05, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
        }

        private void butFAC_Click(object sender, EventArgs e)
        {
            SetVBOTFAC();
        }

        private void cbNetworkSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            VISCAReceiveSet();
        }

        private void butcheckServoTorqueAutoCheck_Click(object sender, EventArgs e)
        {
            // The two byte sequences differ only in the last value sent, 0x41 for checked and 0x40
            // for unchecked.
            if (checkServoTorqueAutoCheck.Checked == true)
                SendSonyVISCA(0, 4, 0x11, 4, 9, 0x41, 0xFF, 0xFF, 0xFF, 0xFF);
            else
                SendSonyVISCA(0, 4, 0x11, 4, 9, 0x40, 0xFF, 0xFF, 0xFF, 0xFF);
        }

        private void butServoTorqueSet_Click(object sender, EventArgs e)
        {
            short n_ServoTorque;
            short.TryParse(textServoTorque.Text, out n_ServoTorque);
            // Only values from 201 to 850 are sent. Anything else, text that is no number
            // included, does nothing and shows no message.
            if ((n_ServoTorque > 200) && (n_ServoTorque <= 850))
            {
                short s_Torque_Data;
                byte Ni_Nibb1, Ni_Nibb2, Ni_Nibb3, Ni_Nibb4;
                s_Torque_Data = n_ServoTorque;
                // The value is split into four 4-bit pieces, high to low. For example, 500 =
                // 0x01F4 gives 0, 1, F and 4. Because 850 = 0x352, the first piece is always 0 in
                // the allowed range.
                Ni_Nibb1 = Convert.ToByte((s_Torque_Data >> 12) & 0xF);
                Ni_Nibb2 = Convert.ToByte((s_Torque_Data >> 8) & 0xF);
                Ni_Nibb3 = Convert.ToByte((s_Torque_Data >> 4) & 0xF);
                Ni_Nibb4 = Convert.ToByte((s_Torque_Data >> 0) & 0xF);
                SendSonyVISCA(0, 8, 0x11, 4, 71, 16, Ni_Nibb1, Ni_Nibb2, Ni_Nibb3, Ni_Nibb4);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Unlike the calls above, this button and the next two pass 1 as the first argument,
            // each with three bytes before the padding.
            SendSonyVISCA(1, 3, 0x01, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            SendSonyVISCA(1, 3, 0x09, 0x00, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            SendSonyVISCA(1, 3, 0x09, 0x04, 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            SendVBOTFind2();
        }

        /// <summary>
        /// Discovery sends a 14-byte frame: the 0x02 byte, the 11 bytes of ENQ:network, then 0xFF
        /// and 0x03. It binds to the GetBroadcastIP address on port 52380, waits, then empties the
        /// receive queue. Any failure before the drain loop is logged and shown in a message box.
        /// </summary>
        private void SendVBOTFind2()
        {
            txtRxMsg.Clear();
            txtTxMsg.Clear();
            string my_ip = GetBroadcastIP();
            int port = 52380;
            byte[] STX = { 0x02 };
            byte[] Text = Encoding.UTF8.GetBytes("ENQ:network");
            byte[] ETX = { 0xff, 0x03 };
            byte[] joinByte = new byte[STX.Length + Text.Length + ETX.Length];
            Buffer.BlockCopy(STX, 0, joinByte, 0, STX.Length);
            Buffer.BlockCopy(Text, 0, joinByte, STX.Length, Text.Length);
            Buffer.BlockCopy(ETX, 0, joinByte, STX.Length + Text.Length, ETX.Length);

            progress_Wait.Minimum = 0;
            // The wait length comes from g_Broadcast_Wait_Time. A value of 0 skips the wait and
            // goes straight to reading.
            progress_Wait.Maximum = g_Broadcast_Wait_Time;

            UdpClient udpClient = null;
            try
            {
                Application.DoEvents();
                IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(my_ip), port);
                udpClient = new UdpClient(ipep);
                udpClient.EnableBroadcast = true;

                IPEndPoint ep = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
                udpClient.Send(joinByte, joinByte.Length, ep);

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                // Each pass sleeps at least 1 ms and lets the UI repaint. Value stays below
                // Maximum because i never reaches it.
                for (int i = 0; i < progress_Wait.Maximum; i++)
                {
                    // GetAsyncKeyState sets bit 0x8000 while the key is held down, so F4 must be
                    // pressed during the loop to stop it early.
                    if ((GetAsyncKeyState(Keys.F4) & 0x8000) != 0)
                    {
                        break;
                    }
                    Thread.Sleep(1);
                    progress_Wait.Value = i;
                    Application.DoEvents();
                }
                Cursor.Current = Cursors.Default;
                try
                {
                    // Receive is called only while Available reports queued bytes, so it does not
                    // block. This loop reads out every datagram that arrived during the wait.
                    while (udpClient != null && udpClient.Available > 0)
                    {
                        IPEndPoint RemoteIpEndPoint = null;
                        udpClient.Receive(ref RemoteIpEndPoint);
                        Thread.Sleep(10);
                    }
                    Console.WriteLine(GetTimeString() + "Find End");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message, "Finder Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block closes the socket even after an error, and swallows any error
                // from Close. It also sets the shared serverBroadcastFind field to null.
                if (udpClient != null)
                {
                    try { udpClient.Close(); } catch { }
                    udpClient = null;
                }
                serverBroadcastFind = null;
            }
        }

        /// <summary>
        /// Builds and broadcasts a network-settings packet for the MAC in the selected row. The
        /// packet carries the IP from textSony_IP, a fixed /24 mask, a gateway ending in .1 and a
        /// fixed name.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            txtRxMsg.Clear();
            txtTxMsg.Clear();
            string my_ip = GetBroadcastIP();
            int port = 52380;

            string SelectMACaddress = "00:50:c2:6e:90:00";

            // This counts rows in the Selected state. If none are selected, the handler stops with
            // a message before anything is built.
            int rowsCount = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (rowsCount > 0)
            {
                // The only check is that a selected row exists. The value comes from the third
                // cell of the row holding the first selected cell.
                int rowIndex = dataGridView1.SelectedCells[0].RowIndex;
                SelectMACaddress = dataGridView1.Rows[rowIndex].Cells[2].Value.ToString();
            }
            else
            {
                MessageBox.Show("Please select VBOT before using it.", "Select vBOT Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For example, 0a:1b:2c:3d:4e:5f becomes 0A-1B-2C-3D-4E-5F.
            string MAC_Addr = (SelectMACaddress.ToUpper()).Replace(":", "-");
            byte[] MAC = Encoding.UTF8.GetBytes("MAC:" + MAC_Addr);

            // IP 전송
            if (!ValidateIPv4(textSony_IP.Text))
            {
                MessageBox.Show("Please check your camera IP", "Set vBOT Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] aIP_1 = textSony_IP.Text.Split('.');
            string strIP_1_2_3 = $"{aIP_1[0]}.{aIP_1[1]}.{aIP_1[2]}";
            string strIP_Gateway = strIP_1_2_3 + ".1";
            byte[] Compartment1_MAC = { 0xff };
            byte[] IP_Addr = Encoding.UTF8.GetBytes("IPADR:" + textSony_IP.Text);

            //MASK 전송
            byte[] Compartment1_IP = { 0xff };
            byte[] MASK_Addr = Encoding.UTF8.GetBytes("MASK:255.255.255.0");

            // Gateway 전송
            byte[] Compartment1_MASK = { 0xff };
            byte[] Gateway_Addr = Encoding.UTF8.GetBytes("GATEWAY:" + strIP_Gateway);

            // Name 전송
            byte[] Compartment1_Gateway = { 0xff };
            byte[] Dev_Name = Encoding.UTF8.GetBytes("NAME:VBOT2");
            byte[] ETX_IP = { 0xff, 0x03 };


            byte[] STX_byte = { 0x02 };
            // The buffer size is the sum of every piece. The copies below write them in this
            // order: 0x02, MAC, 0xFF, IPADR, 0xFF, MASK, 0xFF, GATEWAY, 0xFF, NAME, then 0xFF
            // 0x03. Each single 0xFF byte sits between two text fields.
            byte[] joinByte = new byte[STX_byte.Length
                    + MAC.Length
                    + Compartment1_MAC.Length
                    + IP_Addr.Length
                    + Compartment1_IP.Length
                    + MASK_Addr.Length
                    + Compartment1_MASK.Length
                    + Gateway_Addr.Length
                    + Compartment1_Gateway.Length
                    + Dev_Name.Length
                    + ETX_IP.Length];
            // offset moves forward by each piece's length. The last copy needs no advance because
            // it fills the buffer exactly to its end.
            int offset = 0;
            Buffer.BlockCopy(STX_byte, 0, joinByte, offset, STX_byte.Length);
            offset += STX_byte.Length;
            Buffer.BlockCopy(MAC, 0, joinByte, offset, MAC.Length);
            offset += MAC.Length;
            Buffer.BlockCopy(Compartment1_MAC, 0, joinByte, offset, Compartment1_MAC.Length);
            offset += Compartment1_MAC.Length;
            Buffer.BlockCopy(IP_Addr, 0, joinByte, offset, IP_Addr.Length);
            offset += IP_Addr.Length;
            Buffer.BlockCopy(Compartment1_IP, 0, joinByte, offset, Compartment1_IP.Length);
            offset += Compartment1_IP.Length;
            Buffer.BlockCopy(MASK_Addr, 0, joinByte, offset, MASK_Addr.Length);
            offset += MASK_Addr.Length;
            Buffer.BlockCopy(Compartment1_MASK, 0, joinByte, offset, Compartment1_MASK.Length);
            offset += Compartment1_MASK.Length;
            Buffer.BlockCopy(Gateway_Addr, 0, joinByte, offset, Gateway_Addr.Length);
            offset += Gateway_Addr.Length;
            Buffer.BlockCopy(Compartment1_Gateway, 0, joinByte, offset, Compartment1_Gateway.Length);
            offset += Compartment1_Gateway.Length;
            Buffer.BlockCopy(Dev_Name, 0, joinByte, offset, Dev_Name.Length);
            offset += Dev_Name.Length;
            Buffer.BlockCopy(ETX_IP, 0, joinByte, offset, ETX_IP.Length);

            progress_Wait.Minimum = 0;
            progress_Wait.Maximum = g_Broadcast_Wait_Time;
            // This socket binds to every interface on port 52380, and the using block disposes it.
            // There is no catch here, so a SocketException from bind or send leaves the handler.
            using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, port)))
            {
                client.EnableBroadcast = true;
                // Receive is reached only after Available reports data, so the one-second timeout
                // seldom applies.
                client.Client.ReceiveTimeout = 1000;
                IPEndPoint server = new IPEndPoint(IPAddress.Parse("255.255.255.255"), port);
                client.Send(joinByte, joinByte.Length, server); //SEND

                IPEndPoint senderip;

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                for (int i = 0; i < progress_Wait.Maximum; i++)
                {
                    if ((GetAsyncKeyState(Keys.F4) & 0x8000) != 0)
                    {
                        break;
                    }
                    Thread.Sleep(1);
                    progress_Wait.Value = i;
                    Application.DoEvents();
                }
                Cursor.Current = Cursors.Default;
                senderip = new IPEndPoint(IPAddress.Any, 0); //ip setting

                while (client.Available > 0)
                {
                    // Each datagram overwrites byteRxDataBroadcastFind, so afterwards it holds the
                    // last reply. If none arrived, it keeps its earlier value.
                    byteRxDataBroadcastFind = client.Receive(ref senderip);
                    Thread.Sleep(10);
                }
                Console.WriteLine(GetTimeString() + "Find End");
            }
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose with an existing container releases the designer components.
            // After that, the base Form always runs its own dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
