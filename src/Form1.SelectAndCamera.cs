/*
 * Connects the form's vehicle list and camera-control buttons to outgoing command frames. Clicking
 * a grid row copies that row's cells into the edit controls, sends a tally request for the row,
 * stores the row as m_SelectIndex and sets m_bPolling. Connected later reads the address shown in
 * textHOST_IP to build a UDP socket and the endpoint kept in epSender. Button handlers turn a
 * press into a SONY_VISCA_SEND call made of a command number and two direction values.
 * SONY_VISCA_SENDExControl turns a command number plus two sub-selector bytes into one or two
 * ten-byte SendSonyVISCA calls. GetCommandKind maps a three-byte key to a COM_KIND value, while
 * ByteToHex and GetTime are formatting and timestamp helpers.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;



using System.Diagnostics;

namespace VbotFinder
{
    public partial class Form1 : Form
    {
        #region 카메라 연결 socket
        /// <summary>
        /// Reads the address from textHOST_IP and the port from nServerPort, puts a new UDP socket
        /// in clientSocket, stores the target endpoint in epSender, shows address and port in the
        /// window title and sets b_VBOT_Connect. An address that fails ValidateIPv4 returns early
        /// and leaves b_VBOT_Connect and clientSocket as they were. Nothing is sent here; the
        /// socket is only created.
        /// </summary>
        void Connected()
        {
            try
            {
                if (!ValidateIPv4(textHOST_IP.Text))
                {
                    return;
                }
                
                // The socket is created before the endpoint, so if the endpoint constructor
                // throws, clientSocket already holds the new socket while b_VBOT_Connect ends up
                // false.
                this.clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Parse and the TryParse inside ValidateIPv4 use the same IPAddress parsing, so
                // text that passed validation parses here.
                IPAddress ipAddress = IPAddress.Parse(textHOST_IP.Text);
                // If the port lies outside 0-65535 when the endpoint is built, the catch clears
                // b_VBOT_Connect.
                int nPort = nServerPort;

                IPEndPoint ipEnd = new IPEndPoint(ipAddress, nPort);
                epSender = ipEnd;

                this.Text = strTitle_Name + " " + strName + " (" + ipAddress + ":" + nPort + ")";

                // This line is reached only after both the socket and the endpoint exist; any
                // exception above jumps to the catch instead.
                b_VBOT_Connect = true;

            }
            catch (Exception)
            {
                // When the endpoint constructor throws, epSender and the title keep their previous
                // values because both are assigned after it.
                b_VBOT_Connect = false;
                return;
            }
        }
        #endregion



        #region GetTime
        /// <summary>
        /// Returns milliseconds since the Unix epoch, rounded to the nearest whole millisecond: the
        /// cast to long truncates, so adding 0.5 first turns 1.4 ms into 1 and 1.6 ms into 2. The
        /// epoch value has unspecified kind and subtraction compares only ticks, so the local time
        /// must be converted to UTC first for the difference to be right. Any exception yields 0.
        /// </summary>
        private long GetTime()
        {
            try
            {
                TimeSpan tm = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
                return (long)(tm.TotalMilliseconds + 0.5);
            }
            catch (Exception ex)
            {
                return 0;
            }

        }
        #endregion

        #region ByteToHex
        /// <summary>
        /// Formats the first length bytes as two-digit uppercase hex separated by spaces, e.g.
        /// {0x0A, 0xFF} with length 2 gives "0A FF". A null array, a negative length or a length
        /// past the end of the array makes BitConverter throw, and the method then returns the
        /// literal "error" instead; length 0 gives an empty string.
        /// </summary>
        public static string ByteToHex(byte[] bytes, int length)
        {
            try
            {
                string returnStr = System.BitConverter.ToString(bytes, 0, length);
                return returnStr.Replace("-", " ");

            }
            catch (Exception ex)
            {
                string strErr = "error";
                return strErr;
            }

        }
        #endregion

        #region GetCommandKind
        /// <summary>
        /// Tests the key against fixed triples in order and returns the COM_KIND of the first
        /// match, or COM_KIND.NONE when nothing matches; when a triple appears twice, the earlier
        /// branch wins. Literals such as 02 and 04 are plain decimal in C#, so 04 equals 4. Only
        /// the first byte separates (9, 4, 0x47) from (41, 4, 0x47). Example: (41, 4, 0x48) falls
        /// through to the FOCUS branch, while (9, 4, 0x48) matches nothing and returns NONE.
        /// </summary>
        byte GetCommandKind(byte d1, byte d2, byte d3)
        {
            if (d1 == 9 && d2 == 0 && d3 == 02) return COM_KIND.CAM_VERSION;
            else if (d1 == 9 && d2 == 04 && d3 == 00) return COM_KIND.CAM_POWER;
            else if (d1 == 9 && d2 == 04 && d3 == 0x47) return COM_KIND.ZOOMSERVO_POS;
            else if (d1 == 41 && d2 == 04 && d3 == 0x50) return COM_KIND.BLOCK_BEC;
            else if (d1 == 9 && d2 == 06 && d3 == 0x23) return COM_KIND.VIDEO_SYSTEM_SET;
            else if (d1 == 9 && d2 == 06 && d3 == 0x24) return COM_KIND.AUDIO_SYSTEM_SET;
            else if (d1 == 9 && d2 == 06 && d3 == 0x12) return COM_KIND.PAN_TILT_POS;
            else if (d1 == 9 && d2 == 126 && d3 == 01) return COM_KIND.TALLY_LAMP;
            else if (d1 == 41 && d2 == 04 && d3 == 0x47) return COM_KIND.ZOOMXC_POS;
            else if (d1 == 41 && d2 == 04 && d3 == 0x48) return COM_KIND.FOCUS;
            else if (d1 == 9 && d2 == 4 && d3 == 0x4A) return COM_KIND.AE_SHUTTER;
            else if (d1 == 9 && d2 == 4 && d3 == 0x4E) return COM_KIND.AE_BRIGHT;
            else if (d1 == 9 && d2 == 4 && d3 == 0x4C) return COM_KIND.AE_GAIN;
            else if (d1 == 9 && d2 == 4 && d3 == 0x4B) return COM_KIND.AE_IRIS;
            else if (d1 == 9 && d2 == 4 && d3 == 0x43) return COM_KIND.WB_RGAIN;
            else if (d1 == 9 && d2 == 4 && d3 == 0x44) return COM_KIND.WB_BGAIN;
            else if (d1 == 9 && d2 == 4 && d3 == 0x45) return COM_KIND.WB_GAIN;
            else if (d1 == 9 && d2 == 4 && d3 == 0x39) return COM_KIND.AE_MODE;
            else if (d1 == 9 && d2 == 4 && d3 == 0x35) return COM_KIND.WB_MODE;
            else if (d1 == 41 && d2 == 4 && d3 == 0x50) return COM_KIND.BEC_GET; //MENU ON
            else if (d1 == 57 && d2 == 4 && d3 == 0x50) return COM_KIND.XF605_ALL; //MENU OFF
            else return COM_KIND.NONE;


        }
        #endregion

        #region Send Command

        /// <summary>
        /// Connecting happens only on this click; selecting a grid row fills textHOST_IP but does
        /// not call Connected.
        /// </summary>
        private void butConnet_Click(object sender, EventArgs e)
        {
            try
            {
                Connected();


            }
            catch
            {

            }
        }

        /// <summary>
        /// Enables buttUpdate only when the address box holds a valid IPv4 address and the file box
        /// is non-empty. The check runs only when textUpdateFile changes, so a later edit to
        /// textHOST_IP does not re-evaluate the button from here.
        /// </summary>
        private void textUpdateFile_TextChanged(object sender, EventArgs e)
        {
            if (ValidateIPv4(textHOST_IP.Text) && textUpdateFile.Text != "")
            {
                buttUpdate.Enabled = true;

            }
            else
                buttUpdate.Enabled = false;
        }

        public static bool ValidateIPv4(string ip)
        {
            if (ip == "0.0.0.0")
                return false;
            return ip != null && ip.Count(c => c == '.') == 3 && IPAddress.TryParse(ip, out IPAddress _);
        }

        #endregion


        #region 차량 연결
        /// <summary>
        /// Loads the clicked row into the detail controls, sends a tally request for it and marks
        /// it as the selected, polled row; a click in column 13 also opens the device's web page.
        /// Cell layout: 0 name, 1 address, 3 DHCP flag, 4 XC address, 5 XC port, 6 mode code, 7
        /// version, 8 and 9 limit values, 10 to 12 the flags for checkPanRev, checkTiltRev and
        /// checkPanTiltChange. Any exception, such as a header click with RowIndex -1 or a null
        /// cell Value passed to ToString, silently ends the handler. The controls are then left
        /// partly updated, and the tally request and polling are skipped.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
            try
            {
                butEnable(false);

                // Processes pending window messages before the row is read, so the form repaints
                // after butEnable(false) instead of only after the whole handler.
                System.Windows.Forms.Application.DoEvents();
                // For a valid row this equals e.RowIndex; a header click gives -1 and Rows[-1]
                // throws here.
                int nCurrentIndex = dataGridView1.Rows[e.RowIndex].Index;
                textHOST_Name.Text = dataGridView1.Rows[nCurrentIndex].Cells[0].Value.ToString();
                textHOST_IP.Text = dataGridView1.Rows[nCurrentIndex].Cells[1].Value.ToString();
                string strSSID = dataGridView1.Rows[nCurrentIndex].Cells[4].Value.ToString();

                // The comparison is exact and case-sensitive: only the string "true" checks the
                // box, so "True" or "1" leave it unchecked.
                if(dataGridView1.Rows[nCurrentIndex].Cells[3].Value.ToString() == "true")
                {
                    checkDHCP.Checked = true;
                }else
                     checkDHCP.Checked = false;


                textXC_IP.Text = dataGridView1.Rows[nCurrentIndex].Cells[4].Value.ToString();
                textXCPort.Text = dataGridView1.Rows[nCurrentIndex].Cells[5].Value.ToString();

                // Mode code 1 selects XC and 2 selects PalcoD; any other code clears both boxes.
                if (dataGridView1.Rows[nCurrentIndex].Cells[6].Value.ToString() == "1")
                {
                    checkPalcoDActive.Checked = false;
                    checkXCActive.Checked = true;
                }
                else if (dataGridView1.Rows[nCurrentIndex].Cells[6].Value.ToString() == "2")
                {
                    checkPalcoDActive.Checked = true;
                    checkXCActive.Checked = false;
                }
                else
                {
                    checkPalcoDActive.Checked = false;
                    checkXCActive.Checked = false;
                }

                // This second chain sets the same two check boxes again together with the status
                // label, so its values are the ones that remain. Codes 4 and 8 get their own
                // labels, and every other value, e.g. "0", is labelled Lanc.
                if (dataGridView1.Rows[nCurrentIndex].Cells[6].Value.ToString() == "1")
                {
                    label_ExPort.Text = "Status : XC";
                    checkXCActive.Checked = true;
                    checkPalcoDActive.Checked = false;


                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[6].Value.ToString() == "2")
                {
                    label_ExPort.Text = "Status : PalcoD Input";
                    checkXCActive.Checked = false;
                    checkPalcoDActive.Checked = true;

                }
                else if (dataGridView1.Rows[nCurrentIndex].Cells[6].Value.ToString() == "4")
                {
                    label_ExPort.Text = "Status : MultiCom";
                    checkXCActive.Checked = false;
                    checkPalcoDActive.Checked = false;


                }
                else if (dataGridView1.Rows[nCurrentIndex].Cells[6].Value.ToString() == "8")
                {
                    label_ExPort.Text = "Status : Servo";
                    checkXCActive.Checked = false;
                    checkPalcoDActive.Checked = false;


                }
                else
                {

                    label_ExPort.Text = "Status : Lanc";
                    checkXCActive.Checked = false;
                    checkPalcoDActive.Checked = false;

                }

                // Column 8 maps 90, 150 and 350 to combo indexes 0, 1 and 2, and any other text
                // falls back to index 1. The inner catch keeps a null cell or a combo with too few
                // items from stopping the rest of the row load.
                try
                {
                    if (dataGridView1.Rows[nCurrentIndex].Cells[8].Value.ToString() == "90")
                        comComboLimit.SelectedIndex = 0;
                    else if (dataGridView1.Rows[nCurrentIndex].Cells[8].Value.ToString() == "150")
                        comComboLimit.SelectedIndex = 1;
                    else if (dataGridView1.Rows[nCurrentIndex].Cells[8].Value.ToString() == "350")
                        comComboLimit.SelectedIndex = 2;
                    else
                        comComboLimit.SelectedIndex = 1;
                }
                catch
                {

                }

                // Column 9 maps 20, 25, 30 and 35 to indexes 0 to 3, and any other text, e.g.
                // "40", falls back to index 2, the same index that 30 uses.
                try
                {
                    if (dataGridView1.Rows[nCurrentIndex].Cells[9].Value.ToString() == "20")
                        comComboLimit1.SelectedIndex = 0;
                    else if (dataGridView1.Rows[nCurrentIndex].Cells[9].Value.ToString() == "25")
                        comComboLimit1.SelectedIndex = 1;
                    else if (dataGridView1.Rows[nCurrentIndex].Cells[9].Value.ToString() == "30")
                        comComboLimit1.SelectedIndex = 2;
                    else if (dataGridView1.Rows[nCurrentIndex].Cells[9].Value.ToString() == "35")
                        comComboLimit1.SelectedIndex = 3;
                    else
                        comComboLimit1.SelectedIndex = 2;
                }
                catch
                {

                }



                //Version
                strVersion.Text = dataGridView1.Rows[nCurrentIndex].Cells[7].Value.ToString();

                // Columns 10, 11 and 12 are handled in that order. Each column enables and checks
                // its own box for "1" or "true" and enables and clears it for "0" or "false"; a
                // null or any other text disables and clears all three boxes. A valid column
                // changes only its own box, so the other boxes keep their state from the
                // previously selected row. A later column can undo an earlier one: column 10 "1"
                // with column 11 null leaves checkPanRev disabled and unchecked.
                if (dataGridView1.Rows[nCurrentIndex].Cells[10].Value == null)
                {
                    checkTiltRev.Enabled = false;
                    checkPanRev.Enabled = false;
                    checkPanTiltChange.Enabled = false;

                    checkTiltRev.Checked = false;
                    checkPanRev.Checked = false;
                    checkPanTiltChange.Checked = false;
                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[10].Value.ToString() == "1" || dataGridView1.Rows[nCurrentIndex].Cells[10].Value.ToString() == "true")
                {
                    checkPanRev.Enabled = true;
                    checkPanRev.Checked = true;
                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[10].Value.ToString() == "0" || dataGridView1.Rows[nCurrentIndex].Cells[10].Value.ToString() == "false")
                {
                    checkPanRev.Enabled = true;
                    checkPanRev.Checked = false;
                }

                else
                {
                    checkTiltRev.Enabled = false;
                    checkPanRev.Enabled = false;
                    checkPanTiltChange.Enabled = false;

                    checkTiltRev.Checked = false;
                    checkPanRev.Checked = false;
                    checkPanTiltChange.Checked = false;
                }

                // Column 11 drives checkTiltRev, and its null or unknown branch also resets the
                // pan box that column 10 may just have enabled.
                if (dataGridView1.Rows[nCurrentIndex].Cells[11].Value == null)
                {
                    checkTiltRev.Enabled = false;
                    checkPanRev.Enabled = false;
                    checkPanTiltChange.Enabled = false;

                    checkTiltRev.Checked = false;
                    checkPanRev.Checked = false;
                    checkPanTiltChange.Checked = false;
                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[11].Value.ToString() == "1" || dataGridView1.Rows[nCurrentIndex].Cells[11].Value.ToString() == "true")
                {
                    checkTiltRev.Enabled = true;
                    checkTiltRev.Checked = true;
                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[11].Value.ToString() == "0" || dataGridView1.Rows[nCurrentIndex].Cells[11].Value.ToString() == "false")
                {
                    checkTiltRev.Enabled = true;
                    checkTiltRev.Checked = false;
                }

                else
                {
                    checkTiltRev.Enabled = false;
                    checkPanRev.Enabled = false;
                    checkPanTiltChange.Enabled = false;

                    checkTiltRev.Checked = false;
                    checkPanRev.Checked = false;
                    checkPanTiltChange.Checked = false;
                }

                // Column 12 drives checkPanTiltChange and, because it is handled last, decides all
                // three boxes whenever it is null or unrecognized.
                if (dataGridView1.Rows[nCurrentIndex].Cells[12].Value == null)
                {
                    checkTiltRev.Enabled = false;
                    checkPanRev.Enabled = false;
                    checkPanTiltChange.Enabled = false;

                    checkTiltRev.Checked = false;
                    checkPanRev.Checked = false;
                    checkPanTiltChange.Checked = false;
                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[12].Value.ToString() == "1" || dataGridView1.Rows[nCurrentIndex].Cells[12].Value.ToString() == "true")
                {
                    checkPanTiltChange.Enabled = true;
                    checkPanTiltChange.Checked = true;
                }

                else if (dataGridView1.Rows[nCurrentIndex].Cells[12].Value.ToString() == "0" || dataGridView1.Rows[nCurrentIndex].Cells[12].Value.ToString() == "false")
                {
                    checkPanTiltChange.Enabled = true;
                    checkPanTiltChange.Checked = false;
                }

                else
                {
                    checkTiltRev.Enabled = false;
                    checkPanRev.Enabled = false;
                    checkPanTiltChange.Enabled = false;

                    checkTiltRev.Checked = false;
                    checkPanRev.Checked = false;
                    checkPanTiltChange.Checked = false;
                }





                // The tally request goes out before m_SelectIndex and m_bPolling are updated, and
                // only if every cell above was read without an exception.
                SendVBOTTallyGet(nCurrentIndex);

                m_SelectIndex = nCurrentIndex;
                m_bPolling = true;

                // The clicked column is read after the row has been loaded, so a click in column
                // 13 both fills the controls and opens the page.
                int nCurrentCell = dataGridView1.Columns[e.ColumnIndex].Index;

                if (nCurrentCell == 13)
                {
                    try
                    {
                        Process.Start(new ProcessStartInfo($"http://" + textHOST_IP.Text + "/page0")
                        {
                            UseShellExecute = true
                        });

                    }
                    catch
                    {

                    }
                  

                }


            }
            
            catch
            {

            }


        }

        #endregion

        private void txtTxMsg_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void comComboLimit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        #region Motor Control


        /// <summary>
        /// Each direction button pairs a MouseDown that sends its tilt and pan constants with a
        /// MouseUp that sends the same command number with both values zero. The command number is
        /// 100 when checkSensor is checked and 1 otherwise. It is read again on release, so
        /// toggling checkSensor while the button is held sends the release under the other number.
        /// </summary>
        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, JOYS_SAMPLE_UP, JOYS_SAMPLE_L);
            else
                SONY_VISCA_SEND(1, JOYS_SAMPLE_UP, JOYS_SAMPLE_L);

        }

        private void button1_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, 0, 0);
            else
                SONY_VISCA_SEND(1, 0, 0);

        }

        /// <summary>
        /// button2 differs from button1 only in using JOYS_SAMPLE_R; button3 and button4 repeat the
        /// left and right pair with JOYS_SAMPLE_DN.
        /// </summary>
        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, JOYS_SAMPLE_UP, JOYS_SAMPLE_R);
            else
                SONY_VISCA_SEND(1, JOYS_SAMPLE_UP, JOYS_SAMPLE_R);

        }

        private void button2_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, 0, 0);
            else
                SONY_VISCA_SEND(1, 0, 0);

        }

        private void button3_MouseDown(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, JOYS_SAMPLE_DN, JOYS_SAMPLE_L);
            else
                SONY_VISCA_SEND(1, JOYS_SAMPLE_DN, JOYS_SAMPLE_L);


        }

        private void button3_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, 0, 0);
            else
                SONY_VISCA_SEND(1, 0, 0);
        }

        private void button4_MouseDown(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, JOYS_SAMPLE_DN, JOYS_SAMPLE_R);
            else
                SONY_VISCA_SEND(1, JOYS_SAMPLE_DN, JOYS_SAMPLE_R);

        }

        private void button4_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkSensor.Checked)
                SONY_VISCA_SEND(100, 0, 0);
            else
                SONY_VISCA_SEND(1, 0, 0);
        }

        //Lens Control
        void SONY_VISCA_SENDExControl(Byte IN_COMMAND, Byte Tilt_curr_Dir, Byte Pan_curr_Dir)
        {

            // SONY_VISCA_SENDExControl dispatches on IN_COMMAND and reuses Tilt_curr_Dir and
            // Pan_curr_Dir as sub-selectors or data bytes, not only as directions. An IN_COMMAND
            // with no branch sends nothing. Each SendSonyVISCA call passes ten bytes, and in most
            // calls the second value equals the number of values that follow it before the first
            // 255.
            if (IN_COMMAND == 6) //pantilt
            {
                Byte data0 = Pan_curr_Dir;
                // Up and down need a nonzero Pan_curr_Dir, while left and right OR it into the low
                // nibble: Pan_curr_Dir 5 gives 0x25 for left and 0x35 for right. Values above 15
                // would spill into the high nibble. Any other combination, including Pan_curr_Dir
                // 0, sends the same frame as STOP.
                if (Tilt_curr_Dir == 3 && data0 > 0) //up
                    SendSonyVISCA(0, 4, 1, 4, 8, 2, 255, 255, 255, 255);
                else if (Tilt_curr_Dir == 4 && data0 > 0) //down
                    SendSonyVISCA(0, 4, 1, 4, 8, 3, 255, 255, 255, 255);
                else if (Tilt_curr_Dir == 13 && data0 > 0) //left
                    SendSonyVISCA(0, 4, 1, 4, 8, (byte)(0x20 | data0), 255, 255, 255, 255);
                else if (Tilt_curr_Dir == 14 && data0 > 0) //right
                    SendSonyVISCA(0, 4, 1, 4, 8, (byte)(0x30 | data0), 255, 255, 255, 255);
                else if (Tilt_curr_Dir == 5) //STOP
                    SendSonyVISCA(0, 4, 1, 4, 8, 0, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 8, 0, 255, 255, 255, 255);
            }

            else if (IN_COMMAND == 50) //BRIGHT
            {

                SendSonyVISCA(0, 4, 1, 4, 0x39, 0, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 51) //DARK
            {

                SendSonyVISCA(0, 4, 1, 4, 0x39, 3, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 57) //SHUTTER
            {

                SendSonyVISCA(0, 4, 1, 4, 0x35, 0, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 58) //SLOW SHUTTER
            {

                SendSonyVISCA(0, 4, 1, 4, 0x35, 0x05, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 59) //Focus
            {
                // In this branch and the later two-way branches (60, 61, 53, 54, 55), only
                // Tilt_curr_Dir 1 selects the first frame; every other value, including 0, selects
                // the second.
                if (Tilt_curr_Dir == 1)
                    SendSonyVISCA(0, 4, 1, 4, 4, 2, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 4, 3, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 60) //Zoom
            {
                if (Tilt_curr_Dir == 1)
                    SendSonyVISCA(0, 4, 1, 4, 3, 2, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 3, 3, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 61)
            {
                if (Tilt_curr_Dir == 1)
                    SendSonyVISCA(0, 4, 1, 4, 0x35, 0x16, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 0x35, 0x17, 255, 255, 255, 255);
            }



            else if (IN_COMMAND == 52) //Focus Auto reset, 
            {
                // Two frames go out back to back, 3 first and then 2; swapping the lines changes
                // which value is sent last.
                SendSonyVISCA(0, 4, 1, 4, 0x0C, 3, 255, 255, 255, 255);
                SendSonyVISCA(0, 4, 1, 4, 0x0C, 2, 255, 255, 255, 255);

            }
            else if (IN_COMMAND == 53) //Change near far mode 
            {
                if (Tilt_curr_Dir == 1)
                    SendSonyVISCA(0, 4, 1, 4, 0x0B, 2, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 0x0B, 3, 255, 255, 255, 255);


            }
            else if (IN_COMMAND == 54) //Hi Sensitivity
            {
                if (Tilt_curr_Dir == 1)
                    SendSonyVISCA(0, 4, 1, 4, 0x0A, 2, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 0x0A, 3, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 55)
            {
                if (Tilt_curr_Dir == 1)
                    SendSonyVISCA(0, 4, 1, 4, 0x0E, 2, 255, 255, 255, 255);
                else
                    SendSonyVISCA(0, 4, 1, 4, 0x0E, 3, 255, 255, 255, 255);
            }


            else if (IN_COMMAND == 7) //I/O OUT
            {

                SendSonyVISCA(0, 4, 1, 4, 0x38, 0x02, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 8) //I/O AUTO
            {

                SendSonyVISCA(0, 4, 1, 4, 0x38, 0x03, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 9) //PAN Command
            {

                // Commands 9, 20 and 21 differ only in the sixth byte.
                SendSonyVISCA(0, 5, 1, 4, 0x3F, 0x25, 0x7F, 255, 255, 255);
            }
            else if (IN_COMMAND == 20) //Tilt Command
            {

                SendSonyVISCA(0, 5, 1, 4, 0x3F, 0x22, 0x7F, 255, 255, 255);
            }
            else if (IN_COMMAND == 21) //Tilt Command
            {

                SendSonyVISCA(0, 5, 1, 4, 0x3F, 0x23, 0x7F, 255, 255, 255);
            }
            else if (IN_COMMAND == 22) //Tilt Mount Command
            {

                SendSonyVISCA(0, 4, 1, 6, 6, 0x10, 255, 255, 255, 255); //Mount Floor
            }
            else if (IN_COMMAND == 30) //Tilt Mount Command
            {

                SendSonyVISCA(0, 4, 1, 6, 6, 0x2, 255, 255, 255, 255); //Mount Ceil
            }
            else if (IN_COMMAND == 31)
            {

                // Commands 31 to 34 differ only in the last data byte, 2 to 5; command 35 sends 0
                // and 1 in those two positions instead.
                SendSonyVISCA(0, 6, 1, 0x7E, 0x01, 0x2, 0x30, 0x2, 255, 255);
            }
            else if (IN_COMMAND == 32)
            {

                SendSonyVISCA(0, 6, 1, 0x7E, 0x01, 0x2, 0x30, 0x3, 255, 255);
            }
            else if (IN_COMMAND == 33)
            {

                SendSonyVISCA(0, 6, 1, 0x7E, 0x01, 0x2, 0x30, 0x4, 255, 255);
            }
            else if (IN_COMMAND == 34)
            {

                SendSonyVISCA(0, 6, 1, 0x7E, 0x01, 0x2, 0x30, 0x5, 255, 255);
            }

            else if (IN_COMMAND == 35)
            {

                SendSonyVISCA(0, 6, 1, 0x7E, 0x01, 0x2, 0x00, 0x1, 255, 255);
            }
            else if (IN_COMMAND == 36) //Display Mode
            {

                SendSonyVISCA(0, 0x04, 0x11, 0x06, 0x06, 3, 255, 255, 255, 255);
            }
            else if (IN_COMMAND == 37) //Display Mode, Mode Dir
            {

                // Both parameters are sent unchanged as data bytes.
                SendSonyVISCA(0, 6, 1, 0x7E, 0x01, 0x3, Tilt_curr_Dir, Pan_curr_Dir, 255, 255);
            }


            else if (IN_COMMAND == 200)
            {
                // Under command 200, Pan_curr_Dir must be 0 in every case and Tilt_curr_Dir picks
                // the frame; a nonzero Pan_curr_Dir or an unlisted Tilt_curr_Dir sends nothing.
                // The value 116 is a separate case and does not match 16.
                if (Tilt_curr_Dir == 0 && Pan_curr_Dir == 0) //휘도 출력 스탑
                {
                    SendSonyVISCA(1, 3, 9, 6, 0x12, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 1 && Pan_curr_Dir == 0)
                {
                    Byte data0 = 0x18;
                    Byte data1 = 0x18;
                    SendSonyVISCA(0, 13, 1, 6, 2, data0, data1, 255, 255, 255);
                }
                else if (Tilt_curr_Dir == 2 && Pan_curr_Dir == 0)
                {
                    Byte data0 = 0x18;
                    Byte data1 = 0x18;
                    SendSonyVISCA(0, 13, 1, 6, 3, data0, data1, 255, 255, 255);
                }
                else if (Tilt_curr_Dir == 3 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x47, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 4 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 0x29, 4, 0x50, 255, 255, 255, 255, 255);
                }

                else if (Tilt_curr_Dir == 5 && Pan_curr_Dir == 0)
                {
                    // The value is fixed at "1000", capped at 16383 and split into four 4-bit
                    // values, most significant first: 1000 is 0x03E8, giving 0, 3, 0x0E, 8. The
                    // sixth byte is 0x20 + 8 = 0x28.
                    String result = "1000";
                    Int16 data = 10;
                    if (Convert.ToInt32(result) > 16383)
                        data = 16383;
                    else
                        data = Convert.ToInt16(result);


                    Byte zoom_position_4 = Convert.ToByte((data >> 12) & 0x0F);
                    Byte zoom_position_3 = Convert.ToByte((data >> 8) & 0x0F);
                    Byte zoom_position_2 = Convert.ToByte((data >> 4) & 0x0F);
                    Byte zoom_position_1 = Convert.ToByte((data >> 0) & 0x0F);
                    SendSonyVISCA(0, 8, 17, 4, 0x47, Convert.ToByte(0x20 + Convert.ToByte(8)), zoom_position_4, zoom_position_3, zoom_position_2, zoom_position_1);
                }
                else if (Tilt_curr_Dir == 6 && Pan_curr_Dir == 0)
                {
                    // 100 is 0x0064, so the four values are 0, 0, 6, 4; this case and the next two
                    // apply no 16383 cap.
                    String result = "100";
                    Int16 data = Convert.ToInt16(result);
                    Byte zoom_position_4 = Convert.ToByte((data >> 12) & 0x0F);
                    Byte zoom_position_3 = Convert.ToByte((data >> 8) & 0x0F);
                    Byte zoom_position_2 = Convert.ToByte((data >> 4) & 0x0F);
                    Byte zoom_position_1 = Convert.ToByte((data >> 0) & 0x0F);
                    SendSonyVISCA(0, 8, 17, 4, 0x47, 0x10, zoom_position_4, zoom_position_3, zoom_position_2, zoom_position_1);
                }
                else if (Tilt_curr_Dir == 7 && Pan_curr_Dir == 0)
                {
                    // Same split as above, with the sixth byte 0x30 + 8 = 0x38.
                    String result = "100";
                    Int16 data = Convert.ToInt16(result);
                    Byte zoom_position_4 = Convert.ToByte((data >> 12) & 0x0F);
                    Byte zoom_position_3 = Convert.ToByte((data >> 8) & 0x0F);
                    Byte zoom_position_2 = Convert.ToByte((data >> 4) & 0x0F);
                    Byte zoom_position_1 = Convert.ToByte((data >> 0) & 0x0F);
                    SendSonyVISCA(0, 8, 17, 4, 0x47, Convert.ToByte(0x30 + Convert.ToByte(8)), zoom_position_4, zoom_position_3, zoom_position_2, zoom_position_1);
                }
                else if (Tilt_curr_Dir == 8 && Pan_curr_Dir == 0)
                {
                    // 2000 is 0x07D0, giving 0, 7, 0x0D, 0; an Int16 tops out at 32767, so the
                    // first value can never exceed 7.
                    String result = "2000";
                    Int16 data = Convert.ToInt16(result);
                    Byte zoom_position_4 = Convert.ToByte((data >> 12) & 0x0F);
                    Byte zoom_position_3 = Convert.ToByte((data >> 8) & 0x0F);
                    Byte zoom_position_2 = Convert.ToByte((data >> 4) & 0x0F);
                    Byte zoom_position_1 = Convert.ToByte((data >> 0) & 0x0F);
                    SendSonyVISCA(0, 8, 17, 4, 0x47, Convert.ToByte(0x30 + Convert.ToByte(8)), zoom_position_4, zoom_position_3, zoom_position_2, zoom_position_1);
                }
                else if (Tilt_curr_Dir == 9 && Pan_curr_Dir == 0)
                {
                    String result = "1000";
                    // Only the low nibble of the value fits beside the 0x40.
                    Byte focus_position = Convert.ToByte(Convert.ToInt16(result) & 0x0F);
                    // 1000 & 0x0F is 8, so the sixth byte is 0x40 + 8 = 0x48.
                    SendSonyVISCA(0, 04, 0x11, 4, 7, Convert.ToByte(0x40 + focus_position), 255, 255, 255, 255);
                }

                else if (Tilt_curr_Dir == 10 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(0, 03, 0x11, 0x06, 0x05, 255, 255, 255, 255, 255);
                }

                else if (Tilt_curr_Dir == 11 && Pan_curr_Dir == 0) //현재 활성화되어있는 메뉴 번호  출력, 안씀
                {
                    SendSonyVISCA(1, 3, 9, 0, 2, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 12 && Pan_curr_Dir == 0) //아이리스 줌 위치  출력, 안씀
                {
                    SendSonyVISCA(1, 3, 9, 4, 0, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 13 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 6, 35, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 14 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 6, 0x24, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 15 && Pan_curr_Dir == 0) //Autoflip 설정 상태 체크
                {
                    SendSonyVISCA(1, 3, 0x29, 4, 0x47, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 16 && Pan_curr_Dir == 0) //Backlight 설정 상태 체크
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x48, 255, 255, 255, 255, 255);
                }
                else if (Tilt_curr_Dir == 116 && Pan_curr_Dir == 0) //Backlight 설정 상태 체크
                {
                    SendSonyVISCA(1, 3, 0x29, 4, 0x48, 255, 255, 255, 255, 255);
                }
                else if (Tilt_curr_Dir == 17 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x4A, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 18 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x4E, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 19 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x4C, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 20 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x4B, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 21 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x43, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 22 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x44, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 23 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x45, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 24 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x39, 255, 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir == 25 && Pan_curr_Dir == 0)
                {
                    SendSonyVISCA(1, 3, 9, 4, 0x35, 255, 255, 255, 255, 255);

                }


            }

            else if (IN_COMMAND == 201)
            {
                // Command 201 handles only Tilt_curr_Dir 0 to 8, with Pan_curr_Dir 1 or 2 choosing
                // base 0x20 or 0x30, and 0 sends 0 in either case. Example: Tilt_curr_Dir 3 gives
                // 0x23 with Pan_curr_Dir 1 and 0x33 with 2. Tilt_curr_Dir 9 or more, or any other
                // Pan_curr_Dir, sends nothing.
                if (Tilt_curr_Dir < 9 && Pan_curr_Dir == 1)
                {

                    Byte d_areaSys = Tilt_curr_Dir;
                    if (d_areaSys == 0) SendSonyVISCA(0, 04, 1, 4, 7, 0x0, 255, 255, 255, 255);
                    else SendSonyVISCA(0, 04, 1, 4, 7, Convert.ToByte(0x20 + d_areaSys), 255, 255, 255, 255);

                }
                else if (Tilt_curr_Dir < 9 && Pan_curr_Dir == 2)
                {
                    Byte d_areaSys = (byte)(Tilt_curr_Dir);
                    if (d_areaSys == 0) SendSonyVISCA(0, 04, 1, 4, 7, 0x0, 255, 255, 255, 255);
                    else SendSonyVISCA(0, 04, 1, 4, 7, Convert.ToByte(0x30 + d_areaSys), 255, 255, 255, 255);

                }
            }

        }


        private void butFOCUS_OnShot_Click(object sender, EventArgs e)
        {
            // These three buttons each send one fixed frame straight through SendSonyVISCA, so
            // neither SONY_VISCA_SEND nor checkSensor is involved.
            SendSonyVISCA(0, 0x4, 0x1, 0x4, 0x18, 0x1, 255, 255, 255, 255);
        }

        private void butAWB_HoldOff_Click(object sender, EventArgs e)
        {
            SendSonyVISCA(0, 4, 1, 4, 0x35, 3, 255, 255, 255, 255);
        }

        private void butAWB_HoldOn_Click(object sender, EventArgs e)
        {
            SendSonyVISCA(0, 4, 1, 4, 0x10, 5, 255, 255, 255, 255);
        }


        private void trackBarPZT_Speed_Scroll(object sender, EventArgs e)
        {


        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Sends command 14 with zero in both value positions; checkSensor is not consulted
            // here.
            byte cmd_On = 0x0;
            SONY_VISCA_SEND(14, cmd_On, 0);
        }


        #region Preset Control
        private void tabPage3_Click(object sender, EventArgs e)
        {


        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// m_Preset_Mode 0 to 3 maps to commands 10 to 13, each sent with zero values. The tests
        /// are separate ifs, but one mode value can match only one of them, so at most one command
        /// goes out per click, and any other mode sends nothing.
        /// </summary>
        private void butPreset1_Click(object sender, EventArgs e)
        {


            if (m_Preset_Mode == 0) //SAVE
            {

                SONY_VISCA_SEND(10, 0, 0);
            }

            if (m_Preset_Mode == 1) //Call
            {



                SONY_VISCA_SEND(11, 0, 0);
            }
            if (m_Preset_Mode == 2) //Clear
            {

                SONY_VISCA_SEND(12, 0, 0);
            }
            if (m_Preset_Mode == 3) //VBot최초 시작 : 수집 및 Taily 연결
            {

                SONY_VISCA_SEND(13, 0, 0);
            }
        }



        #endregion

    }
}
