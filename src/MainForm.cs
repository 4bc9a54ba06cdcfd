/*
 * Main window of a serial AT-command configurator. Six AT_Cmd parameter boxes (UT, UART, NETAT,
 * ETH, MQTT, HTTP) and the UART0/UART1 formula fields take reads, writes and file saves for the
 * selected tab. Device-wide actions (factory reset, restore user defaults, save as user defaults)
 * each send one AT line on a worker thread through uartTxString and wait for OK or ERROR through
 * uartRxLine. Loading all parameters has each box read its own commands through AllParas_Inq,
 * while a DialogForm shows progress and aborts the worker when it closes.
 * Guided setup chains guide_form dialogs, using the form name each dialog returns to pick the next
 * one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Json;
using System.Resources;
using System.Reflection;

namespace DTU_win7_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Serial port wrapper; the search, set and load-all handlers check uart.port.IsOpen and
        /// refuse to run when the port is closed.
        /// </summary>
        UartControl uart;
        /// <summary>
        /// Copy of the checked state of RxBoxHEXShowToolStripMenuItem; starts false, matching an
        /// unchecked item.
        /// </summary>
        bool rxlogstate = false;//not show
        /// <summary>
        /// Table of known AT commands; singlePara_set walks it by index and matches entries on
        /// Name, and the load-all worker counts its inq commands.
        /// </summary>
        AT_Cmd.at_cmd_info[] at_info;
        /// <summary>
        /// Each of these six boxes claims a set of commands through isCmdInThis, and each sits
        /// inside a panel on its own tab page.
        /// </summary>
        AT_Cmd g_cmdBoxUT;
        AT_Cmd g_cmdBoxUART;
        AT_Cmd g_cmdBoxNETAT;
        AT_Cmd g_cmdBoxETH;
        AT_Cmd g_cmdBoxMQTT;
        AT_Cmd g_cmdBoxHTTP;
        /// <summary>
        /// Passed to the Map constructor the first time the guide runs.
        /// </summary>
        System.Collections.Generic.List<cbpair> paraslist = new System.Collections.Generic.List<cbpair>();
        /// <summary>
        /// One shared dialog: btParaShow_Click makes it visible again and refills it instead of
        /// creating a new form for each click.
        /// </summary>
        paraCfgForm paraShowform;
        int rcvCnt = 0;
        int manSendCnt;

        /// <summary>
        /// Finds the at_info entry whose Name equals cmd and hands it, with para and atpwd, to the
        /// first box that claims the command. Boxes are checked in fixed order UT, UART, NETAT,
        /// ETH, MQTT, HTTP, and that box's para_Set result is returned. If a matching entry is
        /// claimed by no box, the loop goes on to any later entry with the same name.
        /// </summary>
        bool singlePara_set(string cmd, string[] para, string atpwd)
        {
            for (int i = 0; i < at_info.Length; i++)
            {
                if (cmd == at_info[i].Name)//找到AT info
                {
                    // If two boxes claimed the same command, the earlier one in this chain would
                    // always win.
                    if (g_cmdBoxUT.isCmdInThis(cmd))//是否该指令在本机协议栈box
                    {
                        return g_cmdBoxUT.para_Set(at_info[i], para, atpwd);
                    }
                    else if (g_cmdBoxUART.isCmdInThis(cmd))//是否该指令在本机协议栈box
                    {
                        return g_cmdBoxUART.para_Set(at_info[i], para, atpwd);
                    }
                    else if (g_cmdBoxNETAT.isCmdInThis(cmd))
                    {
                        return g_cmdBoxNETAT.para_Set(at_info[i], para, atpwd);
                    }

                    else if (g_cmdBoxETH.isCmdInThis(cmd))
                    {
                        return g_cmdBoxETH.para_Set(at_info[i], para, atpwd);
                    }
                    else if (g_cmdBoxMQTT.isCmdInThis(cmd))
                    {
                        return g_cmdBoxMQTT.para_Set(at_info[i], para, atpwd);
                    }
                    else if (g_cmdBoxHTTP.isCmdInThis(cmd))
                    {
                        return g_cmdBoxHTTP.para_Set(at_info[i], para, atpwd);
                    }
                }
            }
            // Reached when no entry has this name or no box claims any matching entry.
            return false;
        }

        /// <summary>
        /// Asks for the device's current AT password, prefilled with 123456, and stores outText in
        /// the static nowATPwd without checking how the dialog closed. The search, set and load-all
        /// paths then use it.
        /// </summary>
        private void NowATPwdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogForm inputform = new DialogForm("AT指令密码修改", "请输入当前设备的AT指令密码：", "123456");
            inputform.ShowDialog();
            nowATPwd = inputform.outText;
        }

        /// <summary>
        /// Sends AT+UTCFGSV on its own thread so the window stays responsive while waiting for the
        /// reply. A null reply, or one without OK such as ERROR, gives the no-response message
        /// asking for AT mode and the remote-config switch.
        /// </summary>
        private void FactoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th_ResetCmd = new Thread(new ThreadStart(
                new Action(
                () =>
                {
                        uartTxString("AT+UTCFGSV\r\n");
                        // Passes OK and ERROR as the accepted replies, with 5000 as the limit; a
                        // null result is treated as no reply.
                        string rst = uartRxLine(new string[] { "OK", "ERROR" }, 5000);
                        if (rst == null || rst.IndexOf("OK") < 0)
                        {
                            MessageBox.Show("设备无响应，请先确保设备处于AT指令模式，且需要设备打开远程配置升级检测开关。");
                        }
                        else if (rst.IndexOf("OK") >= 0)
                        {
                            MessageBox.Show("恢复出厂设置成功！");
                        }
                    return;
                }
            )));
            th_ResetCmd.Start();
        }
        /// <summary>
        /// Same send-and-wait pattern with AT+UTCFGSV2; on OK it reports that user default settings
        /// were restored.
        /// </summary>
        private void DefaultResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th_ResetCmd = new Thread(new ThreadStart(
                new Action(
                () =>
                {
                        uartTxString("AT+UTCFGSV2\r\n");
                        string rst = uartRxLine(new string[] { "OK", "ERROR" }, 5000);
                        if (rst == null || rst.IndexOf("OK") < 0)
                        {
                            MessageBox.Show("设备无响应，请先确保设备处于AT指令模式，且需要设备打开远程配置升级检测开关。");
                        }
                        else if (rst.IndexOf("OK") >= 0)
                        {
                            MessageBox.Show("恢复用户默认配置成功！");
                        }
                    return;
                }
            )));
            th_ResetCmd.Start();
        }
        /// <summary>
        /// Same pattern with AT+UTCFGSV1; on OK it reports that the current parameters were saved
        /// as user defaults.
        /// </summary>
        private void SaveAsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th_ResetCmd = new Thread(new ThreadStart(
                new Action(
                () =>
                {
                        uartTxString("AT+UTCFGSV1\r\n");
                        string rst = uartRxLine(new string[] { "OK", "ERROR" }, 5000);
                        if (rst == null || rst.IndexOf("OK") < 0)
                        {
                            MessageBox.Show("设备无响应，请先确保设备处于AT指令模式，且需要设备打开远程配置升级检测开关。");
                        }
                        else if (rst.IndexOf("OK") >= 0)
                        {
                            MessageBox.Show("将当前参数成功保存为用户默认配置！");
                        }
                    return;

                }
            )));
            th_ResetCmd.Start();
        }


        /// <summary>
        /// Flips the check mark and copies it into rxlogstate, so the flag always equals the menu
        /// state.
        /// </summary>
        private void RxBoxHEXShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RxBoxHEXShowToolStripMenuItem.Checked = !RxBoxHEXShowToolStripMenuItem.Checked;
            rxlogstate = RxBoxHEXShowToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Builds the Map once, then reads the guidinfos JSON from resources and shows group[0].
        /// After each dialog, its rststring names the next form: the group whose Formname equals it
        /// is shown next. An empty rststring from a chained dialog returns at once. A name matching
        /// no group ends the loop and calls destory. Example: groups A,B; A returns B, so B is
        /// shown; if B returns X, idx reaches Count (2) and the loop ends.
        /// </summary>
        private void btGuide_Click(object sender, EventArgs e)
        {
            if (parasmap == null)
            {
                parasmap = new Map(paraslist);
            }
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The base name must equal the project's resource namespace plus Resources, or
            // GetString cannot find guidinfos.
            ResourceManager rm = new ResourceManager("DTU_win7_debugger.Properties.Resources", assembly);  

            string temp = rm.GetString("guidinfos");
            string rsts;
            JsonTextParser parser = new JsonTextParser();
            JsonObject obj = parser.Parse(temp);
            Json json = new Json(obj);
            // The send and receive methods go in as delegates, so each guide page talks over this
            // window's serial connection.
            guide_form guideform = new guide_form(json["group"][0], uartTxString, uartRxLine);
            guideform.ShowDialog();
            // Declared outside the loop because the while test needs it: idx equals Count only
            // when the for loop found no matching Formname.
            int idx;
            do
            {
                rsts = guideform.rststring;
                for (idx = 0; idx < json["group"].Count; idx++)
                {
                    if(json["group"][idx]["Formname"].jobj.GetValue().ToString() == rsts)
                    {
                        guideform = new guide_form(json["group"][idx], uartTxString, uartRxLine);
                        guideform.ShowDialog();
                        // This return happens before parasmap.destory(), so closing a chained page
                        // with an empty result skips that call.
                        if (guideform.rststring == "")
                        {
                            return;
                        }
                        break;
                    }
                        
                }

            } while (idx != json["group"].Count);
            // Only reached when the last rststring matched no group.
            parasmap.destory();

        }



        /// <summary>
        /// Relative file name, resolved against the working directory; MainForm_Load reads the
        /// previous selections from it.
        /// </summary>
        string lastSeletedParamsfile = "lastSeletedParams.at";
        /// <summary>
        /// Its Elapsed event is wired to mainSendTimer_cb in the constructor; System.Timers.Timer
        /// raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        System.Timers.Timer mainSendTimer = new System.Timers.Timer();
        /// <summary>
        /// These three arrays pair command names by UART: index 0 is UART0, index 1 is UART1.
        /// </summary>
        string[] dJsonCmds = new string[] { "UART0DJSONFMT", "UART1DJSONFMT" };
        string[] formunalCmds = new string[] { "UART0FORMULA", "UART1FORMULA" };
        string[] optCmds = new string[] { "UART0DJSONOPT", "UART1DJSONOPT" };
        Form imagefm = new Form();
        App_string strHandle = new App_string();
        bool[] dataGridView_clik_add_f = new bool[3];
        /// <summary>
        /// Each instance pairs an option command with a data command for one UART.
        /// </summary>
        TimeSendUserData pTimeSendUart0 = new TimeSendUserData("UART0TMSENDOPT", "UART0TMDT");
        TimeSendUserData pTimeSendUart1 = new TimeSendUserData("UART1TMSENDOPT", "UART1TMDT");
        List<TimeSendData> initData = new List<TimeSendData>();
        /// <summary>
        /// Created signaled, so the first WaitOne passes at once; AutoResetEvent then resets
        /// itself, letting one waiter through per Set.
        /// </summary>
        AutoResetEvent TimSendadding = new AutoResetEvent(true);
        string TimSendadderr = "";
        UartControl.ControlUpdate update = new UartControl.ControlUpdate();
        DialogForm admstateform = new DialogForm("", "", 100);

        /// <summary>
        /// Designer controls are created before defaultInit runs, and the timer handler is attached
        /// last.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            defaultInit();
            mainSendTimer.Elapsed += new System.Timers.ElapsedEventHandler(mainSendTimer_cb);
        }

        /***************************************
         * mainform启动时调用
         */
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Sleeps one second on the UI thread, so the window does not respond until it wakes.
            Thread.Sleep(1000);
            // Restores the checks and values saved in lastSeletedParamsfile into the parameter
            // boxes.
            atfileLoadToboxes(lastSeletedParamsfile);//试图把上次勾选和数值读一遍
            
        }
       
        /***********************移动form的代码************************/
        bool mouseDown = false;  //鼠标左键是否按下
        /// <summary>
        /// Window-drag state: MouseDown records the window and cursor positions, MouseMove moves
        /// the window by each cursor step, MouseUp stops. Example: cursor moves from (100,50) to
        /// (110,45), so the window moves by (10,-5).
        /// </summary>
        int winPx, winPy, mousePx, mousePy;
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            winPx = this.Location.X;//窗体左上角xy坐标
            winPy = this.Location.Y;
            mousePx = Control.MousePosition.X;//光标坐标
            mousePy = Control.MousePosition.Y;
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;//改变mouseDown为false
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // The delta is measured from the last recorded cursor position, which is updated
                // below, so each move adds only the new step.
                int dx = Control.MousePosition.X - mousePx;
                int dy = Control.MousePosition.Y - mousePy;
                winPx = winPx + dx;
                winPy = winPy + dy;
                this.Location = new Point(winPx, winPy);//改变控件位置
                mousePx = Control.MousePosition.X;//光标坐标
                mousePy = Control.MousePosition.Y;
            }

        }


        /// <summary>
        /// Maps the clicked button's Name to its parameter box; non-Button senders and unknown
        /// names do nothing.
        /// </summary>
        private void btParaShow_Click(object sender, EventArgs e)
        {
            Button uppara = sender as Button;
            if (uppara == null)
                return;
            switch (uppara.Name)
            {
                case "btUTParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxUT, uppara);
                    break;
                case "btUARTParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxUART, uppara);
                    break;
                case "btNETATParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxNETAT, uppara);
                    break;
                case "btETHParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxETH, uppara);
                    break;
                case "btMQTTParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxMQTT, uppara);
                    break;
                case "btHTTPParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxHTTP, uppara);
                    break;
                default:
                    break;
            }

        }
        
        /// <summary>
        /// Reads the checked parameters of the selected tab, but only with the port open. The
        /// formula tab runs the UART0 and/or UART1 inquiry handlers on a worker thread, depending
        /// on the check boxes. Any other tab uses the AT_Cmd found in its panels; if there are
        /// several, the last one found is used.
        /// </summary>
        private void btSearchParas_Click(object sender, EventArgs e)
        {
            TabPage tbpara = tabParaBoxes.SelectedTab;
            Panel pl;
            AT_Cmd atcmd = null;
            if (!uart.port.IsOpen)
            {
                messagebox_show("请先打开串口！");
                return;
            }
            // The formula tab is recognised by its displayed text, so changing that caption
            // changes this routing.
            if (tbpara.Text == "公式")
            {
                Thread th_fmtInq = new Thread(new ThreadStart(() =>
                {
                    if (ckuartFmt.Checked)
                    {
                        // Called directly with null sender and args, on the worker thread.
                        btUartDtJsonFmtInq_Click(null, null);
                    }
                    if (ckuart1Fmt.Checked)
                    {
                        btUart1DtJsonFmtInq_Click(null, null);
                    }
                    return;
                }));
                th_fmtInq.Start();
                return;
            }
            foreach (Control ctripls in tbpara.Controls)
            {
                if (ctripls is Panel)
                {
                    pl = ctripls as Panel;
                    foreach (Control ctrl in pl.Controls)
                    {
                        if (ctrl is AT_Cmd)
                        {
                            atcmd = ctrl as AT_Cmd;
                        }
                    }
                }
            }
            if (atcmd != null)
            {
                // The form is disabled while the synchronous inquiry runs, so no other click can
                // start a second exchange on the port.
                this.Enabled = false;
                atcmd.showCheckedParas_Inq(MainForm.nowATPwd);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the checked parameters of the selected tab; same routing as btSearchParas_Click,
        /// with the formula Set handlers and showCheckedParas_Set.
        /// </summary>
        private void btSetParas_Click(object sender, EventArgs e)
        {
            TabPage tbpara = tabParaBoxes.SelectedTab;
            Panel pl;
            AT_Cmd atcmd = null;
            if (!uart.port.IsOpen)
            {
                messagebox_show("请先打开串口！");
                return;
            }
            if (tbpara.Text == "公式")
            {
                Thread th_fmtSet = new Thread(new ThreadStart(() =>
                {
                    if (ckuartFmt.Checked)
                    {
                        btUartDtJsonFmtSet_Click(null, null);
                    }
                    if (ckuart1Fmt.Checked)
                    {
                        btUart1DtJsonFmtSet_Click(null, null);
                    }
                    return;
                }));
                th_fmtSet.Start();
                return;
            }
            foreach (Control ctripls in tbpara.Controls)
            {
                if (ctripls is Panel)
                {
                    pl = ctripls as Panel;
                    foreach (Control ctrl in pl.Controls)
                    {
                        if (ctrl is AT_Cmd)
                        {
                            atcmd = ctrl as AT_Cmd;
                        }
                    }
                }
            }
            if (atcmd != null)
            {
                this.Enabled = false;
                atcmd.showCheckedParas_Set(MainForm.nowATPwd);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the message; the 1 ms sleep runs only when the box returns OK.
        /// </summary>
        void messagebox_show(string show)
        {
            if (MessageBox.Show(show) == DialogResult.OK)
                Thread.Sleep(1);            
        }
        /// <summary>
        /// Reads every inq command into its box on a worker thread: each of the six boxes reads
        /// its own class through AllParas_Inq, all advancing the progress of one DialogForm
        /// opened with at_info.Length * 400. The closing message names what failed.
        /// </summary>
        private void LoadAllParasTripItem_Click(object sender, EventArgs e)
        {
            if (!uart.port.IsOpen)
            {
                messagebox_show("请先打开串口！");
                return;
            }

            DialogForm stateform = new DialogForm(at_info.Length * 400);
            string err = "";
            Thread th_loadAllParas = new Thread(new ThreadStart(
               new Action(
               () =>
               {
                   // The boxes write to the dialog, so its handle must exist first.
                   while (!stateform.IsHandleCreated)
                   {
                   }
                   AT_Cmd[] boxes = new AT_Cmd[] { g_cmdBoxUT, g_cmdBoxUART, g_cmdBoxNETAT, g_cmdBoxETH, g_cmdBoxMQTT, g_cmdBoxHTTP };
                   int cnt = 0, tcnt = 0;
                   int i;
                   for (i = 0; i < at_info.Length; i++)
                   {
                       if (at_info[i].funs.IndexOf("inq") >= 0)
                           cnt++;
                   }
                   for (i = 0; i < boxes.Length; i++)
                   {
                       boxes[i].err_AllParas = "";
                       tcnt = boxes[i].AllParas_Inq(stateform, tcnt, cnt, MainForm.nowATPwd);
                       err += boxes[i].err_AllParas;
                   }
                   update.FormClose(stateform);
                   // Not reached when closing the dialog aborted this thread first.
                   MessageBox.Show("读取AT指令已全部完成！  " + err, "信息提示");
                   return;
               }
           )));
            // Set before Start and ShowDialog, so closing the progress dialog at any time aborts
            // the worker.
            stateform.bfclose_cb = new DialogForm.bfclose_cb_t(() =>
            {
                th_loadAllParas.Abort();
                return;
            });
            th_loadAllParas.Start();
            // Modal: this blocks the main window until the dialog closes.
            stateform.ShowDialog();

        }

        /// <summary>
        /// Joins every box's full parameter text, then the UART0 and UART1 formula commands, and
        /// writes the result to a user-chosen file in the system default encoding.
        /// </summary>
        private void SaveAllParasAsFileTripItem_Click(object sender, EventArgs e)
        {
            string file_content = "";
            file_content += g_cmdBoxUT.AllParasSave();
            file_content += g_cmdBoxUART.AllParasSave();
            file_content += g_cmdBoxNETAT.AllParasSave();
            file_content += g_cmdBoxETH.AllParasSave();
            file_content += g_cmdBoxMQTT.AllParasSave();
            file_content += g_cmdBoxHTTP.AllParasSave();
            // The arguments are the format, formula and option command names, the JSON format box,
            // the group box holding the formula boxes, their name prefix, then the trigger combo
            // and two length boxes: txtUartFormula matches txtUartFormula1..10 in grpFormulaUart0,
            // and txtUART1FORMULA matches the UART1 boxes in grpFormulaUart1.
            file_content += FmtParaCmdsGet("UART0DJSONFMT", "UART0FORMULA", "UART0DJSONOPT", txtUartDtJsonFmt, grpFormulaUart0, "txtUartFormula", cbtriggeru, txtLen1Uart, txtLen2Uart);
            file_content += FmtParaCmdsGet("UART1DJSONFMT", "UART1FORMULA", "UART1DJSONOPT", txtUart1DtJsonFmt, grpFormulaUart1, "txtUART1FORMULA", cbtrigger1, txtLen1Uart1, txtLen2Uart1);

            SaveFileDialog spdlg = new SaveFileDialog();
            spdlg.FileName = "All_ATcmds.at";
            if (spdlg.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(spdlg.FileName))
                {
                    // OpenOrCreate does not truncate an existing file; deleting it first stops a
                    // shorter new save from leaving the old file's tail behind.
                    File.Delete(spdlg.FileName);
                }
                FileStream fs = new FileStream(spdlg.FileName, FileMode.OpenOrCreate);
                //把信息写入文件之前，先编码
                byte[] data = System.Text.Encoding.Default.GetBytes(file_content);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Like the save-all handler, but keeps only the checked parameters. A UART's formula
        /// section is added only when its ckuartFmt or ckuart1Fmt box is checked.
        /// </summary>
        private void SaveAllCheckedAsFileTripItem_Click(object sender, EventArgs e)
        {
            string file_content = "";
            file_content += g_cmdBoxUT.AllCheckedParasSave();
            file_content += g_cmdBoxUART.AllCheckedParasSave();
            file_content += g_cmdBoxNETAT.AllCheckedParasSave();
            file_content += g_cmdBoxETH.AllCheckedParasSave();
            file_content += g_cmdBoxMQTT.AllCheckedParasSave();
            file_content += g_cmdBoxHTTP.AllCheckedParasSave();
            if (ckuartFmt.Checked)
            {
                file_content += FmtParaCmdsGet("UART0DJSONFMT", "UART0FORMULA", "UART0DJSONOPT", txtUartDtJsonFmt, grpFormulaUart0, "txtUartFormula", cbtriggeru, txtLen1Uart, txtLen2Uart);
            }
            if (ckuart1Fmt.Checked)
            {
                file_content += FmtParaCmdsGet("UART1DJSONFMT", "UART1FORMULA", "UART1DJSONOPT", txtUart1DtJsonFmt, grpFormulaUart1, "txtUART1FORMULA", cbtrigger1, txtLen1Uart1, txtLen2Uart1);
            }

            SaveFileDialog spdlg = new SaveFileDialog();
            spdlg.FileName = "Selected_ATcmds.at";
            if (spdlg.ShowDialog() == DialogResult.OK)
            {
                // Deleted first for the same reason as in the save-all handler: OpenOrCreate would
                // keep bytes beyond the new length.
                if (File.Exists(spdlg.FileName))
                {
                    File.Delete(spdlg.FileName);
                }
                FileStream fs = new FileStream(spdlg.FileName, FileMode.OpenOrCreate);
                //把信息写入文件之前，先编码
                byte[] data = System.Text.Encoding.Default.GetBytes(file_content);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Designer control fields. btParaShow_Click matches some of these by Name string, so
        /// renaming a ParaShow button in the designer stops its click from doing anything.
        /// </summary>
        private IContainer components;
        private ToolStripMenuItem 端口设置ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem SaveAllParasAsFileTripItem;
        private ToolStripMenuItem SaveAllCheckedAsFileTripItem;
        private ToolStripMenuItem LoadAllParasTripItem;
        private GroupBox transmitBox;
        private Button btSearchDev;
        private ComboBox combParity;
        private Label label4;
        private ComboBox combStop;
        private Label label3;
        private ComboBox combData;
        private ComboBox combBaud;
        private Label labelBaud;
        private ComboBox combCom;
        private Label label1;
        private Label labelCmoNum;
        private TabControl tabLog;
        private TabPage tabPage3;
        private TextBox txtTxLog;
        private TabPage tabPage4;
        private TextBox txtRxLog;
        private ToolStripMenuItem LoadParasFromFileTripItem;
        private Button btSearchParas;
        private Button btSetParas;
        private ToolStripMenuItem 帮助ToolStripMenuItem;
        private ToolStripMenuItem helpDTUNoRspTripItem;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private Button btReset;
        private Button btIntoCmd;
        private ToolStripMenuItem 设备ToolStripMenuItem;
        private ToolStripMenuItem IntoCmdSetStrip;
        private LinkLabel linkWebsite;
        private LinkLabel linkShop;
        private Label labelRcvCnt;
        private Button btRcvClear;
        private ToolStripMenuItem FactoryResetToolStripMenuItem;
        /// <summary>
        /// Its Checked state is mirrored into rxlogstate by its click handler.
        /// </summary>
        private ToolStripMenuItem RxBoxHEXShowToolStripMenuItem;
        private Button btTxClear;
        private TabPage updatetabPage;
        private TabPage manSendtabPage;
        private CheckBox timerSendChkBox;
        private TextBox mainSendTimeBox;
        private TextBox manSendBox;
        private Button btManSendClear;
        private Button btManSendCntClear;
        private Label labelManSendCnt;
        private CheckBox sendHexChkBox;
        private Button btManSend;
        private TabPage ETH_Paras;
        private Button ETH_unSeletAll;
        /// <summary>
        /// Each ParaShow button's Name must match a case in btParaShow_Click.
        /// </summary>
        private Button btETHParaShow;
        private Panel panelETH;
        private CheckBox ETH_SeletAll;
        private TabPage NETATParas;
        private Button NETATunSeletALL;
        private Button btNETATParaShow;
        private Panel panelNETAT;
        private CheckBox NETATSeletALL;
        private TabPage UART_Paras;
        private Button UART_unSeletAll;
        private Button btUARTParaShow;
        private Panel panelUART;
        private CheckBox UART_SeletAll;
        private TabPage UT_Paras;
        private Button UT_unSelectAll;
        private Button btUTParaShow;
        private Panel panelUT;
        private CheckBox UT_SelectAll;
        /// <summary>
        /// Its SelectedTab decides which box the search and set buttons act on.
        /// </summary>
        private TabControl tabParaBoxes;
        private TabPage tabPageMQTT;
        private Button btMQTTunSelectALL;
        private Button btMQTTParaShow;
        private Panel panelMQTT;
        private CheckBox MQTTSelectALL;
        private TabPage HTTPParas;
        private Button HTTPunSeletALL;
        private Button btHTTPParaShow;
        private Panel panelHTTP;
        private CheckBox HTTPSeletALL;
        private TabPage tabPageLORA2;
        private Button btSendUpdateCode;
        private Label label2;
        private TextBox txtUpdateCode;
        private TabPage tabPageFormula;
        private Panel plFormula;
        /// <summary>
        /// Holds the UART0 formula boxes, which FmtParaCmdsGet finds by the txtUartFormula prefix.
        /// </summary>
        private GroupBox grpFormulaUart0;
        private Label label31;
        private TextBox txtUartFormula10;
        private Label label32;
        private TextBox txtUartFormula9;
        private Label label33;
        private TextBox txtUartFormula8;
        private Label label34;
        private TextBox txtUartFormula7;
        private Label label35;
        private TextBox txtUartFormula6;
        private Label label36;
        private TextBox txtUartFormula5;
        private Label label37;
        private TextBox txtUartFormula4;
        private Label label38;
        private TextBox txtUartFormula3;
        private Label label39;
        private TextBox txtUartFormula2;
        private Label label40;
        private TextBox txtUartFormula1;
        private Label label41;
        /// <summary>
        /// UART0 JSON format text, passed to FmtParaCmdsGet with the UART0DJSONFMT command.
        /// </summary>
        private TextBox txtUartDtJsonFmt;
        private Label label42;
        /// <summary>
        /// Holds the UART1 formula boxes, which FmtParaCmdsGet finds by the txtUART1FORMULA prefix.
        /// </summary>
        private GroupBox grpFormulaUart1;
        private Label label46;
        private TextBox txtLen2Uart1;
        private TextBox txtLen1Uart1;
        private Label label45;
        private ComboBox cbtrigger1;
        private Label label44;
        private Label label43;
        private Label label14;
        private TextBox txtUART1FORMULA10;
        private Label label15;
        private TextBox txtUART1FORMULA9;
        private Label label16;
        private TextBox txtUART1FORMULA8;
        private Label label17;
        private TextBox txtUART1FORMULA7;
        private Label label18;
        private TextBox txtUART1FORMULA6;
        private Label label13;
        private TextBox txtUART1FORMULA5;
        private Label label12;
        private TextBox txtUART1FORMULA4;
        private Label label11;
        private TextBox txtUART1FORMULA3;
        private Label label10;
        private TextBox txtUART1FORMULA2;
        private Label label9;
        private TextBox txtUART1FORMULA1;
        private Label label8;
        /// <summary>
        /// UART1 JSON format text, passed to FmtParaCmdsGet with the UART1DJSONFMT command.
        /// </summary>
        private TextBox txtUart1DtJsonFmt;
        private Label label7;
        private Label label54;
        private TextBox txtLen2Uart;
        private TextBox txtLen1Uart;
        private Label label55;
        private ComboBox cbtriggeru;
        private Label label56;
        private Label label57;
        private TabPage tabTimeSend;
        private Panel panel1;
        private GroupBox grpTimeSendUart0;
        private DataGridView dataGridViewUart0;
        private CheckBox chbopenUartTimSd;
        private Button btInqTimSdUart;
        private Button btSaveTimSdUart;
        private TextBox txtSendTimeUart;
        private Label label58;
        private Button btAddOne;
        private GroupBox grpTimeSendUart1;
        private Button btInqTimSdUart1;
        private Button btSaveTimSdUart1;
        private TextBox txtSendTimeUart1;
        private Label label59;
        private Button btAddOneUart1;
        private DataGridView dataGridViewUart1;
        private CheckBox chbopenUart1TimSd;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewTextBoxColumn dataIdx;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewButtonColumn AddData;
        private DataGridViewButtonColumn delete;
        private Button btOptSaveUart1;
        private Button btOptSaveUart;
        private Panel panel6;
        private Button button17;
        private Button btLora2OutCmd;
        private Button btLora2IntoCmd;
        private TextBox textBox3;
        private Label label81;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private Panel panel7;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Panel panel8;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private TextBox textBox4;
        private Label label82;
        private Label label83;
        private TextBox textBox5;
        private Label label84;
        private TextBox textBox6;
        private Label label85;
        private TextBox textBox7;
        private Label label86;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label87;
        private Label label88;
        private TextBox textBox10;
        private TextBox textBox11;
        private Label label89;
        private Label label90;
        private TextBox textBox12;
        private Label label91;
        private TextBox textBox13;
        private Label label92;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private Panel panel9;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private TextBox textBox14;
        private Label label93;
        private TextBox textBox15;
        private Label label94;
        private TextBox textBox16;
        private Label label95;
        private TextBox textBox17;
        private Label label96;
        private TextBox textBox18;
        private Label label97;
        private ComboBox comboBox1;
        private Label label98;
        private ComboBox comboBox2;
        private Label label99;
        private ComboBox comboBox3;
        private Label label100;
        private Label label19;
        /// <summary>
        /// When checked, the formula-tab search and set run the UART1 handlers and the
        /// selected-parameter save includes the UART1 formula section.
        /// </summary>
        private CheckBox ckuart1Fmt;
        /// <summary>
        /// Same role for UART0: gates the UART0 formula handlers and the UART0 part of the selected
        /// save.
        /// </summary>
        private CheckBox ckuartFmt;
        private CheckBox ckAllFmt;
        private Label label21;
        private TextBox txtrsptimlora;
        private Label label20;
        private TextBox txtrsptimuart;
        private TabPage tabGuide;
        /// <summary>
        /// Its click runs btGuide_Click, which chains the guide dialogs.
        /// </summary>
        private Button btGuide;
        private ToolStripMenuItem 设置HTTPToolStripMenuItem;
        private ToolStripMenuItem 恢复用户默认参数ToolStripMenuItem;
        private ToolStripMenuItem 将当前设备使用参数设为用户默认参数ToolStripMenuItem;
        private Button button5;
    }
}
