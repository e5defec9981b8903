/*
 * Drives a VBOT from the form in two ways: firmware update and camera or pan-tilt control. For an
 * update, butFileSelect_Click copies the chosen .bin next to the executable and keeps only its
 * bare name. buttUpdate_Click then writes a one-command batch file through ReCreateBatFile and
 * WriteBAT and launches it to run bec-vbot-loader against the host IP. For control, click and
 * mouse handlers pass a command code and two argument bytes to SONY_VISCA_SEND, which picks a
 * VISCA byte sequence for SendSonyVISCA. That method frames it in a 23-byte buffer behind an
 * 8-byte header, has Connected() refresh b_VBOT_Connect, and sends it asynchronously through
 * clientSocket to epSender, with OnSend ending the send.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace VbotFinder;

public partial class Form1 : Form
{
  /// <summary>
  /// Puts the controls into one of three groups: some are always disabled, some always enabled, and
  /// the rest follow enable. Each of the rest is written only when its state differs from enable.
  /// </summary>
  private void butEnable(bool enable)
  {
    // The QC, MAC, ExInit and FAC controls are disabled whatever enable is, so no call here can
    // turn them on.
    checkQC.Enabled = false;
    butQC.Enabled = false;
    Sel_Mac.Enabled = false;
    textMacsetEdit.Enabled = false;
    butMacSet.Enabled = false;
    butMacPrev.Enabled = false;
    butMacNext.Enabled = false;
    butExInit.Enabled = false;
    butFAC.Enabled = false;

    // File selection, host name and IP, DHCP, XC and Pelco settings and the limit controls stay
    // usable even when enable is false.
    butFileSelect.Enabled = true;
    if (enable != TallyOn.Enabled)
      TallyOn.Enabled = enable;
    if (enable != TallyOff.Enabled)
      TallyOff.Enabled = enable;
    if (enable != TallyOn1.Enabled)
      TallyOn1.Enabled = enable;
    if (enable != TallyOff1.Enabled)
      TallyOff1.Enabled = enable;
    if (enable != butHome.Enabled)
      butHome.Enabled = enable;
    if (enable != checkSensor.Enabled)
      checkSensor.Enabled = enable;
    but_HOST_NameSet.Enabled = true;
    textHOST_Name.Enabled = true;
    textHOST_IP.Enabled = true;
    checkDHCP.Enabled = true;
    checkXCActive.Enabled = true;
    but_XC_IPset.Enabled = true;
    but_PalcoD_set.Enabled = true;
    groupBox2.Enabled = true;
    textXC_IP.Enabled = true;
    textXCPort.Enabled = true;
    butLimitSet.Enabled = true;
    comComboLimit.Enabled = true;
    comComboLimit1.Enabled = true;
    if (enable != butWB_AUTO.Enabled)
      butWB_AUTO.Enabled = enable;
    if (enable != butAE_AUTO.Enabled)
      butAE_AUTO.Enabled = enable;
    if (enable != butFOCUS_AUTO.Enabled)
      butFOCUS_AUTO.Enabled = enable;
    if (enable != butWB_MANUAL.Enabled)
      butWB_MANUAL.Enabled = enable;
    if (enable != butAE_MANUAL.Enabled)
      butAE_MANUAL.Enabled = enable;
    if (enable != butFOCUS_MANUAL.Enabled)
      butFOCUS_MANUAL.Enabled = enable;
    if (enable != butFOCUS_OnShot.Enabled)
      butFOCUS_OnShot.Enabled = enable;
    if (enable != butAWB_HoldOn.Enabled)
      butAWB_HoldOn.Enabled = enable;
    if (enable != butAWB_HoldOff.Enabled)
      butAWB_HoldOff.Enabled = enable;
    if (enable != butReset.Enabled)
      butReset.Enabled = enable;
    if (enable != butDirZoom.Enabled)
      butDirZoom.Enabled = enable;
    if (enable != butDir_Focus.Enabled)
      butDir_Focus.Enabled = enable;

    if (enable != butDir_AE_Shutter.Enabled)
      butDir_AE_Shutter.Enabled = enable;
    if (enable != butDir_AE_Brightness.Enabled)
      butDir_AE_Brightness.Enabled = enable;
    if (enable != butDir_AE_Gain.Enabled)
      butDir_AE_Gain.Enabled = enable;
    if (enable != butDir_AE_IRIS.Enabled)
      butDir_AE_IRIS.Enabled = enable;

    if (enable != butDir_WB_RGain.Enabled)
      butDir_WB_RGain.Enabled = enable;
    if (enable != butDir_WB_BGain.Enabled)
      butDir_WB_BGain.Enabled = enable;
    if (enable != butDir_WB_Gain.Enabled)
      butDir_WB_Gain.Enabled = enable;

    if (enable != text_Zoom_VALUE.Enabled)
      text_Zoom_VALUE.Enabled = enable;
    if (enable != text_Focus_XF605_VALUE.Enabled)
      text_Focus_XF605_VALUE.Enabled = enable;
    if (enable != cb_AE_Shutter.Enabled)
      cb_AE_Shutter.Enabled = enable;
    if (enable != cb_AE_Level.Enabled)
      cb_AE_Level.Enabled = enable;
    if (enable != cb_AE_Gain.Enabled)
      cb_AE_Gain.Enabled = enable;
    if (enable != cb_AE_Diaphragm.Enabled)
      cb_AE_Diaphragm.Enabled = enable;
    if (enable != cb_WB_RGain.Enabled)
      cb_WB_RGain.Enabled = enable;
    if (enable != cb_WB_BGain.Enabled)
      cb_WB_BGain.Enabled = enable;
    if (enable != text_WBGain_VALUE.Enabled)
      text_WBGain_VALUE.Enabled = enable;

    if (enable != button1.Enabled)
      button1.Enabled = enable;
    if (enable != button2.Enabled)
      button2.Enabled = enable;
    if (enable != button3.Enabled)
      button3.Enabled = enable;

    if (enable != butPreset1.Enabled)
      butPreset1.Enabled = enable;
    if (enable != butPreset2.Enabled)
      butPreset2.Enabled = enable;
    if (enable != butPreset3.Enabled)
      butPreset3.Enabled = enable;
    if (enable != butPreset4.Enabled)
      butPreset4.Enabled = enable;
    if (enable != butPreset5.Enabled)
      butPreset5.Enabled = enable;
    if (enable != butPreset6.Enabled)
      butPreset6.Enabled = enable;
    if (enable != butPreset7.Enabled)
      butPreset7.Enabled = enable;
    if (enable != butPreset8.Enabled)
      butPreset8.Enabled = enable;
    if (enable != butPreset9.Enabled)
      butPreset9.Enabled = enable;
    if (enable != but_Preset_Mode.Enabled)
      but_Preset_Mode.Enabled = enable;
    if (enable != butM_L.Enabled)
      butM_L.Enabled = enable;
    if (enable != butM_R.Enabled)
      butM_R.Enabled = enable;
    if (enable != butM_U.Enabled)
      butM_U.Enabled = enable;
    if (enable != butM_D.Enabled)
      butM_D.Enabled = enable;
    if (enable != butM_M.Enabled)
      butM_M.Enabled = enable;
    if (enable != butM_E.Enabled)
      butM_E.Enabled = enable;
    if (enable != butM_C.Enabled)
      butM_C.Enabled = enable;
    if (enable != butDir_PanTilt.Enabled)
      butDir_PanTilt.Enabled = enable;
    if (enable != butSetDegreeRelative.Enabled)
      butSetDegreeRelative.Enabled = enable;

    if (enable != rPresetMode1.Enabled)
      rPresetMode1.Enabled = enable;
    if (enable != rPresetMode2.Enabled)
      rPresetMode2.Enabled = enable;
    if (enable != rPresetMode3.Enabled)
      rPresetMode3.Enabled = enable;
    if (enable != rPresetMode4.Enabled)
      rPresetMode4.Enabled = enable;

    if (enable != tGetPanAngle.Enabled)
      tGetPanAngle.Enabled = enable;
    if (enable != textRel_Pan.Enabled)
      textRel_Pan.Enabled = enable;
    if (enable != tGetTiltAngle.Enabled)
      tGetTiltAngle.Enabled = enable;
    if (enable != textRel_Tilt.Enabled)
      textRel_Tilt.Enabled = enable;
  }

  private void buttUpdate_Click(object sender, EventArgs e)
  {
    // A loader that is still running blocks a second update. Process.Start below does not wait, so
    // this name check is the only guard against two loaders at once.
    var procs = Process.GetProcesses();

    foreach (var proc in procs)
    {
      // Process Id 0 is the system idle process on Windows, which is skipped.
      if (proc.Id == 0) continue;

      if (proc.ProcessName == "bec-vbot-loader")
      {
        MessageBox.Show("Please try after completing the previous update.", "VBOT Update error",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
    }

    if (MessageBox.Show("do you really want to Update your VBOT?", "VBOT Reset",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
    {
      // Seven characters is the shortest dotted IPv4 text, as in 1.1.1.1. The file name must be at
      // least 10 characters and must contain no '"' or '%', because it is placed inside a quoted
      // batch argument. There a quote would end the argument early and a percent sign would start
      // variable expansion.
      if (textHOST_IP.TextLength < 7 || !ValidateIPv4(textHOST_IP.Text))
        MessageBox.Show("Please try after completing the previous update.", "VBOT Update HOST IP error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
      else if (textUpdateFile.TextLength < 10 || textUpdateFile.Text.IndexOfAny(new[] { '"', '%' }) >= 0)
        MessageBox.Show("Please try after completing the previous update.", "VBOT Update Update File error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
      else
      {
        // A relative name, so the batch file is written to and started from the current working
        // directory.
        string Folderpath = "Seltazo_VBOT.bat";

        string auto_pelco_install = "@bec-vbot-loader.exe  -m udp -p \"" + textHOST_IP.Text + "\" -f  \"" +
                                    textUpdateFile.Text + "\" 1";

        // The batch file is rebuilt on each update, so it holds only this command followed by a
        // pause.
        ReCreateBatFile(Folderpath, auto_pelco_install);

        // A .bat file is not an executable image, so it is started through the shell with
        // UseShellExecute, which opens it in its own normal console window.
        var processInfo = new ProcessStartInfo
        {
          FileName = Folderpath,
          UseShellExecute = true,
          WindowStyle = ProcessWindowStyle.Normal
        };

        Process.Start(processInfo);
      }
    }
  }

  private void butFileSelect_Click(object sender, EventArgs e)
  {
    // The working folder for the firmware is the folder of the running assembly. The batch command
    // is given only the bare file name.
    string current_dir = string.Empty;
    current_dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    var openDlg = new OpenFileDialog();
    // Only .bin files are offered. With Multiselect off, FileNames holds exactly the one chosen
    // path.
    openDlg.Filter = "Firmware(*.bin)|*.bin";
    openDlg.Multiselect = false;

    if (openDlg.ShowDialog() == DialogResult.OK)
    {
      // When the chosen file lies outside that folder, any same-named file already there is
      // deleted so the copy below can be made. A failed delete is ignored here.
      if (current_dir + "\\" + openDlg.SafeFileName.ToString() != openDlg.FileName.ToString())
      {
        try
        {
          var info = new FileInfo(current_dir + "\\" + openDlg.SafeFileName.ToString());
          info.Delete();
        }
        catch (Exception)
        {
        }
      }

      foreach (string filename in openDlg.FileNames)
      {
        try
        {
          // Picking the file already in the executable's folder skips the copy, because source and
          // destination would be the same path.
          if (filename != current_dir + "\\" + openDlg.SafeFileName.ToString())
            File.Copy(filename, current_dir + "\\" + openDlg.SafeFileName.ToString());
        }
        catch (Exception ex)
        {
          // A failed copy, such as over a locked older copy, is shown and the name is not set.
          MessageBox.Show(ex.Message, "VBOT Update Update File error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        // Only the bare file name is stored, and that is what the batch command receives. An
        // older copy that could not be deleted makes the copy fail above.
        textUpdateFile.Text = openDlg.SafeFileName.ToString();
      }
    }
  }

  /// <summary>
  /// Appends one line to filePath. File.AppendText creates the file when it is missing, and any I/O
  /// error is swallowed, so a failed write leaves the batch file short without telling the caller.
  /// </summary>
  private void WriteBAT(string filePath, string msg)
  {
    try
    {
      // The using block disposes the writer, which flushes it and closes the file after each line.
      // Each call therefore reopens the file.
      using (var writer = File.AppendText(filePath))
      {
        Log(msg, writer);
      }
    }
    catch (Exception)
    {
    }
  }

  // Write a line to the given writer
  public void Log(string logMessage, TextWriter txtWriter)
  {
    try
    {
      // WriteLine adds its own newline, so the "@pause\n" line is followed by an empty line.
      txtWriter.WriteLine("{0}", logMessage);
    }
    catch (Exception)
    {
    }
  }

  /// <summary>
  /// Rebuilds the batch file in two steps: it deletes the old file, then appends the command line
  /// and a pause. Because WriteBAT appends, skipping the delete would leave earlier commands in the
  /// file, and they would run again.
  /// </summary>
  private void ReCreateBatFile(string FolderPath, string text)
  {
    try
    {
      // Check if file already exists. If yes, delete it.     
      var info = new FileInfo(FolderPath);

      info.Delete();

      // FileInfo.Delete does nothing when the file does not exist, so this message also prints on
      // the first run.
      System.Console.WriteLine("File deleted successfully.");
    }
    catch (Exception err)
    {
      System.Console.WriteLine("The deletion failed: " + err.Message);
    }

    WriteBAT(FolderPath, text);
    // The pause comes after the loader command, so the console window stays open to show the
    // loader's output once it ends.
    WriteBAT(FolderPath, "@pause\n");
  }

  private void strVersion_Click(object sender, EventArgs e)
  {
  }

  private void labelVersion_Click(object sender, EventArgs e)
  {
  }

  private void textXCPort_TextChanged(object sender, EventArgs e)
  {
  }

  private void textXC_IP_TextChanged(object sender, EventArgs e)
  {
  }

  private void textHOST_IP_TextChanged(object sender, EventArgs e)
  {
    // Update becomes available only with a valid IPv4 host and a file name already chosen. It is
    // re-evaluated here only when the IP text changes.
    if (ValidateIPv4(textHOST_IP.Text) && textUpdateFile.Text != "")
    {
      buttUpdate.Enabled = true;
    }
    else
      buttUpdate.Enabled = false;
  }

  private void checkActive_CheckedChanged(object sender, EventArgs e)
  {
    // XC and Pelco activation exclude each other. Unchecking the other box raises its own handler,
    // which does nothing because that box is now unchecked, so the two handlers do not loop.
    if (checkXCActive.Checked)
      checkPalcoDActive.Checked = false;
  }

  private void checkPalcoDActive_CheckedChanged(object sender, EventArgs e)
  {
    if (checkPalcoDActive.Checked)
      checkXCActive.Checked = false;
  }

  private void textHOST_Name_TextChanged(object sender, EventArgs e)
  {
  }

  private void TallyOn_Click(object sender, EventArgs e)
  {
    // Code 2 with direction 0 sends the 0x02 tally-off packet, and code 2 with direction 1 then
    // sends the tally-on packet. The 10 ms sleep runs on the UI thread between the two sends.
    SONY_VISCA_SEND(2, 0x00, 0x00);
    Thread.Sleep(10);
    SONY_VISCA_SEND(2, 0x01, 0x00);
  }

  private void TallyOff_Click(object sender, EventArgs e)
  {
    // Code 3 sends the tally-off packet ending in 0x03. Ten ms later, code 2 with direction 1
    // sends the packet from the Tilt_curr_Dir == 1 branch of code 2.
    SONY_VISCA_SEND(0x03, 0x00, 0x00);
    Thread.Sleep(10);
    SONY_VISCA_SEND(0x02, 0x01, 0x00);
  }

  private void butHome_Click(object sender, EventArgs e)
  {
    // All-zero arguments select the first branch of SONY_VISCA_SEND, which frames 81 01 06 04 FF,
    // the VISCA pan-tilt home command.
    SONY_VISCA_SEND(0x00, 0x00, 0x00);
  }

  private void buttTiltUp_Click(object sender, EventArgs e)
  {
  }

  private void buttPanRight_Click(object sender, EventArgs e)
  {
  }

  private void buttTiltDown_Click(object sender, EventArgs e)
  {
  }

  private void buttTiltUp_MouseDown(object sender, MouseEventArgs e)
  {
    // The sensor checkbox picks code 100 over code 1. The only difference is the byte in the third
    // data position, 0x09 instead of 0x01.
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, JOYS_SAMPLE_UP, 0);
    else
      SONY_VISCA_SEND(1, JOYS_SAMPLE_UP, 0);
  }

  private void buttTiltUp_MouseUp(object sender, MouseEventArgs e)
  {
    // Zero for both directions takes the stop branch of the move command, which sends stop (0x03)
    // for pan and tilt. Each mouse-down is paired with this on release.
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, 0, 0);
    else
      SONY_VISCA_SEND(1, 0, 0);
  }

  private void buttTiltDown_MouseDown(object sender, MouseEventArgs e)
  {
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, JOYS_SAMPLE_DN, 0);
    else
      SONY_VISCA_SEND(1, JOYS_SAMPLE_DN, 0);
  }

  private void buttTiltDown_MouseUp(object sender, MouseEventArgs e)
  {
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, 0, 0);
    else
      SONY_VISCA_SEND(1, 0, 0);
  }

  private void buttPanRight_MouseDown(object sender, MouseEventArgs e)
  {
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, 0, JOYS_SAMPLE_R);
    else
      SONY_VISCA_SEND(1, 0, JOYS_SAMPLE_R);
  }

  private void buttPanRight_MouseUp(object sender, MouseEventArgs e)
  {
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, 0, 0);
    else
      SONY_VISCA_SEND(1, 0, 0);
  }

  private void buttPanLeft_MouseDown(object sender, MouseEventArgs e)
  {
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, 0, JOYS_SAMPLE_L);
    else
      SONY_VISCA_SEND(1, 0, JOYS_SAMPLE_L);
  }

  private void buttPanLeft_MouseUp(object sender, MouseEventArgs e)
  {
    if (checkSensor.Checked)
      SONY_VISCA_SEND(100, 0, 0);
    else
      SONY_VISCA_SEND(1, 0, 0);
  }

  /// <summary>
  /// Maps a command code plus two argument bytes to one VISCA payload. Tilt_curr_Dir also carries
  /// the preset number for codes 10 to 14. Codes 0 and 200 with direction 1 or 2 are handled by the
  /// first if-chain. A code matching no branch in either chain sends nothing.
  /// </summary>
  private void SONY_VISCA_SEND(byte IN_COMMAND, byte Tilt_curr_Dir, byte Pan_curr_Dir)
  {
    if (IN_COMMAND == 0 && Tilt_curr_Dir == 0 && Pan_curr_Dir == 0)
    {
      // Code 0 with zero arguments frames 81 01 06 04 FF (home). Code 0 with tilt 1, just below,
      // frames 81 01 06 05 FF.
      SendSonyVISCA(0x00, 0x03, 0x01, 0x06, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
    }
    else if (IN_COMMAND == 0 && Tilt_curr_Dir == 1 && Pan_curr_Dir == 0)
    {
      SendSonyVISCA(0x00, 0x03, 0x01, 0x06, 0x05, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
    }
    else if (IN_COMMAND == 200 && Tilt_curr_Dir == 1 && Pan_curr_Dir == 0)
    {
      byte move_dat_pan = 0x18;
      byte move_dat_tilt = 0x18;
      // Length 0x0D with sub-command 0x02 makes SendSonyVISCA overwrite the position bytes with
      // byteAY1..byteAZ4. Sub-command 0x03 in the next branch uses byteRY1..byteRZ4 instead. Both
      // carry a speed of 0x18 for pan and tilt.
      SendSonyVISCA(0x00, 0x0D, 0x01, 0x06, 0x02, move_dat_pan, move_dat_tilt, 0xFF, 0xFF, 0xFF);
    }
    else if (IN_COMMAND == 200 && Tilt_curr_Dir == 2 && Pan_curr_Dir == 0)
    {
      byte move_dat_pan = 0x18;
      byte move_dat_tilt = 0x18;
      SendSonyVISCA(0x00, 0x0D, 0x01, 0x06, 0x03, move_dat_pan, move_dat_tilt, 0xFF, 0xFF, 0xFF);
    }

    // A second if-chain. Only codes 1, 2, 3, 10 to 16 and code 200 with direction 4 or 11 reach a
    // branch here. The two code-200 cases send inquiry packets with payload type 1.
    if (IN_COMMAND == 200 && Tilt_curr_Dir == 4 && Pan_curr_Dir == 0)
    {
      SendSonyVISCA(0x01, 0x03, 0x29, 0x04, 0x50, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
    }
    else if (IN_COMMAND == 200 && Tilt_curr_Dir == 11 && Pan_curr_Dir == 0)
    {
      SendSonyVISCA(0x01, 0x03, 0x09, 0x00, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
    }
    else if (IN_COMMAND == 1 || IN_COMMAND == 100) // move command
    {
      byte packet_comp = 0x00;
      byte packet_OMS_FLG = 0x01;

      // With code 100 the third data byte is 0x09 instead of 0x01. The rest of the packet is the
      // same.
      if (IN_COMMAND == 100)
        packet_OMS_FLG = 0x09;

      if (Tilt_curr_Dir != 0 || Pan_curr_Dir != 0)
      {
        byte move_dat_pan = 0x18;
        byte move_dat_tilt = 0x18;

        if (Pan_curr_Dir == JOYS_SAMPLE_L)
          packet_comp += 0x04;
        else if (Pan_curr_Dir == JOYS_SAMPLE_R)
          packet_comp += 0x02;

        if (Tilt_curr_Dir == JOYS_SAMPLE_DN)
          packet_comp += 0x10;
        else if (Tilt_curr_Dir == JOYS_SAMPLE_UP)
          packet_comp += 0x08;

        // The direction bytes follow the VISCA pan-tilt drive layout: pan 01 left, 02 right, 03
        // stop; tilt 01 up, 02 down, 03 stop. Both default to stop.
        byte move_dat_pan_dir = 0x03;
        byte move_dat_tilt_dir = 0x03;

        if (Pan_curr_Dir == JOYS_SAMPLE_L)
          move_dat_pan_dir = 0x01;
        else if (Pan_curr_Dir == JOYS_SAMPLE_R)
          move_dat_pan_dir = 0x02;

        if (Tilt_curr_Dir == JOYS_SAMPLE_UP)
          move_dat_tilt_dir = 0x01;
        else if (Tilt_curr_Dir == JOYS_SAMPLE_DN)
          move_dat_tilt_dir = 0x02;

        // Pan left without the sensor gives a payload of 81 01 06 01 18 18 01 03 FF. That is
        // length 7, so 17 bytes go on the wire.
        SendSonyVISCA(0x00, 0x07, 0x01, 0x06, packet_OMS_FLG, move_dat_pan, move_dat_tilt, move_dat_pan_dir, move_dat_tilt_dir, 0xFF);
      }

      // Both directions zero means release. The packet keeps speed 0x18 but sets both direction
      // bytes to 0x03, which stops the motion.
      if (Tilt_curr_Dir == 0 && Pan_curr_Dir == 0)
      {
        byte move_dat_pan = 0x18;
        byte move_dat_tilt = 0x18;

        if (Pan_curr_Dir == JOYS_SAMPLE_L)
          packet_comp += 0x04;
        else if (Pan_curr_Dir == JOYS_SAMPLE_R)
          packet_comp += 0x02;

        if (Tilt_curr_Dir == JOYS_SAMPLE_DN)
          packet_comp += 0x10;
        else if (Tilt_curr_Dir == JOYS_SAMPLE_UP)
          packet_comp += 0x08;

        byte move_dat_pan_dir = 0x03;
        byte move_dat_tilt_dir = 0x03;

        SendSonyVISCA(0x00, 0x07, 0x01, 0x06, packet_OMS_FLG, move_dat_pan, move_dat_tilt, move_dat_pan_dir, move_dat_tilt_dir, 0xFF);
      }
    }
    //Tally On/Off
    else if (IN_COMMAND == 2)
    {
      if (Tilt_curr_Dir == 1)
      {
        // The tally-on payload is 81 09 7E 01 0A FF. The tally-off payload in the else branch is
        // 81 01 7E 01 0A 00 02 FF.
        SendSonyVISCA(0x00, 0x04, 0x09, 0x7E, 0x01, 0x0A, 0xFF, 0xFF, 0xFF, 0xFF); //TallyON
      }
      else
      {
        SendSonyVISCA(0x00, 0x06, 0x01, 0x7E, 0x01, 0x0A, 0x00, 0x02, 0xFF, 0xFF); //TallyOFF
      }
    }
    else if (IN_COMMAND == 3)
    {
      SendSonyVISCA(0x00, 0x06, 0x01, 0x7E, 0x01, 0x0A, 0x00, 0x03, 0xFF, 0xFF); //TallyOFF
    }
    //Preset Call
    else if (IN_COMMAND == 10)
    {
      // The third byte after 0x04 0x3F selects the preset action: 02 here for call, 01 for set and
      // 00 for reset, in the two branches below. Tilt_curr_Dir is the preset number.
      SendSonyVISCA(0x00, 0x05, 0x01, 0x04, 0x3F, 0x02, Tilt_curr_Dir, 0xFF, 0xFF, 0xFF);
    }
    //Preset Set
    else if (IN_COMMAND == 11)
    {
      SendSonyVISCA(0x00, 0x05, 0x01, 0x04, 0x3F, 0x01, Tilt_curr_Dir, 0xFF, 0xFF, 0xFF);
    }
    //Preset Reset
    else if (IN_COMMAND == 12)
    {
      SendSonyVISCA(0x00, 0x05, 0x01, 0x04, 0x3F, 0x00, Tilt_curr_Dir, 0xFF, 0xFF, 0xFF);
    }
    //Preset Speed
    else if (IN_COMMAND == 13)
    {
      byte Preset_speed = 0x18;
      // The dialog opens modally with 0x18 preset. If the dialog does not report ID_OK, nothing is
      // sent.
      PresetSpeedValue dlg = new PresetSpeedValue();
      dlg.PresetSpeed = Preset_speed;
      dlg.ShowDialog();

      if (dlg.ID_OK)
      {
        Preset_speed = dlg.PresetSpeed;
        SendSonyVISCA(0x00, 0x06, 0x01, 0x7E, 0x01, 0x0B, Tilt_curr_Dir, Preset_speed, 0xFF, 0xFF);
      }
    }
    //3X Zoom On Preset Mode
    else if (IN_COMMAND == 14)
    {
      byte clear = 0x01;

      byte cam_zoom_sel = 0x00;
      byte cam_focus_sel = 0x00;

      if (ck_XC_zoom.Checked)
        cam_zoom_sel = 0x01;
      else
        cam_zoom_sel = 0x00;

      if (ck_XC_focus.Checked)
        cam_focus_sel = 0x01;
      else
        cam_focus_sel = 0x00;

      // Bit 0x80 is always set, clear adds 0x20, zoom adds 0x02 and focus adds 0x01. With zoom
      // checked and focus not checked: 0x80 + 0x20 + 0x02 + 0x00 = 0xA2.
      byte dat_1 = (byte)(0x80 + (byte)(clear * 0x20) + (byte)(cam_zoom_sel * 0x02) + cam_focus_sel);

      // The preset byte also gets 0x80 added, so preset 3 becomes 0x83. In byte arithmetic, a
      // value of 0x80 or more wraps around.
      SendSonyVISCA(0x00, 0x06, 0x01, 0x7E, 0x01, 0x0C, (byte)(0x80 + Tilt_curr_Dir), dat_1, 0xFF, 0xFF);
    }
    //ResetSensor
    else if (IN_COMMAND == 15)
    {
      // Length 4 sends only six payload bytes, 81 09 7E 7E 00 FF, so the trailing zero arguments
      // never leave the buffer. The save command below differs only in its 0x01.
      SendSonyVISCA(0x00, 0x04, 0x09, 0x7E, 0x7E, 0x00, 0x00, 0x00, 0xFF, 0xFF);
    }
    //SaveSensor
    else if (IN_COMMAND == 16)
    {
      SendSonyVISCA(0x00, 0x04, 0x09, 0x7E, 0x7E, 0x01, 0x00, 0x00, 0xFF, 0xFF);
    }
  }

  /// <summary>
  /// Frames one VISCA message. Bytes 0 to 7 are the header (payload type, payload length,
  /// sequence), and the payload starts at byte 8 with the 0x81 sender byte. length counts the
  /// payload bytes after that sender byte and before the closing 0xFF, so the payload is length + 2
  /// bytes and the whole packet is length + 10 bytes.
  /// </summary>
  private void SendSonyVISCA(byte Payload_type, byte length, byte d1, byte d2, byte d3,
                                   byte d4, byte d5, byte d6, byte d7, byte d8 = 0xFF)
  {
    byte auto_start = 0x01;
    // The counter rises by one per call and drops back to 1 once it has passed 200.
    if (m_SendCount > 200)
      m_SendCount = 1;
    else
      m_SendCount++;

    byte[] data = new byte[23];

    // The shown callers use payload type 0 for commands and 1 for the two inquiries. Any other
    // value falls to the default command header.
    if (Payload_type == 0x00)//CMD
    {
      data[0] = 0x01;
      data[1] = 0x00;
    }
    else if (Payload_type == 0x01)//Inq
    {
      data[0] = 0x01;
      data[1] = 0x10;
    }
    else if (Payload_type == 0x05)//Setting
    {
      data[0] = 0x01;
      data[1] = 0x11;
    }
    else if (Payload_type == 0x04)//Inq reply
    {
      data[0] = 0x01;
      data[1] = 0x20;
    }
    else if (Payload_type == 0x03)//VISCA  Command(Call) - Exclusive use of HDCI equipment (supports ACK)
    {
      data[0] = 0x02;
      data[1] = 0x00;
    }
    else if (Payload_type == 0x05)//Outside VISCA command - Exclusive use of HDCI equipment
    {
      data[0] = 0x20;
      data[1] = 0x01;
    }
    else //Default CMD
    {
      data[0] = 0x01;
      data[1] = 0x00;
    }

    data[2] = 0x00; //Payload length - MSB
    // Payload length is stored as one byte with a zero high byte. For length 3 the value is 5,
    // which counts 81 and FF around the three data bytes.
    data[3] = (byte)(length + 2);  //Payload length - LSB

    data[4] = 0x00; //SEQ Number
    data[5] = 0x00;
    data[6] = 0x00;
    // The sequence number's last byte comes from GetCommandKind. The other sequence bytes are
    // always zero.
    data[7] = GetCommandKind(d1, d2, d3); //0x81 - MoveTo / 0x82 - CenterTo

    data[8] = (byte)(0x80 + auto_start); //sender id
    data[9] = d1; //CMD_CAM(1) / CTL(2)
    data[10] = d2; //Zoom/Focus = 4; Pan/Tilt = 6
    data[11] = d3; //Call = 7; Move = 2; Center = 3
    data[12] = d4;
    data[13] = d5;
    data[14] = d6;
    data[15] = d7;
    data[16] = d8;
    data[17] = 0xFF; //Terminater

    // A position packet keeps the two 0x18 speeds at bytes 12 and 13, fills bytes 14 to 21 with
    // eight position bytes and ends at byte 22. This fills the full 23-byte buffer.
    if (length == 0x0D && d1 == 0x01 && d2 == 0x06 && (d3 == 0x02 || d3 == 0x03))
    {
      if (d3 == 0x02)
      {
        data[14] = byteAY1;
        data[15] = byteAY2;
        data[16] = byteAY3;
        data[17] = byteAY4;
        data[18] = byteAZ1;
        data[19] = byteAZ2;
        data[20] = byteAZ3;
        data[21] = byteAZ4;
      }
      else if (d3 == 0x03)
      {
        data[14] = byteRY1;
        data[15] = byteRY2;
        data[16] = byteRY3;
        data[17] = byteRY4;
        data[18] = byteRZ1;
        data[19] = byteRZ2;
        data[20] = byteRZ3;
        data[21] = byteRZ4;
      }

      data[22] = 0xFF; //Terminater
    }
    else
    {
      // For short lengths, every byte past the payload is padded with 0xFF, so the terminator sits
      // where length + 2 payload bytes end. For length 3 that terminator is d4, which callers pass
      // as 0xFF.
      if (length == 0x03)
      {
        data[13] = 0xFF;
        data[14] = 0xFF;
        data[15] = 0xFF;
        data[16] = 0xFF;
        data[17] = 0xFF;
      }
      else if (length == 0x04)
      {
        data[13] = 0xFF;
        data[14] = 0xFF;
        data[15] = 0xFF;
        data[16] = 0xFF;
        data[17] = 0xFF;
      }
      else if (length == 0x05)
      {
        data[13] = d5;
        data[14] = 0xFF;
        data[15] = 0xFF;
        data[16] = 0xFF;
        data[17] = 0xFF;
      }
      else if (length == 0x06)
      {
        data[13] = d5;
        data[14] = d6;
        data[15] = 0xFF;
        data[16] = 0xFF;
        data[17] = 0xFF;
      }
      else if (length == 0x07)
      {
        data[13] = d5;
        data[14] = d6;
        data[15] = d7;
        data[16] = 0xFF;
        data[17] = 0xFF;
      }
      else if (length == 0x08)
      {
        data[13] = d5;
        data[14] = d6;
        data[15] = d7;
        data[16] = d8;
        data[17] = 0xFF;
      }
      data[18] = 0xFF;
      data[19] = 0xFF;
      data[20] = 0xFF;
      data[21] = 0xFF;
      data[22] = 0xFF;
    }

    // send socket data
    b_VBOT_Connect = false;
    // The flag is cleared first, so the send only goes ahead when Connected() sets it again.
    Connected();

    if (clientSocket != null && b_VBOT_Connect == true)
    {
      try
      {
        // Sends the 8 header bytes plus length + 2 payload bytes, so length 0x03 sends 13 bytes
        // and length 0x0D sends all 23.
        // OnSend ends the send and closes this packet's own socket, handed on as the state.
        var beginSend =  clientSocket.BeginSendTo(data, 0, length + 10, SocketFlags.None, epSender, OnSend, clientSocket);
        // Logs the time and the IAsyncResult of the started send to the console.
        Console.WriteLine($"{GetTime().ToString()}:{beginSend}");
      }
      catch
      {
      }
    }
  }

  /// <summary>
  /// Runs as the BeginSendTo callback, usually on a thread-pool thread, to complete the send and
  /// close the socket passed as state. Errors are shown in a message box titled with strName.
  /// </summary>
  private void OnSend(IAsyncResult ar)
  {
    try
    {
      Socket socket = (Socket)ar.AsyncState;
      socket.EndSendTo(ar);
      socket.Close();
    }
    catch (ObjectDisposedException)
    {
      MessageBox.Show("ObjectDisposedException",
                      "VBOT: " + strName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message,
                      "VBOT: " + strName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
