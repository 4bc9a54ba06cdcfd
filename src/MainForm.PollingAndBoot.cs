/*
 * Drives the device's timed-polling grids, the adm* list commands and the firmware-upgrade page
 * over one UART using text AT commands. Each polling grid carries a TimeSendUserData in its Tag
 * that names an option command and a data command. Button and cell handlers find the grid among
 * the clicked control's siblings and start a worker thread. That thread runs query or write steps,
 * each wrapping its UART exchange in TimSendadding.WaitOne and Set. Results and failures from
 * those steps are appended to the shared TimSendadderr string, which is cleared when a thread
 * starts and shown once in a message box when it ends. Grid and button changes made from worker
 * threads go through Invoke.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Net.Json;

namespace DTU_win7_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Put in front of every AT command that the timed-polling helpers send. The adm* helpers
        /// and cmdinq send their commands without it.
        /// </summary>
        public static string nowATPwd = "";
        public static Stack<string> guidWinTitlestack = new Stack<string>();
        public static Map parasmap = null;
        private int inq_wait_time = 2000;
        private int set_wait_time = 2000;
        public static string deviceVersion = "A600-CAT1(02A)";

        /// <summary>
        /// Stored in a polling grid's Tag. optCmd is queried with "=?" and set with
        /// "=ENABLE|DISABLE,rsp,poll". dataCmd is queried with "=?" and is written or cleared one
        /// index at a time.
        /// </summary>
        struct TimeSendUserData
        {
            public string optCmd;
            public string dataCmd;
            public TimeSendUserData(string _optCmd, string _dataCmd)
            {
                optCmd = _optCmd;
                dataCmd = _dataCmd;
            }
        }

        /// <summary>
        /// One parsed line of the dataCmd query reply: the integer before the first comma, and the
        /// text after that comma up to the CRLF.
        /// </summary>
        class TimeSendData
        {
            public int idx;
            public string dataHex;
            public TimeSendData()
            {
            }
            public TimeSendData(int _idx, string _dataHex)
            {
                idx = _idx;
                dataHex = _dataHex;
            }
        }

        /// <summary>
        /// Parameterless delegate used to run grid and button updates on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void exe_cb();

        //              ***********  定时轮询        ********            //

        void loadTimeSendOpt(DataGridView whoSend)
        {
            // Finds the enable check box and the two time boxes among the grid's siblings by name
            // prefix, queries optCmd and fills them in. The expected text after the colon is the
            // state word, then the response time, then the poll time. For example
            // "ENABLE,100,60\r\nOK\r\n" checks the box and fills in "100" and "60".
            CheckBox opencheck = null;
            TextBox rspTimTxtBox = null;
            TextBox pollTimTxtBox = null;

            //获取调用轮询的复选框
            if (whoSend == null)
                return;

            // A later match overwrites an earlier one, so if several siblings share a prefix the
            // last one found is used.
            foreach (Control i in whoSend.Parent.Controls)
            {
                if (i is CheckBox && (i as CheckBox).Name.IndexOf("chbopen") == 0)
                {
                    opencheck = (CheckBox)i;
                }
                if (i is TextBox)
                {
                    if ((i as TextBox).Name.IndexOf("txtrsptim") == 0)
                    {
                        rspTimTxtBox = (TextBox)i;
                    }
                    if ((i as TextBox).Name.IndexOf("txtSendTime") == 0)
                    {
                        pollTimTxtBox = (TextBox)i;
                    }
                }
            }

            // The gate is held only for the send and the read. All parsing below happens after
            // Set.
            TimSendadding.WaitOne();
            //查询轮询选项
            uartTxString(nowATPwd + "AT+" + ((TimeSendUserData)whoSend.Tag).optCmd + "=?\r\n");

            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            TimSendadding.Set();

            // Any reply without OK ends the load here, and the check box and text boxes keep their
            // old values.
            if (rcvstr.IndexOf("OK") < 0)
            {
                TimSendadderr += ((TimeSendUserData)whoSend.Tag).optCmd + " 查询失败！\r\n";
                return;
            }

            // With no colon, IndexOf returns -1, so the start index becomes 0 and the whole reply
            // is kept.
            rcvstr = rcvstr.Substring(rcvstr.IndexOf(":") + 1);
            // IndexOf == 0 requires the state word to start right after the colon. Any other text
            // matches neither branch, leaves the check box alone, and parsing goes on from the
            // unchanged text.
            if (rcvstr.IndexOf("ENABLE") == 0)
            {
                if (opencheck != null)
                {
                    update.Chkchange(opencheck, true);
                }

                // 7 and 8 are the lengths of "ENABLE," and "DISABLE,".
                rcvstr = rcvstr.Substring(rcvstr.IndexOf("ENABLE,") + 7);
            }
            else if (rcvstr.IndexOf("DISABLE") == 0)
            {
                if (opencheck != null)
                {
                    update.Chkchange(opencheck, false);
                }

                rcvstr = rcvstr.Substring(rcvstr.IndexOf("DISABLE,") + 8);
            }

            // Only a comma past position 0 counts. A reply carrying a single number is therefore
            // read as the poll time alone, and the response-time box is not touched.
            if (rcvstr.IndexOf(",") > 0)
            {
                string rspTime = rcvstr.Substring(0, rcvstr.IndexOf(","));
                update.UpdateText(rspTimTxtBox, rspTime);
                rcvstr = rcvstr.Substring(rcvstr.IndexOf(",") + 1);
            }
            rcvstr = rcvstr.Substring(0, rcvstr.IndexOf("\r\n"));
            // A poll time that is not an integer is ignored, and the box keeps its old value.
            try
            {
                int pollTime = Convert.ToInt32(rcvstr);
                update.UpdateText(pollTimTxtBox, pollTime.ToString());
            }
            catch
            {
              ;
            }
        }

        void loadTimeSendData(DataGridView whoSend)
        {
            //载入数据选项
            List<TimeSendData> list = new List<TimeSendData>();

            // Queries dataCmd, parses each "index,hex" line into list, then redraws the grid on
            // the UI thread. It takes the gate on its own, so callers must not be holding it.
            TimSendadding.WaitOne();
            uartTxString(nowATPwd + "AT+" + ((TimeSendUserData)whoSend.Tag).dataCmd + "=?\r\n");

            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            TimSendadding.Set();

            if (rcvstr.IndexOf("OK") < 0)
            {
                TimSendadderr += ((TimeSendUserData)whoSend.Tag).dataCmd + " 查询失败！\r\n";
                return;
            }

            for (; ; )
            {
                // Each pass drops the text up to and including the next CRLF. The first reply line
                // is always skipped, and later passes step past the line just parsed. For example
                // "...\r\n1,AABB\r\n2,CC\r\nOK\r\n" yields (1,"AABB") and (2,"CC"), and then
                // "OK\r\n" has no comma, which ends the loop.
                rcvstr = rcvstr.Substring(rcvstr.IndexOf("\r\n") + 2);
                if (rcvstr.IndexOf(",") < 0)
                {
                    break;  //没有逗号 结束
                }

                int idx;
                // A line whose text before the comma is not an integer ends the loop. Entries
                // parsed before it are still drawn.
                try
                {
                    idx = Convert.ToInt32(rcvstr.Substring(0, rcvstr.IndexOf(",")));
                }
                catch
                {
                    break;
                }

                string datastr = rcvstr.Substring(rcvstr.IndexOf(",") + 1);
                datastr = datastr.Substring(0, datastr.IndexOf("\r\n"));

                list.Add(new TimeSendData(idx, datastr));
            }

            //绘画表格
            whoSend.Invoke(new exe_cb(() =>
            {
                // Rows are added until the grid holds the data count plus one, so one trailing row
                // always stays beyond the data.
                for (int i = 0; i < list.Count; i++)
                {
                    while (whoSend.Rows.Count < (i + 2))
                    {
                        whoSend.Rows.Add();
                    }

                    whoSend.Rows[i].Cells[0].Value = list[i].idx;
                    whoSend.Rows[i].Cells[1].Value = list[i].dataHex;
                }

                // Extra rows are removed from the second-to-last position, so the last row is
                // never removed. For example, 2 entries in a 5-row grid removes rows 3 and then 2,
                // leaving 3 rows.
                while (whoSend.Rows.Count > (list.Count + 1))
                {
                    whoSend.Rows.RemoveAt(whoSend.Rows.Count - 2);
                }
            }));
        }

        /// <summary>
        /// Uses the first DataGridView among the button's siblings. The options are loaded before
        /// the data, and each load takes the gate by itself. All failures from both loads are shown
        /// together in one message box.
        /// </summary>
        void btInqTimSd_Click(object sender, EventArgs e)
        {
            //查询轮询数据
            //获取调用轮询的控件实例变量
            DataGridView whoSend = null;
            foreach (Control i in (sender as Button).Parent.Controls)
            {
                if (i is DataGridView)
                {
                    whoSend = (DataGridView)i;
                    break;
                }
            }
            //得不到
            if (whoSend == null)
                return;

            // The UART waits run on this thread, so the UI thread stays free while they last.
            Thread a = new Thread(() =>
            {
                //错误信息归零
                TimSendadderr = "";
                //载入数据选项
                loadTimeSendOpt(whoSend);
                loadTimeSendData(whoSend);

                //错误信息统一显示
                if (TimSendadderr != "")
                {
                    MessageBox.Show(TimSendadderr);
                }
            });
            a.Start();
        }

        /// <summary>
        /// Sends the check box state and both time texts as one optCmd set command, with the texts
        /// passed on as typed. For example, checked with "100" and "60" sends nowATPwd +
        /// "AT+X=ENABLE,100,60\r\n".
        /// </summary>
        void saveTimeSendOpt(DataGridView whoSend)
        {
            //保存定时选项设定
            CheckBox onoffcheckBox = null;
            TextBox rspTimTxtBox = null;
            TextBox pollTimTxtBox = null;

            //获取调用轮询的复选框
            if (whoSend == null)
                return;

            foreach (Control i in whoSend.Parent.Controls)
            {
                if (i is CheckBox && (i as CheckBox).Name.IndexOf("chbopen") == 0)
                {
                    onoffcheckBox = (CheckBox)i;
                }
                if (i is TextBox)
                {
                    // This test matches "txtSendTime" anywhere in the name, while loadTimeSendOpt
                    // requires it as a prefix.
                    if ((i as TextBox).Name.IndexOf("txtSendTime") >= 0)
                    {
                        pollTimTxtBox = (TextBox)i;
                    }
                    if ((i as TextBox).Name.IndexOf("txtrsptim") == 0)
                    {
                        rspTimTxtBox = (TextBox)i;
                    }
                }
            }

            string CHstr = (onoffcheckBox.Checked) ? "ENABLE" : "DISABLE";
            string rspTimStr = rspTimTxtBox.Text;
            string recvFramtimStr = pollTimTxtBox.Text;

            TimSendadding.WaitOne();
            uartTxString(nowATPwd + "AT+" + ((TimeSendUserData)whoSend.Tag).optCmd + "=" + CHstr + "," +
                rspTimStr + "," + recvFramtimStr + "\r\n");

            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            // Only a reply containing ERROR counts as failure; any other reply records success.
            // This method therefore always adds one line to TimSendadderr.
            if (rcvstr.IndexOf("ERROR") >= 0)
            {
                TimSendadderr += ((TimeSendUserData)whoSend.Tag).optCmd + " 设置失败！\r\n";
            }
            else
            {
                TimSendadderr += ((TimeSendUserData)whoSend.Tag).optCmd + " 设置成功！\r\n";
            }
            TimSendadding.Set();
        }

        /// <summary>
        /// Saves the options, writes every filled row, then reloads the grid from the device so it
        /// shows what was stored.
        /// </summary>
        void btSaveTimSd_Click(object sender, EventArgs e)
        {
            //保存定时轮询数据
            //获取调用轮询的控件实例变量
            DataGridView whoSend = null;
            foreach (Control i in (sender as Button).Parent.Controls)
            {
                if (i is DataGridView)
                {
                    whoSend = (DataGridView)i;
                    break;
                }
            }
            //得不到
            if (whoSend == null)
                return;

            Thread a = new Thread(() =>
            {
                //错误信息归零
                TimSendadderr = "";

                saveTimeSendOpt(whoSend);

                // TimSend_AddOne does not take the gate, so the gate is held here across all row
                // writes. saveTimeSendOpt and loadTimeSendData take it themselves, which is why
                // they are called outside this span.
                TimSendadding.WaitOne();
                //写入数据
                for (int i = 0; i < whoSend.Rows.Count; i++)
                {
                    // Rows with either cell empty, including the trailing blank row, are skipped
                    // and nothing is sent for them.
                    if (whoSend[0, i].Value != null && whoSend[1, i].Value != null)
                    {
                        TimSend_AddOne(i, ((TimeSendUserData)whoSend.Tag).dataCmd,
                                      whoSend[0, i].Value.ToString(), whoSend[1, i].Value.ToString());
                    }
                }

                TimSendadding.Set();

                //载入数据选项
                loadTimeSendData(whoSend);

                //错误信息统一显示
                if (TimSendadderr != "")
                {
                    MessageBox.Show(TimSendadderr);
                }
            });

            a.Start();
        }

        void btOptSave_Click(object sender, EventArgs e)
        {
            //保存定时轮询选项
            //获取调用轮询的控件实例变量
            DataGridView whoSend = null;
            foreach (Control i in (sender as Button).Parent.Controls)
            {
                if (i is DataGridView)
                {
                    whoSend = (DataGridView)i;
                    break;
                }
            }
            //得不到
            if (whoSend == null)
                return;

            Thread a = new Thread(() =>
            {
                //错误信息归零
                TimSendadderr = "";

                // saveTimeSendOpt always appends a success or a failure line, so the message box
                // below always appears after this save.
                saveTimeSendOpt(whoSend);

                //错误信息统一显示
                if (TimSendadderr != "")
                {
                    MessageBox.Show(TimSendadderr);
                }
            });

            a.Start();
        }

        /// <summary>
        /// Adds one empty row. dataGridView_RowsAdded then fills in its write and delete captions.
        /// </summary>
        void btAddOne_Click(object sender, EventArgs e)
        {
            //表格增加一行
            DataGridView whoSend = null;
            foreach (Control i in (sender as Button).Parent.Controls)
            {
                if (i is DataGridView)
                {
                    whoSend = (DataGridView)i;
                    break;
                }
            }
            //得不到
            if (whoSend == null)
                return;

            whoSend.Rows.Add();
        }

        /// <summary>
        /// Columns 0 and 1 hold the index and the hex data. Columns 2 and 3 hold the write and
        /// delete captions that DataGridViewCell_Clik reacts to.
        /// </summary>
        void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView curDv = sender as DataGridView;

            //修改脚本
            for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount); i++)
            {
                curDv[2, i].Value = "写入";
                curDv[3, i].Value = "删除";
            }
        }

        /// <summary>
        /// Called on every tab change, but it acts only on the page titled "定时轮询". Captions are
        /// refreshed here for rows that existed before the page was shown.
        /// </summary>
        void TimeSendBox_Selected(TabControlEventArgs e)
        {
            //定时轮询选择页
            if (e.TabPage.Text != "定时轮询")
                return;

            for (int i = 0; i < dataGridViewUart0.Rows.Count; i++)
            {
                dataGridViewUart0[2, i].Value = "写入";
                dataGridViewUart0[3, i].Value = "删除";
            }

            // One flag per grid makes sure CellClick is subscribed only once. Without it, repeated
            // visits to the tab would make one click send its command several times.
            if (dataGridView_clik_add_f[0] == false)
            {
                dataGridView_clik_add_f[0] = true;
                dataGridViewUart0.CellClick += new DataGridViewCellEventHandler(DataGridViewCell_Clik);
            }
            // The casts of Tag to TimeSendUserData in the polling handlers depend on this
            // assignment and the one for dataGridViewUart1.
            dataGridViewUart0.Tag = pTimeSendUart0;


            for (int i = 0; i < dataGridViewUart1.Rows.Count; i++)
            {
                dataGridViewUart1[2, i].Value = "写入";
                dataGridViewUart1[3, i].Value = "删除";
            }

            if (dataGridView_clik_add_f[1] == false)
            {
                dataGridView_clik_add_f[1] = true;
                dataGridViewUart1.CellClick += new DataGridViewCellEventHandler(DataGridViewCell_Clik);
            }
            dataGridViewUart1.Tag = pTimeSendUart1;
        }

        /// <summary>
        /// Passes every tab selection to both page handlers.
        /// </summary>
        void tabParaBoxes_Selected(object sender, TabControlEventArgs e)
        {
            TimeSendBox_Selected(e);
            Uart1ParaBox_Selected(e);
        }

        /// <summary>
        /// Checks one entry and writes it as "AT+sw=idx,data"; rowidx is used only as the 1-based
        /// row number in messages. For example, index "5" with data "AA BB 01" sends nowATPwd +
        /// "AT+sw=5,AABB01\r\n". Both callers hold TimSendadding around this call.
        /// </summary>
        private void TimSend_AddOne(int rowidx, string sw, string index, string data)
        {
            //修改指定轮询数据的值
            int idx = 0;
            try
            {
                idx = Convert.ToInt32(index);
            }
            catch
            {
                TimSendadderr += "第" + (rowidx + 1) + "行序号必须在（0-99）之间！\r\n";
                return;
            }

            // Indices outside 0..99 are rejected before anything is sent, with the same message as
            // a non-numeric index.
            if (idx < 0 || idx > 99)
            {
                TimSendadderr += "第" + (rowidx + 1) + "行序号必须在（0-99）之间！\r\n";
                return;
            }

            // Spaces are removed before the hex check, so the same compact string is both checked
            // and sent.
            data = data.Replace(" ", "");
            if (strHandle.DetectHex(data) == false)
            {
                TimSendadderr += "第" + (rowidx + 1) + "行,编号 " + index + " 的HEX数据格式错误！\r\n";
                return;
            }

            //写入数据
            uartTxString(nowATPwd + "AT+" + sw + "=" + idx + "," + data + "\r\n");
            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            // Only an ERROR reply is reported. Any other reply is taken to mean the entry was
            // written.
            if (rcvstr.IndexOf("ERROR") >= 0)
            {
                TimSendadderr += "轮询数据添加失败！\r\n";
            }
        }

        /// <summary>
        /// Clears one entry by sending its index with empty data, "AT+sw=idx,\r\n". It returns true
        /// only when the reply contains OK, which is what lets the caller remove the row.
        /// </summary>
        private bool TimSend_DeleteOne(int rowidx, string sw, string index)
        {
            //修改指定轮询数据的值
            int idx = 0;
            try
            {
                idx = Convert.ToInt32(index);
            }
            catch
            {
                TimSendadderr += "第" + (rowidx + 1) + "行序号必须在（0-99）之间！\r\n";
                return false;
            }

            if (idx < 0 || idx > 99)
            {
                TimSendadderr += "第" + (rowidx + 1) + "行序号必须在（0-99）之间！\r\n";
                return false;
            }

            //删除数据
            uartTxString(nowATPwd + "AT+" + sw + "=" + idx + ",\r\n");
            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (rcvstr.IndexOf("OK") >= 0)
            {
                return true;
            }

            TimSendadderr += "轮询数据删除失败！\r\n";
            return false;
        }

        void DataGridViewCell_Clik(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks outside the two caption columns and clicks on the header row, where
            // RowIndex is -1.
            if (e.ColumnIndex < 2 || e.ColumnIndex > 3 || e.RowIndex < 0)
                return;

            DataGridView whoSend = sender as DataGridView;
            TimeSendUserData puserdata = (TimeSendUserData)whoSend.Tag;

            // Writing needs both the index and the data. Deleting, below, needs only the index.
            if (e.ColumnIndex == 2 &&
                whoSend[0, e.RowIndex].Value != null && whoSend[1, e.RowIndex].Value != null)
            {
                // Writes the clicked row, then reloads the whole grid from the device.
                Thread a = new Thread(() =>
                {
                    //错误信息归零
                    TimSendadderr = "";

                    TimSendadding.WaitOne();
                    //写入数据
                    TimSend_AddOne(e.RowIndex, puserdata.dataCmd, whoSend[0, e.RowIndex].Value.ToString(),
                                   whoSend[1, e.RowIndex].Value.ToString());
                    TimSendadding.Set();

                    //载入数据选项
                    loadTimeSendData(whoSend);

                    //错误信息统一显示
                    if (TimSendadderr != "")
                    {
                        MessageBox.Show(TimSendadderr);
                    }
                });
                a.Start();
            }

            if (e.ColumnIndex == 3 && whoSend[0, e.RowIndex].Value != null)
            {
                Thread b = new Thread(() =>
                {
                    //错误信息归零
                    TimSendadderr = "";

                    // The grid row is removed only after the device answers OK. The removal goes
                    // through Invoke because this code runs on a worker thread.
                    TimSendadding.WaitOne();
                    //删除数据
                    if (TimSend_DeleteOne(e.RowIndex, puserdata.dataCmd, whoSend[0, e.RowIndex].Value.ToString()) == true)
                    {
                        whoSend.Invoke(new exe_cb(() =>
                        {
                            whoSend.Rows.RemoveAt(e.RowIndex);
                        }));
                    }
                    TimSendadding.Set();

                    //错误信息统一显示
                    if (TimSendadderr != "")
                    {
                        MessageBox.Show(TimSendadderr);
                    }
                });

                b.Start();
            }
        }

        /// <summary>
        /// rcvCnt keeps adding up across calls. When rxlogstate is false the bytes are appended as
        /// text in the system default encoding; when it is true they are appended as hex text.
        /// </summary>
        public void uart_rcv_cb(byte[] rcvBytes, int cnt)
        {
            rcvCnt += cnt;

            update.UpdateText(labelRcvCnt, "接收字节数：" + rcvCnt);

            if (rxlogstate == false)
            {
                update.AppendText(txtRxLog, Encoding.Default.GetString(rcvBytes, 0, cnt));
                return;
            }
            update.AppendText(txtRxLog, strHandle.BytesToHexString(rcvBytes, cnt, true));
        }

        /// <summary>
        /// Sends the bytes, then adds them to the transmit log decoded as default-encoded text.
        /// </summary>
        private void uartTxBytes(byte[] tBytes, int cnt)
        {
            //写log
            string logstr = System.Text.Encoding.Default.GetString(tBytes, 0, cnt);
            uart.TxBytes(tBytes, 0, cnt);
            update.AppendText(txtTxLog, logstr);
        }

        /// <summary>
        /// Upgrade traffic goes straight to the port and is not added to the transmit log.
        /// </summary>
        private void bootTxBytes(byte[] tBytes, int cnt)
        {
            string logstr = System.Text.Encoding.Default.GetString(tBytes);
            uart.TxBytes(tBytes, 0, cnt);
        }

        private void bootTxString(string tStr)
        {
            uart.TxString(tStr);
        }

        /// <summary>
        /// Created once in bootInit; the upgrade page buttons call into it.
        /// </summary>
        bootFromUart boot;

        /// <summary>
        /// Places the firmware upgrade controls on updatetabPage and joins them to one
        /// bootFromUart that sends through bootTxBytes and reads through uartRxBytesLine. Its
        /// callbacks come on worker threads.
        /// </summary>
        void bootInit()
        {
            controlAdd adder = new controlAdd();
            Button btBin = new Button(), btState = new Button(), btStart = new Button(), btStop = new Button(), btRun = new Button();
            Label binName = new Label();
            ProgressBar bar = new ProgressBar();
            TextBox log = new TextBox();
            btBin.Location = new System.Drawing.Point(10, 8);
            adder.Add(btBin, btBin, 0, 0, 100, 25, "选择bin文件", updatetabPage);
            binName.AutoSize = true;
            adder.Add(btBin, binName, 110, 6, 0, 0, "未选择bin文件", true, updatetabPage);
            adder.Add(btBin, btState, 0, 32, 100, 25, "设备状态", updatetabPage);
            adder.Add(btBin, btStart, 110, 32, 100, 25, "开始升级", updatetabPage);
            adder.Add(btBin, btStop, 220, 32, 100, 25, "停止升级", updatetabPage);
            adder.Add(btBin, btRun, 330, 32, 100, 25, "运行App", updatetabPage);
            bar.Parent = updatetabPage;
            bar.Location = new System.Drawing.Point(10, 66);
            bar.Size = new System.Drawing.Size(710, 18);
            log.Multiline = true;
            log.ReadOnly = true;
            log.ScrollBars = ScrollBars.Vertical;
            adder.Add(btBin, log, 0, 84, 710, 100, "", updatetabPage);

            // The progress bar gets a percentage computed from the sent and total counts. For
            // example, 512 of 2048 gives 25.
            boot = new bootFromUart((sent, total) => update.ProgressUpdate(bar, sent * 100 / total), bootTxBytes, uartRxBytesLine, uart);
            boot.staOutputCb = (info) => update.AppendText(log, info);
            // One callback disables the start button and the other re-enables it, and both switch
            // the button through Invoke.
            boot.btbootStart_cbs = () => btStart.Invoke(new exe_cb(() => btStart.Enabled = false));
            boot.btbootStart_cbe = () => btStart.Invoke(new exe_cb(() => btStart.Enabled = true));
            btBin.Click += (sender, e) =>
            {
                OpenFileDialog openfile = new OpenFileDialog();
                openfile.Filter = "bin文件(*.bin)|*.bin";
                // Only a confirmed choice changes the file path and its label. Cancelling keeps
                // the previous choice.
                if (openfile.ShowDialog() == DialogResult.OK)
                {
                    boot.binFileName = openfile.FileName;
                    binName.Text = System.IO.Path.GetFileName(openfile.FileName);
                }
            };
            btState.Click += (sender, e) => boot.btbootDtuState();
            btStart.Click += (sender, e) => boot.btbootStart();
            btStop.Click += (sender, e) => boot.device_stopUpdate();
            btRun.Click += (sender, e) => boot.bootRunApp();
        }

        /// <summary>
        /// Returns whatever uart.TxString returns, and echoes the full command text into the
        /// transmit log.
        /// </summary>
        private int uartTxString(string tStr)
        {
            //写log
            int n = uart.TxString(tStr);
            update.AppendText(txtTxLog, tStr);
            return n;
        }

        private string uartRxLine(string[] endflg, int timeout)
        {
            return uart.RxLine(endflg, timeout);
        }

        /// <summary>
        /// This overload is the reader passed to bootFromUart in bootInit.
        /// </summary>
        private byte[] uartRxBytesLine(string[] endflg, int timeout)
        {
            return uart.RxBytesLine(endflg, timeout);
        }

        private byte[] uartRxBytesLine(int timeout)
        {
            return uart.RxBytesLine(timeout);
        }

        private void admstateform_show(string til, string instruction, int outtim)
        {
            update.UpdateText(admstateform.title, til);
            update.UpdateText(admstateform.stateText, instruction);
        }

        /// <summary>
        /// Sends cmd unchanged and splits the text after "+cmd:" at commas. It returns null when
        /// that marker is missing; otherwise the list has at least one field. For example, cmd "X"
        /// with the reply "+X:1,2\r\n" gives ["1","2"].
        /// </summary>
        private List<string> cmdinq(string cmd, string[] endflg, int timeout)
        {
            List<string> val = new List<string>();

            //写入
            uartTxString(cmd);

            //查询
            string rcvstr = uartRxLine(endflg, timeout);
            //没有收到正常响应
            if (rcvstr.IndexOf("+" + cmd + ":") < 0)
            {
                return null;
            }

            rcvstr = rcvstr.Substring(rcvstr.IndexOf("+" + cmd + ":") + ("+" + cmd + ":").Length);
            while (true)
            {
                string field;

                int ls = rcvstr.IndexOf(",");
                // The last field is everything after the final comma with only the CRLF pairs
                // removed, so any text that follows it stays joined to it.
                if (ls < 0)
                {
                    //最后一个参数
                    field = rcvstr.Replace("\r\n", "");
                }
                else
                {
                    field = rcvstr.Substring(0, ls);
                }

                val.Add(field);

                //没有','结束
                if (ls < 0)
                    break;

                rcvstr = rcvstr.Substring(ls + 1);
            }

            return val;
        }

        /// <summary>
        /// Sends cmd, removes every echo of it, then collects one entry per CRLF-ended line until
        /// the remaining text is exactly "\r\nOK\r\n". For example, "A1\r\nA2\r\n\r\nOK\r\n" gives
        /// ["A1","A2"].
        /// </summary>
        private List<string> adminq(string cmd)
        {
            List<string> adms = new List<string>();

            uartTxString(cmd);

            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
            if (rcvstr.IndexOf(cmd) >= 0)
            {
                rcvstr = rcvstr.Replace(cmd, "");
            }

            //全部被解析
            while (true)
            {
                if (rcvstr == "\r\nOK\r\n")
                {
                    break;
                }

                int idx = rcvstr.IndexOf("\r\n");
                // An empty line, or text with no CRLF left, ends the parsing and returns the
                // entries collected so far, which may be none.
                if (idx <= 0)
                {
                    return adms;
                }
                adms.Add(rcvstr.Substring(0, idx));

                //更新
                rcvstr = rcvstr.Substring(idx + 2);
            }

            return adms;
        }

        /// <summary>
        /// Asks the device for the DEF value of cmd. It returns "" unless the reply holds
        /// "\r\nOK\r\n"; otherwise it returns the first line left after the echo is removed. For
        /// example, "V\r\n\r\nOK\r\n" gives "V".
        /// </summary>
        private string admdefinq(string cmd)
        {
            string result = "";

            //写入
            uartTxString("AT+" + cmd + "=DEF\r\n");

            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
            if (rcvstr.IndexOf("AT+" + cmd + "=DEF\r\n") >= 0)
            {
                rcvstr = rcvstr.Replace("AT+" + cmd + "=DEF\r\n", "");
            }
            int idx = rcvstr.IndexOf("\r\nOK\r\n");
            if (idx < 0)
                return result;

            result = rcvstr.Substring(0, rcvstr.IndexOf("\r\n"));

            return result;
        }

        /// <summary>
        /// Sends the value in double quotes after DEF. Success requires "\r\nOK\r\n" in the reply,
        /// so an ERROR reply or an OK without its line breaks returns false.
        /// </summary>
        private bool admdef(string cmd, string adm)
        {
            uartTxString("AT+" + cmd + "=DEF,\"" + adm + "\"\r\n");
            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
            if (rcvstr.IndexOf("\r\nOK\r\n") < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same exchange as admdef, using ADD, with the same test for success.
        /// </summary>
        private bool admadd(string cmd, string adm)
        {
            uartTxString("AT+" + cmd + "=ADD,\"" + adm + "\"\r\n");
            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
            if (rcvstr.IndexOf("\r\nOK\r\n") < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same exchange as admdef, using DEL. It returns true only when "\r\nOK\r\n" appears in
        /// the reply.
        /// </summary>
        private bool admdel(string cmd, string adm)
        {
            uartTxString("AT+" + cmd + "=DEL,\"" + adm + "\"\r\n");

            string rcvstr = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
            if (rcvstr.IndexOf("\r\nOK\r\n") < 0)
            {
                return false;
            }

            return true;
        }

    }
}
