/*
 * Sets up a window for finding and controlling pan-tilt camera units over UDP, and listens for
 * their replies. Form1_Load sets control defaults, colors and image copies. VISCAReceiveSet then
 * binds a UDP socket on nServerPort, but only when the address picked in cbNetworkSel belongs to a
 * local interface. OnReceive is the receive loop: it fills the shared byteRxData buffer and hands
 * each datagram's sender to OnVBOTReceive on the UI thread. butAbsoluteApply and butRelativeApply
 * turn the typed angles into four-nibble fields, and they must run before anything reads those
 * fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Linq;
using System.Threading;
using System.Net.NetworkInformation;
using System.Data.SqlTypes;

namespace VbotFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 key-state query; the high bit of the returned short is set while the given key is
        /// held down.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Being a constant false, the branch in Form1_Load that hides the inquiry buttons runs on
        /// every load.
        /// </summary>
        private const bool g_bFactory_Mod = false;

        /// <summary>
        /// The constructor copies this string into the window caption.
        /// </summary>
        string strTitle_Name = "BrilaRia VBOT Finder Ver 2.2.5";
        bool b_init_Find = true;

        /// <summary>
        /// 0 is the mode that Form1_Load pairs with the "MOVE" button text and the first preset
        /// radio button.
        /// </summary>
        byte m_Preset_Mode = 0;
        bool bMousePanelDown = false;
        public int MousePanel_x = 0;
        public int MousePanel_y = 0;

        bool m_ZOOM_MouseDown = false;
        public int m_ZOOM_Value_pos = 70;

        bool m_FOCUS_MouseDown = false;
        public int m_FOCUS_Value_pos = 70;

        bool m_AE_MouseDown = false;
        public int m_AE_Value_pos = 70;

        bool m_WB_R_MouseDown = false;
        public int m_WB_R_Value_pos = 70;

        bool m_WB_B_MouseDown = false;
        public int m_WB_B_Value_pos = 70;

        bool m_AE_GAIN_COMMAND_UP = false;
        bool m_AE_GAIN_COMMAND_DOWN = false;
        bool m_AE_IRIS_COMMAND_UP = false;
        bool m_AE_IRIS_COMMAND_DOWN = false;
        bool m_AE_SHUTTER_COMMAND_UP = false;
        bool m_AE_SHUTTER_COMMAND_DOWN = false;
        bool m_AE_GAIN_LIMIT_COMMAND_UP = false;
        bool m_AE_GAIN_LIMIT_COMMAND_DOWN = false;

        bool m_WB_B_COMMAND_UP = false;
        bool m_WB_B_COMMAND_DOWN = false;
        bool m_WB_R_COMMAND_UP = false;
        bool m_WB_R_COMMAND_DOWN = false;
        bool m_AE_BRIGHT_COMMAND_UP = false;
        bool m_AE_BRIGHT_COMMAND_DOWN = false;
        bool m_WB_KELVIN_UP = false;
        bool m_WB_KELVIN_DOWN = false;

        bool b_VBOT_Connect = false;

        string m_old_strGetPanAngle = "";
        string m_old_strGetTiltAngle = "";

        private Bitmap srcBitmapTilt;
        private Bitmap srcBitmapPan;
        private Bitmap srcBitmap;
        private Bitmap srcNBOT_Status1;
        private Bitmap srcNBOT_Status2;
        private Bitmap srcNBOT_Status3;

        byte RPM_PanVal_old = 20;
        byte RPM_TiltVal_old = 20;
        byte Pancomand_old = 0;
        byte Tiltcomand_old = 0;

        /// <summary>
        /// butAbsoluteApply fills these with the absolute pan value, one hex nibble per byte, most
        /// significant first; the AZ set below holds tilt the same way.
        /// </summary>
        byte byteAY1 = 0;
        byte byteAY2 = 0;
        byte byteAY3 = 0;
        byte byteAY4 = 0;

        byte byteAZ1 = 0;
        byte byteAZ2 = 0;
        byte byteAZ3 = 0;
        byte byteAZ4 = 0;

        /// <summary>
        /// butRelativeApply fills these with the relative pan value as four nibbles, most
        /// significant first; the RZ set below holds relative tilt.
        /// </summary>
        byte byteRY1 = 0;
        byte byteRY2 = 0;
        byte byteRY3 = 0;
        byte byteRY4 = 0;

        byte byteRZ1 = 0;
        byte byteRZ2 = 0;
        byte byteRZ3 = 0;
        byte byteRZ4 = 0;

        byte JOYS_SAMPLE_UP = 1;
        byte JOYS_SAMPLE_DN = 2;
        byte JOYS_SAMPLE_L = 1;
        byte JOYS_SAMPLE_R = 2;

        Graphics gMousePanel;
        Graphics gZOOMPanel;
        Graphics gFOCUSPanel;
        Graphics gAEPanel;
        Graphics gWB_B_Panel;
        Graphics gWB_R_Panel;

        int g_Broadcast_Wait_Time = 3000;
        int g_GetInterval_Wait_Time = 1000;
        int g_GetInterval_Wait_CNTSet = 60;
        int g_GetInterval_Wait_CNT = 0;

        /// <summary>
        /// The VISCA port: Connected sends to it and VISCAReceiveSet listens on it.
        /// </summary>
        int nServerPort = 52381;
        byte m_SendCount = 1;
        byte m_ReceiveCount = 1;
        byte[] Rxdat = null;

        //------------------------------------------
        // VISCA View
        //------------------------------------------
        public byte[] byteRxData = new byte[1024];
        public byte[] byteRxDataBroadcastFind = new byte[1024];
        const int define_VISCACommand = 0;
        const int define_VISCAInquiry = 1;
        const int define_VISCAReply = 2;
        const int define_ControlCommand = 3;
        const int define_VISCADeviceSettingCommand = 4;
        const int define_ControlReply = 5;

        //------------------------------------------
        //  Ellipse
        //------------------------------------------
        int ColorEllipse_A = Color.Gray.A;
        int ColorEllipse_R = Color.Gray.R;
        int ColorEllipse_G = Color.Gray.G;
        int ColorEllipse_B = Color.Gray.B;

        //------------------------------------------
        //  Brush
        //------------------------------------------
        int FillBrush_A = 200;
        int FillBrush_R = Color.Gray.R;
        int FillBrush_G = Color.Gray.G;
        int FillBrush_B = Color.Gray.B;

        int FillBrush1_A = 200;
        int FillBrush1_R = Color.DarkGray.R;
        int FillBrush1_G = Color.DarkGray.G;
        int FillBrush1_B = Color.DarkGray.B;

        Color ColorEllipse = Color.Gray;
        Color ColorBrush = Color.Gray;
        Color ColorBrush1 = Color.DarkGray;

        /// <summary>
        /// These stay null until Form1_Load builds them from ColorBrush and ColorBrush1, so
        /// painting code that runs earlier would find no brush.
        /// </summary>
        SolidBrush FillBrush = null;
        SolidBrush FillBrush1 = null;

        //Control Socket
        public Socket clientSocket; //Client Socket
        public string strName = null; //Client Name

        //Control Socket
        public EndPoint epSender;
        public Socket serverSocket; //Server Socket

        //Broadcast
        public EndPoint epServerBroadcastFind;
        public Socket serverBroadcastFindS; //Server Socket
        public UdpClient serverBroadcastFind;

        bool m_bPolling = false;

        int m_Send_index = 0;
        int m_SelectIndex = 0;

        /// <summary>
        /// Designer container for components the form owns, such as the timers.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button Find;
        private System.Windows.Forms.TextBox txtRxMsg;
        private System.Windows.Forms.TextBox txtTxMsg;
        private System.Windows.Forms.Button but_XC_IPset;
        private System.Windows.Forms.Button but_HOST_NameSet;
        private System.Windows.Forms.CheckBox checkXCActive;
        private System.Windows.Forms.TextBox textHOST_IP;
        private System.Windows.Forms.TextBox textHOST_Name;
        private System.Windows.Forms.TextBox textXC_IP;
        private System.Windows.Forms.Label strVersion;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttUpdate;
        private System.Windows.Forms.Button butFileSelect;
        private System.Windows.Forms.TextBox textUpdateFile;
        private System.Windows.Forms.TextBox textXCPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button butLimitSet;
        private System.Windows.Forms.ComboBox comComboLimit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkDHCP;
        private System.Windows.Forms.ComboBox comComboLimit1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabControl tabTest;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button butAE_AUTO;
        private System.Windows.Forms.Button butFOCUS_AUTO;
        private System.Windows.Forms.Button butWB_AUTO;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button but_Preset_Mode;
        private System.Windows.Forms.Button butPreset9;
        private System.Windows.Forms.Button butPreset8;
        private System.Windows.Forms.Button butPreset7;
        private System.Windows.Forms.Button butPreset6;
        private System.Windows.Forms.Button butPreset5;
        private System.Windows.Forms.Button butPreset4;
        private System.Windows.Forms.Button butPreset3;
        private System.Windows.Forms.Button butPreset2;
        private System.Windows.Forms.Button butPreset1;
        private System.Windows.Forms.CheckBox checkSensor;
        private System.Windows.Forms.Button TallyOn;
        private System.Windows.Forms.CheckBox ck_XC_focus;
        private System.Windows.Forms.Button TallyOff;
        private System.Windows.Forms.CheckBox ck_XC_zoom;
        private System.Windows.Forms.Button butHome;
        private System.Windows.Forms.Button butConnet;
        private System.Windows.Forms.Panel MousePanel;
        private System.Windows.Forms.Panel panel_WB_R_Control;
        private System.Windows.Forms.Panel panel_WB_B_Control;
        private System.Windows.Forms.Panel panel_AE_Control;
        private System.Windows.Forms.Panel panel_FOCUS_Control;
        private System.Windows.Forms.Panel panel_ZOOM_Control;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button butFOCUS_MANUAL;
        private System.Windows.Forms.Button butAE_MANUAL;
        private System.Windows.Forms.Button butWB_MANUAL;
        private System.Windows.Forms.ProgressBar progress_Wait;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button butAWB_HoldOn;
        private System.Windows.Forms.Button butAWB_HoldOff;
        private System.Windows.Forms.Button butFOCUS_OnShot;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button butDir_WB_BGain;
        private System.Windows.Forms.Button butDir_AE_Brightness;
        private System.Windows.Forms.Button butDir_AE_Gain;
        private System.Windows.Forms.Button butDir_Focus;
        private System.Windows.Forms.Button butDir_WB_RGain;
        private System.Windows.Forms.Button butDir_AE_IRIS;
        private System.Windows.Forms.Button butDir_AE_Shutter;
        private System.Windows.Forms.Button butDirZoom;
        private System.Windows.Forms.Button butReset;
        private System.Windows.Forms.ComboBox cb_AE_Shutter;
        private System.Windows.Forms.TextBox text_Focus_XF605_VALUE;
        private System.Windows.Forms.TextBox text_Zoom_VALUE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_WB_BGain;
        private System.Windows.Forms.ComboBox cb_WB_RGain;
        private System.Windows.Forms.ComboBox cb_AE_Diaphragm;
        private System.Windows.Forms.ComboBox cb_AE_Gain;
        private System.Windows.Forms.ComboBox cb_AE_Level;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button butInq_AE_I;
        private System.Windows.Forms.Button butInq_AE_G;
        private System.Windows.Forms.Button butInq_AE_B;
        private System.Windows.Forms.Button butInq_WB_BG;
        private System.Windows.Forms.Button butInq_WB_RG;
        private System.Windows.Forms.Button butInq_AE_S;
        private System.Windows.Forms.Button butInq_Focus;
        private System.Windows.Forms.Button butInq_Zoom;
        private System.Windows.Forms.Button butInq_WB_G;
        private System.Windows.Forms.Button butInq_PanTilt;
        private System.Windows.Forms.Button butInq_Tally;
        private System.Windows.Forms.TextBox tGetTiltAngle;
        private System.Windows.Forms.TextBox tGetPanAngle;
        private System.Windows.Forms.PictureBox picPan1;
        private System.Windows.Forms.PictureBox picTilt1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button butDir_PanTilt;
        private System.Windows.Forms.TextBox textRel_Tilt;
        private System.Windows.Forms.TextBox textRel_Pan;
        private System.Windows.Forms.Button butSetDegreeRelative;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button TallyOn1;
        private System.Windows.Forms.Button TallyOff1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox text_WBGain_VALUE;
        private System.Windows.Forms.Button butDir_WB_Gain;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picTally;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Label LabAE_ISOGainLimitMax;
        private System.Windows.Forms.Button butM_E;
        private System.Windows.Forms.Button butM_C;
        private System.Windows.Forms.Button butM_R;
        private System.Windows.Forms.Button butM_D;
        private System.Windows.Forms.Button butM_M;
        private System.Windows.Forms.Button butM_L;
        private System.Windows.Forms.Button butM_U;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button butPanRevSet;
        private System.Windows.Forms.CheckBox checkPanTiltChange;
        private System.Windows.Forms.CheckBox checkTiltRev;
        private System.Windows.Forms.CheckBox checkPanRev;
        private System.Windows.Forms.Button butPanTiltChangeSet;
        private System.Windows.Forms.Button butTiltRevSet;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button butLimitTiltSet;
        private System.Windows.Forms.Button butInq_Zoom_Visca;
        private System.Windows.Forms.Button butDirZoomVisca;
        private System.Windows.Forms.CheckBox checkPalcoDActive;
        private System.Windows.Forms.Button but_PalcoD_set;
        private System.Windows.Forms.RadioButton rPresetMode4;
        private System.Windows.Forms.RadioButton rPresetMode3;
        private System.Windows.Forms.RadioButton rPresetMode2;
        private System.Windows.Forms.RadioButton rPresetMode1;
        private System.Windows.Forms.ComboBox cbNetworkSel;
        private System.Windows.Forms.Button butLocalIP_update;
        private System.Windows.Forms.Button butQC;
        private System.Windows.Forms.CheckBox checkQC;
        private System.Windows.Forms.Label Sel_Mac;
        private System.Windows.Forms.Button butMacSet;
        private System.Windows.Forms.TextBox textMacsetEdit;
        private System.Windows.Forms.Button butMacPrev;
        private System.Windows.Forms.Button butMacNext;
        private System.Windows.Forms.Button butExInit;
        private System.Windows.Forms.TextBox textHWVerEdit;
        private System.Windows.Forms.Button butFAC;
        private System.Windows.Forms.Label label_ExPort;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridViewTextBoxColumn HOST;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn DHCP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xcIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn xcPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn xcActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn VBOTVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pan_Limit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tilt_Limit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pan_rev;
        private System.Windows.Forms.DataGridViewTextBoxColumn TILT_Rev;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pan_Tilt_Change;
        private System.Windows.Forms.DataGridViewButtonColumn web;
        private System.Windows.Forms.Button butcheckServoTorqueAutoCheck;
        private System.Windows.Forms.CheckBox checkServoTorqueAutoCheck;
        private System.Windows.Forms.TextBox textServoTorque;
        private System.Windows.Forms.Button butServoTorqueSet;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textSony_IP;

        /// <summary>
        /// InitializeComponent must run first so that the controls exist before GetLocalIPAddresses
        /// and the caption assignment touch the form.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            GetLocalIPAddresses();
            //Set the title to be the tool name
            this.Text = strTitle_Name;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Places the initial point a little up and left of the panel's center using integer
            // division; a 200×160 panel gives x = 100 - 25 = 75 and y = 80 - 20 = 60.
            MousePanel_x = MousePanel.Width / 2 - MousePanel.Width / 8;
            MousePanel_y = MousePanel.Height / 2 - MousePanel.Height / 8;

            // Sets widths for the first nine grid columns by index, so reordering the designer
            // columns changes which column gets which width.
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[4].Width = 100;
            dataGridView1.Columns[5].Width = 60;
            dataGridView1.Columns[6].Width = 60;
            dataGridView1.Columns[7].Width = 60;
            dataGridView1.Columns[8].Width = 60;
            



            // These indexes must exist in each combo's designer item list; the white-balance
            // combos need at least 51 items for index 50, otherwise setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            comComboLimit.SelectedIndex = 0;
            comComboLimit1.SelectedIndex = 2;

            cb_AE_Shutter.SelectedIndex = 0;
            cb_AE_Level.SelectedIndex = 0;
            cb_AE_Gain.SelectedIndex = 0;
            cb_AE_Diaphragm.SelectedIndex = 0;
            cb_WB_RGain.SelectedIndex = 50;
            cb_WB_BGain.SelectedIndex = 50;

            butEnable(false);
            buttUpdate.Enabled = false;

            // Puts preset mode 0, its "MOVE" caption and the first radio button into agreement
            // before the user changes any of them.
            m_Preset_Mode = 0;
            but_Preset_Mode.Text = "MOVE";
            rPresetMode1.Checked = true;
            rPresetMode2.Checked = false;
            rPresetMode3.Checked = false;
            rPresetMode4.Checked = false;

            // The colors are built at load rather than at field initialization because they
            // combine the separate ARGB fields declared above.
            ColorEllipse = Color.FromArgb(ColorEllipse_A,
                                          ColorEllipse_R,
                                          ColorEllipse_G,
                                          ColorEllipse_B);

            ColorBrush = Color.FromArgb(FillBrush_A,
                                          FillBrush_R,
                                          FillBrush_G,
                                          FillBrush_B);

            ColorBrush1 = Color.FromArgb(FillBrush1_A,
                                          FillBrush1_R,
                                          FillBrush1_G,
                                          FillBrush1_B);

            // Each brush is created once here and reused, so the ColorBrush fields must already be
            // final at this point.
            FillBrush = new SolidBrush(ColorBrush);
            FillBrush1 = new SolidBrush(ColorBrush1);

            // Copies the designer images into separate bitmaps so later drawing can start from an
            // unchanged source; the picture boxes must have images set in the designer.
            srcBitmapTilt = new Bitmap(picTilt1.Image);
            srcBitmapPan = new Bitmap(picPan1.Image);
            srcBitmap = new Bitmap(picPan1.Image);
            
            srcNBOT_Status1 = new Bitmap(Properties.Resources.nbot_1);
            srcNBOT_Status2 = new Bitmap(Properties.Resources.nbot_2);
            srcNBOT_Status3 = new Bitmap(Properties.Resources.nbot_3);
            tabTest.Size = new Size(1000, 300);

            // With the factory constant false, every inquiry button is hidden regardless of what
            // the designer set.
            if (g_bFactory_Mod == false)
            {
                butInq_PanTilt.Visible = false;
                butInq_Zoom.Visible = false;
                butInq_Focus.Visible = false;
                butInq_AE_B.Visible = false;
                butInq_AE_S.Visible = false;
                butInq_AE_G.Visible = false;
                butInq_AE_I.Visible = false;
                butInq_WB_RG.Visible = false;
                butInq_WB_G.Visible = false;
                butInq_WB_BG.Visible = false;
            }

            //------------------------------
            // Form View
            //------------------------------
            this.Size = new System.Drawing.Size(1040, 570);
            // Fixes the window and main control sizes in code, so these values win over the
            // designer layout.
            tabTest.Size = new Size(1000, 300);
            dataGridView1.Size = new Size(1000, 200);
            this.Opacity = 1.0f;

            // Marks that the next find is the first one since the form loaded.
            b_init_Find = true;
        }

        /// <summary>
        /// Rebuilds the UDP listener. It closes any existing socket, then binds a new one only if
        /// the address selected in cbNetworkSel matches a non-loopback local interface address. Any
        /// exception is shown in a message box instead of being thrown.
        /// </summary>
        private void VISCAReceiveSet()
        {
            try
            {
                // The old socket is shut down and closed first so its port is free for the new
                // Bind; closing it also ends the pending OnReceive loop through
                // ObjectDisposedException.
                if (serverSocket != null)
                {
                    try
                    {
                        serverSocket.Shutdown(SocketShutdown.Both);
                    }
                    catch (SocketException)
                    {
                        /* doesn't matter */
                    }
                    // Clearing the field means a failed or skipped rebind leaves serverSocket null
                    // rather than pointing at a closed socket.
                    serverSocket.Close();

                    serverSocket = null;
                    // Wait for ASyncSocket buffers to clean up
                    Thread.Sleep(100);
                }

                // The listener always uses the field value 52381, whichever interface is chosen.
                int nPort = nServerPort;
                int n = cbNetworkSel.SelectedIndex;
                string networkSEL;

                if (n >= 0)
                {
                    networkSEL = cbNetworkSel.Items[n].ToString();
                }
                else
                {
                    networkSEL = "0.0.0.0";
                }

                // Walks every interface and every unicast address, IPv4 and IPv6, looking for the
                // first address whose text equals the selection.
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface networkInterface in networkInterfaces)
                {
                    IPInterfaceProperties IP_InterfaceProperties = networkInterface.GetIPProperties();
                    // There is usually only one UnicastIPAddressInformation
                    foreach (UnicastIPAddressInformation UnicastIPAddressInformation in IP_InterfaceProperties.UnicastAddresses)
                    {
                        string ipAddress = $"{UnicastIPAddressInformation.Address}";
                        Console.WriteLine("Interface: " + ipAddress);

                        // The match is an exact string comparison, so the combo item text must be
                        // formatted the same way IPAddress.ToString formats it.
                        if (ipAddress == networkSEL)
                        {
                            // Choosing the loopback address never opens a socket; the loop just
                            // moves on and the method ends with serverSocket null.
                            if (ipAddress != "127.0.0.1")
                            {
                                // The socket binds to IPAddress.Any, so it receives on every
                                // interface; the selected address only decides whether binding
                                // happens at all.
                                IPAddress ip = IPAddress.Any;
                                IPEndPoint ipEndPoint = new(ip, nPort);

                                //Create the listening socket...
                                serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                                serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);

                                //BindSocket...
                                serverSocket.Bind(ipEndPoint);

                                // This local shadows the field and is used only to build the
                                // placeholder endpoint below; the listening port stays the one
                                // bound above.
                                int nServerPort = 52383;

                                // BeginReceiveFrom requires an endpoint of the socket's address
                                // family; the real sender is read back later through epSender in
                                // OnReceive.
                                IPEndPoint ipeSend = new IPEndPoint(IPAddress.Any, nServerPort);
                                EndPoint epTemp = ipeSend;
                                // Posts the first receive into byteRxData; OnReceive posts each
                                // later one itself, so this call starts the loop only once per
                                // bind.
                                serverSocket.BeginReceiveFrom(byteRxData, 0, byteRxData.Length, SocketFlags.None, ref epTemp, new AsyncCallback(OnReceive), serverSocket);
                                // Returning after the first match keeps at most one listening
                                // socket, even if several interfaces list the same address.
                                return;
                            }
                        }
                    }
                }
            }
            catch (SocketException se)
            {
                // A SocketException here is typically Bind failing because port 52381 is already
                // in use; the user sees the message and serverSocket stays null.
                MessageBox.Show(se.Message, "SocketException : " + se.Message);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message, "ArgumentException : " + ae.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Exception : " + ex.Message);
            }
        }

        /// <summary>
        /// Turns the absolute angle boxes into the AY and AZ nibble fields. Each angle is scaled by
        /// 33.32941157 and rounded to a 16-bit signed value by Convert.ToInt16, which rounds halves
        /// to even. For example, 10 gives 333.294, which rounds to 333 = 0x014D. Text that does not
        /// parse throws FormatException, and an angle beyond about ±983.1 throws OverflowException,
        /// leaving all eight fields unchanged.
        /// </summary>
        private void butAbsoluteApply()
        {
            double dPanAngle = Convert.ToDouble(tGetPanAngle.Text) * 33.32941157;
            Int16 sPanAngle = (Int16)Convert.ToInt16(dPanAngle);

            double dTiltAngle = Convert.ToDouble(tGetTiltAngle.Text) * 33.32941157;
            Int16 sTiltAngle = (Int16)Convert.ToInt16(dTiltAngle);

            // The short is widened to int before masking, so each mask takes one hex digit: 0x014D
            // gives 0, 1, 4, D. A negative angle uses its two's-complement bits, so -10 (−333 =
            // 0xFEB3) gives F, E, B, 3.
            byteAY1 = (byte)((sPanAngle & 0xF000) >> 12);
            byteAY2 = (byte)((sPanAngle & 0x0F00) >> 8);

            byteAY3 = (byte)((sPanAngle & 0x00F0) >> 4);
            byteAY4 = (byte)((sPanAngle & 0x000F));

            byteAZ1 = (byte)((sTiltAngle & 0xF000) >> 12);
            byteAZ2 = (byte)((sTiltAngle & 0x0F00) >> 8);

            byteAZ3 = (byte)((sTiltAngle & 0x00F0) >> 4);
            byteAZ4 = (byte)((sTiltAngle & 0x000F));
        }

        /// <summary>
        /// Same scaling, rounding and nibble split as butAbsoluteApply, but it reads textRel_Pan
        /// and textRel_Tilt and writes the RY and RZ fields. Parsing uses the current culture, so a
        /// comma decimal separator may be needed depending on system settings.
        /// </summary>
        private void butRelativeApply() 
        {
            double dPanAngle = Convert.ToDouble(textRel_Pan.Text) * 33.32941157;
            Int16 sPanAngle = Convert.ToInt16(dPanAngle);

            double dTiltAngle = Convert.ToDouble(textRel_Tilt.Text) * 33.32941157;
            Int16 sTiltAngle = Convert.ToInt16(dTiltAngle);


            // If the pan text parses but the tilt text throws, the RY fields still hold the
            // previous values, because none of them are written until both conversions succeed.
            byteRY1 = (byte)((sPanAngle & 0xF000) >> 12);
            byteRY2 = (byte)((sPanAngle & 0x0F00) >> 8);

            byteRY3 = (byte)((sPanAngle & 0x00F0) >> 4);
            byteRY4 = (byte)((sPanAngle & 0x000F));

            byteRZ1 = (byte)((sTiltAngle & 0xF000) >> 12);
            byteRZ2 = (byte)((sTiltAngle & 0x0F00) >> 8);
            byteRZ3 = (byte)((sTiltAngle & 0x00F0) >> 4);
            byteRZ4 = (byte)((sTiltAngle & 0x000F));

        }



        //This is the callback funciton/event that will be fired
        //when the server recieves any data
        private void OnReceive(IAsyncResult ar)
        {
            // Runs on a thread-pool thread. Invoke blocks this thread until OnVBOTReceive
            // finishes on the UI thread, and only then is the next receive posted into
            // byteRxData, so a datagram arriving meanwhile waits in the socket and cannot
            // overwrite the one being read. ObjectDisposedException is expected once
            // VISCAReceiveSet closes the socket, and it ends this receive loop quietly.
            Socket socket = (Socket)ar.AsyncState;
            // The outer handlers catch whatever the finally block throws while re-arming. Once
            // that happens no further receive is posted, and the socket stays silent until
            // VISCAReceiveSet binds a new one.
            try
            {
                try
                {
                    // A datagram longer than the 1024-byte byteRxData can make EndReceiveFrom
                    // throw SocketException; that datagram is dropped and listening goes on.
                    int nReadBytes = socket.EndReceiveFrom(ar, ref epSender);

                    // The reply's sender goes with it, as the next send may point epSender
                    // elsewhere before the UI thread runs the handler.
                    this.Invoke(new EventHandler(OnVBOTReceive), epSender, EventArgs.Empty);
                }
                finally
                {
                    // Because this runs in finally, the loop re-arms even when EndReceiveFrom
                    // fails or the UI handler throws, so one bad datagram does not stop listening.
                    socket.BeginReceiveFrom(byteRxData, 0, byteRxData.Length, SocketFlags.None, ref epSender, new AsyncCallback(OnReceive), socket);
                }
            }
            catch (ObjectDisposedException)
            {

            }
            catch (System.Exception)
            {
            }
        }
    }
}
