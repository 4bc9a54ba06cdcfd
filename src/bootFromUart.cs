/*
 * Drives a firmware update of a device's bootloader over a serial link. btbootStart validates and
 * loads a bin file, then starts a worker thread. On that thread device_search queries the
 * bootloader until it gets a recognised reply, and device_sendCode streams 1026-byte packs in
 * whatever order the device asks for them, ending with a finish handshake. Every outgoing command
 * and pack goes through boot_encrypt with key 18, and every received line is CRC-checked and
 * reversed by boot_decode in getDecryptString before being compared as text. Sending and line
 * reception go through delegates given to the constructor, while progress and status text leave
 * through PackOkCb and staOutputCb.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;


namespace DTU_win7_debugger
{
    class bootFromUart
    {
        public String binFileName = "";
        App_string stringHandle = new App_string();
        /// <summary>
        /// Index of the pack the device last requested; -1 means no request seen yet. Only
        /// getPackIndex writes it, and device_sendCode reads it to choose the next pack.
        /// </summary>
        int nowPackIndex = -1;
        /// <summary>
        /// Each entry keeps its trailing "\r\n" because decoded replies keep their line ending and
        /// are compared whole against "waiting boot " plus an entry.
        /// </summary>
        String[] bootVersions = new String[]
        {
              "hc32f460-A600\r\n",
              "hc32f460-A600-CL400M30(02)\r\n",
              "hc32f460-A600-CLL400M30(02)\r\n",
              "hc32f460-A600-CL400M30(04)\r\n",
              "hc32f460-A600-CLL400M30(04)\r\n",
        };
        /// <summary>
        /// PackOkCb, bootTxBytes and uartRxLine come from the constructor. PackOkCb is null-checked
        /// before each call; the two transport delegates are called without a check.
        /// </summary>
        private updatePackOkCb_t PackOkCb;
        public stateOutputCb_t staOutputCb;
        private bootTxBytes_t bootTxBytes;
        private bootRxLine_t uartRxLine;
        UartControl uart;
        FileStream stream;
        byte[] codeData;
        /// <summary>
        /// isUpdate is true only while device_sendCode runs, so device_stopUpdate can raise stop_f
        /// only then; device_sendCode clears stop_f when it acts on it.
        /// </summary>
        bool isUpdate = false;
        bool stop_f = false;
        /// <summary>
        /// Called on the worker thread just before the device search and just after the update
        /// ends, whether or not it succeeded.
        /// </summary>
        public EventCb_t btbootStart_cbs;
        public EventCb_t btbootStart_cbe;
        Thread bootthread;

        //function callback
        public delegate void stateOutputCb_t(String info);
        public delegate void updatePackOkCb_t(Int32 bytessent, Int32 total);
        public delegate void bootTxBytes_t(byte[] tx, Int32 cnt);
        /// <summary>
        /// The shown callers treat a null return as a timeout and otherwise expect one line,
        /// including its "\r\n" terminator.
        /// </summary>
        public delegate byte[] bootRxLine_t(String[] endflg, Int32 outtime);
        //event callback
        public delegate void EventCb_t();
        //public constructor
        public bootFromUart(updatePackOkCb_t _PackOkCb, 
                            bootTxBytes_t txbts, 
                            bootRxLine_t rxline, 
                            UartControl _uart)
        {
            // staOutputCb and the two event callbacks are not set here; they are public fields
            // assigned separately and may stay null.
            this.PackOkCb = _PackOkCb;
            this.bootTxBytes = txbts;
            this.uartRxLine = rxline;   
            this.uart = _uart;
        }
        private void messagebox_show(String msg)
        {
            // Blocks the calling thread until the box is dismissed, including when called from the
            // worker thread in device_sendCode.
            DialogResult r = MessageBox.Show(msg);
            if(r == DialogResult.OK)
            {
                Thread.Sleep(1);
            }
        }
        private void bootTxString(String str)
        {
            byte[] buff = Encoding.Default.GetBytes(str);
            // Encryption keeps the length, so buff.Length is also the number of encrypted bytes
            // sent.
            bootTxBytes(boot_encrypt(18, buff, buff.Length), buff.Length);
        }

        /// <summary>
        /// Rotates the whole buffer right by r bits as one circular bit string. Example with r=1 on
        /// {0x01, 0x80}: byte 0 becomes 0x00 and byte 1 becomes 0xC0, matching 0x0180 rotated to
        /// 0x00C0.
        /// </summary>
        private void turnr_bits(byte r, byte[] data, int len)
        {
            if (len == 0)
                return;
            r %= 8;
            if (r == 0)
                return;
            // The last byte's low bits wrap into the top of byte 0; each later byte takes them
            // from the byte before it, held in save before it is overwritten.
            byte save = data[len - 1];
            for (int i = 0; i < len; i++)
            {
                byte cur = data[i];
                data[i] = (byte)(save << (8 - r));
                data[i] |= (byte)(cur >> r);
                save = cur;
            }
        }

        /// <summary>
        /// Rotates the whole buffer left by l bits as one circular bit string, the inverse of
        /// turnr_bits.
        /// </summary>
        private void turnl_bits(byte l, byte[] data, int len)
        {
            if (len == 0)
                return;
            l %= 8;
            if (l == 0)
                return;
            // save1 keeps the original first byte because data[0] is overwritten first, yet the
            // last byte still needs its high bits. data[i+1] is read before it is modified, so it
            // is still original.
            byte save1 = data[0];
            byte save2 = data[(len > 1) ? 1 : 0];
            for (int i = 0; i < len; i++)
            {
                byte cur = data[i];
                if (i == len - 1)
                    save2 = save1;
                else
                    save2 = data[i + 1];
                data[i] = (byte)(cur << l);
                data[i] |= (byte)(save2 >> (8 - l));
            }
        }

        /// <summary>
        /// XORs with 0x55, rotates right by base2 then base1, then XORs with 0x24. The input array
        /// is modified in place as well as copied to result.
        /// </summary>
        private byte[] boot_encrypt(byte key, byte[] data, int len)
        {
            int index;
            byte[] result = new byte[len];
            byte base2 = key;
            byte base1 = (byte)(key % 8);
            for (index = 0; index < len; index++)
            {
                data[index] ^= 0x55;
            }
            // For key 18: base1 = 18 % 8 = 2, and base2 becomes 18 / 8 = 2 after one pass. The
            // total right rotation is therefore 4 bits.
            do
            {
                base2 /= 8;
            } while (base2 > 7);
            turnr_bits(base2, data, len);
            turnr_bits(base1, data, len);

            for (index = 0; index < len; index++)
            {
                data[index] ^= 0x24;
                result[index] = data[index];
            }
            return result;
        }

        /// <summary>
        /// Undoes boot_encrypt step by step in reverse order, also modifying the input array in
        /// place.
        /// </summary>
        private byte[] boot_decode(byte key, byte[] data, int len)
        {
            int index;
            byte[] result = new byte[len];
            byte base2 = key;
            byte base1 = (byte)(key % 8);
            for (index = 0; index < len; index++)
            {
                data[index] ^= 0x24;
            }
            do
            {
                base2 /= 8;
            } while (base2 > 7);

            // The rotations run in the opposite order from encryption: left by base1, then by
            // base2.
            turnl_bits(base1, data, len);
            turnl_bits(base2, data, len);

            for (index = 0; index < len; index++)
            {
                data[index] ^= 0x55;
                result[index] = data[index];
            }
            return result;
        }

        /// <summary>
        /// len excludes the trailing "\r\n" of the received line. The two bytes before it are a
        /// CRC16, low byte first, over the payload. "error" is returned as a marker on mismatch,
        /// and for a line too short to hold a CRC. The decoded text keeps its own line ending.
        /// </summary>
        String getDecryptString(byte[] data, int len)
        {
            // The caller passes the received length minus 2, so any line shorter than four bytes
            // ends up here.
            if (len < 2)
                return "error";
            //crc check
            ushort crc = stringHandle.CRC16(data, (ushort)(len - 2));
            // The CRC is assembled low byte first: trailing bytes 0x34, 0x12 give 0x1234.
            ushort recvCrc = data[(len - 2)];
            recvCrc |= (ushort)(data[(len - 1)] << 8);
            if (recvCrc != crc)
                return "error";
            //decode
            byte[] result = boot_decode(18, data, len - 2);
            String str = stringFromBytes(result);
            return str;
        }

        /// <summary>
        /// Returns the requested pack number for "waiting packet N\r\n" and stores it in
        /// nowPackIndex. Returns 0 for a "waiting boot " reply and -1 for anything else. Example:
        /// "waiting packet 12\r\n" leaves "12\r\n" after the prefix, the end is found at 2, and 12
        /// is returned.
        /// </summary>
        Int32 getPackIndex(string rxstring)
        {
            if(rxstring.IndexOf("waiting packet ")==0)
            {
                rxstring = rxstring.Substring("waiting packet ".Length);
                int indofEnd = 0;
                for(int i = 0; i < rxstring.Length; i++)
                {
                    if(rxstring[i] == '\r' && rxstring[i+1] == '\n')
                    {
                        indofEnd = i;
                        break;
                    }
                }
                try
                {
                    // Without a "\r\n", indofEnd stays 0, the empty string fails to convert, and
                    // the catch returns -1 with nowPackIndex unchanged.
                    rxstring = rxstring.Substring(0, indofEnd);
                    Int32 num = Convert.ToInt32(rxstring);
                    nowPackIndex = num;
                    return nowPackIndex;
                }
                catch
                {
                    return -1;
                }
            }
            // This path returns 0 without changing nowPackIndex.
            if (rxstring.IndexOf("waiting boot ") == 0)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Returns 1 when the device is ready to boot or is already waiting for a pack, and -1 on
        /// timeout or any other reply.
        /// </summary>
        int device_search()
        {
            if(staOutputCb != null)
            {
                staOutputCb("获取产品信息...\r\n");
            }
            String rxstr;
            // Replies that fail the CRC cause another "boot_state" query, so the loop ends only on
            // a valid reply or a timeout.
            do
            {
                bootTxString("boot_state");
                byte[] rx = uartRxLine(new String[] { "\r\n" }, 2000);
                if (rx == null)
                {
                    if (staOutputCb != null)
                    {
                        staOutputCb("设备响应超时，请重新开始！\r\n");                        
                    }
                    return -1;
                }
                rxstr = getDecryptString(rx, rx.Length - 2);
            } while (rxstr == "error");
            if (rxstr == "unknow\r\n")
            {
                if (staOutputCb != null)
                {
                    staOutputCb("未知错误，请重新开始！\r\n");
                }
                return -1;
            }
            for (int inx = 0; inx < bootVersions.Length; inx++)
            {
                // The match is exact, including the line ending, so a version string with extra
                // text is rejected.
                if (rxstr == "waiting boot " + bootVersions[inx])
                {
                    if (staOutputCb != null)
                    {
                        staOutputCb("获取到boot版本: " + bootVersions[inx]);
                    }
                    return 1;
                }
            }
            // A device already asking for a packet is accepted, so an interrupted update resumes
            // at the index it requests; a boot version not listed above is not.
            if(rxstr.IndexOf("waiting boot ") != 0 && getPackIndex(rxstr) >= 0)
            {
                if (staOutputCb != null)
                {
                    staOutputCb("继续升级...\r\n");
                }
                return 1;
            }
            if (staOutputCb != null)
            {
                staOutputCb("未知错误，请重新开始！\r\n");
            }
            return -1;
        }

        /// <summary>
        /// Only raises the flag; device_sendCode notices it at the top of its next loop pass, after
        /// any wait for a reply has finished.
        /// </summary>
        public void device_stopUpdate()
        {
            if (isUpdate)
                this.stop_f = true;
        }
        private String stringFromBytes(byte[] bytes)
        {
            return Encoding.Default.GetString(bytes);
        }
        delegate void invokeer_t();
        /// <summary>
        /// Formats each byte as two uppercase hex digits and a space: {0x0A, 0xFF} gives "0A FF ".
        /// </summary>
        private void appendBytes(TextBox box, byte[] append)
        {
            String str = "";
            for (int inx = 0; inx < append.Length; inx++)
            {
                if (append[inx] <= 15)
                    str += "0" + append[inx].ToString("X") + " ";
                else
                    str += append[inx].ToString("X") + " ";
            }
           // Invoke runs the append on the thread that owns the box, so this can be called from a
           // worker thread.
           box.Invoke(new invokeer_t(() =>
            {
                box.AppendText(str);
            }));
        }

        /// <summary>
        /// Starts with "boot_now", then answers each pack request by sending the pack at the
        /// requested index. When the requested index is past the data, it runs the "boot_finish"
        /// handshake and returns true. Timeouts and stop requests return false.
        /// </summary>
        bool device_sendCode()
        {
            if(binFileName == "" || codeData == null)
            {
                messagebox_show("请选择bin文件！");
                return false;
            }
            isUpdate = true;
            bootTxString("boot_now");
            for (; ; )
            {
                // The stop flag is consumed here so that a later update starts without it.
                if (stop_f == true)
                {
                    stop_f = false;
                    break;
                }
                byte[] rx = uartRxLine(new String[] { "\r\n" }, 2000);
                if (rx == null)
                {
                    if (staOutputCb != null)
                    {
                        staOutputCb("升级失败，设备响应超时，请重试！\r\n");
                    }
                    break;
                }
                String str = getDecryptString(rx, rx.Length - 2);
                if (str == "error")
                    continue;
                if (str == "unknow\r\n")
                    continue;
                // Only a "waiting packet" reply updates nowPackIndex. Other valid replies leave
                // the previous value in place, and while it is still -1 the loop just waits for
                // the next line.
                getPackIndex(str);
                if (nowPackIndex == -1)
                    continue;
                byte[] txpack = new byte[(1024 + 2)];
                // With a full 416-pack file, a request for index 416 gives 426816, which equals
                // the length, so the transfer is over. A zero-length file passes btbootStart's
                // checks and reaches this branch on the first request for index 0.
                if (nowPackIndex * (1024 + 2) >= codeData.Length)
                {
                    // Repeats "boot_finish" until the reply decodes to "finish\r\n"; any other
                    // reply, including a CRC failure, triggers another send.
                    for (; ; )
                    {
                        bootTxString("boot_finish");
                        rx = uartRxLine(new String[] { "\r\n" }, 2000);
                        if (rx == null)
                        {
                            if (staOutputCb != null)
                            {
                                staOutputCb("升级失败，设备响应超时，请重试！\r\n");
                            }
                            this.isUpdate = false;
                            return false;
                        }
                        str = getDecryptString(rx, rx.Length - 2);
                        if(str == "finish\r\n")
                        {
                            if (staOutputCb != null)
                            {
                                staOutputCb("\r\n升级完成!\r\n");
                            }
                            break;
                        }
                    }
                    if (PackOkCb != null)
                    {
                        // At this point the reported byte count is at least the total, which
                        // signals completion to the progress callback.
                        PackOkCb(nowPackIndex * (1024 + 2), codeData.Length);
                    }
                    
                    this.isUpdate = false;
                    return true;
                }
                // Pack n starts at byte n * 1026; for example, pack 3 starts at 3078. Because the
                // file length is a multiple of 1026, every pack is full.
                stringHandle.bytesCopy(txpack, codeData, (nowPackIndex * (1024 + 2)), (1024 + 2));

                // txpack is freshly allocated each pass, so its in-place modification by
                // boot_encrypt does not reach codeData.
                byte[] wt = boot_encrypt(18, txpack, 1026);
                this.bootTxBytes(wt, 1026);
                Thread.Sleep(1);
                if (staOutputCb != null)
                {
                    staOutputCb("...");
                }
                if (PackOkCb != null)
                {
                    // Reports the offset where the pack just sent begins, so progress lags by one
                    // pack until completion.
                    PackOkCb(nowPackIndex * (1024 + 2), codeData.Length);
                }
            }
            this.isUpdate = false;
            return false;
        }

        /// <summary>
        /// Returns early with a message box if the port is closed or the file is missing or
        /// invalid; otherwise the search and transfer run on a new thread and this call returns at
        /// once.
        /// </summary>
        public void btbootStart()
        {
            if (!uart.port.IsOpen)
            {
                this.messagebox_show("请先打开串口！");
                return;
            }
            if (this.binFileName == "")
            {
                this.messagebox_show("请先选择正确的bin文件！");
                return;
            }
            try
            {
                stream = new FileStream(binFileName, FileMode.Open, FileAccess.Read);
                // The image must consist of whole 1026-byte packs.
                if (stream.Length % (1024 + 2) != 0)
                {
                    stream.Close();
                    this.messagebox_show("bin文件非法！");
                    return;
                }
                // The limit is 416 packs, which is 426816 bytes.
                if (stream.Length > ((1024 + 2) * 416))
                {
                    stream.Close();
                    this.messagebox_show("bin文件太大，超出设备容量！");
                    return;
                }
                codeData = new byte[stream.Length];
                stream.Read(codeData, 0, codeData.Length);
                stream.Close();
                stream.Dispose();
            }
            catch
            {
                this.messagebox_show("请先选择正确的bin文件！");
                return;
            }
            // The thread is started and not joined, so completion is signalled only through
            // btbootStart_cbe and the status callbacks.
            this.bootthread = new Thread(() =>
            {
                if (btbootStart_cbs != null)
                {
                    btbootStart_cbs();
                }
                Thread.Sleep(20);
                if (this.device_search() == 1)
                {
                    this.device_sendCode();
                }
                if (btbootStart_cbe != null)
                {
                    btbootStart_cbe();
                }
            });
            this.bootthread.Start();
        }

        /// <summary>
        /// Sends one "boot_runapp" command and reports the reply. A reply other than "gotoApp\r\n"
        /// or "badApp\r\n", including a CRC failure, produces no message.
        /// </summary>
        public void bootRunApp()
        {
            if (!uart.port.IsOpen)
            {
                this.messagebox_show("请先打开串口！");
                return;
            }
            Thread thd = new Thread(() =>
            {
                bootTxString("boot_runapp");
                byte[] rx = uartRxLine(new String[] { "\r\n" }, 1000);
                if (rx == null)
                {
                    if (staOutputCb != null)
                        staOutputCb("设备响应超时，请重试！\r\n");
                    return;
                }
                String str = getDecryptString(rx, rx.Length - 2);
                if (str == "gotoApp\r\n")
                {
                    if (staOutputCb != null)
                        staOutputCb("App运行成功！\r\n");
                    return;
                }
                if (str == "badApp\r\n")
                {
                    if (staOutputCb != null)
                        staOutputCb("App运行失败!\r\nApp已损坏，请升级后使用！\r\n");
                    return;
                }
            });
            thd.Start();
        }

        /// <summary>
        /// Makes a single "boot_state" query and reports it. A return of 0 from getPackIndex means
        /// the device is ready, a positive value means it is waiting for a pack, and anything else
        /// is an error.
        /// </summary>
        public void btbootDtuState()
        {
            if (!uart.port.IsOpen)
            {
                this.messagebox_show("请先打开串口！");
                return;
            }
            Thread thd = new Thread(() =>
            {
                bootTxString("boot_state");
                byte[] rx = uartRxLine(new String[] { "\r\n" }, 1000);
                if (rx == null)
                {
                    if (staOutputCb != null)
                        staOutputCb("设备响应超时，请重试！\r\n");
                    return;
                }
                Int32 indof = -1;
                String str = getDecryptString(rx, rx.Length - 2);
                if (str == "error")
                {
                    if (staOutputCb != null)
                        staOutputCb("设备响应错误，请重试！\r\n");
                    return;
                }
                if (str == "unknow\r\n")
                {
                    if (staOutputCb != null)
                        staOutputCb("设备响应错误，请重试！\r\n");
                    return;
                }
                indof = getPackIndex(str);
                // "waiting packet 0\r\n" also returns 0 and is therefore reported the same as a
                // "waiting boot" reply.
                if(indof == 0)
                {
                    if (staOutputCb != null)
                        staOutputCb("设备就绪中，可开始升级\r\n");
                }
                if(indof > 0)
                {
                    if (staOutputCb != null)
                        staOutputCb("等待下一包数据中，请开始升级\r\n");
                }
                if (indof < 0)
                    if (staOutputCb != null)
                        staOutputCb("设备响应错误，请重试！\r\n");
                return;
            });
            thd.Start();
        }
    }
}
