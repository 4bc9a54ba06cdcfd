using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DTU_win7_debugger
{
    /// <summary>
    /// The program's serial link. It fills the port settings combos, opens and closes the port
    /// from its button, reads on a background thread (Mono's SerialPort raises no DataReceived)
    /// and keeps what arrived since the last send for RxLine and RxBytesLine.
    /// </summary>
    public class UartControl
    {
        public SerialPort port = new SerialPort();
        public TextBox txBox, rcvBox;
        public delegate void dataRcvBytes_cb_t(byte[] rcvBytes, int cnt);
        /// <summary>
        /// Handed every chunk as it arrives, on the reading thread.
        /// </summary>
        public dataRcvBytes_cb_t g_rcv_cb;
        ComboBox combCom, combBaud, combData, combStop, combParity;
        Button btOpen;
        Thread reader;
        List<byte> rcvBuf = new List<byte>();
        ControlUpdate update = new ControlUpdate();

        public UartControl(ComboBox com, ComboBox baud, ComboBox data, ComboBox stop, ComboBox parity, Button open)
        {
            combCom = com;
            combBaud = baud;
            combData = data;
            combStop = stop;
            combParity = parity;
            btOpen = open;
            portListFill();
            combCom.DropDown += (s, e) => portListFill();
            combBaud.Items.AddRange(new object[] { "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" });
            combBaud.Text = "115200";
            combData.Items.AddRange(new object[] { "5", "6", "7", "8" });
            combData.SelectedIndex = 3;
            combStop.Items.AddRange(new object[] { "One", "OnePointFive", "Two" });
            combStop.SelectedIndex = 0;
            combParity.Items.AddRange(Enum.GetNames(typeof(Parity)));
            combParity.SelectedIndex = 0;
            btOpen.Text = "打开串口";
            btOpen.Click += btOpen_Click;
        }

        void portListFill()
        {
            string now = combCom.Text;
            combCom.Items.Clear();
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names);
            combCom.Items.AddRange(names);
            if (combCom.Items.Contains(now))
                combCom.Text = now;
            else if (names.Length > 0)
                combCom.SelectedIndex = 0;
        }

        void btOpen_Click(object sender, EventArgs e)
        {
            if (port.IsOpen)
            {
                port.Close();
                reader.Join(1000);
                btOpen.Text = "打开串口";
                return;
            }
            try
            {
                port.PortName = combCom.Text;
                port.BaudRate = Convert.ToInt32(combBaud.Text);
                port.DataBits = Convert.ToInt32(combData.Text);
                port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), combStop.Text);
                port.Parity = (Parity)Enum.Parse(typeof(Parity), combParity.Text);
                port.ReadTimeout = 100;
                port.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("串口打开失败：" + ex.Message);
                return;
            }
            btOpen.Text = "关闭串口";
            reader = new Thread(readLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        void readLoop()
        {
            byte[] buf = new byte[4096];
            while (port.IsOpen)
            {
                int n;
                try
                {
                    n = port.Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch
                {
                    return;
                }
                byte[] chunk = new byte[n];
                Array.Copy(buf, chunk, n);
                lock (rcvBuf)
                {
                    rcvBuf.AddRange(chunk);
                    Monitor.PulseAll(rcvBuf);
                }
                if (g_rcv_cb != null)
                    g_rcv_cb(chunk, n);
            }
        }

        /// <summary>
        /// Sends the bytes of tStr; a closed port sends nothing and gives 0.
        /// </summary>
        public int TxString(string tStr)
        {
            if (!port.IsOpen)
                return 0;
            byte[] bytes = Encoding.Default.GetBytes(tStr);
            TxBytes(bytes, 0, bytes.Length);
            return bytes.Length;
        }

        public void TxBytes(byte[] bytes, int offset, int cnt)
        {
            if (!port.IsOpen)
                return;
            lock (rcvBuf)
            {
                rcvBuf.Clear();
            }
            try
            {
                port.Write(bytes, offset, cnt);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Waits until what arrived since the last send holds one of endflg (null: waits the
        /// whole timeout), then takes all of it; on timeout takes what did arrive, null when
        /// nothing did.
        /// </summary>
        byte[] take(string[] endflg, int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            lock (rcvBuf)
            {
                for (; ; )
                {
                    string got = Encoding.Default.GetString(rcvBuf.ToArray());
                    bool found = endflg == null ? false : Array.Exists(endflg, f => got.IndexOf(f) >= 0);
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (found || left <= 0)
                    {
                        byte[] all = rcvBuf.Count > 0 ? rcvBuf.ToArray() : null;
                        rcvBuf.Clear();
                        return all;
                    }
                    Monitor.Wait(rcvBuf, left);
                }
            }
        }

        /// <summary>
        /// Never null: on timeout what did arrive, "" when nothing did.
        /// </summary>
        public string RxLine(string[] endflg, int timeout)
        {
            byte[] got = take(endflg, timeout);
            return got == null ? "" : Encoding.Default.GetString(got);
        }

        /// <summary>
        /// Like RxLine as bytes, but null on timeout.
        /// </summary>
        public byte[] RxBytesLine(string[] endflg, int timeout)
        {
            byte[] got = take(endflg, timeout);
            string str = got == null ? "" : Encoding.Default.GetString(got);
            return Array.Exists(endflg, f => str.IndexOf(f) >= 0) ? got : null;
        }

        /// <summary>
        /// What arrives within timeout, null when nothing.
        /// </summary>
        public byte[] RxBytesLine(int timeout)
        {
            return take(null, timeout);
        }

        public void rcvDataDelete()
        {
            lock (rcvBuf)
            {
                rcvBuf.Clear();
            }
            update.UpdateText(rcvBox, "");
        }

        /// <summary>
        /// Control changes made from any thread, each carried out on the control's own thread.
        /// </summary>
        public class ControlUpdate
        {
            /// <summary>
            /// The thread that made this, the UI thread that owns the controls.
            /// </summary>
            Thread ui = Thread.CurrentThread;

            /// <summary>
            /// From another thread, a control whose handle isn't made yet is served through the
            /// nearest parent that has one, once that handle can take calls.
            /// </summary>
            void run(Control ctl, Action act)
            {
                if (Thread.CurrentThread == ui)
                {
                    act();
                    return;
                }
                Control owner = ctl;
                while (!owner.IsHandleCreated && owner.Parent != null)
                    owner = owner.Parent;
                for (int i = 0; i < 1000 && owner.IsHandleCreated && !owner.InvokeRequired; i++)
                    Thread.Sleep(1);
                if (owner.IsHandleCreated)
                    owner.Invoke(act);
                else
                    act();
            }

            public void UpdateText(Control ctl, string text)
            {
                run(ctl, () => ctl.Text = text);
            }

            public void AppendText(TextBox box, string text)
            {
                run(box, () => box.AppendText(text));
            }

            public void Chkchange(CheckBox box, bool check)
            {
                run(box, () => box.Checked = check);
            }

            /// <summary>
            /// Selects the item whose valuepair.value equals value; no match leaves the choice.
            /// </summary>
            public void combselectpair(ComboBox box, string value)
            {
                run(box, () =>
                {
                    for (int i = 0; i < box.Items.Count; i++)
                    {
                        if ((box.Items[i] as valuepair).value == value)
                        {
                            box.SelectedIndex = i;
                            return;
                        }
                    }
                });
            }

            public void Updateidx(ComboBox box, int idx)
            {
                run(box, () => box.SelectedIndex = idx);
            }

            public void scrollBarEn(TextBox box, ScrollBars bars)
            {
                run(box, () => box.ScrollBars = bars);
            }

            public void ProgressUpdate(ProgressBar bar, int value)
            {
                run(bar, () => bar.Value = value);
            }

            public void FormClose(Form form)
            {
                run(form, form.Close);
            }
        }
    }
}
