/*
 * Decodes camera control replies into the form and tracks which devices listed in the grid have
 * answered. OnVBOTReceive copies the reply held in byteRxData into Rxdat, trimmed to the length
 * that byte 3 gives, and dispatches on the type byte. Each branch updates text boxes, combo
 * selections, button colors, the tally picture, or the rotated pan and tilt images, using
 * GetNBOTAngle, GetFormat2 and the two rotate helpers for angles. SendVBOTAllTallyGet first paints
 * every grid row red, then selects each row in turn and calls SONY_VISCA_SEND. Whenever a
 * TALLY_LAMP reply is handled, SetVBOTResult paints green every row whose address plus port equals
 * the reply's sender, so rows still red are those with no matching reply handled yet.
 * GetAudioStatus and GetVideoStatus map single status codes to display text.
 */
using System.Net.Sockets;

namespace VbotFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles one reply held in byteRxData from sender and updates the form by the type byte
        /// at index 7. Byte 3 gives the payload length. Most replies are also checked for 0x90 at
        /// byte 8, 0x50 at byte 9 and 0xFF as the last byte. Only ObjectDisposedException is
        /// swallowed; any other exception, such as from float.Parse or SelectedIndex, leaves this
        /// handler.
        /// </summary>
        private void OnVBOTReceive(object sender, EventArgs e)
        {
            try
            {
                // Byte 3 must exist before the length can be computed, so shorter or missing
                // buffers are dropped without touching the form.
                if (byteRxData == null || byteRxData.Length < 4)
                {
                    return;
                }
                // Indices 0–7 come before the payload, so the total reply length is the payload
                // length plus 8. For example, byte 3 = 4 gives 12 bytes with the payload at 8–11.
                // Because i is at least 8, Rxdat[7] always exists below.
                int i = byteRxData[3] + 8;
                // A length byte that claims more data than was received drops the reply. Bytes
                // past i in byteRxData are ignored.
                if (i > byteRxData.Length)
                {
                    return;
                }
                // Rxdat is replaced on every accepted reply, so it holds only the latest one.
                Rxdat = new byte[i];
                Array.Copy(byteRxData, 0, Rxdat, 0, i);

                butEnable(true);
                // In each branch, the first test in the && chain fixes the length (Length == 12,
                // or byte 3 = 4, 7 or 11). Because && stops at the first false test, later index
                // reads stay inside Rxdat.
                if (Rxdat[7] == COM_KIND.TALLY_LAMP)
                {
                    // Only a well-formed 12-byte reply with byte 10 = 0x02 shows Status3, and 0x03
                    // shows Status2. Any other value, or any malformed reply of this type, falls
                    // to Status1.
                    if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[10] == 0x02 && Rxdat[11] == 0xFF)
                    {
                        this.picTally.Image = this.srcNBOT_Status3;
                    }
                    else if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[10] == 0x03 && Rxdat[11] == 0xFF)
                    {
                        this.picTally.Image = this.srcNBOT_Status2;
                    }
                    else
                    {
                        this.picTally.Image = this.srcNBOT_Status1;
                    }
                    // The reply's sender text is matched against the grid's address column plus
                    // ":52381" in SetVBOTResult.
                    SetVBOTResult(sender.ToString());
                    // Pumps pending window messages so the new tally picture and the recolored
                    // grid row can paint before the handler returns.
                    Application.DoEvents();

                }
                else if (Rxdat[7] == COM_KIND.BEC_GET)
                {
                    //何もしない
                }
                else if (Rxdat[7] == COM_KIND.XF605_ALL && i == 49)
                {
                    //Focus D[11:8]，D[ 7:4]，D[ 3:0] を受けて数値表示(XF605対応)
                    int focus = 0;
                    // This branch is taken only when the total length is exactly 49 (payload 41),
                    // so indices up to 48 exist. A reply of this type with any other length goes
                    // on to the later type tests. Four low nibbles form one 16-bit value; for
                    // example, bytes 10–13 = 0x01, 0x0A, 0x00, 0x03 give 0x1A03 = 6659. High
                    // nibbles are discarded.
                    focus = (Rxdat[10] & 0x0F) << 12;
                    focus = focus + ((Rxdat[11] & 0x0F) << 8);
                    focus = focus + ((Rxdat[12] & 0x0F) << 4);
                    focus = focus + (Rxdat[13] & 0x0F);
                    this.text_Focus_XF605_VALUE.Text = focus.ToString();

                    //Zoom D[11:8]，D[ 7:4]，D[ 3:0] を受けて数値表示(XF605対応)
                    int zoom = 0;
                    // The zoom value is shown raw here. The ZOOMSERVO_POS branch scales its value
                    // before display.
                    zoom = (Rxdat[14] & 0x0F) << 12;
                    zoom = zoom + ((Rxdat[15] & 0x0F) << 8);
                    zoom = zoom + ((Rxdat[16] & 0x0F) << 4);
                    zoom = zoom + (Rxdat[17] & 0x0F);
                    this.text_Zoom_VALUE.Text = zoom.ToString();

                    //Shutter D[2:0]を受けてインデックス選択
                    Int16 shutter = 0;
                    // Two low nibbles give an index from 0 to 255; for example, 0x01, 0x02 gives
                    // 18. The combo is changed only when that index is below its item count,
                    // otherwise it keeps its current selection.
                    shutter = Convert.ToInt16((Rxdat[18] & 0x0F) << 4);
                    shutter = (Int16)(shutter + Convert.ToInt16(Rxdat[19] & 0x0F));
                    int me = cb_AE_Shutter.Items.Count;
                    if (me > shutter)
                    {
                        this.cb_AE_Shutter.SelectedIndex = shutter;
                    }

                    //Diaphragm D[4:5]を受けてインデックス選択
                    Int16 diaphragm = 0;
                    // The same two-nibble decoding and range check as the shutter apply, using
                    // bytes 20–21.
                    diaphragm = Convert.ToInt16((Rxdat[20] & 0x0F) << 4);
                    diaphragm = (Int16)(diaphragm + Convert.ToInt16(Rxdat[21] & 0x0F));
                    int md = cb_AE_Diaphragm.Items.Count;
                    if (md > diaphragm)
                    {
                        this.cb_AE_Diaphragm.SelectedIndex = diaphragm;
                    }

                    //AE-Level D[6:7]を受けてインデックス選択
                    Int16 level = 0;
                    // Bytes 22–23 give the AE level index, bounded by cb_AE_Level's item count.
                    level = Convert.ToInt16((Rxdat[22] & 0x0F) << 4);
                    level = (Int16)(level + Convert.ToInt16(Rxdat[23] & 0x0F));
                    int ml = cb_AE_Level.Items.Count;
                    if (ml > level)
                    {
                        this.cb_AE_Level.SelectedIndex = level;
                    }

                    //AE-Gain D[8:9]を受けてインデックス選択
                    Int16 gain = 0;
                    // Bytes 24–25 give the gain index, bounded by cb_AE_Gain's item count.
                    gain = Convert.ToInt16((Rxdat[24] & 0x0F) << 4);
                    gain = (Int16)(gain + Convert.ToInt16(Rxdat[25] & 0x0F));
                    int mg = cb_AE_Gain.Items.Count;
                    if (mg > gain)
                    {
                        this.cb_AE_Gain.SelectedIndex = gain;
                    }

                    //ISOgain D[A:B]を受けてLabelに表示する
                    Int16 isogain = 0;
                    // Bytes 26–27 select the ISO gain limit label.
                    isogain = Convert.ToInt16((Rxdat[26] & 0x0F) << 4);
                    isogain = (Int16)(isogain + Convert.ToInt16(Rxdat[27] & 0x0F));
                    // Codes 15 down to 6 map to limits that rise in 3 dB steps, from -6 dB at 15
                    // to 21 dB at 6. Any other code leaves the label showing whatever it showed
                    // before.
                    if (isogain == 15) { this.LabAE_ISOGainLimitMax.Text = "Limit -6dB"; }
                    else if (isogain == 14) { this.LabAE_ISOGainLimitMax.Text = "Limit -3dB"; }
                    else if (isogain == 13) { this.LabAE_ISOGainLimitMax.Text = "Limit 0dB"; }
                    else if (isogain == 12) { this.LabAE_ISOGainLimitMax.Text = "Limit 3dB"; }
                    else if (isogain == 11) { this.LabAE_ISOGainLimitMax.Text = "Limit 6dB"; }
                    else if (isogain == 10) { this.LabAE_ISOGainLimitMax.Text = "Limit 9dB"; }
                    else if (isogain == 9) { this.LabAE_ISOGainLimitMax.Text = "Limit 12dB"; }
                    else if (isogain == 8) { this.LabAE_ISOGainLimitMax.Text = "Limit 15dB"; }
                    else if (isogain == 7) { this.LabAE_ISOGainLimitMax.Text = "Limit 18dB"; }
                    else if (isogain == 6) { this.LabAE_ISOGainLimitMax.Text = "Limit 21dB"; }

                    //WBgain D[C:D]を受けて数値表示(無限遠)
                    Int16 infinity = 0;
                    // Here only two nibbles feed DeWBGainIndex. The WB_GAIN branch passes a
                    // four-nibble value to the same method.
                    infinity = Convert.ToInt16((Rxdat[28] & 0x0F) << 4);
                    infinity = (Int16)(infinity + Convert.ToInt16(Rxdat[29] & 0x0F));
                    this.text_WBGain_VALUE.Text = DeWBGainIndex(infinity).ToString();

                    //WB_Rgain D[E:F]を受けてインデックス選択
                    Int16 wbrgain = 0;
                    wbrgain = Convert.ToInt16((Rxdat[30] & 0x0F) << 4);
                    wbrgain = (Int16)(wbrgain + Convert.ToInt16(Rxdat[31] & 0x0F));
                    // The red gain index from bytes 30–31 is applied only if it lies within
                    // cb_WB_RGain's items.
                    int wbr = cb_WB_RGain.Items.Count;
                    if (wbr > wbrgain)
                    {
                        this.cb_WB_RGain.SelectedIndex = wbrgain;
                    }

                    //WB_Bgain D[10:11]を受けてインデックス選択
                    Int16 wbbgain = 0;
                    wbbgain = Convert.ToInt16((Rxdat[32] & 0x0F) << 4);
                    wbbgain = (Int16)(wbbgain + Convert.ToInt16(Rxdat[33] & 0x0F));
                    // The blue gain index from bytes 32–33 is applied only if it lies within
                    // cb_WB_BGain's items.
                    int wbb = cb_WB_BGain.Items.Count;
                    if (wbb > wbbgain)
                    {
                        this.cb_WB_BGain.SelectedIndex = wbbgain;
                    }

                    //PanAngle D[12:15]を受けて表示"+000.00"＋画像回転
                    tGetPanAngle.Text = GetFormat2((GetNBOTAngle(Rxdat[34], Rxdat[35], Rxdat[36], Rxdat[37])).ToString());
                    // The angle is read back from the formatted text, in the culture GetFormat2
                    // wrote it in, so the image turns by the value rounded to two decimals. The
                    // trailing space that GetFormat2 adds is accepted because float.Parse allows
                    // trailing white space by default. The image it replaces is released.
                    float fsangle = float.Parse(tGetPanAngle.Text);
                    using (Image old = this.picPan1.Image) this.picPan1.Image = RotateImagePan(srcBitmapPan, fsangle);

                    //TiltAngle D[16:19]を受けて表示"+000.00"＋画像回転
                    tGetTiltAngle.Text = GetFormat2((GetNBOTAngle(Rxdat[38], Rxdat[39], Rxdat[40], Rxdat[41])).ToString());
                    // Tilt follows the same text-and-reparse path as pan, from bytes 38–41, so the
                    // image turns by the two-decimal value shown.
                    float fnangle = float.Parse(tGetTiltAngle.Text);
                    using (Image old = this.picTilt1.Image) this.picTilt1.Image = RotateImageTilt(srcBitmapTilt, fnangle);


                    //D[20]の8bit目~1bit目
                    Int16 Maker02 = 0;
                    // The whole byte 45 is compared, so only exactly 2 counts as auto focus and
                    // every other value shows the manual range. Throughout this handler, AliceBlue
                    // marks an auto setting and AntiqueWhite a manual one.
                    Maker02 = Convert.ToInt16(Rxdat[45] & 0xFF);
                    if (Maker02 == 2)
                    {
                        //おっかけフォーカス
                        this.butDir_Focus.BackColor = Color.AliceBlue;
                        label12.Text = "auto";
                    }
                    else
                    {
                        this.butDir_Focus.BackColor = Color.AntiqueWhite;
                        label12.Text = "80~2000";
                    }


                    //D[21]の8bit目~1bit目
                    Int16 Maker03 = 0;
                    // Byte 46 is compared whole against four codes that set shutter, gain and iris
                    // together. Any other value leaves the three buttons and labels as they were.
                    // The AE_MODE branch maps the same codes, but from a low nibble and without
                    // labels.
                    Maker03 = Convert.ToInt16(Rxdat[46] & 0xFF);
                    if (Maker03 == 0)
                    {
                        //シャッター·ゲイン·アイリス"auto"
                        this.butDir_AE_Shutter.BackColor = Color.AliceBlue;
                        label11.Text = "auto";
                        this.butDir_AE_Gain.BackColor = Color.AliceBlue;
                        label14.Text = "auto";
                        this.butDir_AE_IRIS.BackColor = Color.AliceBlue;
                        label15.Text = "auto";
                    }
                    else if (Maker03 == 3)
                    {
                        //シャッター·ゲイン·アイリス"manual"
                        this.butDir_AE_Shutter.BackColor = Color.AntiqueWhite;
                        label11.Text = "1/4~1/2000";
                        this.butDir_AE_Gain.BackColor = Color.AntiqueWhite;
                        label14.Text = "-6~21";
                        this.butDir_AE_IRIS.BackColor = Color.AntiqueWhite;
                        label15.Text = "F20~F1.9";
                    }
                    else if (Maker03 == 11)
                    {
                        //シャッター·ゲイン"auto" アイリス"manual"
                        this.butDir_AE_Shutter.BackColor = Color.AliceBlue;
                        label11.Text = "auto";
                        this.butDir_AE_Gain.BackColor = Color.AliceBlue;
                        label14.Text = "auto";
                        this.butDir_AE_IRIS.BackColor = Color.AntiqueWhite;
                        label15.Text = "F20~F1.9";
                    }
                    else if (Maker03 == 10)
                    {
                        //シャッター"manual" ゲイン"auto" アイリス"auto"
                        this.butDir_AE_Shutter.BackColor = Color.AntiqueWhite;
                        label11.Text = "1/4~1/2000";
                        this.butDir_AE_Gain.BackColor = Color.AliceBlue;
                        label14.Text = "auto";
                        this.butDir_AE_IRIS.BackColor = Color.AliceBlue;
                        label15.Text = "auto";
                    }


                    //D[22]の8bit目~1bit目
                    Int16 Maker04 = 0;
                    // Only the low nibble of byte 47 is used. The four tests are separate ifs, but
                    // their values differ, so at most one runs. Codes other than 0, 5, 7 and 8
                    // leave the white balance button and label unchanged.
                    Maker04 = Convert.ToInt16(Rxdat[47] & 0x0F);
                    if (Maker04 == 0)
                    {
                        //ホワイトバランス"auto"
                        this.butDir_WB_Gain.BackColor = Color.AliceBlue;
                        label13.Text = "auto";
                    }
                    if (Maker04 == 5)
                    {
                        //ホワイトバランス"manual"
                        this.butDir_WB_Gain.BackColor = Color.AntiqueWhite;
                        label13.Text = "2000~15000";
                    }
                    if (Maker04 == 7)
                    {
                        //ホワイトバランス"hold off"
                        this.butDir_WB_Gain.BackColor = Color.AliceBlue;
                        label13.Text = "hold off";
                    }
                    if (Maker04 == 8)
                    {
                        //ホワイトバランス"hold on"
                        this.butDir_WB_Gain.BackColor = Color.AntiqueWhite;
                        label13.Text = "hold on";
                    }
                    //D[22]の8bit目~1bit目
                    Int16 Maker05 = 0;
                    // Bit 0 of byte 48 enables (0) or disables (1) the same ten value controls.
                    // The values decoded above are written to them either way.
                    Maker05 = Convert.ToInt16(Rxdat[48] & 0x01);
                    if (Maker05 == 0x00)
                    {
                        //Rec_60_50_I"正常"
                        this.text_Zoom_VALUE.Enabled = true;
                        this.text_Focus_XF605_VALUE.Enabled = true;
                        //AE_ISOGainLimitMax
                        this.LabAE_ISOGainLimitMax.Enabled = true;
                        this.cb_AE_Level.Enabled = true;
                        //WB_BGain
                        this.cb_WB_BGain.Enabled = true;
                        this.cb_WB_RGain.Enabled = true;
                        this.cb_AE_Diaphragm.Enabled = true;
                        this.cb_AE_Gain.Enabled = true;
                        this.cb_AE_Shutter.Enabled = true;
                        this.text_WBGain_VALUE.Enabled = true;
                    }
                    else
                    {
                        this.text_Zoom_VALUE.Enabled = false;
                        this.text_Focus_XF605_VALUE.Enabled = false;
                        //AE_ISOGainLimitMax
                        this.LabAE_ISOGainLimitMax.Enabled = false;
                        this.cb_AE_Level.Enabled = false;
                        //WB_BGain
                        this.cb_WB_BGain.Enabled = false;
                        this.cb_WB_RGain.Enabled = false;
                        this.cb_AE_Diaphragm.Enabled = false;
                        this.cb_AE_Gain.Enabled = false;
                        this.cb_AE_Shutter.Enabled = false;
                        this.text_WBGain_VALUE.Enabled = false;
                    }
                    //D[23]の8bit目~1bit目
                    //調整完了フラグ確認
                    Int16 SystemMod = 0;
                    // Bit 7 of byte 48 gates the two flags below. For example, 0x86 sets bits 7, 2
                    // and 1: the MF button turns AntiqueWhite and the tally shows Status3. When
                    // bit 7 is clear, the MF button and tally picture keep their previous state,
                    // and the earlier tally branch is not involved for this reply type.
                    SystemMod = Convert.ToInt16((Rxdat[48] & 0x80) >> 7);
                    //調整完了確認
                    if (SystemMod == 1)
                    {
                        Int16 MFocusMod = 0;
                        MFocusMod = Convert.ToInt16((Rxdat[48] & 0x02) >> 1);
                        if (MFocusMod == 1)
                        {
                            //mfボタン点灯
                            this.butM_M.BackColor = Color.AntiqueWhite;
                        }
                        else
                        {
                            this.butM_M.BackColor = Color.AliceBlue;
                        }
                        Int16 TrlyFocus = 0;
                        // Bit 2 chooses between the Status3 and Status2 tally pictures. No Status1
                        // case exists on this path.
                        TrlyFocus = Convert.ToInt16((Rxdat[48] & 0x04) >> 2);
                        if (TrlyFocus == 1)
                        {
                            //本体Lamp点灯
                            this.picTally.Image = this.srcNBOT_Status3;
                        }
                        else
                        {

                            this.picTally.Image = this.srcNBOT_Status2;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.WB_MODE)
                {
                    //WB-Rの応答処理
                    if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[10] == 0x00 && Rxdat[11] == 0xFF)
                    {
                        //auto(00)
                        this.butDir_WB_Gain.BackColor = Color.AliceBlue;
                    }
                    else if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[10] == 0x05 && Rxdat[11] == 0xFF)
                    {
                        //manual(05)
                        this.butDir_WB_Gain.BackColor = Color.AntiqueWhite;
                    }
                }
                else if (Rxdat[7] == COM_KIND.AE_MODE)
                {
                    //AE-RのAuto応答処理
                    if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[11] == 0xFF)
                    {
                        // Only the low nibble of byte 10 is read; its high nibble is not checked.
                        // The codes match the XF605_ALL byte-46 codes, but here only button colors
                        // change. Unknown codes change nothing.
                        Int16 level = 0;
                        level = Convert.ToInt16((Rxdat[10] & 0x0F));
                        if (level == 0)
                        {
                            this.butDir_AE_Shutter.BackColor = Color.AliceBlue;
                            this.butDir_AE_Gain.BackColor = Color.AliceBlue;
                            this.butDir_AE_IRIS.BackColor = Color.AliceBlue;

                        }
                        else if (level == 3)
                        {
                            this.butDir_AE_Shutter.BackColor = Color.AntiqueWhite;
                            this.butDir_AE_Gain.BackColor = Color.AntiqueWhite;
                            this.butDir_AE_IRIS.BackColor = Color.AntiqueWhite;
                        }
                        else if (level == 11)
                        {
                            this.butDir_AE_Shutter.BackColor = Color.AliceBlue;
                            this.butDir_AE_Gain.BackColor = Color.AliceBlue;
                            this.butDir_AE_IRIS.BackColor = Color.AntiqueWhite;
                        }
                        else if (level == 10)
                        {
                            this.butDir_AE_Shutter.BackColor = Color.AntiqueWhite;
                            this.butDir_AE_Gain.BackColor = Color.AliceBlue;
                            this.butDir_AE_IRIS.BackColor = Color.AliceBlue;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.VIDEO_SYSTEM_SET)
                {
                    //Zoom速度トレースの応答処理
                    if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[11] == 0xFF)
                    {
                    }
                }
                else if (Rxdat[7] == COM_KIND.AUDIO_SYSTEM_SET)
                {
                    //Focus速度トレースの応答処理
                    if (Rxdat.Length == 12 && Rxdat[8] == 0x90 && Rxdat[3] == 4 && Rxdat[9] == 0x50 && Rxdat[11] == 0xFF)
                    {
                    }
                }
                else if (Rxdat[7] == COM_KIND.CAM_POWER)
                {
                    //Talty応答
                    if ((Rxdat[3] == 4) && (Rxdat[8] == 0x90) && (Rxdat[9] == 0x50) && (Rxdat[10] == 0x03) && (Rxdat[11] == 0xFF))
                    {
                        //全灯なら消灯(03)
                    }
                    else if ((Rxdat[3] == 4) && (Rxdat[8] == 0x90) && (Rxdat[9] == 0x50) && (Rxdat[10] == 0x02) && (Rxdat[11] == 0xFF))
                    {
                        //消灯なら全灯(02)
                    }
                }
                else if (Rxdat[7] == COM_KIND.ZOOMSERVO_POS)
                {
                    //ズーム·ダイレクト·ポスの応答
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // A reply with byte 10 equal to 0x0F is dropped before decoding. The
                        // return leaves the whole handler, which has no work after this chain
                        // anyway. Byte 8 is not checked in this branch or in the four-nibble
                        // branches below.
                        if (Rxdat[10] == 0x0F)
                        {
                            //エラー(0F)の場合
                            return;
                        }
                        int zoom = 0;
                        zoom = (Rxdat[10] & 0x0F) << 12;
                        zoom = zoom + ((Rxdat[11] & 0x0F) << 8);
                        zoom = zoom + ((Rxdat[12] & 0x0F) << 4);
                        zoom = zoom + (Rxdat[13] & 0x0F);
                        // The raw value is divided by this factor and offset by 570 before
                        // display. For example, 0x4000 = 16384 gives 16384 / 2.43447 ≈ 6730.0,
                        // plus 570, and Convert.ToInt32 rounds to 7300. A raw 0 shows 570.
                        double zoomUnit = 2.4344725608825684;
                        int zoomDec = Convert.ToInt32((zoom) / zoomUnit + 570);
                        this.text_Zoom_VALUE.Text = zoomDec.ToString();
                    }

                }
                else if (Rxdat[7] == COM_KIND.ZOOMXC_POS)
                {
                    //XF605ズームダイレクトポスの応答受信
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        if (Rxdat[10] == 0x0F)
                        {
                            //エラー(0F)の場合
                            return;
                        }
                        // The same decoding as the ZOOMSERVO_POS branch, but the value is shown
                        // unscaled.
                        int zoom = 0;
                        zoom = (Rxdat[10] & 0x0F) << 12;
                        zoom = zoom + ((Rxdat[11] & 0x0F) << 8);
                        zoom = zoom + ((Rxdat[12] & 0x0F) << 4);
                        zoom = zoom + (Rxdat[13] & 0x0F);
                        this.text_Zoom_VALUE.Text = zoom.ToString();
                    }

                }
                else if (Rxdat[7] == COM_KIND.PAN_TILT_POS)
                {
                    //X,Y Directの数値を表示"+000.00"
                    if ((Rxdat[3] == 11) && (Rxdat[9] == 0x50) && (Rxdat[18] == 0xFF))
                    {
                        //Pan D[10:13]，Tilt D[14:17]を表示"+000.00"
                        tGetPanAngle.Text = GetFormat2((GetNBOTAngle(Rxdat[10], Rxdat[11], Rxdat[12], Rxdat[13])).ToString());
                        // A payload length of 11 makes the reply 19 bytes: pan comes from bytes
                        // 10–13, tilt from 14–17, and the terminator is at 18. Tilt is drawn
                        // before pan here, the reverse of XF605_ALL; the two images are
                        // independent, so the order does not matter.
                        tGetTiltAngle.Text = GetFormat2((GetNBOTAngle(Rxdat[14], Rxdat[15], Rxdat[16], Rxdat[17])).ToString());
                        //tilt回転
                        float fnangle = float.Parse(tGetTiltAngle.Text);
                        using (Image old = this.picTilt1.Image) this.picTilt1.Image = RotateImageTilt(srcBitmapTilt, fnangle);
                        //pan回転
                        float fsangle = float.Parse(tGetPanAngle.Text);
                        using (Image old = this.picPan1.Image) this.picPan1.Image = RotateImagePan(srcBitmapPan, fsangle);
                    }
                }
                else if (Rxdat[7] == COM_KIND.FOCUS)
                {
                    //XF605フォーカスの数値受信
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        if (Rxdat[10] == 0x0F)
                        {
                            //エラー(0F)の場合
                            return;
                        }
                        // Bytes 10–13 give the focus value as four nibbles, 0 to 65535, shown raw.
                        // A 0x0F in byte 10 is rejected first, as in the zoom replies.
                        int focus = 0;
                        focus = (Rxdat[10] & 0x0F) << 12;
                        focus = focus + ((Rxdat[11] & 0x0F) << 8);
                        focus = focus + ((Rxdat[12] & 0x0F) << 4);
                        focus = focus + (Rxdat[13] & 0x0F);
                        this.text_Focus_XF605_VALUE.Text = focus.ToString();
                    }
                }
                else if (Rxdat[7] == COM_KIND.AE_SHUTTER)
                {
                    //Shutter D[2:3]を受けてインデックス選択
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The four-nibble form allows indices up to 65535, wider than the
                        // two-nibble XF605_ALL form. Either way, only an index below the item
                        // count changes the selection.
                        int shutter = 0;
                        shutter = (Rxdat[10] & 0x0F) << 12;
                        shutter = shutter + ((Rxdat[11] & 0x0F) << 8);
                        shutter = shutter + ((Rxdat[12] & 0x0F) << 4);
                        shutter = shutter + (Rxdat[13] & 0x0F);
                        int me = cb_AE_Shutter.Items.Count;
                        if (me > shutter)
                        {
                            this.cb_AE_Shutter.SelectedIndex = shutter;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.AE_BRIGHT)
                {
                    //AE-Levelを受けてインデックス選択
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The AE level index uses the same four-nibble decoding and item-count
                        // bound.
                        int level = 0;
                        level = (Rxdat[10] & 0x0F) << 12;
                        level = level + ((Rxdat[11] & 0x0F) << 8);
                        level = level + ((Rxdat[12] & 0x0F) << 4);
                        level = level + (Rxdat[13] & 0x0F);
                        int ml = cb_AE_Level.Items.Count;
                        if (ml > level)
                        {
                            this.cb_AE_Level.SelectedIndex = level;
                        }

                    }
                }
                else if (Rxdat[7] == COM_KIND.AE_GAIN)
                {
                    //AE-Gainを受けてインデックス選択
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The gain index uses the same four-nibble decoding and item-count bound.
                        int gain = 0;
                        gain = (Rxdat[10] & 0x0F) << 12;
                        gain = gain + ((Rxdat[11] & 0x0F) << 8);
                        gain = gain + ((Rxdat[12] & 0x0F) << 4);
                        gain = gain + (Rxdat[13] & 0x0F);
                        int mg = cb_AE_Gain.Items.Count;
                        if (mg > gain)
                        {
                            this.cb_AE_Gain.SelectedIndex = gain;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.AE_IRIS)
                {
                    //Diaphragm(AE-IRIS)応答処理
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The iris index uses the same four-nibble decoding and is bounded by
                        // cb_AE_Diaphragm's items.
                        int diaphragm = 0;
                        diaphragm = (Rxdat[10] & 0x0F) << 12;
                        diaphragm = diaphragm + ((Rxdat[11] & 0x0F) << 8);
                        diaphragm = diaphragm + ((Rxdat[12] & 0x0F) << 4);
                        diaphragm = diaphragm + (Rxdat[13] & 0x0F);
                        int md = cb_AE_Diaphragm.Items.Count;
                        if (md > diaphragm)
                        {
                            this.cb_AE_Diaphragm.SelectedIndex = diaphragm;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.WB_RGAIN)
                {
                    //WB-Rgainを受けてインデックス選択
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The red gain index uses the same four-nibble decoding and is bounded by
                        // cb_WB_RGain's items.
                        int wbrgain = 0;
                        wbrgain = (Rxdat[10] & 0x0F) << 12;
                        wbrgain = wbrgain + ((Rxdat[11] & 0x0F) << 8);
                        wbrgain = wbrgain + ((Rxdat[12] & 0x0F) << 4);
                        wbrgain = wbrgain + (Rxdat[13] & 0x0F);
                        int wbr = cb_WB_RGain.Items.Count;
                        if (wbr > wbrgain)
                        {
                            this.cb_WB_RGain.SelectedIndex = wbrgain;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.WB_BGAIN)
                {
                    //WB-Bgainを受けてインデックス選択
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The blue gain index uses the same four-nibble decoding and is bounded by
                        // cb_WB_BGain's items.
                        int wbbgain = 0;
                        wbbgain = (Rxdat[10] & 0x0F) << 12;
                        wbbgain = wbbgain + ((Rxdat[11] & 0x0F) << 8);
                        wbbgain = wbbgain + ((Rxdat[12] & 0x0F) << 4);
                        wbbgain = wbbgain + (Rxdat[13] & 0x0F);
                        int wbb = cb_WB_BGain.Items.Count;
                        if (wbb > wbbgain)
                        {
                            this.cb_WB_BGain.SelectedIndex = wbbgain;
                        }
                    }
                }
                else if (Rxdat[7] == COM_KIND.WB_GAIN)
                {
                    //WB-WBGainLight受けて表示(無限遠)
                    if ((Rxdat[3] == 7) && (Rxdat[9] == 0x50) && (Rxdat[14] == 0xFF))
                    {
                        // The full four-nibble value goes to DeWBGainIndex, and the text of its
                        // result is shown unchanged.
                        int infinity = 0;
                        infinity = (Rxdat[10] & 0x0F) << 12;
                        infinity = infinity + ((Rxdat[11] & 0x0F) << 8);
                        infinity = infinity + ((Rxdat[12] & 0x0F) << 4);
                        infinity = infinity + (Rxdat[13] & 0x0F);
                        this.text_WBGain_VALUE.Text = DeWBGainIndex(infinity).ToString();

                    }
                }
                else if (Rxdat[7] == COM_KIND.BLOCK_BEC)
                {
                    //カメラRx3 無し
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        // 音声信号
        public string GetAudioStatus(byte data)
        {
            // Codes not listed return "None", which differs from 0x00's "UNKNOWN". For example,
            // 0x06 returns "48KHz".
            string ret = "None";
            //音声周波数は18バイト目
            switch (data)
            {
                case 0x00:
                    ret = "UNKNOWN";
                    break;
                case 0x02:
                    ret = "32KHz";
                    break;
                case 0x04:
                    ret = "44KHz";
                    break;
                case 0x06:
                    ret = "48KHz";
                    break;
                case 0x08:
                    ret = "88KHz";
                    break;
                case 0x10:
                    ret = "96KHz";
                    break;
                case 0x12:
                    ret = "176KHz";
                    break;
                case 0x14:
                    ret = "192KHz";
                    break;
                default:
                    break;
            }

            return ret;
        }

        //映像信号
        public string GetVideoStatus(byte data)
        {
            // Unlisted codes return "None". The distinct codes 0x35 and 0x36 return "DETECT_ERROR"
            // and "UNKNOWN". For example, 0x0B returns "1280x720p50".
            string ret = "None";
            //映像情報は8バイト目
            switch (data)
            {
                case 0x00:
                    ret = "1920x1080p60";
                    break;
                case 0x01:
                    ret = "1920x1080i60";
                    break;
                case 0x02:
                    ret = "1920x1080p30";
                    break;
                case 0x03:
                    ret = "1280x720p60";
                    break;
                case 0x05:
                    ret = "1920x1080p59";
                    break;
                case 0x06:
                    ret = "1920x1080i59";
                    break;
                case 0x07:
                    ret = "1280x720p59";
                    break;
                case 0x08:
                    ret = "1920x1080p50";
                    break;
                case 0x09:
                    ret = "1920x1080i50";
                    break;
                case 0x0A:
                    ret = "1920x1080p25";
                    break;
                case 0x0B:
                    ret = "1280x720p50";
                    break;
                case 0x0D:
                    ret = "1920x1080p29";
                    break;
                case 0x23:
                    ret = "1920x1080p23";
                    break;
                case 0x24:
                    ret = "1920x1080p24";
                    break;

                case 0x35:
                    ret = "DETECT_ERROR";
                    break;
                case 0x36:
                    ret = "UNKNOWN";
                    break;
                default:
                    break;
            }

            return ret;
        }


        // PanBoxたんprcPanのサイズにbitmapを書き込む
        private Bitmap RotateImagePan(Bitmap src, float angle)
        {
            // The result is a new bitmap the same size as src, and the caller owns it. The handler
            // assigns it to a picture box and disposes the image it replaces.
            Bitmap bmp = new Bitmap(src.Width, src.Height);
            Graphics gp = Graphics.FromImage(bmp);
            // Moving the origin to the centre makes the rotation pivot there. Integer division
            // puts the centre of an odd size half a pixel low; for example, width 101 pivots at
            // 50.
            gp.TranslateTransform(src.Width / 2, src.Height / 2);
            // The angle is in degrees, and a positive angle turns clockwise on screen. Parts of
            // src rotated outside the bitmap are clipped, and the uncovered corners stay as the
            // new bitmap was created.
            gp.RotateTransform(angle);
            gp.TranslateTransform(-src.Width / 2, -src.Height / 2);
            gp.DrawImage(src, new Point(0, 0));
            gp.Dispose();
            return bmp;
        }
        // TiltBoxたんprcTiltのサイズにbitmapを書き込む
        private Bitmap RotateImageTilt(Bitmap src, float angle)
        {
            // The steps are the same as RotateImagePan, applied to the tilt source image.
            Bitmap bmp = new Bitmap(src.Width, src.Height);
            Graphics gp = Graphics.FromImage(bmp);
            gp.TranslateTransform(src.Width / 2, src.Height / 2);
            gp.RotateTransform(angle);
            gp.TranslateTransform(-src.Width / 2, -src.Height / 2);
            gp.DrawImage(src, new Point(0, 0));
            gp.Dispose();
            return bmp;
        }

        //x,yの角度
        private float GetNBOTAngle(byte b3, byte b2, byte b1, byte b0)
        {
            float fAngle = 0;
            float fWork = 0;
            // The four bytes are weighted as nibbles, 4096, 256, 16 and 1, so nibble inputs give
            // fWork from 0 to 65535. For example, 0x1, 0x7, 0x7, 0x0 gives 6000, and 6000 /
            // 33.32941 ≈ 180.02.
            fWork = (b3 * 4096) + (b2 * 256) + (b1 * 16) + (b0);
            fAngle = fWork / (float)33.32941;

            // Results above 360, meaning fWork above about 11998.6, are read as negative by
            // measuring down from 65536. For example, fWork = 62203 gives -(3333 / 33.32941) ≈
            // -100.00.
            if (fAngle > 360) fAngle = ((65536 - fWork) / (float)33.32941) * -1;


            return fAngle;
        }
        private string GetFormat2(string sValue)
        {
            // The value is parsed and formatted in the current culture, rounded to two decimals,
            // with one trailing space. For example, "180.0212" becomes "180.02 " where the decimal
            // separator is a point. The handler parses this text back to get the rotation angle.
            string ret = string.Format("{0:0.00} ", double.Parse(sValue));
            return ret;
        }


        /************************************************************************/
        //対向JunctionBoxの確認
        /************************************************************************/
        private void Find_Click(object? sender, EventArgs e)
        {
            //対向に対してVBotFind
            Find.Enabled = false;
            // Find stays disabled for as long as SendVBOTFind runs on this thread, and is enabled
            // again when it returns.
            SendVBOTFind();
            Find.Enabled = true;
        }


        private void SetVBOTResult(string rx_vbot)
        {
            DataGridView dg = dataGridView1;
            try
            {
                // The row count is read once, before the loop.
                int rowCount = dg.RowCount;

                // Every row that matches turns green, so duplicate addresses in the grid are all
                // marked by one reply. Any exception ends the scan silently, leaving later rows
                // unchecked.
                for (int row = 0; row < rowCount; row++)
                {
                    // A row whose address cell is empty matches no reply.
                    if (rx_vbot == dataGridView1.Rows[row].Cells[1].Value?.ToString() + ":52381")
                    {
                        // Green is set for both normal and selected text, so a selected row also
                        // shows that its device answered.
                        dataGridView1.Rows[row].DefaultCellStyle.ForeColor = Color.FromArgb(0,200,0);
                        dataGridView1.Rows[row].DefaultCellStyle.SelectionForeColor = Color.FromArgb(0, 200, 0);
                        // Mono's grid does not repaint a row whose style changed.
                        dataGridView1.InvalidateRow(row);
                    }
                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// Resets every row to red, then calls SONY_VISCA_SEND once per row after selecting that
        /// row. Rows turn green later only when OnVBOTReceive handles a TALLY_LAMP reply whose
        /// sender matches them.
        /// </summary>
        private void SendVBOTAllTallyGet()
        {
            DataGridView dg = dataGridView1;
            try
            {
                int rowCount = dg.RowCount;

                // There is a 5 ms pause before any row changes.
                Thread.Sleep(5);
                for (int row = 0; row < rowCount; row++)
                {
                    // All rows are painted red before any send, so a reply handled during the
                    // sweep cannot be overwritten by this reset.
                    dataGridView1.Rows[row].DefaultCellStyle.ForeColor = Color.FromArgb(200,0,0);
                    dataGridView1.Rows[row].DefaultCellStyle.SelectionForeColor = Color.FromArgb(200,0, 0);
                }
                    for (int row = 0; row < rowCount; row++)
                {
                    // The row is selected before the send and a short wait follows. Each row costs
                    // about 15 ms of sleep plus the send, so 20 rows take roughly 300 ms on this
                    // thread. An exception ends the sweep, and rows not yet reached are never sent
                    // to.
                    SetGridSelect(row);
                    SONY_VISCA_SEND(2, 1, 0);
                    Thread.Sleep(10);
                    // Between the two sleeps, pending window messages are pumped so the form can
                    // process queued work, such as repaints, while the sweep blocks its thread.
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
            }
            catch
            {
            }
        }
    }
}
