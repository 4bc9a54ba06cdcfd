/*
 * Handles the main form's command-side actions for a serial-connected device. It loads a text file
 * of AT commands into the settings boxes, saves all boxes back to a file on close, and sends,
 * queries and sets the data-to-JSON template, formula and trigger commands for two UARTs. Loading
 * splits the file into CRLF-terminated commands and offers each one to a chain of command-box
 * groups, with loadAtToformulaBox last; FmtParaCmdsGet writes the JSON lines in the same form.
 * Device exchanges pair uartTxString with uartRxLine, which waits for an OK or ERROR line with a
 * timeout; some run on worker threads, and the JSON routines reach controls through Invoke or
 * update.UpdateText. Other handlers cover manual and timed sending, hex and text conversion, the
 * config-mode entry flag kept in intocmdflg.ini, and a byte-by-byte file compare.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System;
using System.Text;
using System.IO;
using System.Threading;

namespace DTU_win7_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Copies the JSON settings for UART0 and UART1 out of one command into their boxes; a
        /// command that matches none of the patterns changes nothing. Quoted values are cut at a
        /// closing quote followed by CRLF, and the option command at CRLF, so the command is
        /// expected to carry those endings.
        /// </summary>
        private void loadAtToformulaBox(string atcmd)
        {
            string[] selects = new string[3] { "TRIG_DISABLE", "TRIG_LEN", "TRIG_MB03" };
            // The saved template holds "value=%" while the box shows only "%", the reverse of what
            // FmtParaCmdsGet and DtJsonFmtSet_Click do before sending.
            if (atcmd.IndexOf("AT+UART0DJSONFMT=\"") >= 0)
            {
                string tmp = atcmd.Substring(atcmd.IndexOf("AT+UART0DJSONFMT=\"") + "AT+UART0DJSONFMT=\"".Length);
                string substr = tmp.Substring(0, tmp.IndexOf("\"\r\n"));
                txtUartDtJsonFmt.Text = substr.Replace("value=%", "%");
            }
            // Device formula indices 0 to 9 map to boxes numbered 1 to 10; for example
            // AT+UART0FORMULA=2,"x*10" followed by CRLF puts x*10 into txtUartFormula3. The loop
            // stops after the first box it fills, since each call carries one command.
            for (int i = 0; i < 10; i++)
            {
                string URTFormulaStr = "AT+UART0FORMULA=" + i + ",\"";
                if (atcmd.IndexOf(URTFormulaStr) >= 0)
                {
                    bool get = false;
                    string tmp = atcmd.Substring(atcmd.IndexOf(URTFormulaStr) + URTFormulaStr.Length);
                    string substr = tmp.Substring(0, tmp.IndexOf("\"\r\n"));
                    string boxctlname = "txtUartFormula" + (i + 1);
                    foreach (Control control in grpFormulaUart0.Controls)
                    {
                        if (control.Name == boxctlname)
                        {
                            control.Text = substr;
                            get = true;
                            break;
                        }
                    }
                    if (get == true)
                        break;
                }
            }
            // The option command has three comma-separated fields. For example, TRIG_LEN,5,10
            // selects combo index 1 and sets the first length to 5 and the second to 10. A trigger
            // name not in selects leaves the combo selection as it was.
            if (atcmd.IndexOf("AT+UART0DJSONOPT=") >= 0)
            {
                string tmp = atcmd.Substring(atcmd.IndexOf("AT+UART0DJSONOPT=") + "AT+UART0DJSONOPT=".Length);
                string substr = tmp.Substring(0, tmp.IndexOf(","));
                for (int j = 0; j < 3; j++)
                {
                    if (selects[j] == substr)
                        cbtriggeru.SelectedIndex = j;
                }

                tmp = tmp.Substring(tmp.IndexOf(",") + 1);
                txtLen1Uart.Text = tmp.Substring(0, tmp.IndexOf(","));

                tmp = tmp.Substring(tmp.IndexOf(",") + 1);
                txtLen2Uart.Text = tmp.Substring(0, tmp.IndexOf("\r\n"));
            }

            // Same parsing as the UART0 blocks, aimed at the UART1 boxes, whose formula boxes use
            // the txtUART1FORMULA prefix.
            if (atcmd.IndexOf("AT+UART1DJSONFMT=\"") >= 0)
            {
                string tmp = atcmd.Substring(atcmd.IndexOf("AT+UART1DJSONFMT=\"") + "AT+UART1DJSONFMT=\"".Length);
                string substr = tmp.Substring(0, tmp.IndexOf("\"\r\n"));
                txtUart1DtJsonFmt.Text = substr.Replace("value=%", "%");
            }
            for (int i = 0; i < 10; i++)
            {
                string URTFormulaStr = "AT+UART1FORMULA=" + i + ",\"";
                if (atcmd.IndexOf(URTFormulaStr) >= 0)
                {
                    bool get = false;
                    string tmp = atcmd.Substring(atcmd.IndexOf(URTFormulaStr) + URTFormulaStr.Length);
                    string substr = tmp.Substring(0, tmp.IndexOf("\"\r\n"));
                    string boxctlname = "txtUART1FORMULA" + (i + 1);
                    foreach (Control control in grpFormulaUart1.Controls)
                    {
                        if (control.Name == boxctlname)
                        {
                            control.Text = substr;
                            get = true;
                            break;
                        }
                    }
                    if (get == true)
                        break;
                }
            }
            if (atcmd.IndexOf("AT+UART1DJSONOPT=") >= 0)
            {
                string tmp = atcmd.Substring(atcmd.IndexOf("AT+UART1DJSONOPT=") + "AT+UART1DJSONOPT=".Length);
                string substr = tmp.Substring(0, tmp.IndexOf(","));
                for (int j = 0; j < 3; j++)
                {
                    if (selects[j] == substr)
                        cbtrigger1.SelectedIndex = j;
                }

                tmp = tmp.Substring(tmp.IndexOf(",") + 1);
                txtLen1Uart1.Text = tmp.Substring(0, tmp.IndexOf(","));

                tmp = tmp.Substring(tmp.IndexOf(",") + 1);
                txtLen2Uart1.Text = tmp.Substring(0, tmp.IndexOf("\r\n"));
            }
        }
        /// <summary>
        /// Loads a file of AT commands into the setting boxes. A missing file returns silently,
        /// while an empty file or one not starting with "AT" shows an error. The bytes are decoded
        /// with the system default code page, the same encoding MainForm_FormClosed uses when
        /// writing.
        /// </summary>
        private void atfileLoadToboxes(string fileName)
        {
            string allcmds = "";
            if (!File.Exists(fileName))
            {
                return;
            }
            FileStream fs = new FileStream(fileName, FileMode.Open);
            if (fs.Length == 0)
            {
                fs.Close();
                messagebox_show("文件为空！");
                return;
            }
            byte[] data = new byte[fs.Length];
            fs.Read(data, 0, data.Length);
            fs.Close();
            fs.Dispose();
            allcmds = System.Text.Encoding.Default.GetString(data);
            if (allcmds.IndexOf("AT") != 0)
            {
                messagebox_show("文件格式错误！");
                return;
            }
            while (allcmds != null)
            {
                if (allcmds.Length == 0)
                    return;
                // Takes everything up to and including the CRLF before the next "AT". For
                // "AT+A=1\r\nAT+B=2\r\n", the first pass finds "\r\nAT" at 6 and takes 8
                // characters. On the last command there is no later "AT", so IndexOf gives -1 and
                // the cut is the single character "A". The check below then falls back to the text
                // up to that command's own CRLF.
                string cmdstr = allcmds.Substring(0, allcmds.IndexOf("\r\nAT") + 2);
                string result = "";
                if (cmdstr == null || cmdstr == ""
                    || cmdstr == "A")
                {
                    cmdstr = allcmds.Substring(0, allcmds.IndexOf("\r\n") + 2);
                }
                // Dropping the consumed text is what advances the loop; it returns once nothing is
                // left.
                allcmds = allcmds.Substring(cmdstr.Length);

                // Groups are tried in a fixed order. "OK" means the group took the command,
                // "formetERR" aborts the whole load with a format error, and any other result
                // passes the command to the next group, with loadAtToformulaBox last. Commands
                // applied before an abort stay in their boxes.
                result = g_cmdBoxUT.ParaLoadToBox(cmdstr);
                if (result != "OK")
                {
                    if (result == "formetERR")
                    { messagebox_show("文件格式错误！"); return; }
                    result = g_cmdBoxUART.ParaLoadToBox(cmdstr);
                    if (result != "OK")
                    {
                        if (result == "formetERR")
                        { messagebox_show("文件格式错误！"); return; }
                        result = g_cmdBoxNETAT.ParaLoadToBox(cmdstr);
                        if (result != "OK")
                        {
                            if (result == "formetERR")
                            { messagebox_show("文件格式错误！"); return; }
                            result = g_cmdBoxETH.ParaLoadToBox(cmdstr);
                            if (result != "OK")
                            {
                                if (result == "formetERR")
                                { messagebox_show("文件格式错误！"); return; }
                                result = g_cmdBoxMQTT.ParaLoadToBox(cmdstr);
                                if (result != "OK")
                                {
                                    if (result == "formetERR")
                                    { messagebox_show("文件格式错误！"); return; }
                                    result = g_cmdBoxHTTP.ParaLoadToBox(cmdstr);
                                    if (result != "OK")
                                    {
                                        if (result == "formetERR")
                                        { messagebox_show("文件格式错误！"); return; }
                                        loadAtToformulaBox(cmdstr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick a file, with .at files listed first, and loads it into the boxes.
        /// </summary>
        private void LoadParasFromFileTripItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "at文件(*.at)|*.at|所有文件(*.*)|*.*";
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                atfileLoadToboxes(openfile.FileName);
            }
        }
        /// <summary>
        /// Shows the no-response help dialog modally.
        /// </summary>
        private void helpDTUNoRspTripItem_Click(object sender, EventArgs e)
        {
            helpDTUNoRspTripItemForm helpForm = new helpDTUNoRspTripItemForm();
            helpForm.ShowDialog();
        }
        /// <summary>
        /// Edits the config-mode entry flag, stored as a hex string in intocmdflg.ini in the
        /// working directory and created if absent. An empty file offers 3C2D3E as the starting
        /// value. An empty answer leaves the file as it was; a non-hex answer, or one longer than
        /// 32 hex characters (16 bytes), is rejected with a message.
        /// </summary>
        private void IntoCmdSeStrip_Click(object sender, EventArgs e)
        {
            FileStream f = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);
            DialogForm msnBox;
            if (f.Length == 0)
            {
                msnBox = new DialogForm("设置进入配置模式的标志", "请输入进入配置模式的标志(十六进制字符串格式,最长16bytes)：", "3C2D3E");
            }
            else
            {
                byte[] b = new byte[f.Length];
                f.Read(b, 0, b.Length);
                string str = System.Text.Encoding.Default.GetString(b);
                msnBox = new DialogForm("设置进入配置模式的标志", "请输入进入配置模式的标志(十六进制字符串格式,最长16bytes)：", str);
            }
            msnBox.ShowDialog();
            if (msnBox.outText != "")
            {
                if (strHandle.DetectHex(msnBox.outText, false))
                {
                    if (msnBox.outText.Length > 32)
                    {
                        messagebox_show("超出最大长度！");
                    }
                    else
                    {
                        // Truncates first so a shorter flag leaves no old characters behind. The
                        // byte count uses the string length, which equals the encoded length
                        // because hex digits are single-byte characters.
                        f.SetLength(0);
                        f.Write(System.Text.Encoding.Default.GetBytes(msnBox.outText), 0, msnBox.outText.Length);
                    }
                }
                else
                {
                    messagebox_show("格式错误！");
                }
            }
            f.Close();
            f.Dispose();
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // Sends AT+UTRUN without the nowATPwd prefix that most other commands in this file
            // carry.
            uartTxString("AT+UTRUN\r\n");
        }

        /// <summary>
        /// Sends the stored flag after strHandle.HexStringToBytes converts it to raw bytes. If the
        /// file is empty, it shows how to set the flag, either from the Edit menu or by reading it
        /// from the device in config mode.
        /// </summary>
        private void btIntoCmd_Click(object sender, EventArgs e)
        {
            FileStream f = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);
            if (f.Length != 0)
            {
                byte[] b = new byte[f.Length];
                f.Read(b, 0, b.Length);
                string str = System.Text.Encoding.Default.GetString(b);
                byte[] bData = strHandle.HexStringToBytes(str, false);
                uartTxBytes(bData, bData.Length);
            }
            else
            {
                messagebox_show("未设置过进入配置模式的标志，请在菜单栏 编辑 - 自定义进入配置模式标志 设置，或者在配置模式下通过配置选项卡(\"通用参数\"中\"从其他模式进入配置模式的串口帧\")从DTU中读取。");
            }
            f.Close();
            f.Dispose();
        }

        /// <summary>
        /// Overwrites intocmdflg.ini with the string it is given when there is exactly one, does
        /// nothing for any other count, and always returns null.
        /// </summary>
        private static object saveIntoCmdFlgWhenLoad(string[] sender)
        {
            string[] data = sender;
            if (data.Length == 1)
            {
                FileStream f = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);
                f.SetLength(0);
                f.Write(System.Text.Encoding.Default.GetBytes(data[0]), 0, data[0].Length);
                f.Close();
                f.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Gathers every group's AllParasSave output and both UARTs' JSON commands into one text
        /// and rewrites lastSeletedParamsfile with it in the default code page. The JSON lines use
        /// the form loadAtToformulaBox parses. The old file is deleted first so no tail of a longer
        /// earlier save remains. Environment.Exit then ends the process, including any worker
        /// threads still running.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            string allCmds = "";

            allCmds += g_cmdBoxUT.AllParasSave();
            allCmds += g_cmdBoxUART.AllParasSave();
            allCmds += g_cmdBoxNETAT.AllParasSave();
            allCmds += g_cmdBoxETH.AllParasSave();
            allCmds += g_cmdBoxMQTT.AllParasSave();
            allCmds += g_cmdBoxHTTP.AllParasSave();
            allCmds += FmtParaCmdsGet("UART0DJSONFMT", "UART0FORMULA", "UART0DJSONOPT", txtUartDtJsonFmt, grpFormulaUart0, "txtUartFormula", cbtriggeru, txtLen1Uart, txtLen2Uart);
            allCmds += FmtParaCmdsGet("UART1DJSONFMT", "UART1FORMULA", "UART1DJSONOPT", txtUart1DtJsonFmt, grpFormulaUart1, "txtUART1FORMULA", cbtrigger1, txtLen1Uart1, txtLen2Uart1);

            if (File.Exists(lastSeletedParamsfile))
            {
                File.Delete(lastSeletedParamsfile);
            }
            FileStream f = new FileStream(lastSeletedParamsfile, FileMode.OpenOrCreate);
            byte[] allBytes = System.Text.Encoding.Default.GetBytes(allCmds);
            f.Write(allBytes, 0, allBytes.Length);
            f.Close();
            f.Dispose();
            Environment.Exit(0);
        }
        /// <summary>
        /// Hands the address to the shell, which opens it with the system's default handler.
        /// </summary>
        private void linkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.devicemaker.example");
        }

        /// <summary>
        /// Same as linkWebsite_LinkClicked, for the shop address.
        /// </summary>
        private void linkShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.storevendor.example");
        }

        /// <summary>
        /// Sends the manual box once. In hex mode the text must pass strHandle.DetectHex in the
        /// spaced-pair form the error message asks for, and the counter grows by the converted byte
        /// count. In text mode it grows by whatever uartTxString returns.
        /// </summary>
        private void btManSend_Click(object sender, EventArgs e)
        {
            if (!uart.port.IsOpen)
            {
                messagebox_show("请先打开串口！");
                return;
            }
            if (sendHexChkBox.Checked)
            {
                if (strHandle.DetectHex(manSendBox.Text, true))
                {
                    byte[] data = strHandle.HexStringToBytes(manSendBox.Text, true);
                    uartTxBytes(data, data.Length);
                    manSendCnt += data.Length;
                    labelManSendCnt.Text = "发送字节数：" + manSendCnt;
                }
                else
                {
                    messagebox_show("要发送的内容含有非HEX字符，每两个HEX字符空一格！");
                }
            }
            else
            {
                manSendCnt += uartTxString(manSendBox.Text);
                labelManSendCnt.Text = "发送字节数：" + manSendCnt;
            }
        }

        /// <summary>
        /// Converts the box content when the mode flips so the same data is kept in the new view.
        /// Setting Text fires manSendBox_TextChanged, which in hex mode respaces the result into
        /// pairs.
        /// </summary>
        private void sendHexChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sendHexChkBox.Checked)
            {
                manSendBox.Text = strHandle.ASCIIStringToHexString(manSendBox.Text, true);
            }
            else
            {
                manSendBox.Text = strHandle.HexStringToASCIIString(manSendBox.Text, true);
            }
        }

        /// <summary>
        /// Converts the double-clicked box in place. Yes turns text into hex; No turns valid hex
        /// back into text and leaves anything else untouched; Cancel does nothing.
        /// </summary>
        private void txtRxLog_DoubleClick(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            DialogResult rslt = MessageBox.Show("注意！\r\n\r\n当前将执行以下操作：\r\n1、点击“是”按钮，将输入的文本转换为HEX模式的数据。\r\n2、点击“否”按钮，将当前视为HEX数据，转换为ASCII字符串，如果此文本不符合HEX规范，不作任何转换。\r\n3、点击“取消”按钮，不作任何转换。", "格式转换提示", MessageBoxButtons.YesNoCancel);
            if (rslt == DialogResult.Yes)
            {
                txt.Text = strHandle.ASCIIStringToHexString(txt.Text, false);
            }
            if (rslt == DialogResult.No)
            {
                if (strHandle.DetectHex(txt.Text, false))
                {
                    txt.Text = strHandle.HexStringToASCIIString(txt.Text, false);
                }
            }
        }

        /// <summary>
        /// Timer counterpart of btManSend_Click. A closed port disables the timer so the warning is
        /// not repeated on every tick. The label is written through update.UpdateText instead of
        /// setting Text directly. A hex error does not stop the timer, so that message returns each
        /// interval.
        /// </summary>
        private void mainSendTimer_cb(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!uart.port.IsOpen)
            {
                mainSendTimer.Enabled = false;
                messagebox_show("请先打开串口！");
                return;
            }
            if (sendHexChkBox.Checked)
            {
                if (strHandle.DetectHex(manSendBox.Text, true))
                {
                    byte[] data = strHandle.HexStringToBytes(manSendBox.Text, true);
                    uartTxBytes(data, data.Length);
                    manSendCnt += data.Length;
                    update.UpdateText(labelManSendCnt, "发送字节数：" + manSendCnt);
                }
                else
                {
                    messagebox_show("要发送的内容含有非HEX字符，每两个HEX字符空一格！");
                }
            }
            else
            {
                manSendCnt += uartTxString(manSendBox.Text);
                update.UpdateText(labelManSendCnt, "发送字节数：" + manSendCnt);
            }
        }

        /// <summary>
        /// Resets the manual-send counter and its label.
        /// </summary>
        private void btManSendCntClear_Click(object sender, EventArgs e)
        {
            manSendCnt = 0;
            labelManSendCnt.Text = "发送字节数：" + manSendCnt;
        }

        /// <summary>
        /// Clears received data through uart.rcvDataDelete and resets the received-byte counter
        /// shown on the label.
        /// </summary>
        private void btRcvClear_Click(object sender, EventArgs e)
        {
            uart.rcvDataDelete();
            rcvCnt = 0;
            update.UpdateText(labelRcvCnt, "接收字节数：" + rcvCnt);
        }

        private void btManSendClear_Click(object sender, EventArgs e)
        {
            manSendBox.Text = "";
        }

        /// <summary>
        /// Queries the version on a worker thread so the wait of up to 5000 ms does not block the
        /// UI. The text between "+UTVER:" (7 characters, skipped) and the closing CRLF OK CRLF is
        /// shown. The tag must appear after position 0, and a reply without it shows nothing.
        /// </summary>
        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                string response = "";
                uartTxString(nowATPwd + "AT+UTVER=?\r\n");
                response = uartRxLine(new string[2] { "OK", "ERROR" }, 5000);
                if (response.IndexOf("+UTVER:") > 0)
                {
                    response = response.Substring(response.IndexOf("+UTVER:") + 7);
                    response = response.Substring(0, response.IndexOf("\r\nOK\r\n"));
                    messagebox_show(response);
                }
            });
            thread.Start();
        }

        /// <summary>
        /// Starts repeat sending with the interval in milliseconds typed in mainSendTimeBox. A
        /// non-number shows a message and unchecks the box, which re-enters this handler and
        /// disables the timer; interval then stays 0, so this call also disables the timer and
        /// returns. Zero likewise means off.
        /// </summary>
        private void timerSendChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (timerSendChkBox.Checked)
            {
                int interval = 0;
                try
                {
                    interval = Convert.ToInt32(mainSendTimeBox.Text);
                }
                catch
                {
                    messagebox_show("请输入十进制数数");
                    timerSendChkBox.Checked = !timerSendChkBox.Checked;
                }
                if (interval == 0)
                {
                    mainSendTimer.Enabled = false;
                    return;
                }
                // The timer is stopped before Interval changes and started again afterwards, so
                // the new period takes effect from a clean start.
                mainSendTimer.Enabled = false;
                mainSendTimer.Interval = interval;
                mainSendTimer.Enabled = true;
            }
            else
            {
                mainSendTimer.Enabled = false;
            }
        }

        private void btTxClear_Click(object sender, EventArgs e)
        {
            uart.txBox.Text = "";
        }

        /// <summary>
        /// In hex mode, strips all spaces and rewrites the box as space-separated pairs. For
        /// "A1B2C3", a space goes in before "B2" at ptr 0 and before "C3" at ptr 3, and at ptr 6
        /// the loop ends, giving "A1 B2 C3".
        /// </summary>
        private void manSendBox_TextChanged(object sender, EventArgs e)
        {
            if (!sendHexChkBox.Checked)
                return;
            int ptr = 0;
            string sstr = manSendBox.Text.Replace(" ", "");
            string str1 = "", str2 = "";
            while (ptr + 2 < sstr.Length)
            {
                if (sstr[ptr + 2] != ' ')
                {
                    str1 = sstr.Substring(0, ptr + 2);
                    str2 = sstr.Substring(ptr + 2);
                    sstr = (str1 + " " + str2);
                }
                ptr = ptr + 3;
            }
            // The handler is detached while the text is replaced so the change does not call it
            // again. AppendText leaves the caret at the end for continued typing.
            manSendBox.TextChanged -= new EventHandler(manSendBox_TextChanged);
            manSendBox.Text = "";
            manSendBox.AppendText(sstr);
            manSendBox.TextChanged += new EventHandler(manSendBox_TextChanged);
        }

        /// <summary>
        /// Sends the update code only after strHandle.DetectHex accepts it, as one AT+UTUPDATE
        /// command with the hex text inline.
        /// </summary>
        private void btSendUpdateCode_Click(object sender, EventArgs e)
        {
            if (!strHandle.DetectHex(txtUpdateCode.Text, false))
            {
                MessageBox.Show("代码格式错误！\r\n升级代码为十六进制字符串，每两个十六进制代表一个字节！");
                return;
            }
            uartTxString(nowATPwd + "AT+UTUPDATE=" + txtUpdateCode.Text + "\r\n");
        }

        /// <summary>
        /// Asks for two files in turn, and cancelling either aborts. It then compares them byte by
        /// byte over the shorter length, so bytes past that are not checked. Every differing offset
        /// gets its own message with up to 100 bytes from each file decoded as text; for lengths
        /// 300 and 250 with a difference at 200, 50 bytes are shown.
        /// </summary>
        private void FileComperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            string path1 = "", path2 = "";
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                path1 = openfile.FileName;
            }
            else
            {
                return;
            }
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                path2 = openfile.FileName;
            }
            else
            {
                return;
            }

            FileStream f = new FileStream(path1, FileMode.Open);
            byte[] data1 = new byte[f.Length];
            f.Read(data1, 0, data1.Length);
            f.Close();
            f.Dispose();

            f = new FileStream(path2, FileMode.Open);
            byte[] data2 = new byte[f.Length];
            f.Read(data2, 0, data2.Length);
            f.Close();
            f.Dispose();
            int dataLength = data1.Length > data2.Length ? data2.Length : data1.Length;
            for (int i = 0; i < dataLength; i++)
            {
                if (data1[i] != data2[i])
                {
                    int length = ((dataLength - i) > 100) ? 100 : (dataLength - i);
                    byte[] data = new byte[length];
                    strHandle.bytesCopy(data, data1, i, length);
                    string str1 = System.Text.Encoding.Default.GetString(data);
                    strHandle.bytesCopy(data, data2, i, length);
                    string str2 = System.Text.Encoding.Default.GetString(data);
                    messagebox_show("第" + i + "个数据不相同\r\n文件1为：" + str1 + "\r\n文件2为：" + str2 + "\r\n");
                }
            }
        }

        /// <summary>
        /// Reads one UART's JSON template, formulas and trigger option from the device in three
        /// query exchanges, each waiting up to 1000 ms for OK or ERROR. idx picks the entry in
        /// dJsonCmds, formunalCmds and optCmds; the callers pass 0 with the UART0 boxes and 1 with
        /// the UART1 boxes. A reply without the expected tag leaves that part unchanged.
        /// </summary>
        void btDtJsonFmtInq_Click(int idx, string FormulaName, TextBox txtdJsonFmt, GroupBox grpFormula, ComboBox trigger, TextBox len1, TextBox len2)
        {
            string response;
            string searchStr;
            int strHead;
            string[] selects = new string[3] { "TRIG_DISABLE", "TRIG_LEN", "TRIG_MB03" };

            uartTxString(nowATPwd + "AT+" + dJsonCmds[idx] + "=?\r\n");
            response = uartRxLine(new string[2] { "OK", "ERROR" }, 1000);

            searchStr = "+" + dJsonCmds[idx] + ":\"";
            strHead = response.IndexOf(searchStr);
            if (strHead >= 0)
            {
                string tmpstr = response.Substring(strHead + searchStr.Length);
                // The device keeps the template as set, with "value=%"; the box shows "%".
                update.UpdateText(txtdJsonFmt, tmpstr.Substring(0, tmpstr.IndexOf("\"\r\n")).Replace("value=%", "%"));
            }

            uartTxString(nowATPwd + "AT+" + formunalCmds[idx] + "=?\r\n");
            response = uartRxLine(new string[2] { "OK", "ERROR" }, 1000);

            searchStr = "+" + formunalCmds[idx] + ":";
            strHead = response.IndexOf(searchStr);
            if (strHead >= 0)
            {
                int i = 0;
                string tmpstr = response.Substring(strHead + searchStr.Length);
                // The reply lists entries such as 0,"a",1,"b". For each index 0 to 9 that is
                // found, box FormulaName plus index+1 gets the quoted text. tmpstr is then cut
                // past that entry's closing quote so the next search starts after it, which puts a
                // in box 1 and b in box 2.
                do
                {
                    string tmpsearchStr = i + ",\"";
                    if (tmpstr.IndexOf(tmpsearchStr) >= 0)
                    {
                        string findresult;
                        foreach (Control box in grpFormula.Controls)
                        {
                            if (box is TextBox && box.Name == FormulaName + (1 + i))
                            {
                                tmpstr = tmpstr.Substring(tmpstr.IndexOf(tmpsearchStr) + tmpsearchStr.Length);
                                findresult = tmpstr.Substring(0, tmpstr.IndexOf("\""));
                                update.UpdateText(box, findresult);
                                tmpstr = tmpstr.Substring(tmpstr.IndexOf("\"") + 1);
                                break;
                            }
                        }
                    }
                    i++;
                } while (i < 10);
            }

            //触发条件
            uartTxString(nowATPwd + "AT+" + optCmds[idx] + "=?\r\n");
            response = uartRxLine(new string[2] { "OK", "ERROR" }, 1000);

            searchStr = "+" + optCmds[idx] + ":";
            strHead = response.IndexOf(searchStr);
            if (strHead >= 0)
            {
                string paraStr = response.Substring(strHead + searchStr.Length);

                // The combo is set through Invoke on its UI thread. The first field is matched
                // against the names in selects, so TRIG_MB03 selects index 2.
                trigger.Invoke(new exe_cb(() =>
                {
                    for (int i = 0; i < trigger.Items.Count; i++)
                    {
                        if (selects[i] == paraStr.Substring(0, paraStr.IndexOf(",")))
                            trigger.SelectedIndex = i;
                    }
                }
                ));


                // The two length fields follow, and the last one ends at CRLF.
                paraStr = paraStr.Substring(paraStr.IndexOf(",") + 1);
                update.UpdateText(len1, paraStr.Substring(0, paraStr.IndexOf(",")));

                paraStr = paraStr.Substring(paraStr.IndexOf(",") + 1);
                update.UpdateText(len2, paraStr.Substring(0, paraStr.IndexOf("\r\n")));
            }
        }

        /// <summary>
        /// Queries UART1 with its own boxes and index 1.
        /// </summary>
        void btUart1DtJsonFmtInq_Click(object sender, EventArgs e)
        {
            btDtJsonFmtInq_Click(1, "txtUART1FORMULA", txtUart1DtJsonFmt, grpFormulaUart1, cbtrigger1, txtLen1Uart1, txtLen2Uart1);
        }
        /// <summary>
        /// Queries UART0 with its own boxes and index 0.
        /// </summary>
        void btUartDtJsonFmtInq_Click(object sender, EventArgs e)
        {
            btDtJsonFmtInq_Click(0, "txtUartFormula", txtUartDtJsonFmt, grpFormulaUart0, cbtriggeru, txtLen1Uart, txtLen2Uart);
        }
        /// <summary>
        /// Builds one UART's JSON commands from its boxes for saving: the template with each "%"
        /// widened to "value=%", then one formula line per formula box found, then the option line
        /// such as TRIG_LEN,5,10. Box n becomes device index n-1, and an empty box gives an empty
        /// quoted value. trigger.SelectedIndex must be 0 to 2 because it indexes selects.
        /// </summary>
        string FmtParaCmdsGet(string swjfmt, string swformula, string opt, TextBox txtjson, GroupBox grpFormula, string formula, ComboBox trigger, TextBox len1, TextBox len2)
        {
            string allParas = "";
            allParas += "AT+" + swjfmt + "=\"" + txtjson.Text.Replace("%", "value=%") + "\"\r\n";
            int ptr = 1;
            int set_f = 0;
            do
            {
                foreach (Control box in grpFormula.Controls)
                {
                    if (box is TextBox && box.Name == formula + ptr)
                    {
                        string txt = "";
                        // Each box is read inside Invoke, and the empty loop below waits until the
                        // delegate has set set_f before the text is used.
                        box.Invoke(new exe_cb(() =>
                        {
                            if ((box.Text != null) && (box.Text != ""))
                                txt = box.Text;
                            set_f = 1;
                        }
                        ));
                        do
                        {

                        } while (set_f == 0);
                        allParas = allParas + "AT+" + swformula + "=" + (ptr - 1) + ",\"" + txt + "\"\r\n";
                    }
                }
                ptr++;
            } while (ptr <= 10);
            string[] selects = new string[3] { "TRIG_DISABLE", "TRIG_LEN", "TRIG_MB03" };
            string str = "";

            str += selects[trigger.SelectedIndex] + ","
            + len1.Text + ","
            + len2.Text;
            allParas += "AT+" + opt + "=" + str + "\r\n";

            return allParas;
        }
        /// <summary>
        /// Writes one UART's JSON settings to the device: the template, then formula boxes 1 to 10
        /// as device indices 0 to 9, then the trigger option. Each command waits up to 1000 ms for
        /// a reply. A reply without OK adds a line to result but does not stop later steps, and all
        /// failures are shown together at the end. Plain strings and an index let callers read the
        /// controls once beforehand.
        /// </summary>
        void DtJsonFmtSet_Click(int idx, string FormulaName, string txtdJsonFmt, GroupBox grpFormula, int trigger, string len1, string len2)
        {
            string result = "";
            string[] selects = new string[3] { "TRIG_DISABLE", "TRIG_LEN", "TRIG_MB03" };
            // Widens each "%" to "value=%", the form the device template is kept in.
            txtdJsonFmt = txtdJsonFmt.Replace("%", "value=%");
            uartTxString(nowATPwd + "AT+" + dJsonCmds[idx] + "=" + "\"" + txtdJsonFmt + "\"" + "\r\n");
            string response = uartRxLine(new string[2] { "OK", "ERROR" }, 1000);
            if (response.IndexOf("OK") < 0)
            {
                result += "数据转Json功能的用户输出模板设置失败！\r\n";
            }
            int ptr = 1;
            do
            {
                foreach (Control box in grpFormula.Controls)
                {
                    if (box is TextBox && box.Name == FormulaName + ptr)
                    {
                        string txt = "";
                        int set_f = 0;
                        box.Invoke(new exe_cb(() =>
                        {
                            if ((box.Text != null) && (box.Text != ""))
                                txt = box.Text;
                            set_f = 1;
                        }
                        ));
                        do
                        {

                        } while (set_f == 0);
                        uartTxString(nowATPwd + "AT+" + formunalCmds[idx] + "=" + (ptr - 1) + ",\"" + txt + "\"" + "\r\n");
                        response = uartRxLine(new string[2] { "OK", "ERROR" }, 1000);
                        if (response.IndexOf("OK") < 0)
                        {
                            result += "数据转Json功能的计算公式" + ptr + "设置失败！\r\n";
                        }
                    }
                }
                ptr++;
            } while (ptr <= 10);
            string str = "";
            // trigger must be 0 to 2, since it indexes selects.
            str += selects[trigger] + ","
            + len1 + ","
            + len2;

            uartTxString(nowATPwd + "AT+" + optCmds[idx] + "=" + str + "\r\n");
            response = uartRxLine(new string[2] { "OK", "ERROR" }, 1000);
            if (response.IndexOf("OK") < 0)
            {
                result += "数据转Json功能的触发选项设置失败！\r\n";
            }

            if (result != "")
            {
                MessageBox.Show(result);
            }
        }
        /// <summary>
        /// Collects the UART1 template, both lengths and the trigger index inside one Invoke, waits
        /// for get_f, then writes them with DtJsonFmtSet_Click.
        /// </summary>
        void btUart1DtJsonFmtSet_Click(object sender, EventArgs e)
        {
            bool get_f = false;
            string[] text = new string[3];
            int index = 0;
            txtUart1DtJsonFmt.Invoke(new exe_cb(() =>
            {
                text[0] = txtUart1DtJsonFmt.Text;
                text[1] = txtLen1Uart1.Text;
                text[2] = txtLen2Uart1.Text;
                index = cbtrigger1.SelectedIndex;
                get_f = true;
            }));
            do
            {

            } while (get_f == false);
            DtJsonFmtSet_Click(1, "txtUART1FORMULA", text[0], grpFormulaUart1, index, text[1], text[2]);
        }
        /// <summary>
        /// Same as the UART1 handler, using the UART0 boxes and index 0.
        /// </summary>
        void btUartDtJsonFmtSet_Click(object sender, EventArgs e)
        {
            bool get_f = false;
            string[] text = new string[3];
            int index = 0;
            txtUart1DtJsonFmt.Invoke(new exe_cb(() =>
            {
                text[0] = txtUartDtJsonFmt.Text;
                text[1] = txtLen1Uart.Text;
                text[2] = txtLen2Uart.Text;
                index = cbtriggeru.SelectedIndex;
                get_f = true;
            }));
            do
            {

            } while (get_f == false);
            DtJsonFmtSet_Click(0, "txtUartFormula", text[0], grpFormulaUart0, index, text[1], text[2]);
        }

        /// <summary>
        /// Shows the data-conversion picture stretched to fill imagefm, centred on screen and using
        /// the main form's icon.
        /// </summary>
        private void picDataConvert_Click(object sender, EventArgs e)
        {
            PictureBox pic = new PictureBox();
            pic.BackgroundImage = DTU_win7_debugger.Properties.Resources.数据转换;
            pic.BackgroundImageLayout = ImageLayout.Stretch;
            pic.Size = new System.Drawing.Size(800, 800);
            pic.Dock = DockStyle.Fill;
            imagefm.Size = new System.Drawing.Size(820, 730);
            imagefm.WindowState = FormWindowState.Normal;
            imagefm.Icon = this.Icon;
            imagefm.Controls.Add(pic);
            imagefm.FormClosed += imagefm_close;
            imagefm.StartPosition = FormStartPosition.CenterScreen;
            imagefm.Show();
        }

        /// <summary>
        /// A form opened with Show is disposed when it closes, so a fresh Form replaces it to let
        /// the picture be opened again.
        /// </summary>
        private void imagefm_close(object sender, FormClosedEventArgs e)
        {
            imagefm = new Form();
        }

        /// <summary>
        /// When the Uart1 tab is selected, warns that LORA parameters should be read before they
        /// are set, or the existing ones may be damaged.
        /// </summary>
        private void Uart1ParaBox_Selected(TabControlEventArgs e)
        {
            if (e.TabPage.Text != "Uart1")
                return;
            MessageBox.Show("强烈建议设置LORA参数前先读取参数，否则可能破环LORA的原来参数！");
        }

        /// <summary>
        /// Mirrors the all-formats box onto the UART0 and UART1 format boxes.
        /// </summary>
        private void ckAllFmt_CheckedChanged(object sender, EventArgs e)
        {
            if (ckAllFmt.Checked)
            {
                ckuartFmt.Checked = true;
                ckuart1Fmt.Checked = true;
            }
            else
            {
                ckuartFmt.Checked = false;
                ckuart1Fmt.Checked = false;
            }
        }

        /// <summary>
        /// Opens the HTTP request header form with uartTxString and uartRxLine passed in, so it
        /// talks over the same port.
        /// </summary>
        private void httpreqHeaderSet_click(object sender, EventArgs e)
        {
            httpReqSetForm httpreqsetform = new httpReqSetForm(uartTxString,uartRxLine);
            httpreqsetform.Show();
        }

        /// <summary>
        /// Sends AT+UTCFGSV1 on a worker thread and waits up to 5000 ms. Success requires "OK"
        /// after position 0 of the reply; anything else, including no tag, reports failure.
        /// </summary>
        private void userdefReset_click(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                string response = "";
                uartTxString(nowATPwd + "AT+UTCFGSV1\r\n");
                response = uartRxLine(new string[2] { "OK", "ERROR" }, 5000);
                if (response.IndexOf("OK") > 0)
                {
                    messagebox_show("恢复用户默认参数成功！");
                }
                else
                {
                    messagebox_show("恢复用户默认参数失败！");
                }
            });
            thread.Start();
        }

        /// <summary>
        /// Same pattern with AT+UTLDASDEF, which its messages describe as making the device's
        /// current parameters the user defaults.
        /// </summary>
        private void loadAsUserDef_click(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                string response = "";
                uartTxString(nowATPwd + "AT+UTLDASDEF\r\n");
                response = uartRxLine(new string[2] { "OK", "ERROR" }, 5000);
                if (response.IndexOf("OK") > 0)
                {
                    messagebox_show("将当前设备使用参数设为用户默认参数成功！");
                }
                else
                {
                    messagebox_show("将当前设备使用参数设为用户默认参数失败！");
                }
            });
            thread.Start();
        }

    }
}
