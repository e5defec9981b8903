/*
 * Turns button clicks and mouse drags on custom-drawn panels into camera commands sent through
 * SONY_VISCA_SEND, SONY_VISCA_SENDExControl and SendSonyVISCA. Preset buttons combine the shared
 * m_Preset_Mode, which the mode button cycles from 0 to 3, with their own index, so what a click
 * does depends on the last mode chosen. The joystick, zoom, focus, AE and white-balance panels
 * share one pattern. MouseDown arms a per-panel flag only while clientSocket is set and
 * b_VBOT_Connect is true. MouseMove stores the cursor position, repaints, and then sends a command
 * or selects an up/down flag. MouseUp parks the knob at the centre, sends a stop or clears the
 * flags, and disarms; each Paint handler draws from the stored position, so positions must be set
 * before Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace VbotFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends preset index 1. The first argument is 10 plus m_Preset_Mode, so mode 2 (label
        /// CLEAR) gives SONY_VISCA_SEND(12, 1, 0). Because these are independent if statements, a
        /// mode outside 0 to 3 sends nothing.
        /// </summary>
        private void butPreset2_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 1, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 1, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 1, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 1, 0);
        }

        /// <summary>
        /// Same scheme as butPreset2_Click with preset index 2; each button in this group passes
        /// its number minus one.
        /// </summary>
        private void butPreset3_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 2, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 2, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 2, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 2, 0);
        }

        /// <summary>
        /// Same scheme with preset index 3.
        /// </summary>
        private void butPreset4_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 3, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 3, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 3, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 3, 0);
        }

        /// <summary>
        /// Same scheme with preset index 4.
        /// </summary>
        private void butPreset5_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 4, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 4, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 4, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 4, 0);
        }

        /// <summary>
        /// Same scheme with preset index 5.
        /// </summary>
        private void butPreset6_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 5, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 5, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 5, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 5, 0);
        }

        /// <summary>
        /// Same scheme with preset index 6.
        /// </summary>
        private void butPreset7_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 6, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 6, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 6, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 6, 0);
        }

        /// <summary>
        /// Same scheme with preset index 7.
        /// </summary>
        private void butPreset8_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 7, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 7, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 7, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 7, 0);
        }

        /// <summary>
        /// Same scheme with preset index 8, the highest index sent by any preset button here.
        /// </summary>
        private void butPreset9_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 8, 0);
            if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 8, 0);
            if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 8, 0);
            if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 8, 0);
        }

        /// <summary>
        /// Steps m_Preset_Mode through 0, 1, 2, 3 and back to 0, then relabels the button so it
        /// shows which action the preset buttons will take next. For example, a click while in mode
        /// 3 (SPEED) returns to mode 0 (MOVE).
        /// </summary>
        private void but_Preset_Mode_Click(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 3) this.m_Preset_Mode = 0;
            else this.m_Preset_Mode++;
            if (this.m_Preset_Mode == 0) this.but_Preset_Mode.Text = "MOVE";
            if (this.m_Preset_Mode == 1) this.but_Preset_Mode.Text = "SAVE";
            if (this.m_Preset_Mode == 2) this.but_Preset_Mode.Text = "CLEAR";
            if (this.m_Preset_Mode == 3) this.but_Preset_Mode.Text = "SPEED";
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same cycle as but_Preset_Mode_Click, but also sets all four rPresetMode radio buttons
        /// explicitly so exactly one is checked. The result therefore does not depend on the radio
        /// buttons' own automatic grouping.
        /// </summary>
        private void but_Preset_Mode_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 3) this.m_Preset_Mode = 0;
            else this.m_Preset_Mode++;

            if(this.m_Preset_Mode == 0) 
                {
                this.but_Preset_Mode.Text = "MOVE";
                this.rPresetMode1.Checked = true;
                this.rPresetMode2.Checked = false;
                this.rPresetMode3.Checked = false;
                this.rPresetMode4.Checked = false;
            }

            if(this.m_Preset_Mode == 1)
            {
                this.but_Preset_Mode.Text = "SAVE";
                this.rPresetMode1.Checked = false;
                this.rPresetMode2.Checked = true;
                this.rPresetMode3.Checked = false;
                this.rPresetMode4.Checked = false;
            }

            if (this.m_Preset_Mode == 2)
            {
                this.but_Preset_Mode.Text = "CLEAR";
                this.rPresetMode1.Checked = false;
                this.rPresetMode2.Checked = false;
                this.rPresetMode3.Checked = true;
                this.rPresetMode4.Checked = false;
            }

            if (this.m_Preset_Mode == 3)
            {
                this.but_Preset_Mode.Text = "SPEED";
                this.rPresetMode1.Checked = false;
                this.rPresetMode2.Checked = false;
                this.rPresetMode3.Checked = false;
                this.rPresetMode4.Checked = true;
            }
        }

        /// <summary>
        /// Sends action 0 with zero arguments and ignores m_Preset_Mode.
        /// </summary>
        private void butHome_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SEND(0, 0, 0);
        }

        /// <summary>
        /// Else-if form of the preset dispatch. Modes 0 to 3 send 10 to 13 with preset index 0, and
        /// any other mode falls through to 14. Neither mode-cycling handler here ever produces such
        /// a mode.
        /// </summary>
        private void butPreset1_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 0, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 0, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 0, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 0, 0);
            else this.SONY_VISCA_SEND(14, 0, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 1.
        /// </summary>
        private void butPreset2_Click_1(object sender, EventArgs e)
        {

            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 1, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 1, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 1, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 1, 0);
            else this.SONY_VISCA_SEND(14, 1, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 2.
        /// </summary>
        private void butPreset3_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 2, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 2, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 2, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 2, 0);
            else this.SONY_VISCA_SEND(14, 2, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 3.
        /// </summary>
        private void butPreset4_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 3, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 3, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 3, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 3, 0);
            else this.SONY_VISCA_SEND(14, 3, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 4.
        /// </summary>
        private void butPreset5_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 4, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 4, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 4, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 4, 0);
            else this.SONY_VISCA_SEND(14, 4, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 5.
        /// </summary>
        private void butPreset6_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 5, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 5, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 5, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 5, 0);
            else this.SONY_VISCA_SEND(14, 5, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 6.
        /// </summary>
        private void butPreset7_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 6, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 6, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 6, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 6, 0);
            else this.SONY_VISCA_SEND(14, 6, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 7.
        /// </summary>
        private void butPreset8_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 7, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 7, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 7, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 7, 0);
            else this.SONY_VISCA_SEND(14, 7, 0);
        }

        /// <summary>
        /// As butPreset1_Click_1, with preset index 8.
        /// </summary>
        private void butPreset9_Click_1(object sender, EventArgs e)
        {
            if (this.m_Preset_Mode == 0) this.SONY_VISCA_SEND(10, 8, 0);
            else if (this.m_Preset_Mode == 1) this.SONY_VISCA_SEND(11, 8, 0);
            else if (this.m_Preset_Mode == 2) this.SONY_VISCA_SEND(12, 8, 0);
            else if (this.m_Preset_Mode == 3) this.SONY_VISCA_SEND(13, 8, 0);
            else this.SONY_VISCA_SEND(14, 8, 0);
        }

        /// <summary>
        /// Arms joystick dragging only when a socket exists and the connection flag is set.
        /// Otherwise MouseMove ignores the drag, though MouseUp still runs on release.
        /// </summary>
        private void MousePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (clientSocket != null && b_VBOT_Connect == true)
            {
                bMousePanelDown = true;
            }
        }

        /// <summary>
        /// Maps the cursor's offset from the joystick centre to a pan speed and direction and a
        /// tilt speed and direction, then sends them as one packet. A packet goes out only when at
        /// least one of the four values changes.
        /// </summary>
        private void MousePanel_MouseMove(object sender, MouseEventArgs e)
        {
            double maxX, centerX, maxY, centerY;
            int mouseX, mouseY;
            // maxX is the right-hand limit, an eighth of the width in from the edge, which is half
            // the quarter-width knob. centerX equals the knob's left edge when parked. A
            // 200-pixel-wide panel gives maxX 175 and centerX (200 - 50) / 2 = 75.
            maxX = MousePanel.Size.Width - (MousePanel.Width / 8);
            centerX = (MousePanel.Size.Width - (MousePanel.Width / 4)) / 2;
            // The vertical limits also subtract fractions of MousePanel.Width, not Height, so they
            // equal the horizontal ones only on a square panel.
            maxY = MousePanel.Size.Height - (MousePanel.Width / 8);
            centerY = (MousePanel.Size.Height - (MousePanel.Width / 4)) / 2;
            mouseX = e.X;
            mouseY = e.Y;

            // Clamping applies only while dragging. It keeps mouseX and mouseY between 16 and the
            // maxX/maxY expressions, so speeds stay bounded even when the pointer leaves the
            // panel.
            if (bMousePanelDown == true)
            {
                if (mouseX < 16)
                {
                    mouseX = 16;
                }
                if (mouseY < 16)
                {
                    mouseY = 16;
                }

                if (mouseX > (MousePanel.Size.Width - (MousePanel.Width / 8)))
                {
                    mouseX = (MousePanel.Size.Width - (MousePanel.Width / 8));
                }
                if (mouseY > (MousePanel.Size.Height - (MousePanel.Width / 8)))
                {
                    mouseY = (MousePanel.Size.Height - (MousePanel.Width / 8));
                }
            }


            if ((mouseX > 0) && (mouseX < MousePanel.Size.Width) && (mouseY > 0) && (mouseY < MousePanel.Size.Height))
            {
                if (bMousePanelDown == true)
                {
                    // Calculate values
                    byte RPM_PanVal, RPM_TiltVal, Pancomand, Tiltcomand;
                    // These defaults never reach the packet, because each if/else below overwrites
                    // both the speed and the direction on both axes.
                    RPM_PanVal = 10;
                    RPM_TiltVal = 10;

                    Pancomand = 3;
                    Tiltcomand = 3;

                    // Direction is chosen from raw e.X, while magnitude uses the clamped mouseX;
                    // speed grows linearly from 0 at the centre. With centerX 75 the factor is 24
                    // / 75 = 0.32, so mouseX 175 gives 100 × 0.32 = 32. mouseX 16 gives 59 × 0.32
                    // = 18.88, which Convert.ToByte rounds to 19. Pancomand is 1 left of centre
                    // and 2 at or right of it.
                    if (e.X < centerX)
                    {
                        RPM_PanVal = Convert.ToByte((centerX - mouseX) * (24 / centerX));
                        Pancomand = 1;
                    }
                    else
                    {
                        RPM_PanVal = Convert.ToByte((mouseX - centerX) * (24 / centerX));
                        Pancomand = 2;
                    }

                    // Tilt uses the same scaling against centerY. Tiltcomand is 1 above centre and
                    // 2 at or below it.
                    if (e.Y < centerY)
                    {
                        RPM_TiltVal = Convert.ToByte((centerY - mouseY) * (24 / centerY));
                        Tiltcomand = 1;
                    }
                    else
                    {
                        RPM_TiltVal = Convert.ToByte((mouseY - centerY) * (24 / centerY));
                        Tiltcomand = 2;
                    }

                    // The fifth byte passed to SendSonyVISCA is 0x01 unless checkSensor is
                    // checked, in which case it is 0x09. MouseUp picks its stop action from the
                    // same checkbox.
                    byte Speed = 0x01; // PT Speed

                    if (checkSensor.Checked == true)
                    {
                        Speed = 0x09;
                    }



                    // Small movements that round to the same bytes send nothing. When something
                    // does change, the handler pauses 100 ms before sending, so a continuous drag
                    // emits at most about ten packets per second.
                    if ((RPM_PanVal_old != RPM_PanVal) || (RPM_TiltVal_old != RPM_TiltVal) || (Pancomand_old != Pancomand) || (Tiltcomand_old != Tiltcomand))
                    {
                        System.Threading.Thread.Sleep(100);
                        SendSonyVISCA(0x00, 0x07, 0x01, 0x06, Speed, RPM_PanVal, RPM_TiltVal, Pancomand, Tiltcomand, 0xFF);
                        // These remembered values are what the change test above compares against.
                        RPM_PanVal_old = RPM_PanVal;
                        RPM_TiltVal_old = RPM_TiltVal;
                        Pancomand_old = Pancomand;
                        Tiltcomand_old = Tiltcomand;

                        // Stores the knob's top-left corner, offset by an eighth of the panel
                        // size, so the quarter-size knob drawn in MousePanel_Paint is centred on
                        // the cursor. Refresh then triggers that repaint.
                        MousePanel_x = mouseX - (MousePanel.Width / 8);
                        MousePanel_y = mouseY - (MousePanel.Height / 8);
                        MousePanel.Refresh();
                        System.Console.WriteLine(mouseX.ToString() + "/" + mouseY.ToString() + "\r\n");
                    }

                }


            }

        }

        /// <summary>
        /// Ends a joystick drag. It sends action 100 when checkSensor is checked and action 1
        /// otherwise, without checking bMousePanelDown or the connection flags first.
        /// </summary>
        private void MousePanel_MouseUp(object sender, MouseEventArgs e)
        {

            // Stop camera 
            if (checkSensor.Checked == true)
            {
                SONY_VISCA_SEND(100, 0, 0);
            }
            else
            {
                SONY_VISCA_SEND(1, 0, 0);
            }


            // Width / 2 - Width / 8 puts the centre of the quarter-width knob at the panel centre.
            // For a 200-pixel panel that is 75, the same value as centerX in MouseMove.
            MousePanel_x = (MousePanel.Width / 2) - (MousePanel.Width / 8);
            MousePanel_y = (MousePanel.Height / 2) - (MousePanel.Height / 8);
            MousePanel.Refresh();
            bMousePanelDown = false; ;
            // Zeroing the last-sent values makes the next drag's first packet always go out,
            // because Pancomand and Tiltcomand are 1 or 2 during any drag and so cannot match 0.
            RPM_PanVal_old = 0;
            RPM_TiltVal_old = 0;
            Pancomand_old = 0;
            Tiltcomand_old = 0;
        }

        /// <summary>
        /// Draws the joystick. First comes a full-panel disc filled with FillBrush and outlined
        /// with a ColorBrush pen, then a knob a quarter of the panel's width and height at
        /// (MousePanel_x, MousePanel_y). It draws through its own Graphics from CreateGraphics
        /// rather than e.Graphics, and disposes that Graphics and both pens before returning.
        /// </summary>
        private void MousePanel_Paint(object sender, PaintEventArgs e)
        {

            gMousePanel = MousePanel.CreateGraphics();
            Pen penEllipse = new Pen(ColorEllipse, 1);
            Pen penCircle = new Pen(ColorBrush, 1);


            gMousePanel.FillEllipse(FillBrush, 0, 0, MousePanel.Width - 1, MousePanel.Height - 1);
            gMousePanel.DrawEllipse(penCircle, 0, 0, MousePanel.Width - 1, MousePanel.Height - 1);

            gMousePanel.FillEllipse(FillBrush, MousePanel_x, MousePanel_y, (MousePanel.Width / 4), (MousePanel.Height / 4));
            gMousePanel.DrawEllipse(penEllipse, MousePanel_x, MousePanel_y, (MousePanel.Width / 4), (MousePanel.Height / 4));

            penCircle.Dispose();
            penEllipse.Dispose();

            gMousePanel.Dispose();/* Always dipose Graphics object when done with it. */

        }

        /// <summary>
        /// Arms zoom dragging under the same connection conditions as the joystick.
        /// </summary>
        private void panel_ZOOM_Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (clientSocket != null && b_VBOT_Connect == true)
            {
                m_ZOOM_MouseDown = true;
            }
        }

        /// <summary>
        /// Maps the vertical cursor position to a zoom speed around a fixed split at y = 70; the
        /// speed is the distance from 70 in whole tens, capped at 7. For example, y 105 gives 35 /
        /// 10 = 3 sent with direction 2, and y 20 gives 5 with direction 1. Anything from 61 to 79
        /// gives 0. Unlike the joystick there is no change test: every move event sends a command,
        /// then pauses 100 ms.
        /// </summary>
        private void panel_ZOOM_Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_ZOOM_MouseDown == true)
            {
                m_ZOOM_Value_pos = e.Y;
                panel_ZOOM_Control.Refresh();
                byte zoomLevel;

                if (m_ZOOM_Value_pos > 70)
                {
                    // -(70 - pos) equals pos - 70, which is positive in this branch, so the byte
                    // cast receives a non-negative value; y 150 gives 8, capped to 7.
                    zoomLevel = (byte)(-(70 - m_ZOOM_Value_pos) / 10);
                    if (zoomLevel > 0x07) zoomLevel = 0x07;
                    if (b_VBOT_Connect) SONY_VISCA_SENDExControl(201, zoomLevel, 2);
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    zoomLevel = (byte)((70 - m_ZOOM_Value_pos) / 10);
                    if (zoomLevel > 0x07) zoomLevel = 0x07;
                    if (b_VBOT_Connect) SONY_VISCA_SENDExControl(201, zoomLevel, 1);
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Parks the zoom knob at half the panel height and sends level 0 with direction 2, then
        /// disarms. The send is guarded by b_VBOT_Connect only, not by the drag flag.
        /// </summary>
        private void panel_ZOOM_Control_MouseUp(object sender, MouseEventArgs e)
        {
            m_ZOOM_Value_pos = panel_ZOOM_Control.Height / 2;

            if (b_VBOT_Connect) SONY_VISCA_SENDExControl(201, 0, 2);
            m_ZOOM_MouseDown = false;
            panel_ZOOM_Control.Refresh();
        }

        /// <summary>
        /// Draws a 10-pixel-wide vertical track at x 11 spanning the full height. On it sits a
        /// 28-pixel knob whose top is m_ZOOM_Value_pos - 14, so the knob is centred on the stored
        /// position.
        /// </summary>
        private void panel_ZOOM_Control_Paint(object sender, PaintEventArgs e)
        {
            Pen penEllipse = new Pen(ColorEllipse, 1);
            Pen penCircle = new Pen(ColorBrush1, 1);

            gZOOMPanel = panel_ZOOM_Control.CreateGraphics();

            gZOOMPanel.FillRectangle(FillBrush1, 11, 0, 10, panel_ZOOM_Control.Height);
            gZOOMPanel.DrawRectangle(penCircle, 11, 0, 9, panel_ZOOM_Control.Height - 1);

            gZOOMPanel.FillEllipse(FillBrush, 1, m_ZOOM_Value_pos - 14, 28, 28);
            gZOOMPanel.DrawEllipse(penEllipse, 1, m_ZOOM_Value_pos - 14, 28, 28);

            penCircle.Dispose();
            penEllipse.Dispose();

            gZOOMPanel.Dispose();
        }

        /// <summary>
        /// Arms focus dragging under the same connection conditions as the other panels.
        /// </summary>
        private void panel_FOCUS_Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (clientSocket != null && b_VBOT_Connect == true)
            {
                m_FOCUS_MouseDown = true;
            }
        }

        /// <summary>
        /// Horizontal counterpart of the zoom slider: it reads e.X, splits at a fixed 70 and caps
        /// the speed at 7. Right of 70 it sends (6, 14, speed); at or left of 70 it sends (6, 13,
        /// speed). For example, x 95 gives (6, 14, 2) and x 30 gives (6, 13, 4). Every move sends,
        /// followed by a 100 ms pause.
        /// </summary>
        private void panel_FOCUS_Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_FOCUS_MouseDown == true)
            {
                m_FOCUS_Value_pos = e.X;
                panel_FOCUS_Control.Refresh();
                byte nFocusLevel;

                if (m_FOCUS_Value_pos > 70)
                {
                    nFocusLevel = (byte)(-(70 - m_FOCUS_Value_pos) / 10);
                    if (nFocusLevel > 0x07) nFocusLevel = 0x07;
                    if (b_VBOT_Connect) SONY_VISCA_SENDExControl(6, 14, nFocusLevel);
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    nFocusLevel = (byte)((70 - m_FOCUS_Value_pos) / 10);
                    if (nFocusLevel > 0x07) nFocusLevel = 0x07;

                    if (b_VBOT_Connect) SONY_VISCA_SENDExControl(6, 13, nFocusLevel);
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Recentres the knob at half the panel width, sends (6, 5, 0) if connected, then disarms
        /// and repaints.
        /// </summary>
        private void panel_FOCUS_Control_MouseUp(object sender, MouseEventArgs e)
        {

            m_FOCUS_Value_pos = panel_FOCUS_Control.Width / 2;

            if (b_VBOT_Connect) SONY_VISCA_SENDExControl(6, 5, 0);
            m_FOCUS_MouseDown = false;
            panel_FOCUS_Control.Refresh();
        }

        /// <summary>
        /// Same drawing as the zoom panel turned horizontal: a 10-pixel-high track at y 11 and a
        /// 28-pixel knob centred on m_FOCUS_Value_pos.
        /// </summary>
        private void panel_FOCUS_Control_Paint(object sender, PaintEventArgs e)
        {
            Pen penEllipse = new Pen(ColorEllipse, 1);
            Pen penCircle = new Pen(ColorBrush1, 1);

            gFOCUSPanel = panel_FOCUS_Control.CreateGraphics();

            gFOCUSPanel.FillRectangle(FillBrush1, 0, 11, panel_FOCUS_Control.Width, 10);
            gFOCUSPanel.DrawRectangle(penCircle, 0, 11, panel_FOCUS_Control.Width - 1, 10);

            gFOCUSPanel.FillEllipse(FillBrush, m_FOCUS_Value_pos - 14, 1, 28, 28);
            gFOCUSPanel.DrawEllipse(penEllipse, m_FOCUS_Value_pos - 14, 1, 28, 28);

            penCircle.Dispose();
            penEllipse.Dispose();

            gFOCUSPanel.Dispose();
        }

        /// <summary>
        /// Arms AE dragging only while connected.
        /// </summary>
        private void panel_AE_Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (clientSocket != null && b_VBOT_Connect == true)
            {
                m_AE_MouseDown = true;
            }
        }

        /// <summary>
        /// Unlike zoom and focus, this sends nothing directly. It calls SetUpDownCommand with 3
        /// (m_AE_IRIS_COMMAND_UP) right of the panel's mid-width and with 4
        /// (m_AE_IRIS_COMMAND_DOWN) at or left of it, repeating the selection on every move event.
        /// </summary>
        private void panel_AE_Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_AE_MouseDown == true)
            {
                m_AE_Value_pos = e.X;
                panel_AE_Control.Refresh();

                if (m_AE_Value_pos > (panel_AE_Control.Width / 2))
                {
                    SetUpDownCommand(3);
                }
                else
                {
                    SetUpDownCommand(4);
                }
            }
        }

        /// <summary>
        /// Parks the knob at mid-width and passes 0, which clears every up/down flag. This handler
        /// has no connection check.
        /// </summary>
        private void panel_AE_Control_MouseUp(object sender, MouseEventArgs e)
        {
            m_AE_Value_pos = panel_AE_Control.Width / 2;
            SetUpDownCommand(0);
            m_AE_MouseDown = false;
            panel_AE_Control.Refresh();
        }

        /// <summary>
        /// Same layout as the focus slider, drawn from m_AE_Value_pos.
        /// </summary>
        private void panel_AE_Control_Paint(object sender, PaintEventArgs e)
        {
            Pen penEllipse = new Pen(ColorEllipse, 1);
            Pen penCircle = new Pen(ColorBrush1, 1);

            gAEPanel = panel_AE_Control.CreateGraphics();

            gAEPanel.FillRectangle(FillBrush1, 0, 11, panel_AE_Control.Width, 10);
            gAEPanel.DrawRectangle(penCircle, 0, 11, panel_AE_Control.Width - 1, 10);

            gAEPanel.FillEllipse(FillBrush, m_AE_Value_pos - 14, 1, 28, 28);
            gAEPanel.DrawEllipse(penEllipse, m_AE_Value_pos - 14, 1, 28, 28);

            penCircle.Dispose();
            penEllipse.Dispose();

            gAEPanel.Dispose();
        }

        /// <summary>
        /// Arms blue white-balance dragging only while connected.
        /// </summary>
        private void panel_WB_B_Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (clientSocket != null && b_VBOT_Connect == true)
            {
                m_WB_B_MouseDown = true;
            }
        }

        /// <summary>
        /// Splits at mid-width. The codes 17 and 18 are 0x11 and 0x12, which SetUpDownCommand maps
        /// to m_WB_KELVIN_UP and m_WB_KELVIN_DOWN.
        /// </summary>
        private void panel_WB_B_Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_WB_B_MouseDown == true)
            {
                m_WB_B_Value_pos = e.X;
                panel_WB_B_Control.Refresh();

                if (m_WB_B_Value_pos > (panel_WB_B_Control.Width / 2))
                {
                    SetUpDownCommand(17);
                }
                else
                {
                    SetUpDownCommand(18);
                }
            }
        }

        /// <summary>
        /// Recentres the knob and clears all flags with code 0.
        /// </summary>
        private void panel_WB_B_Control_MouseUp(object sender, MouseEventArgs e)
        {
            m_WB_B_Value_pos = panel_WB_B_Control.Width / 2;
            SetUpDownCommand(0);
            m_WB_B_MouseDown = false;
            panel_WB_B_Control.Refresh();
        }

        /// <summary>
        /// Same slider drawing, positioned from m_WB_B_Value_pos.
        /// </summary>
        private void panel_WB_B_Control_Paint(object sender, PaintEventArgs e)
        {
            Pen penEllipse = new Pen(ColorEllipse, 1);
            Pen penCircle = new Pen(ColorBrush1, 1);

            gWB_B_Panel = panel_WB_B_Control.CreateGraphics();

            gWB_B_Panel.FillRectangle(FillBrush1, 0, 11, panel_WB_B_Control.Width, 10);
            gWB_B_Panel.DrawRectangle(penCircle, 0, 11, panel_WB_B_Control.Width - 1, 10);

            gWB_B_Panel.FillEllipse(FillBrush, m_WB_B_Value_pos - 14, 1, 28, 28);
            gWB_B_Panel.DrawEllipse(penEllipse, m_WB_B_Value_pos - 14, 1, 28, 28);

            penCircle.Dispose();
            penEllipse.Dispose();

            gWB_B_Panel.Dispose();
        }

        /// <summary>
        /// Arms red white-balance dragging only while connected.
        /// </summary>
        private void panel_WB_R_Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (clientSocket != null && b_VBOT_Connect == true)
            {
                m_WB_R_MouseDown = true;
            }
        }

        /// <summary>
        /// The codes 13 and 14 are 0x0D and 0x0E, which select m_WB_R_COMMAND_UP and
        /// m_WB_R_COMMAND_DOWN.
        /// </summary>
        private void panel_WB_R_Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_WB_R_MouseDown == true)
            {
                m_WB_R_Value_pos = e.X;
                panel_WB_R_Control.Refresh();

                if (m_WB_R_Value_pos > (panel_WB_R_Control.Width / 2))
                {
                    SetUpDownCommand(13);
                }
                else
                {
                    SetUpDownCommand(14);
                }
            }
        }

        /// <summary>
        /// Recentres the knob and clears all flags with code 0.
        /// </summary>
        private void panel_WB_R_Control_MouseUp(object sender, MouseEventArgs e)
        {
            m_WB_R_Value_pos = panel_WB_R_Control.Width / 2;
            SetUpDownCommand(0);
            m_WB_R_MouseDown = false;
            panel_WB_R_Control.Refresh();
        }

        /// <summary>
        /// Same slider drawing, positioned from m_WB_R_Value_pos.
        /// </summary>
        private void panel_WB_R_Control_Paint(object sender, PaintEventArgs e)
        {
            Pen penEllipse = new Pen(ColorEllipse, 1);
            Pen penCircle = new Pen(ColorBrush1, 1);

            gWB_R_Panel = panel_WB_R_Control.CreateGraphics();

            gWB_R_Panel.FillRectangle(FillBrush1, 0, 11, panel_WB_R_Control.Width, 10);
            gWB_R_Panel.DrawRectangle(penCircle, 0, 11, panel_WB_R_Control.Width - 1, 10);

            gWB_R_Panel.FillEllipse(FillBrush, m_WB_R_Value_pos - 14, 1, 28, 28);
            gWB_R_Panel.DrawEllipse(penEllipse, m_WB_R_Value_pos - 14, 1, 28, 28);

            penCircle.Dispose();
            penEllipse.Dispose();

            gWB_R_Panel.Dispose();
        }

        /// <summary>
        /// Keeps at most one of the sixteen up/down flags true: it clears them all first, then the
        /// code sets one. Codes 0, 0x09, 0x0A and anything above 0x12 match no case and leave every
        /// flag false. The slider MouseUp handlers rely on this when they pass 0.
        /// </summary>
        private void SetUpDownCommand(byte Mouse_Down_com)
        {
            m_AE_SHUTTER_COMMAND_UP = false;
            m_AE_SHUTTER_COMMAND_DOWN = false;
            m_AE_IRIS_COMMAND_UP = false;
            m_AE_IRIS_COMMAND_DOWN = false;
            m_AE_GAIN_COMMAND_UP = false;
            m_AE_GAIN_COMMAND_DOWN = false;
            m_AE_GAIN_LIMIT_COMMAND_UP = false;
            m_AE_GAIN_LIMIT_COMMAND_DOWN = false;
            m_WB_B_COMMAND_UP = false;
            m_WB_B_COMMAND_DOWN = false;
            m_WB_R_COMMAND_UP = false;
            m_WB_R_COMMAND_DOWN = false;
            m_AE_BRIGHT_COMMAND_UP = false;
            m_AE_BRIGHT_COMMAND_DOWN = false;
            m_WB_KELVIN_UP = false;
            m_WB_KELVIN_DOWN = false;

            // Cases are written in hex while the callers pass decimal, for example 3 is 0x03, 13
            // is 0x0D and 17 is 0x11.
            switch (Mouse_Down_com)
            {
                case 0x01:
                    m_AE_SHUTTER_COMMAND_UP = true;
                    break;
                case 0x02:
                    m_AE_SHUTTER_COMMAND_DOWN = true;
                    break;
                case 0x03:
                    m_AE_IRIS_COMMAND_UP = true;
                    break;
                case 0x04:
                    m_AE_IRIS_COMMAND_DOWN = true;
                    break;
                case 0x05:
                    m_AE_GAIN_COMMAND_UP = true;
                    break;
                case 0x06:
                    m_AE_GAIN_COMMAND_DOWN = true;
                    break;
                case 0x07:
                    m_AE_GAIN_LIMIT_COMMAND_UP = true;
                    break;
                case 0x08:
                    m_AE_GAIN_LIMIT_COMMAND_DOWN = true;
                    break;

                case 0x0B:
                    m_WB_B_COMMAND_UP = true;
                    break;
                case 0x0C:
                    m_WB_B_COMMAND_DOWN = true;
                    break;
                case 0x0D:
                    m_WB_R_COMMAND_UP = true;
                    break;
                case 0x0E:
                    m_WB_R_COMMAND_DOWN = true;
                    break;
                case 0x0F:
                    m_AE_BRIGHT_COMMAND_UP = true;
                    break;
                case 0x10:
                    m_AE_BRIGHT_COMMAND_DOWN = true;
                    break;
                case 0x11:
                    m_WB_KELVIN_UP = true;
                    break;
                case 0x12:
                    m_WB_KELVIN_DOWN = true;
                    break;
            }
        }

        /// <summary>
        /// Clears b_VBOT_Connect before calling Connected, so the MouseDown handlers refuse to arm
        /// until the flag becomes true again. Any exception is swallowed with no message shown.
        /// </summary>
        private void butConnet_Click_1(object sender, EventArgs e)
        {
            try
            {
                b_VBOT_Connect = false;
                Connected();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends ExControl action 22 with zero arguments; the two neighbouring buttons send 21 and
        /// 20 the same way.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(22, 0, 0);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(21, 0, 0);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(20, 0, 0);
        }

        /// <summary>
        /// Two sends 10 ms apart: action 2 with argument 0, then action 2 with argument 1.
        /// </summary>
        private void TallyOn_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SEND(0x02, 0, 0);
            System.Threading.Thread.Sleep(10);
            SONY_VISCA_SEND(0x02, 0x01, 0);
        }

        /// <summary>
        /// Sends action 3, then after 10 ms the same second send as TallyOn_Click_1, (2, 1, 0).
        /// </summary>
        private void TallyOff_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SEND(0x03, 0, 0);
            System.Threading.Thread.Sleep(10);
            SONY_VISCA_SEND(0x02, 0x01, 0);
        }

        /// <summary>
        /// The M buttons send ExControl codes 30 to 36 with zero arguments: M is 30, U 31, D 32, L
        /// 33, R 34, E 35 and C 36.
        /// </summary>
        private void butM_M_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(30, 0, 0);
        }

        private void butM_E_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(35, 0, 0);
        }

        private void butM_L_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(33, 0, 0);
        }

        private void butM_U_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(31, 0, 0);
        }

        private void butM_D_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(32, 0, 0);
        }

        private void butM_R_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(34, 0, 0);
        }

        private void butM_C_Click_1(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(36, 0, 0);
        }

        /// <summary>
        /// Sends ExControl action 7 without touching m_FOCUS_Value_pos or m_FOCUS_MouseDown, so the
        /// focus slider keeps its parked knob.
        /// </summary>
        private void butFOCUS_AUTO_Click(object sender, EventArgs e)
        {
            SONY_VISCA_SENDExControl(7, 0, 0);
        }


    }
}
