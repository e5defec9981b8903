using System.Net;
using System.Net.Sockets;
using System.Text;

namespace VbotFinder.Tests
{
    /// <summary>One test for each job of the program, through the window and the unit stand-in.</summary>
    [Collection("App")]
    public class JobTests
    {
        /// <summary>
        /// The exact row fore colours the window paints for units that answered and units that did
        /// not answer the tally inquiry.
        /// </summary>
        static readonly Color Green = Color.FromArgb(0, 200, 0), Red = Color.FromArgb(200, 0, 0);
        readonly App app;

        /// <summary>
        /// xUnit builds a new JobTests for each test but passes in the one App, so window state
        /// left by an earlier test is still there.
        /// </summary>
        public JobTests(App app)
        {
            this.app = app;
            // Waits up to 20 s for an enabled Find button and a non-empty grid. The result is
            // ignored because Settle, called next, asserts that the window became quiet.
            App.WaitFor(() => app.Ui(() => app.Get<Button>("Find").Enabled) && app.Rows().Count > 0, 20000);
            // Settle leaves no unsent status poll or position polling running, so a test's first
            // marked lines come only from its own steps.
            app.Settle();
        }

        /// <summary>Runs a find, during which 'during' is called once the units have been asked.</summary>
        string Find(Action during = null)
        {
            // Taking the mark before the click means the helper thread cannot miss a "get-seltazo"
            // line printed before it starts.
            int mark = app.Mark();
            // Answer blocks the test thread until the Find action and its message box have ended,
            // so anything sent during the search needs its own thread.
            var sender = new Thread(() =>
            {
                app.WaitLine(mark, "get-seltazo");
                during?.Invoke();
            });
            sender.Start();
            // Returns the title of the box the search ends with, or null when it ends with none.
            string box = app.Answer(() => app.Click("Find"));
            // Joining here means every injected datagram has been sent before the caller checks
            // the grid.
            sender.Join();
            return box;
        }

        static void SendToFinder(string text)
        {
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Parse("10.77.0.1"), 0)))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                udp.Send(data, data.Length, new IPEndPoint(IPAddress.Parse("10.77.0.1"), 3366));
            }
        }

        [Fact]
        public void Find_ListsEachUnitOnceAndColoursTheTallyAnswer()
        {
            string quiet = "seltazo:{\"hostname\":\"QUIET\",\"mac\":\"00-50-c2-6e-90-09\",\"ip\":\"10.77.0.9\",\"dhcp\":\"false\",\"xcIp\":\"10.77.0.200\",\"xcPort\":\"0080\",\"xcActive\":\"2\",\"VBOTVer\":\"1.0\",\"LimitPan\":\"90\",\"LimitTiltDown\":\"20\"}";
            string box = Find(() =>
            {
                SendToFinder(quiet);
                SendToFinder(quiet); // the same unit twice is listed once
                // Adding "Extra" makes eleven fields. The expected box below reports that count,
                // so this answer is rejected and not listed.
                SendToFinder(quiet.Replace("}", ",\"Extra\":\"1\"}"));
            });
            Assert.Equal("Data Length Error Data Length[11]", box);

            var rows = app.Rows();
            Assert.Equal(5, rows.Count);
            // The QUIET answer gave its MAC with dashes, yet the grid lists it in the colon form,
            // and only once despite the repeated send.
            Assert.Equal(new[] { "00:50:c2:6e:90:01", "00:50:c2:6e:90:02", "00:50:c2:6e:90:03", "00:50:c2:6e:90:04", "00:50:c2:6e:90:09" }, rows.Select(r => r[2]).OrderBy(m => m));
            var a = rows[app.RowOf("00:50:c2:6e:90:01")];
            // Columns run name, IP, MAC, DHCP, XC address, XC port, XC active, version, pan limit
            // and tilt limit, then three flag columns.
            Assert.Equal(new[] { "VBOT-A", "10.77.0.2", "00:50:c2:6e:90:01", "false", "10.77.0.200", "0080", "0", "2.2.5", "150", "30", "false", "false", "false" }, a.Take(13));
            Assert.Equal("false", rows[app.RowOf("00:50:c2:6e:90:02")][11]);
            Assert.Null(rows[app.RowOf("00:50:c2:6e:90:02")][12]);
            // QUIET sent xcActive "2", which the grid shows as "Palco-D", while VBOT-A's "0" is
            // shown as "0".
            Assert.Equal("Palco-D", rows[app.RowOf("00:50:c2:6e:90:09")][6]);
            Assert.Null(rows[app.RowOf("00:50:c2:6e:90:09")][10]);

            // Waits until VBOT-C's row has turned green, then checks the rows that answered before
            // it without waiting.
            Assert.True(app.WaitUi(() => app.RowColor(app.RowOf("00:50:c2:6e:90:03")) == Green));
            Assert.Equal(Green, app.RowColor(app.RowOf("00:50:c2:6e:90:01")));
            Assert.Equal(Green, app.RowColor(app.RowOf("00:50:c2:6e:90:02")));
            Thread.Sleep(500);
            Assert.Equal(Red, app.RowColor(app.RowOf("00:50:c2:6e:90:09")));

            // A row with no address before the answering one does not keep it red.
            int last = new[] { "01", "02", "03", "04" }.Select(m => app.RowOf("00:50:c2:6e:90:" + m)).Max();
            // Empties row 0's address and paints the last answering row red by hand, so turning
            // green again can only come from the tally inquiry sent below.
            app.Ui(() =>
            {
                app.Get<DataGridView>("dataGridView1").Rows[0].Cells[1].Value = null;
                app.Get<DataGridView>("dataGridView1").Rows[last].DefaultCellStyle.ForeColor = Red;
            });
            // butInq_Tally asks the unit whose address is in textHOST_IP.
            app.Type("textHOST_IP", rows[last][1]);
            app.Click("butInq_Tally");
            Assert.True(app.WaitUi(() => app.RowColor(last) == Green));
        }

        [Fact]
        public void SelectUnit_FillsTheFieldsAndPollsTheCamera()
        {
            // A fresh find fills the grid, so VBOT-A has a row to select.
            Find();
            int row = app.RowOf("00:50:c2:6e:90:01");
            int mark = app.Mark();
            // Clearing the tally picture lets the Same check at the end show that this selection's
            // poll set it.
            app.Ui(() => app.Get<PictureBox>("picTally").Image = null);
            app.SelectRow(row);

            Assert.Equal("VBOT-A", app.Text("textHOST_Name"));
            Assert.Equal("10.77.0.2", app.Text("textHOST_IP"));
            Assert.Equal("10.77.0.200", app.Text("textXC_IP"));
            Assert.Equal("0080", app.Text("textXCPort"));
            Assert.Equal("150", app.Text("comComboLimit"));
            Assert.Equal("30", app.Text("comComboLimit1"));
            Assert.Equal("2.2.5", app.Text("strVersion"));
            Assert.Equal("Status : Lanc", app.Text("label_ExPort"));
            Assert.True(app.Ui(() => app.Get<CheckBox>("checkPanTiltChange").Enabled));
            app.WaitLine(mark, "10.77.0.2 from 10.77.0.1");
            app.WaitLine(mark, "81 09 7E 01 0A FF");

            // The next timer3 tick asks for the 49-byte status.
            app.WaitLine(mark, "81 39 04 50 FF", 3000);
            // Waits for the status answer to fill the fields. The other fields are then read
            // without waiting because the same answer filled them.
            Assert.True(app.WaitUi(() => app.Get<TextBox>("text_Focus_XF605_VALUE").Text == "1024"));
            Assert.Equal("570", app.Text("text_Zoom_VALUE"));
            Assert.Equal("1/60", app.Text("cb_AE_Shutter"));
            Assert.Equal("F3.4", app.Text("cb_AE_Diaphragm"));
            Assert.Equal("7", app.Text("cb_AE_Level"));
            Assert.Equal("0dB", app.Text("cb_AE_Gain"));
            Assert.Equal("Limit 3dB", app.Text("LabAE_ISOGainLimitMax"));
            Assert.Equal("5000", app.Text("text_WBGain_VALUE"));
            Assert.Equal("40", app.Text("cb_WB_RGain"));
            Assert.Equal("45", app.Text("cb_WB_BGain"));
            // The angles are shown with a trailing space, so the expected text keeps it.
            Assert.Equal("0.00 ", app.Text("tGetPanAngle"));
            Assert.Equal("0.00 ", app.Text("tGetTiltAngle"));
            Assert.Equal("auto", app.Text("label12"));
            Assert.Equal("auto", app.Text("label11"));
            Assert.Equal("auto", app.Text("label13"));
            Assert.Equal(Color.AliceBlue, app.Ui(() => app.Get<Button>("butDir_Focus").BackColor));
            // srcNBOT_Status2 is also the picture that follows a tally off in
            // TallyHomeAndReset_ReachTheUnit.
            Assert.Same(app.Get<Bitmap>("srcNBOT_Status2"), app.Ui(() => app.Get<PictureBox>("picTally").Image));
        }

        [Fact]
        public void UnitSettings_AreBroadcastAndShownByTheNextFind()
        {
            const string d = "00:50:c2:6e:90:04";
            Find();
            app.SelectRow(app.RowOf(d));
            int mark = app.Mark();

            // Index 0 of the pan limit list is sent as "090", and index 3 of the tilt limit list
            // as "035". The grid shows both later as "90" and "35".
            app.Ui(() => app.Get<ComboBox>("comComboLimit").SelectedIndex = 0);
            app.Click("butLimitSet");
            app.WaitLine(mark, "changed limitPan -> 090");
            app.Ui(() => app.Get<ComboBox>("comComboLimit1").SelectedIndex = 3);
            app.Click("butLimitTiltSet");
            app.WaitLine(mark, "changed limitTilt -> 035");

            // Before each flag change the row is selected again, which fills the edit fields from
            // the grid row, so each set starts from the row's current values.
            foreach (var (check, button) in new[] { ("checkPanRev", "butPanRevSet"), ("checkTiltRev", "butTiltRevSet"), ("checkPanTiltChange", "butPanTiltChangeSet") })
            {
                app.SelectRow(app.RowOf(d));
                app.Ui(() => app.Get<CheckBox>(check).Checked = true);
                app.Click(button);
            }
            // Only the last of the three flag sets is awaited. The grid check below covers all
            // three.
            app.WaitLine(mark, "changed PanTiltChange -> true");

            app.SelectRow(app.RowOf(d));
            app.Type("textHOST_Name", "CAM-1");
            // The DHCP flag is sent with the host name change and shows later as "true" in the
            // grid's DHCP column.
            app.Ui(() => app.Get<CheckBox>("checkDHCP").Checked = true);
            app.Click("but_HOST_NameSet");
            app.WaitLine(mark, "changed hostname -> CAM-1");

            app.SelectRow(app.RowOf(d));
            app.Type("textXC_IP", "10.77.0.210");
            app.Type("textXCPort", "81");
            app.Ui(() => app.Get<CheckBox>("checkPalcoDActive").Checked = true);
            app.Click("but_PalcoD_set");
            app.WaitLine(mark, "changed xcip -> 2,0,0 0081 10.77.0.210");

            // The grid row takes the new values without a further find: name, DHCP, XC address,
            // port, active "2", both limits and all three flags.
            Assert.Equal(new[] { "CAM-1", "10.77.0.5", d, "true", "10.77.0.210", "0081", "2", "3.0.0", "90", "35", "true", "true", "true" },
                app.Rows()[app.RowOf(d)].Take(13));
            // Each change was addressed to VBOT-D alone. No other unit reported a change during
            // this test.
            Assert.DoesNotContain(app.Lines(mark), l => l.Contains("changed") && !l.StartsWith("10.77.0.5"));
        }

        [Fact]
        public void NetworkCard_UpdateReReadsAddressesAndRestartsListening()
        {
            // The listening socket is read before and after the update. The update must replace it
            // with a new object.
            var before = app.Get<Socket>("serverSocket");
            app.Click("butLocalIP_update");
            Assert.Contains("10.77.0.1", app.Ui(() => app.Get<ComboBox>("cbNetworkSel").Items.Cast<object>().Select(i => i.ToString()).ToList()));
            var after = app.Get<Socket>("serverSocket");
            Assert.NotSame(before, after);

            // The new socket hears the unit's answer.
            app.Ui(() => app.Get<PictureBox>("picTally").Image = null);
            app.Type("textHOST_IP", "10.77.0.3");
            app.Click("butInq_Tally");
            Assert.True(app.WaitUi(() => app.Get<PictureBox>("picTally").Image != null));
        }

        [Fact]
        public void Firmware_FileIsCopiedBesideTheProgramAndHandedToTheLoader()
        {
            // The firmware file lives in a temp folder, so the copy beside the program can only
            // come from the program.
            string dir = Path.Combine(Path.GetTempPath(), "vbot-fw");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "vbot_fw_test.bin"), "firmware");
            string beside = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vbot_fw_test.bin");
            // Deleting the copy first means File.Exists below proves it was copied in this run.
            File.Delete(beside);
            // Mono's file dialog opens in the last folder it used, else on the desktop, and refuses
            // Open with a box when that folder does not exist.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));

            app.Type("textHOST_IP", "10.77.0.20");
            app.Answer(() => app.Click("butFileSelect"), "Open", dialog =>
            {
                // The file dialog's editable combo box is its file name field. Putting the full
                // path there makes Open pick the file in any folder.
                App.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(dir, "vbot_fw_test.bin");
            });
            Assert.Equal("vbot_fw_test.bin", app.Text("textUpdateFile"));
            Assert.True(File.Exists(beside));
            Assert.True(app.Ui(() => app.Get<Button>("buttUpdate").Enabled));

            // The batch file is written to the current directory. Deleting it first means the line
            // read below comes from this click.
            File.Delete("Seltazo_VBOT.bat");
            // The update asks first with a box titled "VBOT Reset", and answering Yes writes the
            // batch file.
            Assert.Equal("VBOT Reset", app.Answer(() =>
            {
                try { app.Click("buttUpdate"); }
                catch (Exception) { } // Mono has no shell to start the .bat
            }, "Yes"));
            Assert.Equal("@bec-vbot-loader.exe  -m udp -p \"10.77.0.20\" -f  \"vbot_fw_test.bin\" 1", File.ReadAllLines("Seltazo_VBOT.bat")[0]);
        }
        [Fact]
        public void Connect_PointsSendsAtTheUnit()
        {
            app.Connect("10.77.0.3");
            // The window title shows the connected address and port 52381.
            Assert.EndsWith("(10.77.0.3:52381)", app.Ui(() => app.Form.Text));
            int mark = app.Mark();
            app.Click("butHome");
            app.WaitLine(mark, "10.77.0.3 changed pan/tilt home");
        }

        [Fact]
        public void TallyHomeAndReset_ReachTheUnit()
        {
            app.Connect("10.77.0.3");
            // Both pairs of tally buttons are checked the same way.
            foreach (var (on, off) in new[] { ("TallyOn", "TallyOff"), ("TallyOn1", "TallyOff1") })
            {
                int mark = app.Mark();
                app.Click(on);
                app.WaitLine(mark, "changed tally on");
                app.WaitLine(mark, "81 09 7E 01 0A FF");
                // After each tally change the program sends the inquiry and shows the picture that
                // goes with the unit's answer.
                Assert.True(app.WaitUi(() => app.Get<PictureBox>("picTally").Image == app.Get<Bitmap>("srcNBOT_Status3")));
                mark = app.Mark();
                app.Click(off);
                app.WaitLine(mark, "changed tally off");
                app.WaitLine(mark, "81 09 7E 01 0A FF");
                Assert.True(app.WaitUi(() => app.Get<PictureBox>("picTally").Image == app.Get<Bitmap>("srcNBOT_Status2")));
                // After the off click, exactly two received packets carry these bytes, so the
                // inquiry is sent once and not repeated.
                Assert.Equal(2, app.Lines(mark).Count(l => l.Contains("from") && l.Contains("7E 01 0A")));
            }

            int m = app.Mark();
            app.Click("butHome");
            app.WaitLine(m, "81 01 06 04 FF");
            m = app.Mark();
            // Answering No must send nothing. The pause gives any stray reset packet time to
            // arrive before the check.
            Assert.Equal("VBOT Reset", app.Answer(() => app.Click("butReset"), "No"));
            Thread.Sleep(300);
            Assert.DoesNotContain(app.Lines(m), l => l.Contains("81 01 06 05 FF"));
            Assert.Equal("VBOT Reset", app.Answer(() => app.Click("butReset"), "Yes"));
            app.WaitLine(m, "changed pan/tilt reset");
        }

        [Fact]
        public void PanTiltPad_DrivesByDistanceFromTheCentreAndStopsOnRelease()
        {
            app.Connect("10.77.0.3");
            // Tab page 1 holds the pan/tilt pad, and MousePanel only drives while its page is
            // shown.
            app.Ui(() => app.Get<TabControl>("tabTest").SelectedIndex = 1);
            int mark = app.Mark();
            // Pressing at 100,100 and moving left to 16,100 drives one way. Moving to 150,20 sends
            // a different packet. Releasing sends the stop packet.
            app.Raise("MousePanel", "OnMouseDown", App.Mouse(100, 100));
            app.Raise("MousePanel", "OnMouseMove", App.Mouse(16, 100));
            app.WaitLine(mark, "81 01 06 01 13 08 01 02 FF");
            app.Raise("MousePanel", "OnMouseMove", App.Mouse(150, 20));
            app.WaitLine(mark, "81 01 06 01 18 12 02 01 FF");
            app.Raise("MousePanel", "OnMouseUp", App.Mouse(150, 20));
            app.WaitLine(mark, "81 01 06 01 18 18 03 03 FF");

            // Forced driving switches the flag byte, with a notice each way.
            Assert.Equal("Forced Driving", app.Answer(() => app.Get<CheckBox>("checkSensor").Checked = true));
            mark = app.Mark();
            app.Raise("MousePanel", "OnMouseDown", App.Mouse(100, 100));
            app.Raise("MousePanel", "OnMouseMove", App.Mouse(16, 100));
            app.Raise("MousePanel", "OnMouseUp", App.Mouse(16, 100));
            app.WaitLine(mark, "81 01 06 09 13 08 01 02 FF");
            app.WaitLine(mark, "81 01 06 09 18 18 03 03 FF");
            // Unchecking also opens a notice and puts normal driving back for later tests.
            Assert.Equal("Forced Driving", app.Answer(() => app.Get<CheckBox>("checkSensor").Checked = false));
        }

        [Fact]
        public void Presets_MoveSaveClearAndSpeedByMode()
        {
            app.Connect("10.77.0.4");
            // Checking the second preset radio button switches the mode button's label to SAVE.
            app.Ui(() => app.Get<RadioButton>("rPresetMode2").Checked = true);
            Assert.Equal("SAVE", app.Text("but_Preset_Mode"));
            app.Type("tGetPanAngle", "10");
            app.Type("tGetTiltAngle", "-5");
            int mark = app.Mark();
            app.Click("butDir_PanTilt");
            app.WaitLine(mark, "pan/tilt absolute 333/-167");
            app.Click("butPreset3");
            app.WaitLine(mark, "preset 2 saved");
            // Going home first means the recall below has to move the unit back to 333/-167.
            app.Click("butHome");

            // Three clicks on the mode button step round from SAVE to MOVE, and also move the
            // radio buttons.
            app.Click("but_Preset_Mode");
            app.Click("but_Preset_Mode");
            app.Click("but_Preset_Mode");
            Assert.Equal("MOVE", app.Text("but_Preset_Mode"));
            Assert.True(app.Ui(() => app.Get<RadioButton>("rPresetMode1").Checked));
            app.Click("butPreset3");
            app.WaitLine(mark, "preset 2 recalled: pan/tilt 333/-167");

            // From MOVE, three more clicks reach SPEED.
            app.Click("but_Preset_Mode");
            app.Click("but_Preset_Mode");
            app.Click("but_Preset_Mode");
            Assert.Equal("SPEED", app.Text("but_Preset_Mode"));
            // Cancelling the speed box sends nothing. The Single check below confirms that only
            // the OK answer sent a speed packet.
            Assert.Equal("Preset Speed", app.Answer(() => app.Click("butPreset9"), "Cancel"));
            Assert.Equal("Preset Speed", app.Answer(() => app.Click("butPreset9"), "OK",
                dialog => App.All(dialog).OfType<NumericUpDown>().Single().Value = 5));
            app.WaitLine(mark, "preset 8 speed 5");
            Assert.Single(app.Lines(mark), l => l.Contains("7E 01 0B"));

            app.Ui(() => app.Get<RadioButton>("rPresetMode3").Checked = true);
            Assert.Equal("CLEAR", app.Text("but_Preset_Mode"));
            app.Click("butPreset3");
            app.WaitLine(mark, "preset 2 cleared");
            // Sets the preset mode back to MOVE for later tests.
            app.Ui(() => app.Get<RadioButton>("rPresetMode1").Checked = true);
        }

        [Fact]
        public void Sliders_DriveZoomFocusExposureAndWhiteBalance()
        {
            app.Connect("10.77.0.3");
            // Tab page 2 holds the sliders.
            app.Ui(() => app.Get<TabControl>("tabTest").SelectedIndex = 2);
            int mark = app.Mark();
            app.Raise("panel_ZOOM_Control", "OnMouseDown", App.Mouse(15, 70));
            app.Raise("panel_ZOOM_Control", "OnMouseMove", App.Mouse(15, 105));
            app.WaitLine(mark, "changed zoom drive -400");
            app.Raise("panel_ZOOM_Control", "OnMouseUp", App.Mouse(15, 105));
            app.WaitLine(mark, "changed zoom drive 0");

            app.Raise("panel_FOCUS_Control", "OnMouseDown", App.Mouse(70, 15));
            // Dragging the focus knob from x 70 left to 20 sends a focus packet, and releasing
            // reports drive 0.
            app.Raise("panel_FOCUS_Control", "OnMouseMove", App.Mouse(20, 15));
            app.WaitLine(mark, "81 01 04 08 25 FF");
            app.Raise("panel_FOCUS_Control", "OnMouseUp", App.Mouse(20, 15));
            app.WaitLine(mark, "changed focus drive 0");

            // timer1 repeats the step while the knob is held off centre.
            foreach (var (panel, x, packet) in new[] { ("panel_AE_Control", 120, "81 01 04 0B 02 FF"),
                ("panel_WB_R_Control", 20, "81 01 04 03 03 FF"), ("panel_WB_B_Control", 120, "81 01 04 35 16 FF") })
            {
                mark = app.Mark();
                app.Raise(panel, "OnMouseDown", App.Mouse(70, 15));
                app.Raise(panel, "OnMouseMove", App.Mouse(x, 15));
                // At least two copies of the packet show that timer1 repeats the step while the
                // knob is held.
                Assert.True(App.WaitFor(() => app.Lines(mark).Count(l => l.Contains(packet)) >= 2, 5000), packet);
                app.Raise(panel, "OnMouseUp", App.Mouse(x, 15));
                // The first 300 ms lets a tick already under way arrive before the mark. The next
                // 600 ms must then pass with no copy.
                Thread.Sleep(300);
                int stopped = app.Mark();
                Thread.Sleep(600);
                Assert.DoesNotContain(app.Lines(stopped), l => l.Contains(packet));
            }

            // Codes 7 and 8 step the gain limit, not the gain.
            app.Call("SetUpDownCommand", (byte)7);
            // The flags are read before SetUpDownCommand(0) runs, because that call changes them
            // again.
            var flags = new[] { app.Get<bool>("m_AE_GAIN_LIMIT_COMMAND_UP"), app.Get<bool>("m_AE_GAIN_COMMAND_UP") };
            app.Call("SetUpDownCommand", (byte)0);
            Assert.Equal(new[] { true, false }, flags);
        }

        [Fact]
        public void ModeButtons_SetTheCameraModesShownByThePoll()
        {
            app.Connect("10.77.0.4");
            // Each set of buttons is awaited click by click, and then the status is asked for
            // once.
            void ClickAndPoll(params (string button, string change)[] steps)
            {
                int mark = app.Mark();
                foreach (var (button, change) in steps)
                {
                    app.Click(button);
                    app.WaitLine(mark, "10.77.0.4 changed " + change);
                }
                mark = app.Mark();
                // Showing page 0 and then page 3 makes the direct values page ask for the status
                // again.
                app.ShowTab(0);
                app.ShowTab(3);
                app.WaitLine(mark, "10.77.0.4 replied: 01 11 00 29", 3000);
            }

            ClickAndPoll(("butFOCUS_AUTO", "focus mode 2"), ("butFOCUS_OnShot", "focus one push"), ("butAE_AUTO", "AE mode 0"),
                ("butWB_AUTO", "WB mode 0"), ("butAWB_HoldOn", "WB mode 8 (hold on)"), ("butAWB_HoldOff", "WB mode 7"));
            // Focus and exposure show "auto", and white balance shows "hold off" after the
            // hold-off button.
            Assert.Equal(new[] { "auto", "auto", "hold off" }, new[] { app.Text("label12"), app.Text("label11"), app.Text("label13") });
            Assert.Equal(Color.AliceBlue, app.Ui(() => app.Get<Button>("butM_M").BackColor));

            // The manual modes turn the labels into ranges and butM_M and butDir_WB_Gain
            // AntiqueWhite, where butM_M was AliceBlue in the auto modes.
            ClickAndPoll(("butFOCUS_MANUAL", "focus mode 3"), ("butAE_MANUAL", "AE mode 3"), ("butWB_MANUAL", "WB mode 5"));
            Assert.Equal(new[] { "80~2000", "1/4~1/2000", "2000~15000" }, new[] { app.Text("label12"), app.Text("label11"), app.Text("label13") });
            Assert.Equal(Color.AntiqueWhite, app.Ui(() => app.Get<Button>("butM_M").BackColor));
            Assert.Equal(Color.AntiqueWhite, app.Ui(() => app.Get<Button>("butDir_WB_Gain").BackColor));
        }

        [Fact]
        public void MotorButtons_ReachTheUnit()
        {
            app.Connect("10.77.0.4");
            int start = app.Mark();
            foreach (var (button, packet) in new[] {
                ("button1", "81 01 04 3F 22 7F FF"), ("button2", "81 01 04 3F 23 7F FF"), ("button3", "81 01 06 06 10 FF"),
                ("butM_U", "81 01 7E 01 02 30 02 FF"), ("butM_D", "81 01 7E 01 02 30 03 FF"), ("butM_L", "81 01 7E 01 02 30 04 FF"),
                ("butM_R", "81 01 7E 01 02 30 05 FF"), ("butM_M", "81 01 06 06 02 FF"), ("butM_E", "81 01 7E 01 02 00 01 FF"),
                ("butM_C", "81 11 06 06 03 FF") })
            {
                int mark = app.Mark();
                // Press raises MouseDown, Click and MouseUp in turn, as a real mouse click does.
                app.Press(button);
                app.WaitLine(mark, packet);
            }
            // The mouse events around these clicks must not start a pan/tilt drive.
            Assert.DoesNotContain(app.Lines(start), l => l.Contains("pan/tilt drive"));
        }

        [Fact]
        public void DirectValues_AreSentAndReadBack()
        {
            app.Connect("10.77.0.3");
            // Showing the tab asks for the status once; the values are typed after it has filled them.
            int mark = app.Mark();
            // The status answer fills the fields first, so it cannot overwrite the values typed
            // below.
            app.ShowTab(0);
            app.ShowTab(3);
            app.WaitLine(mark, "81 39 04 50 FF", 3000);
            // butDirZoom sends 3935 as 8192, and butDirZoomVisca sends 7300 as 16384.
            app.Type("text_Zoom_VALUE", "3935");
            app.Click("butDirZoom");
            app.WaitLine(mark, "10.77.0.3 changed zoom 8192");
            app.Type("text_Zoom_VALUE", "7300");
            app.Click("butDirZoomVisca");
            app.WaitLine(mark, "10.77.0.3 changed zoom 16384");
            app.Type("text_Zoom_VALUE", "0");
            // The zoom inquiry must put the last set value, 7300, back into the field cleared to
            // 0.
            app.Click("butInq_Zoom_Visca");
            Assert.True(app.WaitUi(() => app.Get<TextBox>("text_Zoom_VALUE").Text == "7300"));

            app.Type("text_Focus_XF605_VALUE", "1000");
            app.Click("butDir_Focus");
            app.WaitLine(mark, "changed focus 1000");
            foreach (var (combo, index, button, change) in new[] {
                ("cb_AE_Shutter", 9, "butDir_AE_Shutter", "shutter 9"), ("cb_AE_Level", 12, "butDir_AE_Brightness", "brightness 12"),
                ("cb_AE_Gain", 5, "butDir_AE_Gain", "gain 5"), ("cb_AE_Diaphragm", 14, "butDir_AE_IRIS", "iris 14"),
                ("cb_WB_RGain", 77, "butDir_WB_RGain", "R gain 77"), ("cb_WB_BGain", 66, "butDir_WB_BGain", "B gain 66") })
            {
                // Each combo box's index is sent as it stands. Shutter index 9 is read back as
                // "1/1000" and R gain index 77 as "77".
                app.Ui(() => app.Get<ComboBox>(combo).SelectedIndex = index);
                app.Click(button);
                app.WaitLine(mark, "10.77.0.3 changed " + change);
            }
            app.Type("text_WBGain_VALUE", "5000");
            app.Click("butDir_WB_Gain");
            // 5000 K is sent as Kelvin index 60.
            app.WaitLine(mark, "Kelvin index 60");
            // Text that is no number sends nothing.
            int typo = app.Mark();
            app.Type("text_Zoom_VALUE", "x");
            app.Click("butDirZoom");
            app.Type("tGetPanAngle", "x");
            app.Click("butDir_PanTilt");
            Thread.Sleep(300);
            Assert.DoesNotContain(app.Lines(typo), l => l.Contains("10.77.0.3 from"));

            // Absolute and relative moves, followed by position polling.
            app.Type("tGetPanAngle", "20");
            app.Type("tGetTiltAngle", "10");
            app.Click("butDir_PanTilt");
            // 20 and 10 degrees become 667 and 333, and the absolute move starts position polling.
            app.WaitLine(mark, "pan/tilt absolute 667/333");
            app.WaitLine(mark, "81 09 06 12 FF");
            app.Type("textRel_Pan", "-30");
            app.Type("textRel_Tilt", "0");
            // A relative pan of -30 from 20 goes to -10 degrees, or -333, while tilt stays at 333.
            // The polled position is then read back as -9.99 and 9.99.
            app.Click("butSetDegreeRelative");
            app.WaitLine(mark, "pan/tilt relative to -333/333");
            Assert.True(app.WaitUi(() => app.Get<TextBox>("tGetPanAngle").Text == "-9.99 "));
            Assert.Equal("9.99 ", app.Text("tGetTiltAngle"));

            // Selecting the tab again polls the status again, once.
            app.ShowTab(0);
            mark = app.Mark();
            app.ShowTab(3);
            app.WaitLine(mark, "81 39 04 50 FF", 3000);
            // The new status poll shows the focus, shutter and R gain just set.
            Assert.True(app.WaitUi(() => app.Get<TextBox>("text_Focus_XF605_VALUE").Text == "1000"));
            Assert.Equal("1/1000", app.Text("cb_AE_Shutter"));
            Assert.Equal("77", app.Text("cb_WB_RGain"));
            // After 2.5 s there must still be exactly one status request, so showing the tab asks
            // once and does not keep polling.
            Thread.Sleep(2500);
            Assert.Single(app.Lines(mark), l => l.Contains("81 39 04 50 FF"));

            // Two replies that arrive while the window is busy are each read as it was sent.
            app.Type("text_Zoom_VALUE", "0");
            // Keeping the UI thread busy for a second makes both replies arrive before either is
            // read.
            app.Form.BeginInvoke(new Action(() => Thread.Sleep(1000)));
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Parse("10.77.0.1"), 0)))
                foreach (var reply in new[] { new byte[] { 0x04, 0x90, 0x50, 0x04, 0, 0, 0, 0xFF }, new byte[] { 0x0B, 0x90, 0x50, 0, 0x08, 0, 0, 0xFF } })
                {
                    // Each reply body follows the same seven-byte header and goes to the finder's
                    // port 52381 on the host address.
                    byte[] frame = new byte[] { 1, 0x11, 0, 7, 0, 0, 0 }.Concat(reply).ToArray();
                    udp.Send(frame, frame.Length, new IPEndPoint(IPAddress.Parse("10.77.0.1"), 52381));
                }
            // Focus must read 2048 and zoom must read 7300, which holds only if each reply was
            // read with its own body.
            Assert.True(app.WaitUi(() => app.Get<TextBox>("text_Focus_XF605_VALUE").Text == "2048"));
            Assert.Equal("7300", app.Text("text_Zoom_VALUE"));
        }

        [Fact]
        public void ServoTorque_AutoCheckAndValue()
        {
            app.Connect("10.77.0.3");
            int mark = app.Mark();
            // The auto check state is sent when its button is clicked, once on and once off.
            app.Ui(() => app.Get<CheckBox>("checkServoTorqueAutoCheck").Checked = true);
            app.Click("butcheckServoTorqueAutoCheck");
            app.WaitLine(mark, "servo torque auto check on");
            app.Ui(() => app.Get<CheckBox>("checkServoTorqueAutoCheck").Checked = false);
            app.Click("butcheckServoTorqueAutoCheck");
            app.WaitLine(mark, "servo torque auto check off");
            // The torque value is sent as typed.
            app.Type("textServoTorque", "850");
            app.Click("butServoTorqueSet");
            app.WaitLine(mark, "changed servo torque 850");
        }

        [Fact]
        public void CameraNetwork_SearchSetAndInquiries()
        {
            Find();
            app.SelectRow(app.RowOf("00:50:c2:6e:90:03"));
            int mark = app.Mark();
            // button6 broadcasts a network inquiry from port 52380, and VBOT-C's camera replies
            // with its MAC in upper case.
            app.Click("button6");
            app.WaitLine(mark, "52380 from 10.77.0.1:52380: ENQ:network");
            app.WaitLine(mark, "52380 10.77.0.4 replied: \u0002MAC:00-50-C2-6E-90-03");

            app.Type("textSony_IP", "10.77");
            // An incomplete address opens an error box and sends nothing.
            Assert.Equal("Set vBOT Error", app.Answer(() => app.Click("button8")));
            app.Type("textSony_IP", "10.77.0.150");
            app.Click("button8");
            // The camera network is sent only to the selected unit's address, 10.77.0.4. The check
            // below confirms that VBOT-A got none.
            app.WaitLine(mark, "10.77.0.4 changed camera network -> 10.77.0.150 255.255.255.0 10.77.0.1 VBOT2");
            Assert.DoesNotContain(app.Lines(mark), l => l.Contains("10.77.0.2 changed camera network"));

            foreach (var (button, packet) in new[] { ("button4", "81 01 00 01 FF"), ("button5", "81 09 00 02 FF"), ("button11", "81 09 04 00 FF") })
            {
                // These buttons are pressed with the mouse too, and must not start a pan/tilt
                // drive either.
                app.Press(button);
                app.WaitLine(mark, packet);
            }
            Assert.DoesNotContain(app.Lines(mark), l => l.Contains("pan/tilt drive"));
        }
    }
}
