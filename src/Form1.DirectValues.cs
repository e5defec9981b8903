/*
 * Camera and pan/tilt controls for the main form, sent over VISCA-style commands and UDP
 * broadcasts. Mode buttons and inquiry buttons pass fixed codes to SONY_VISCA_SENDExControl. The
 * direct-value buttons read a text box or combo box, clamp the value, split it into four 4-bit
 * nibbles and pass them to SendSonyVISCA. Three timers share form state: timer_UpDownCommand
 * repeats step commands while the held-button flags are set, and timer2 polls the pan/tilt
 * position after a move through g_GetInterval_Wait_CNT. timer3 sends the single inquiry armed by
 * m_bPolling. The UDP setters each broadcast one NUL-terminated text command on port 3366,
 * addressed by the MAC address in the selected grid row, and they reuse the serverBroadcastFind
 * socket field.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VbotFinder.Properties;

namespace VbotFinder;

public partial class Form1 : System.Windows.Forms.Form {

	/// <summary>
	/// Each of these five mode buttons sends one fixed code, with both value arguments set to zero.
	/// </summary>
	private void butFOCUS_MANUAL_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(8, 0, 0);
	}

	private void butAE_AUTO_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(50, 0, 0);
	}

	private void butAE_MANUAL_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(51, 0, 0);
	}

	private void butWB_AUTO_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(57, 0, 0);
	}

	private void butWB_MANUAL_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(58, 0, 0);
	}

	/// <summary>
	/// Each tick sends one step for every flag that is set, and only while b_VBOT_Connect is true.
	/// An up/down pair shares its first argument: up passes 1 and down passes 0 as the second
	/// argument, and both pass 1 as the third. If both flags of a pair are set, both steps go out
	/// in the same tick.
	/// </summary>
	private void timer_UpDownCommand_Tick(object sender, EventArgs e) {
		if (b_VBOT_Connect) {
			if (m_AE_GAIN_COMMAND_UP) SONY_VISCA_SENDExControl(52, 1, 1);
			if (m_AE_GAIN_COMMAND_DOWN) SONY_VISCA_SENDExControl(52, 0, 1);
			if (m_AE_IRIS_COMMAND_UP) SONY_VISCA_SENDExControl(53, 1, 1);
			if (m_AE_IRIS_COMMAND_DOWN) SONY_VISCA_SENDExControl(53, 0, 1);
			if (m_AE_SHUTTER_COMMAND_UP) SONY_VISCA_SENDExControl(54, 1, 1);
			if (m_AE_SHUTTER_COMMAND_DOWN) SONY_VISCA_SENDExControl(54, 0, 1);
			if (m_AE_GAIN_LIMIT_COMMAND_UP) SONY_VISCA_SENDExControl(56, 1, 1);
			if (m_AE_GAIN_LIMIT_COMMAND_DOWN) SONY_VISCA_SENDExControl(56, 0, 1);
			if (m_WB_B_COMMAND_UP) SONY_VISCA_SENDExControl(59, 1, 1);
			if (m_WB_B_COMMAND_DOWN) SONY_VISCA_SENDExControl(59, 0, 1);
			if (m_WB_R_COMMAND_UP) SONY_VISCA_SENDExControl(60, 1, 1);
			if (m_WB_R_COMMAND_DOWN) SONY_VISCA_SENDExControl(60, 0, 1);
			if (m_AE_BRIGHT_COMMAND_UP) SONY_VISCA_SENDExControl(55, 1, 1);
			if (m_AE_BRIGHT_COMMAND_DOWN) SONY_VISCA_SENDExControl(55, 0, 1);
			if (m_WB_KELVIN_UP) SONY_VISCA_SENDExControl(61, 1, 1);
			if (m_WB_KELVIN_DOWN) SONY_VISCA_SENDExControl(61, 0, 1);
		}
	}

	private void label7_Click(object sender, EventArgs e) { }

	private void label11_Click(object sender, EventArgs e) { }

	private void label5_Click(object sender, EventArgs e) { }

	private void groupBox4_Enter(object sender, EventArgs e) { }

	private void groupBox2_Enter(object sender, EventArgs e) { }

	private void butReset_Click(object sender, EventArgs e) {
		// The reset command goes out only when the user answers Yes. Closing the box or answering
		// No sends nothing.
		if (MessageBox.Show("do you really want to reset your VBOT?", "VBOT Reset",
			MessageBoxButtons.YesNo) == DialogResult.Yes)
			SONY_VISCA_SEND(0, 1, 0);
	}


	private void butDirZoom_Click(object sender, EventArgs e) {
		short iVal = 570;
		// The value is clamped to 570..7300 before it is split. Text that is no number sends
		// nothing.
		if (!int.TryParse(text_Zoom_VALUE.Text, out _)) return;
		if (Convert.ToInt32(text_Zoom_VALUE.Text) > 7300) iVal = 7300;
		else if (Convert.ToInt32(text_Zoom_VALUE.Text) < 570) iVal = 570;
		else iVal = Convert.ToInt16(text_Zoom_VALUE.Text);

		// The value is split into four nibbles, most significant first, and each nibble is placed
		// in the low half of its own byte. For example, 4000 = 0x0FA0 gives 0, F, A, 0.
		byte data1 = Convert.ToByte((iVal >> 12) & 0x0F);
		byte data2 = Convert.ToByte((iVal >> 8) & 0x0F);
		byte data3 = Convert.ToByte((iVal >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iVal >> 0) & 0x0F);

		// With j = 2, the speed byte is 0x40 + 2 = 0x42. It goes in just before the four position
		// nibbles.
		int j = 2;	//|(Poission Zoom Speed)	(00h~07h)	|
		SendSonyVISCA(0x00, 0x08, 0x11, 0x04, 0x47,
		Convert.ToByte((0x40) + j), data1, data2, data3, data4);
	}

	private void butDirZoomVisca_Click(object sender, EventArgs e) {
		short iVal = 0;
		if (!int.TryParse(text_Zoom_VALUE.Text, out _)) return;
		if (Convert.ToInt32(text_Zoom_VALUE.Text) > 7300) iVal = 7300;
		else if (Convert.ToInt32(text_Zoom_VALUE.Text) < 570) iVal = 570;
		else iVal = Convert.ToInt16(text_Zoom_VALUE.Text);
		// This rescales the clamped 570..7300 range onto 0..16384. Worked examples: 570 gives 0;
		// 3935 gives 3365 × 2.43447 = 8192 (0x2000, nibbles 2,0,0,0); 7300 gives 16384 (0x4000,
		// nibbles 4,0,0,0).
		double ratio = 2.4344725608825684;

		// 16384/(7300-570)

		short iVal2 = Convert.ToInt16(ratio * (iVal - 570));
		byte data1 = Convert.ToByte((iVal2 >> 12) & 0x0F);
		byte data2 = Convert.ToByte((iVal2 >> 8) & 0x0F);
		byte data3 = Convert.ToByte((iVal2 >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iVal2 >> 0) & 0x0F);

		// With j = 7, the speed byte here is 0x20 + 7 = 0x27, which differs from the 0x40 base
		// used by butDirZoom.
		int j = 7;	//|(Poission Zoom Speed)	(00h~07h)	|
		SendSonyVISCA(0x00, 0x08, 0x11, 0x04, 0x47,
		Convert.ToByte((0x20) + j), data1, data2, data3, data4);
	}

	private void butDir_Focus_Click(object sender, EventArgs e) {
		int iData = 10;
		int iVal = 10;
		// Only the upper end is clamped, to 0x800, which is sent as nibbles 0,8,0,0. Text that is
		// no number sends nothing.
		if (!int.TryParse(text_Focus_XF605_VALUE.Text, out _)) return;
		if (Convert.ToInt32(text_Focus_XF605_VALUE.Text) > 0x800) iVal = 0x800;
		else iVal = Convert.ToInt16(text_Focus_XF605_VALUE.Text);

		// A value below 0x800 is sent as typed. For example, 300 = 0x12C gives nibbles 0, 1, 2, C.
		// This call ends with 0xff after the nibbles, where the zoom calls put a speed byte before
		// them.
		iData = iVal;
		byte data1 = Convert.ToByte((iData >> 12) & 0x0F);
		byte data2 = Convert.ToByte((iData >> 8) & 0x0F);
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x48,
			data1, data2, data3, data4, 0xff);

	}

	private void butDir_AE_Shutter_Click(object sender, EventArgs e) {
		// The combo box position itself is the value that is sent. When nothing is selected the
		// index is -1, so the handler returns without sending.
		int iData = cb_AE_Shutter.SelectedIndex;
		if (iData < 0) return;
		// Only two nibbles carry the index and the top two are zero, so only the low 8 bits of the
		// index are sent. For example, index 18 = 0x12 gives 0, 0, 1, 2. The four handlers below
		// follow the same pattern and differ only in their combo box and command byte.
		byte data1 = 0;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x4a,
		data1, data2, data3, data4, 0xff);
	}

	private void butDir_AE_Brightness_Click(object sender, EventArgs e) {
		int iData = cb_AE_Level.SelectedIndex;
		if (iData < 0) return;
		byte data1 = 0;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x4e,
		data1, data2, data3, data4, 0xff);
	}

	private void butDir_AE_Gain_Click(object sender, EventArgs e) {
		int iData = cb_AE_Gain.SelectedIndex;
		if (iData < 0) return;
		byte data1 = 0;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x4c,
		data1, data2, data3, data4, 0xff);
	}

	private void butDir_AE_IRIS_Click(object sender, EventArgs e) {
		int iData = cb_AE_Diaphragm.SelectedIndex;
		if (iData < 0) return;
		byte data1 = 0;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x4b,
		data1, data2, data3, data4, 0xff);
	}

	private void butDir_WB_RGain_Click(object sender, EventArgs e) {
		if (cb_WB_RGain.SelectedIndex < 0) return;
		// The index is cast to a byte before it is split, so the two nibbles carry at most 255.
		// For example, index 10 gives 0, 0, 0, A.
		byte iData = (byte)cb_WB_RGain.SelectedIndex;
		byte data1 = 0;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x43,
		data1, data2, data3, data4, 0xff);
	}

	private void butDir_WB_BGain_Click(object sender, EventArgs e) {
		if (cb_WB_BGain.SelectedIndex < 0) return;
		byte iData = (byte)cb_WB_BGain.SelectedIndex;
		byte data1 = 0;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x44,
		data1, data2, data3, data4, 0xff);
	}

	private void butDir_WB_Gain_Click(object sender, EventArgs e) {
		int iData = 10; int iVal = 10;
		// Only the upper end is clamped, to 15000. Text that is no integer sends nothing.
		if (!int.TryParse(text_WBGain_VALUE.Text, out _)) return;
		if (Convert.ToInt32(text_WBGain_VALUE.Text) >= 15000) iVal = 15000;
		else iVal = Convert.ToInt16(text_WBGain_VALUE.Text);

		// The kelvin value is turned into a table index from 0 to 87 before it is sent, and the
		// leading nibble is fixed at 0x08. For example, 5000 maps to index 60 = 0x3C and is sent
		// as 08, 0, 3, C. Any value up to 2000, including negatives, maps to 0.
		iData = GetWBGainIndex(iVal);
		byte data1 = 0x08;
		byte data2 = 0;
		byte data3 = Convert.ToByte((iData >> 4) & 0x0F);
		byte data4 = Convert.ToByte((iData >> 0) & 0x0F);

		SendSonyVISCA(0x00, 0x07, 0x01, 0x04, 0x35,
		data1, data2, data3, data4, 0xff);

	}

	/// <summary>
	/// This is a step table from a kelvin value to an index. Each input maps to the first bound
	/// that is not below it, so bins are closed at the top: 2001..2020 gives 1, and 4001..4080
	/// gives 51. Steps are 20–30 wide at the low end and grow to several hundred near 15000. A
	/// value above 15000 falls through and returns 40. butDir_WB_Gain clamps to 15000 before
	/// calling, so from there the last bin, 87, is the highest result.
	/// </summary>
	private int GetWBGainIndex(Int32 data) {
		if (data <= 2000) return 0;
		if (data <= 2020) return 1;
		if (data <= 2040) return 2;
		if (data <= 2060) return 3;
		if (data <= 2080) return 4;
		if (data <= 2110) return 5;
		if (data <= 2130) return 6;
		if (data <= 2150) return 7;
		if (data <= 2170) return 8;
		if (data <= 2200) return 9;
		if (data <= 2220) return 10;
		if (data <= 2250) return 11;
		if (data <= 2270) return 12;
		if (data <= 2300) return 13;
		if (data <= 2330) return 14;
		if (data <= 2350) return 15;
		if (data <= 2380) return 16;
		if (data <= 2410) return 17;
		if (data <= 2440) return 18;
		if (data <= 2470) return 19;
		if (data <= 2500) return 20;
		if (data <= 2530) return 21;
		if (data <= 2560) return 22;
		if (data <= 2600) return 23;
		if (data <= 2630) return 24;
		if (data <= 2670) return 25;
		if (data <= 2700) return 26;
		if (data <= 2740) return 27;
		if (data <= 2780) return 28;
		if (data <= 2820) return 29;
		if (data <= 2860) return 30;
		if (data <= 2900) return 31;
		if (data <= 2940) return 32;
		if (data <= 2990) return 33;
		if (data <= 3030) return 34;
		if (data <= 3080) return 35;
		if (data <= 3130) return 36;
		if (data <= 3200) return 37;
		if (data <= 3230) return 38;
		if (data <= 3280) return 39;
		if (data <= 3330) return 40;
		if (data <= 3390) return 41;
		if (data <= 3450) return 42;
		if (data <= 3510) return 43;
		if (data <= 3570) return 44;
		if (data <= 3640) return 45;
		if (data <= 3700) return 46;
		if (data <= 3770) return 47;
		if (data <= 3850) return 48;
		if (data <= 3920) return 49;
		if (data <= 4000) return 50;
		if (data <= 4080) return 51;
		if (data <= 4170) return 52;
		if (data <= 4300) return 53;
		if (data <= 4350) return 54;
		if (data <= 4440) return 55;
		if (data <= 4550) return 56;
		if (data <= 4650) return 57;
		if (data <= 4760) return 58;
		if (data <= 4880) return 59;
		if (data <= 5000) return 60;
		if (data <= 5130) return 61;
		if (data <= 5260) return 62;
		if (data <= 5410) return 63;
		if (data <= 5600) return 64;
		if (data <= 5710) return 65;
		if (data <= 5880) return 66;
		if (data <= 6060) return 67;
		if (data <= 6300) return 68;
		if (data <= 6450) return 69;
		if (data <= 6670) return 70;
		if (data <= 6900) return 71;
		if (data <= 7140) return 72;
		if (data <= 7410) return 73;
		if (data <= 7690) return 74;
		if (data <= 8000) return 75;
		if (data <= 8330) return 76;
		if (data <= 8700) return 77;
		if (data <= 9090) return 78;
		if (data <= 9520) return 79;
		if (data <= 10000) return 80;
		if (data <= 10530) return 81;
		if (data <= 11110) return 82;
		if (data <= 11760) return 83;
		if (data <= 12500) return 84;
		if (data <= 13330) return 85;
		if (data <= 14290) return 86;
		if (data <= 15000) return 87;
		return 40;
	}
	/// <summary>
	/// This is the reverse of GetWBGainIndex. Each index returns the upper bound of the bin that
	/// GetWBGainIndex maps to it. A round trip therefore rounds a value up to its bin edge: 4010
	/// gives 51, and 51 gives 4080. An index of 0 or less returns 2000, and an index above 87
	/// returns 40.
	/// </summary>
	private int DeWBGainIndex(Int32 data) {
		if (data <= 0) return 2000;
		if (data <= 1) return 2020;
		if (data <= 2) return 2040;
		if (data <= 3) return 2060;
		if (data <= 4) return 2080;
		if (data <= 5) return 2110;
		if (data <= 6) return 2130;
		if (data <= 7) return 2150;
		if (data <= 8) return 2170;
		if (data <= 9) return 2200;
		if (data <= 10) return 2220;
		if (data <= 11) return 2250;
		if (data <= 12) return 2270;
		if (data <= 13) return 2300;
		if (data <= 14) return 2330;
		if (data <= 15) return 2350;
		if (data <= 16) return 2380;
		if (data <= 17) return 2410;
		if (data <= 18) return 2440;
		if (data <= 19) return 2470;
		if (data <= 20) return 2500;
		if (data <= 21) return 2530;
		if (data <= 22) return 2560;
		if (data <= 23) return 2600;
		if (data <= 24) return 2630;
		if (data <= 25) return 2670;
		if (data <= 26) return 2700;
		if (data <= 27) return 2740;
		if (data <= 28) return 2780;
		if (data <= 29) return 2820;
		if (data <= 30) return 2860;
		if (data <= 31) return 2900;
		if (data <= 32) return 2940;
		if (data <= 33) return 2990;
		if (data <= 34) return 3030;
		if (data <= 35) return 3080;
		if (data <= 36) return 3130;
		if (data <= 37) return 3200;
		if (data <= 38) return 3230;
		if (data <= 39) return 3280;
		if (data <= 40) return 3330;
		if (data <= 41) return 3390;
		if (data <= 42) return 3450;
		if (data <= 43) return 3510;
		if (data <= 44) return 3570;
		if (data <= 45) return 3640;
		if (data <= 46) return 3700;
		if (data <= 47) return 3770;
		if (data <= 48) return 3850;
		if (data <= 49) return 3920;
		if (data <= 50) return 4000;
		if (data <= 51) return 4080;
		if (data <= 52) return 4170;
		if (data <= 53) return 4300;
		if (data <= 54) return 4350;
		if (data <= 55) return 4440;
		if (data <= 56) return 4550;
		if (data <= 57) return 4650;
		if (data <= 58) return 4760;
		if (data <= 59) return 4880;
		if (data <= 60) return 5000;
		if (data <= 61) return 5130;
		if (data <= 62) return 5260;
		if (data <= 63) return 5410;
		if (data <= 64) return 5600;
		if (data <= 65) return 5710;
		if (data <= 66) return 5880;
		if (data <= 67) return 6060;
		if (data <= 68) return 6300;
		if (data <= 69) return 6450;
		if (data <= 70) return 6670;
		if (data <= 71) return 6900;
		if (data <= 72) return 7140;
		if (data <= 73) return 7410;
		if (data <= 74) return 7690;
		if (data <= 75) return 8000;
		if (data <= 76) return 8330;
		if (data <= 77) return 8700;
		if (data <= 78) return 9090;
		if (data <= 79) return 9520;
		if (data <= 80) return 10000;
		if (data <= 81) return 10530;
		if (data <= 82) return 11110;
		if (data <= 83) return 11760;
		if (data <= 84) return 12500;
		if (data <= 85) return 13330;
		if (data <= 86) return 14290;
		if (data <= 87) return 15000;
		return 40;
	}
	private void tabPage4_Click(object sender, EventArgs e) { }

	/// <summary>
	/// Selecting tab 3 arms a single pan/tilt inquiry. UpdateAll clears the flag after one send, so
	/// each selection queries once.
	/// </summary>
	private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
		if (tabTest.SelectedIndex == 3)
			m_bPolling = true;
	}


	/// <summary>
	/// Every inquiry button passes 200 as its first argument and picks the item with its second.
	/// The tally inquiry below goes through SONY_VISCA_SEND instead.
	/// </summary>
	private void butInq_Zoom_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 0x0f, 0);
	}

	private void butInq_Zoom_Visca_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 3, 0);
	}

	private void butInq_Focus_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 116, 0);
	}

	private void butInq_AE_S_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 17, 0);
	}

	private void butInq_AE_B_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 18, 0);
	}

	private void butInq_AE_G_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 19, 0);
	}

	private void butInq_AE_I_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 20, 0);
	}

	private void butInq_WB_RG_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 21, 0);
	}

	private void butInq_WB_BG_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 22, 0);
	}

	private void butInq_WB_G_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 23, 0);
	}

	private void butInq_Tally_Click(object sender, EventArgs e) {
		SONY_VISCA_SEND(0x2, 0x01, 0);
	}

	private void butInq_PanTilt_Click(object sender, EventArgs e) {
		SONY_VISCA_SENDExControl(200, 0x00, 0);
	}

	private void butDir_PanTilt_Click(object sender, EventArgs e) {
		// Text that is no angle, or an angle past the count's range, sends nothing.
		try { butAbsoluteApply(); } catch (Exception) { return; }
		// After the absolute move is applied, the count is reset and timer2 is started. This makes
		// timer2 poll the position up to g_GetInterval_Wait_CNTSet times, one tick apart.
		SONY_VISCA_SENDExControl(200, 0x01, 0);
		g_GetInterval_Wait_CNT = 0;
		timer2.Interval = g_GetInterval_Wait_Time;
		timer2.Enabled = true;
	}

	private void butSetDegreeRelative_Click(object sender, EventArgs e) {
		// This is the relative-move version of the handler above. It uses the same reset and start
		// of timer2, so both kinds of move share one polling run.
		try { butRelativeApply(); } catch (Exception) { return; }
		SONY_VISCA_SENDExControl(200, 0x02, 0);
		g_GetInterval_Wait_CNT = 0;
		timer2.Interval = g_GetInterval_Wait_Time;
		timer2.Enabled = true;
	}

	private void timer2_Tick(object sender, EventArgs e) {
		// Polling after a move sends up to g_GetInterval_Wait_CNTSet pan/tilt inquiries, one per
		// tick. The angle boxes are disabled while polling, and are re-enabled and the timer is
		// stopped once the count is reached.
		if (g_GetInterval_Wait_CNTSet > g_GetInterval_Wait_CNT) {
			tGetPanAngle.Enabled = false;
			tGetTiltAngle.Enabled = false;
			g_GetInterval_Wait_CNT++;
			SONY_VISCA_SENDExControl(200, 0x0, 0);
		} else {
			tGetPanAngle.Enabled = true;
			tGetTiltAngle.Enabled = true;
			timer2.Enabled = false;
			g_GetInterval_Wait_CNT = 0;
		}

		// When both angle boxes show the same text as on the previous tick, the count jumps to
		// CNTSet − 2, so polling ends early. Example: with CNTSet 10 and CNT 3, CNT becomes 8; the
		// next two ticks send inquiries 9 and 10, and the tick after that stops the timer. The
		// stored text is cleared so that a match is counted only once.
		if ((m_old_strGetPanAngle == tGetPanAngle.Text) &&
			m_old_strGetTiltAngle == tGetTiltAngle.Text) {
			m_old_strGetPanAngle = "";
			m_old_strGetTiltAngle = "";
			if (g_GetInterval_Wait_CNTSet > (g_GetInterval_Wait_CNT + 2))
				g_GetInterval_Wait_CNT = g_GetInterval_Wait_CNTSet - 2;
		} else {
			m_old_strGetPanAngle = tGetPanAngle.Text;
			m_old_strGetTiltAngle = tGetTiltAngle.Text;
		}

	}

	private void picPan1_Click(object sender, EventArgs e) { }

	private void groupBox6_Enter(object sender, EventArgs e) { }

	private void checkSensor_CheckedChanged_1(object sender, EventArgs e) {
		// This handler only shows a notice for each state of the check box and sends nothing to
		// the device.
		if (checkSensor.Checked) {
			MessageBox.Show("If a dead lock occurs outside the limited range, forced operation is possible.", "Forced Driving",
			MessageBoxButtons.OK, MessageBoxIcon.Information);
		} else {
			MessageBox.Show("After recovery, you must reset the power supply.", "Forced Driving",
			MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	private void text_WBGain_VALUE_TextChanged(object sender, EventArgs e) {

	}

	private void UpdateAll(int iItem) {

		// The flag is cleared before the send, so each arming produces exactly one pan/tilt
		// inquiry even though timer3 calls this method on every tick. When the flag is clear,
		// m_Send_index is set back to 0.
		if (m_bPolling) {
			m_bPolling = false;
			SendSonyVISCA(0x00, 0x03, 0x39, 0x04, 0x50, 0xff, 0xff, 0xff, 0xff, 0xff); // PanTilt
		} else {
			m_Send_index = 0;
		}
	}

	private void groupBox5_Enter(object sender, EventArgs e) { }

	private void timer3_Tick(object sender, EventArgs e) {
		// UpdateAll runs on every tick, before the one-time find below.
		UpdateAll(m_SelectIndex);

		// The flag is cleared first so the delayed find runs once. Thread.Sleep blocks the UI
		// thread for the full second before Find_Click is called.
		if (b_init_Find) {
			b_init_Find = false;
			Thread.Sleep(1000);
			Find_Click(null, null);
		}
	}

	private void butPanRevSet_Click(object sender, EventArgs e) {
		// Each of these three handlers broadcasts its setting first and then calls SendVBOTFind.
		SetVBOTPanTiltReverse(true, checkPanRev.Checked);
		SendVBOTFind();
	}

	private void butTiltRevSet_Click(object sender, EventArgs e) {
		SetVBOTPanTiltReverse(false, checkTiltRev.Checked);
		SendVBOTFind();
	}

	private void butPanTiltChangeSet_Click(object sender, EventArgs e) {
		SetVBOTPanTiltChange(checkPanTiltChange.Checked);
		SendVBOTFind();
	}

	/// <summary>
	/// This broadcasts a pan or tilt reverse setting. bPanTilt chooses the command name, and
	/// bReverse becomes the text "true" or "false".
	/// </summary>
	private void SetVBOTPanTiltReverse(bool bPanTilt, bool bReverse) {
		try {
			// The MAC address is taken from the third column of the row that holds the first
			// selected cell. With no selection, the MAC is empty and the message has two spaces in
			// a row. A null cell Value throws, and the outer catch only logs it.
			int iRow = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
			string strMAC_ADD = "";
			if (iRow > 0) {
				var selectedRowIndex = dataGridView1.SelectedCells[0].RowIndex;
				strMAC_ADD = dataGridView1.Rows[selectedRowIndex].Cells[2].Value.ToString();
			}

			int PortNum = 3366;
			string strBroadCastIP = GetBroadcastIP();
			try {
				Application.DoEvents();
				// The field is set to null before the socket is built. If the constructor throws,
				// the catch then finds null and does not close a socket left from an earlier call.
				serverBroadcastFind = null;
				IPEndPoint IPSender = new IPEndPoint(IPAddress.Parse(strBroadCastIP), PortNum);	// IP, Port 
				serverBroadcastFind = new UdpClient(IPSender);
				serverBroadcastFind.EnableBroadcast = true;
				IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), PortNum);
				// The message format is "<command> <MAC> true|false" followed by a NUL terminator,
				// encoded as UTF-8.
				Byte[] senddata = Encoding.UTF8.GetBytes((bPanTilt ? "seltazo-set-PanReverse" : "seltazo-set-TiltReverse") + " " + strMAC_ADD + " " + (bReverse ? "true" : "false") + "\0");
				serverBroadcastFind.Send(senddata, senddata.Length, RemoteIpEndPoint);

				// After the send, the socket stays open for 50 ms under a wait cursor, and then it
				// is closed on the UI thread.
				Cursor.Current = Cursors.WaitCursor;
				Thread.Sleep(50);
				Cursor.Current = Cursors.Default;

				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(GetTimeString() + "PanReverse set End");
			} catch (Exception ex) {
				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(ex.Message);
			}
		} catch (Exception ex) {
			Console.WriteLine(ex.Message);
		}
	}

	/// <summary>
	/// This builds the same broadcast as the reverse setters, with the "seltazo-set-PanTiltChange"
	/// command.
	/// </summary>
	private void SetVBOTPanTiltChange(bool bChange) {
		try {
			int iRow = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
			string strMAC_ADD = "";
			if (iRow > 0) {
				var selectedRowIndex = dataGridView1.SelectedCells[0].RowIndex;
				strMAC_ADD = dataGridView1.Rows[selectedRowIndex].Cells[2].Value.ToString();
			}

			int PortNum = 3366;
			string strBroadCastIP = GetBroadcastIP();
			try {
				Application.DoEvents();
				serverBroadcastFind = null;
				IPEndPoint IPSender = new IPEndPoint(IPAddress.Parse(strBroadCastIP), PortNum);	// IP, Port 
				serverBroadcastFind = new UdpClient(IPSender);
				serverBroadcastFind.EnableBroadcast = true;
				IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), PortNum);
				// Only the command text differs from SetVBOTPanTiltReverse. The MAC lookup, socket
				// handling and error logging are the same.
				Byte[] senddata = Encoding.UTF8.GetBytes("seltazo-set-PanTiltChange" + " " + strMAC_ADD + " " + (bChange ? "true" : "false") + "\0");
				serverBroadcastFind.Send(senddata, senddata.Length, RemoteIpEndPoint);

				Cursor.Current = Cursors.WaitCursor;
				Thread.Sleep(50);
				Cursor.Current = Cursors.Default;

				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(GetTimeString() + "PanTiltChange set End");
			} catch (Exception ex) {
				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(ex.Message);
			}
		} catch (Exception ex) {
			Console.WriteLine(ex.Message);
		}
	}

	/// <summary>
	/// This builds the same broadcast, with the "seltazo-set-RunIn" command.
	/// </summary>
	private void SetVBOTQC(bool bChange) {
		try {
			int iRow = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
			string strMAC_ADD = "";
			if (iRow > 0) {
				var selectedRowIndex = dataGridView1.SelectedCells[0].RowIndex;
				strMAC_ADD = dataGridView1.Rows[selectedRowIndex].Cells[2].Value.ToString();
			}

			int PortNum = 3366;
			string strBroadCastIP = GetBroadcastIP();
			try {
				Application.DoEvents();
				serverBroadcastFind = null;
				IPEndPoint IPSender = new IPEndPoint(IPAddress.Parse(strBroadCastIP), PortNum);	// IP, Port 
				serverBroadcastFind = new UdpClient(IPSender);
				serverBroadcastFind.EnableBroadcast = true;
				IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), PortNum);
				// Only the command text and the log line differ from the reverse setter.
				Byte[] senddata = Encoding.UTF8.GetBytes("seltazo-set-RunIn " + strMAC_ADD + " " + (bChange ? "true" : "false") + "\0");
				serverBroadcastFind.Send(senddata, senddata.Length, RemoteIpEndPoint);

				Cursor.Current = Cursors.WaitCursor;
				Thread.Sleep(50);
				Cursor.Current = Cursors.Default;

				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(GetTimeString() + "seltazo-set-RunIn set End");
			} catch (Exception ex) {
				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(ex.Message);
			}
		} catch (Exception ex) {
			Console.WriteLine(ex.Message);
		}
	}

	/// <summary>
	/// This broadcasts the "seltazo-set-Fac" command with a MAC address and a hardware number
	/// instead of true/false.
	/// </summary>
	private void SetVBOTFAC() {
		try {
			int iRow = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
			string strMAC_ADD = "";
			if (iRow > 0) {
				var selectedRowIndex = dataGridView1.SelectedCells[0].RowIndex;
				strMAC_ADD = dataGridView1.Rows[selectedRowIndex].Cells[2].Value.ToString();
			} else {
				// Unlike the other setters, this one falls back to the MAC typed in textMacsetEdit
				// when no grid row is selected.
				strMAC_ADD = textMacsetEdit.Text;
			}

			int PortNum = 3366;
			string strBroadCastIP = GetBroadcastIP();
			try {
				Application.DoEvents();
				serverBroadcastFind = null;
				IPEndPoint IPSender = new IPEndPoint(IPAddress.Parse(strBroadCastIP), PortNum);	// IP, Port 
				serverBroadcastFind = new UdpClient(IPSender);
				serverBroadcastFind.EnableBroadcast = true;
				IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Parse("255.255.255.255"), PortNum);
				int eHWVer = 100;
				// Text of exactly three characters is parsed as the hardware number, and any other
				// length sends 101. The initial 100 is always overwritten. Three characters that
				// are not digits make Convert.ToInt32 throw; the inner catch then closes the
				// socket and nothing is sent.
				if (textHWVerEdit.TextLength == 3) {
					eHWVer = Convert.ToInt32(textHWVerEdit.Text);
				} else eHWVer = 101;

				Byte[] senddata = Encoding.UTF8.GetBytes("seltazo-set-Fac " + strMAC_ADD + " " + eHWVer.ToString() + "\0");
				serverBroadcastFind.Send(senddata, senddata.Length, RemoteIpEndPoint);
				Cursor.Current = Cursors.WaitCursor;
				Thread.Sleep(50);
				Cursor.Current = Cursors.Default;

				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(GetTimeString() + "seltazo-set-Fac set End");
			} catch (Exception ex) {
				if (serverBroadcastFind != null) serverBroadcastFind.Close();
				Console.WriteLine(ex.Message);
			}
		} catch (Exception ex) {
			Console.WriteLine(ex.Message);
		}
	}

	private void rPresetMode1_CheckedChanged(object sender, EventArgs e) {
		// WinForms raises CheckedChanged when Checked changes in either direction. Because this
		// handler does not test Checked, it sets the mode on both check and uncheck. Only the
		// branch that matches the new mode changes the button label.
		m_Preset_Mode = 0;
		if (m_Preset_Mode == 0) but_Preset_Mode.Text = "MOVE";
		if (m_Preset_Mode == 1) but_Preset_Mode.Text = "SAVE";
		if (m_Preset_Mode == 2) but_Preset_Mode.Text = "CLEAR";
		if (m_Preset_Mode == 3) but_Preset_Mode.Text = "SPEED";
	}

	private void rPresetMode2_CheckedChanged(object sender, EventArgs e) {
		// This is the same handler for mode 1, which labels the button "SAVE".
		m_Preset_Mode = 1;
		if (m_Preset_Mode == 0) but_Preset_Mode.Text = "MOVE";
		if (m_Preset_Mode == 1) but_Preset_Mode.Text = "SAVE";
		if (m_Preset_Mode == 2) but_Preset_Mode.Text = "CLEAR";
		if (m_Preset_Mode == 3) but_Preset_Mode.Text = "SPEED";
	}
}
