// Stand-in for one VBOT unit and its camera (see Program.cs): the state that the program's
// commands set, and the replies built from it.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace VbotDevice
{
    internal class Unit
    {
        public Socket SettingsSocket, CameraSocket, ViscaSocket;
        public string Ip, Hostname, Mac, Version;
        public int Layout;

        // Unit settings (port 3366)
        bool dhcp = false;
        string xcIp = "10.77.0.200", xcPort = "0080";
        int xcActive = 0, limitPan = 150, limitTilt = 30, hwVersion = 100;
        bool panReverse, tiltReverse, panTiltChange, runIn;

        // Camera network (port 52380)
        string camIp, camMask = "255.255.255.0", camGateway, camName = "CAM";

        // Camera and head (port 52381)
        bool tally;
        int pan, tilt, panDrive, tiltDrive;                // counts; drive = counts per step
        int zoom, zoomDrive, focus = 0x400, focusDrive;    // zoom: VISCA count 0..16384
        int focusMode = 2, aeMode = 0, wbMode = 0;         // 2 auto / 3 manual; AE 0/3/11/10; WB 0/5/7/8
        int shutter = 4, iris = 10, level = 7, gain = 2, isoLimit = 12, kelvin = 60, rGain = 40, bGain = 45;
        int torque = 500;
        bool torqueAuto;
        readonly int[][] presets = new int[256][];
        readonly byte[] presetSpeed = new byte[256];

        public Unit(string ip, string hostname, string mac, string version, int layout)
        {
            Ip = ip;
            Hostname = hostname;
            Mac = mac.ToLower().Replace('-', ':');
            Version = version;
            Layout = layout;
            camIp = ip.Substring(0, ip.LastIndexOf('.')) + ".1" + ip.Substring(ip.LastIndexOf('.') + 1);
            camGateway = ip.Substring(0, ip.LastIndexOf('.')) + ".1";
        }

        void Changed(string what)
        {
            Console.WriteLine($"{Ip} changed {what}");
        }

        public string FindReply()
        {
            var s = new StringBuilder("seltazo:{");
            s.Append($"\"hostname\":\"{Hostname}\",\"mac\":\"{Mac.Replace(':', '-')}\",\"ip\":\"{Ip}\",");
            s.Append($"\"dhcp\":\"{(dhcp ? "true" : "false")}\",\"xcIp\":\"{xcIp}\",\"xcPort\":\"{xcPort}\",");
            s.Append($"\"xcActive\":\"{xcActive}\",\"VBOTVer\":\"{Version}\",");
            s.Append($"\"LimitPan\":\"{limitPan}\",\"LimitTiltDown\":\"{limitTilt}\"");
            if (Layout >= 12)
                s.Append($",\"PanReverse\":\"{(panReverse ? 1 : 0)}\",\"TiltReverse\":\"{(tiltReverse ? 1 : 0)}\"");
            if (Layout >= 13)
                s.Append($",\"PanTiltChange\":\"{(panTiltChange ? 1 : 0)}\"");
            return s.Append("}").ToString();
        }

        /// <summary>seltazo-set-NAME MAC ARGS: applied only when MAC (colon or dash form, any case) is this unit's.</summary>
        public void ApplySetting(string text)
        {
            string[] w = text.Split(new[] { ' ' }, 3);
            if (w.Length < 3 || !w[0].StartsWith("seltazo-set-") || w[1].ToLower().Replace('-', ':') != Mac)
                return;
            string arg = w[2];
            string[] a = arg.Split(' ');
            switch (w[0].Substring("seltazo-set-".Length))
            {
                case "hostname": Hostname = arg; break;
                case "ip":
                    dhcp = a[0] == "true";
                    if (a.Length > 1 && a[1] != Ip)
                        Rebind(a[1]);
                    break;
                case "xcip":
                    xcActive = int.Parse(a[0].Split(',')[0]);
                    xcPort = a[1];
                    xcIp = a[2];
                    break;
                case "limitPan": limitPan = int.Parse(arg); break;
                case "limitTilt": limitTilt = int.Parse(arg); break;
                case "PanReverse": panReverse = arg == "true"; break;
                case "TiltReverse": tiltReverse = arg == "true"; break;
                case "PanTiltChange": panTiltChange = arg == "true"; break;
                case "RunIn": runIn = arg == "true"; break;
                case "Fac": hwVersion = int.Parse(arg); break;
                case "Mac": Mac = a[a.Length - 1].ToLower().Replace('-', ':'); break;
                default: return;
            }
            Changed($"{w[0].Substring(12)} -> {arg}");
        }

        /// <summary>A new address is taken only where the unit side of the network has it.</summary>
        void Rebind(string ip)
        {
            try
            {
                Socket socket = Program.Bind(IPAddress.Parse(ip), 52381);
                ViscaSocket.Close();
                ViscaSocket = socket;
                Program.Listen(socket, OnVisca);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{Ip} cannot take address {ip}: {ex.Message}");
            }
            Ip = ip;
        }

        public byte[] CameraNetworkReply()
        {
            string s = $"\u0002MAC:{Mac.ToUpper().Replace(':', '-')}\u00FFIPADR:{camIp}\u00FFMASK:{camMask}\u00FFGATEWAY:{camGateway}\u00FFNAME:{camName}\u00FF\u0003";
            return Program.Latin1.GetBytes(s);
        }

        public void ApplyCameraNetwork(string[] fields)
        {
            if (fields[0].ToLower().Replace('-', ':') != "mac:" + Mac)
                return;
            foreach (string f in fields)
            {
                int i = f.IndexOf(':');
                if (i < 0) continue;
                string value = f.Substring(i + 1);
                switch (f.Substring(0, i))
                {
                    case "IPADR": camIp = value; break;
                    case "MASK": camMask = value; break;
                    case "GATEWAY": camGateway = value; break;
                    case "NAME": camName = value; break;
                }
            }
            Changed($"camera network -> {camIp} {camMask} {camGateway} {camName}");
        }

        /// <summary>One step (100 ms) of the drives that run until their stop packet.</summary>
        public void Step()
        {
            pan = Clamp(pan + panDrive, -32768, 32767);
            tilt = Clamp(tilt + tiltDrive, -32768, 32767);
            zoom = Clamp(zoom + zoomDrive, 0, 16384);
            focus = Clamp(focus + focusDrive, 0, 0x800);
        }

        static int Clamp(int v, int lo, int hi)
        {
            return Math.Max(lo, Math.Min(hi, v));
        }

        static int Nibbles(byte[] p, int at, int count)
        {
            int v = 0;
            for (int i = 0; i < count; i++)
                v = (v << 4) | (p[at + i] & 0x0F);
            return v;
        }

        static IEnumerable<byte> ToNibbles(int v, int count)
        {
            for (int i = count - 1; i >= 0; i--)
                yield return (byte)((v >> (4 * i)) & 0x0F);
        }

        int ZoomValue()
        {
            return (int)Math.Round(zoom / 2.4344725608825684 + 570);
        }

        /// <summary>Port 52381: an 8-byte header (byte 3 the payload length, byte 7 the kind) and 81 .. FF.</summary>
        public void OnVisca(byte[] data, IPEndPoint from)
        {
            Console.WriteLine($"52381 {Ip} from {from}: {Program.Hex(data)}");
            if (data.Length < 11 || data.Length < 8 + data[3] || data[8] != 0x81)
                return;
            byte kind = data[7];
            byte[] p = new byte[data[3]];
            Array.Copy(data, 8, p, 0, p.Length);
            List<byte> reply = (p[1] == 0x09 || p[1] == 0x29 || p[1] == 0x39) ? Inquiry(p) : Command(p);
            if (reply == null)
                return;
            var frame = new List<byte> { 0x01, 0x11, 0x00, (byte)reply.Count, 0x00, 0x00, 0x00, kind };
            frame.AddRange(reply);
            ViscaSocket.SendTo(frame.ToArray(), new IPEndPoint(from.Address, 52381));
            Console.WriteLine($"52381 {Ip} replied: {Program.Hex(frame.ToArray())}");
        }

        List<byte> Inquiry(byte[] p)
        {
            var r = new List<byte> { 0x90, 0x50 };
            int cmd = (p[2] << 8) | p[3];
            if (p[1] == 0x39 && cmd == 0x0450)
                return Status();
            switch (cmd)
            {
                case 0x7E01 when p[4] == 0x0A: r.Add((byte)(tally ? 0x02 : 0x03)); break;
                case 0x0612: r.AddRange(ToNibbles(pan, 4)); r.AddRange(ToNibbles(tilt, 4)); break;
                case 0x0447: r.AddRange(ToNibbles(p[1] == 0x29 ? ZoomValue() : zoom, 4)); break;
                case 0x0448: r.AddRange(ToNibbles(focus, 4)); break;
                case 0x044A: r.AddRange(ToNibbles(shutter, 4)); break;
                case 0x044E: r.AddRange(ToNibbles(level, 4)); break;
                case 0x044C: r.AddRange(ToNibbles(gain, 4)); break;
                case 0x044B: r.AddRange(ToNibbles(iris, 4)); break;
                case 0x0443: r.AddRange(ToNibbles(rGain, 4)); break;
                case 0x0444: r.AddRange(ToNibbles(bGain, 4)); break;
                case 0x0445: r.AddRange(ToNibbles(kelvin, 4)); break;
                case 0x0435: r.Add((byte)wbMode); break;
                case 0x0439: r.Add((byte)(aeMode & 0x0F)); break;
                case 0x0400: r.Add(0x02); break;                      // power: on
                case 0x0002:                                          // version: vendor, model, ROM (the unit's), socket
                    r.AddRange(new byte[] { 0x00, 0x20, 0x00, (byte)Layout });
                    r.AddRange(Version.Split('.').Take(2).Select(byte.Parse));
                    r.Add(0x02);
                    break;
                default: return new List<byte> { 0x90, 0x60, 0x02, 0xFF };   // syntax error
            }
            r.Add(0xFF);
            return r;
        }

        /// <summary>The 49-byte status reply: 41 payload bytes at the positions OnVBOTReceive reads.</summary>
        List<byte> Status()
        {
            var r = new List<byte> { 0x90, 0x50 };
            r.AddRange(ToNibbles(focus, 4));        // 10-13
            r.AddRange(ToNibbles(ZoomValue(), 4));  // 14-17
            r.AddRange(ToNibbles(shutter, 2));      // 18-19
            r.AddRange(ToNibbles(iris, 2));         // 20-21
            r.AddRange(ToNibbles(level, 2));        // 22-23
            r.AddRange(ToNibbles(gain, 2));         // 24-25
            r.AddRange(ToNibbles(isoLimit, 2));     // 26-27
            r.AddRange(ToNibbles(kelvin, 2));       // 28-29
            r.AddRange(ToNibbles(rGain, 2));        // 30-31
            r.AddRange(ToNibbles(bGain, 2));        // 32-33
            r.AddRange(ToNibbles(pan, 4));          // 34-37
            r.AddRange(ToNibbles(tilt, 4));         // 38-41
            r.AddRange(new byte[3]);                // 42-44
            r.Add((byte)focusMode);                 // 45
            r.Add((byte)aeMode);                    // 46
            r.Add((byte)wbMode);                    // 47
            r.Add((byte)(0x80 | (focusMode == 3 ? 0x02 : 0) | (tally ? 0x04 : 0))); // 48
            return r;
        }

        static int Step(byte b, int perSpeed)
        {
            int speed = (b & 0x0F) + 1;
            return (b & 0xF0) == 0x20 ? speed * perSpeed : (b & 0xF0) == 0x30 ? -speed * perSpeed : 0;
        }

        List<byte> Command(byte[] p)
        {
            int cmd = (p[2] << 8) | p[3];
            int at = 4;
            byte v = p.Length > at ? p[at] : (byte)0xFF;
            string changed = null;
            switch (cmd)
            {
                case 0x7E01 when v == 0x0A: tally = p[6] == 0x02; changed = $"tally {(tally ? "on" : "off")}"; break;
                case 0x7E01 when v == 0x0B: presetSpeed[p[5]] = p[6]; changed = $"preset {p[5]} speed {p[6]}"; break;
                case 0x0601:
                case 0x0609:
                    panDrive = (p[6] == 1 ? -1 : p[6] == 2 ? 1 : 0) * p[4] * 4;
                    tiltDrive = (p[7] == 1 ? 1 : p[7] == 2 ? -1 : 0) * p[5] * 4;
                    changed = $"pan/tilt drive {panDrive}/{tiltDrive} (flag {p[3]:X2})";
                    break;
                case 0x0602: pan = (short)Nibbles(p, 6, 4); tilt = (short)Nibbles(p, 10, 4); changed = $"pan/tilt absolute {pan}/{tilt}"; break;
                case 0x0603: pan += (short)Nibbles(p, 6, 4); tilt += (short)Nibbles(p, 10, 4); changed = $"pan/tilt relative to {pan}/{tilt}"; break;
                case 0x0604: pan = tilt = 0; changed = "pan/tilt home"; break;
                case 0x0605: pan = tilt = panDrive = tiltDrive = 0; changed = "pan/tilt reset"; break;
                case 0x0447:
                    if ((v & 0xF0) == 0x40) zoom = Clamp((int)Math.Round((Nibbles(p, 5, 4) - 570) * 2.4344725608825684), 0, 16384);
                    else if ((v & 0xF0) == 0x20) zoom = Clamp(Nibbles(p, 5, 4), 0, 16384);
                    else if (v == 0x10) { torque = Nibbles(p, 5, 4); changed = $"servo torque {torque}"; break; }
                    else zoom = Nibbles(p, 4, 4);
                    changed = $"zoom {zoom}";
                    break;
                case 0x0407: zoomDrive = Step(v, 100); changed = $"zoom drive {zoomDrive}"; break;
                case 0x0448: focus = Nibbles(p, 4, 4); changed = $"focus {focus}"; break;
                case 0x0408: focusDrive = v == 0x02 ? 16 : v == 0x03 ? -16 : Step(v, 16); changed = $"focus drive {focusDrive}"; break;
                case 0x0438: focusMode = v == 0x02 ? 2 : 3; changed = $"focus mode {focusMode}"; break;
                case 0x0418: changed = "focus one push"; break;
                case 0x044A: shutter = Nibbles(p, 4, 4); changed = $"shutter {shutter}"; break;
                case 0x044E: level = Nibbles(p, 4, 4); changed = $"brightness {level}"; break;
                case 0x044C: gain = Nibbles(p, 4, 4); changed = $"gain {gain}"; break;
                case 0x044B: iris = Nibbles(p, 4, 4); changed = $"iris {iris}"; break;
                case 0x0443: rGain = Nibbles(p, 4, 4); changed = $"R gain {rGain}"; break;
                case 0x0444: bGain = Nibbles(p, 4, 4); changed = $"B gain {bGain}"; break;
                case 0x0403: rGain += v == 0x02 ? 1 : -1; changed = $"R gain {rGain}"; break;
                case 0x0404: bGain += v == 0x02 ? 1 : -1; changed = $"B gain {bGain}"; break;
                case 0x040A: shutter += v == 0x02 ? 1 : -1; changed = $"shutter {shutter}"; break;
                case 0x040B: iris += v == 0x02 ? 1 : -1; changed = $"iris {iris}"; break;
                case 0x040C: gain += v == 0x02 ? 1 : -1; changed = $"gain {gain}"; break;
                case 0x040E: level += v == 0x02 ? 1 : -1; changed = $"brightness {level}"; break;
                case 0x0435:
                    if (v == 0x08) kelvin = Nibbles(p, 6, 2);
                    else if (v == 0x16) kelvin++;
                    else if (v == 0x17) kelvin--;
                    else wbMode = v == 0x03 ? 7 : v;
                    changed = $"WB mode {wbMode} Kelvin index {kelvin}";
                    break;
                case 0x0410 when v == 0x05: wbMode = 8; changed = "WB mode 8 (hold on)"; break;
                case 0x0439: aeMode = v; changed = $"AE mode {aeMode}"; break;
                case 0x0409: torqueAuto = v == 0x41; changed = $"servo torque auto check {(torqueAuto ? "on" : "off")}"; break;
                case 0x043F when v <= 0x02:
                    int n = p[5];
                    if (v == 0x01) presets[n] = new[] { pan, tilt, zoom, focus };
                    else if (v == 0x00) presets[n] = null;
                    else if (presets[n] != null) { pan = presets[n][0]; tilt = presets[n][1]; zoom = presets[n][2]; focus = presets[n][3]; }
                    changed = $"preset {n} {(v == 0x01 ? "saved" : v == 0x00 ? "cleared" : presets[n] != null ? $"recalled: pan/tilt {pan}/{tilt}" : "recalled: empty")}";
                    break;
            }
            if (changed != null)
                Changed(changed);
            // Every command, known to this stub or not, gets only a completion (90 51 FF); a VISCA
            // camera sends an acknowledgement before the completion, and a syntax error for a
            // command it does not know.
            return new List<byte> { 0x90, 0x51, 0xFF };
        }
    }
}
