/*
 * Builds one wizard step as a dialog from a JSON description. On load, a worker thread queries the
 * device with AT commands through the txcmd and rxcmd delegates and checks the reported version.
 * The reply is then split into one value per parameter, and a label plus a combo box or text box
 * is laid out for each. The buttons either close the form, step back through MainForm's shared
 * title stack, or write the edited values with AT+cmd= on a second worker thread. After a
 * successful write, a callback named by the JSON "setcb" field may record choices in
 * MainForm.parasmap and return the next step name, which is left in rststring.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Net.Json;
namespace DTU_win7_debugger
{
    public class guide_form : Form
    {
        /// <summary>
        /// Maps "setcb" names from the JSON to step callbacks. mapinit fills it once in the
        /// constructor, and cblist holds the entries.
        /// </summary>
        Map settingmap;
        public delegate int TxString_t(string str);
        /// <summary>
        /// Sends a raw string to the device; its int result is not used in this form.
        /// </summary>
        public TxString_t txcmd;
        public delegate string RxLine_t(string[] end_fs,int outtim);
        /// <summary>
        /// Called with terminator strings and a timeout; a null or empty result is treated as no
        /// response.
        /// </summary>
        public RxLine_t rxcmd;
        Json info;
        Label[] ptitle;
        TextBox[] pvalue;
        ComboBox[] pitems;
        List<cbpair> cblist = new List<cbpair>();
        /// <summary>
        /// Appended to every "wizard finished" message box.
        /// </summary>
        string recommand = "若用户需要使用定时轮询功能，请在 定时轮询 选项卡中设置相关参数！\r\n" + "若用户需要使用格式化输出功能，请在 公式 选项卡中设置相关参数！\r\n";
        UartControl.ControlUpdate update = new UartControl.ControlUpdate();
        /// <summary>
        /// Name of the step to show next; it is set to "" when a write fails and stays unchanged
        /// when a step has nothing to add.
        /// </summary>
        public  string rststring = "";
        private System.ComponentModel.IContainer components;

        public guide_form(Json _info,TxString_t tx,RxLine_t rx)
        {
            this.InitializeComponent();
            // Builds the callback table before info is stored; the table does not depend on info.
            mapinit();
            info=_info;
            txcmd=tx;
            rxcmd=rx;
            StartPosition=FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Reads the current values from the device while a modal progress dialog blocks, then
        /// builds one row of controls per parameter and one row of buttons, and sizes the form to
        /// fit them.
        /// </summary>
        private void guide_form_Load(object sender, EventArgs e)
        {
            int i = 0;
            int sy = 0;
            int length = 0; 
            this.Text = info["Formname"].jobj.GetValue().ToString();
            // Pushed before the query runs, so the title stays on the stack even when the form
            // closes for a failed query; the 上一步 handler pops it.
            MainForm.guidWinTitlestack.Push(this.Text);
            // 1 = the dialog closed before the worker reached a result, 2 = version mismatch, 3 =
            // no response, or no values to read, 0 = values read. After the query it is reused to
            // hold the bottom of the last control placed, which sets the form height.
            int bad = 1;
              
                
            
            Label title = new Label();
            title.Location = new System.Drawing.Point(40, 40);
            title.Parent = this;
            // The tips label spans the form width minus 80 and is 50 to 100 high.
            title.MaximumSize = new System.Drawing.Size(this.Width-80, 100);
            title.MinimumSize = new System.Drawing.Size(this.Width-80, 50);
            // The right-hand limit used to size each input box, which gets width length - label
            // right - 50.
            length = this.Width-40;            
            title.Text = info["info"]["tips"].jobj.GetValue().ToString();

            sy = title.Bottom+20;

         


            // Each Paras entry has type and title, plus keval for "sel". The count sizes keyvalue
            // and the control arrays and fixes how many values the device reply must contain.
            JsonArrayCollection parainfo = info["info"]["Paras"].jobj as JsonArrayCollection;
             
            string rcvcmd = "";
            string[] keyvalue = new string[parainfo.Count];
            

         

            string cmdname = info["info"]["cmdname"].jobj.GetValue().ToString();
            DialogForm stateform = new DialogForm(2000);
            stateform.title.Text = "参数查询中...";
            stateform.progress.Value = 0;
            // The lambda writes bad and rcvcmd, which are captured locals read after ShowDialog
            // returns.
            Thread th = new Thread(() =>
            {   //延时等待子线程进入状态（此时主线程必然插入bfclose_cb，无论哪个线程率先得到执行）
                // Spins until the dialog's handle exists, so the worker never tries to close a
                // dialog that ShowDialog has not yet created.
                do
                {

                } while (stateform.IsHandleCreated == false);
                // The reply to this bare AT is overwritten by the next read and never inspected.
                txcmd( MainForm.nowATPwd + "AT\r\n");
                rcvcmd = rxcmd(new string[] { "ERROR", "OK\r\n" },200);
                txcmd( MainForm.nowATPwd + "AT+UTVER=?\r\n");
                rcvcmd = rxcmd(new string[] { "ERROR", "OK\r\n" },2000);
                if (rcvcmd == "" || rcvcmd==null)
                {                    
                    bad = 3;
                    update.FormClose(stateform);
                    return;
                }
                //然后匹配设备版本是否符合
                if (rcvcmd.IndexOf(MainForm.deviceVersion)<0)
                {
                    bad = 2;
                    update.FormClose(stateform);
                    return;
                }

                txcmd(MainForm.nowATPwd + "AT+" + cmdname + "=?\r\n");
                rcvcmd = rxcmd(new string[] { "ERROR", "OK\r\n" },2000);
                // Cuts everything up to and including "+CMD:" so rcvcmd starts at the first value,
                // e.g. "+X:1,\"ab\"\r\nOK\r\n" becomes "1,\"ab\"\r\nOK\r\n". No reply, or one
                // without OK, reads nothing.
                if (rcvcmd != null && rcvcmd.IndexOf("OK")>=0)
                {
                    rcvcmd = rcvcmd.Substring(rcvcmd.IndexOf("+"+cmdname+":")+("+"+cmdname+":").Length);
                }
                else
                {
                    bad = 3;
                    update.FormClose(stateform);
                    return;
                }
               
                bad = 0;
                update.FormClose(stateform);

            });
            // When the dialog closes, its progress bar is filled and the worker is aborted, so it
            // no longer waits inside rxcmd.
            stateform.bfclose_cb = delegate() { 
                stateform.progress.Value = 100;
                th.Abort();
            };
            // A background thread does not keep the process alive if it is still blocked when the
            // application exits.
            th.IsBackground = true;
            th.Start();
            // Blocks here until the worker or the user closes the dialog.
            stateform.ShowDialog();

            if (bad==1)
            {
                this.Close();
                return;
            }
            if (bad==3)
            {
                MessageBox.Show("设备无响应！");
                this.Close();
                return;
            }
            
            if (bad==2)
            {
                MessageBox.Show("设备版本不是与当前配置向导匹配的版本！","版本错误提示");
                this.Close();
                return;
            }
           

            ptitle = new Label[parainfo.Count];
            pvalue = new TextBox[parainfo.Count];
            pitems = new ComboBox[parainfo.Count];            
            // Each pass cuts one value from the front of rcvcmd. String types end at "\"," (or
            // "\"\r\n" for the last value); other types end at "," (or "\r\n"). For example, with
            // val then str and the input "1,\"ab\"\r\nOK\r\n", the first pass gives "1" and leaves
            // "\"ab\"\r\nOK\r\n". The second pass gives "\"ab" and leaves "OK\r\n", and the str
            // branch later strips the quote to "ab". A missing separator makes IndexOf return -1,
            // and Substring then throws.
            for (i = 0; i < parainfo.Count; ++i)
            {
                JsonObjectCollection one = parainfo[i] as JsonObjectCollection ;
                // The prefix test matches both "str" and "str1".
                if(one["type"].GetValue().ToString().IndexOf("str")==0)
                {
                    keyvalue[i] = rcvcmd.Substring(0, rcvcmd.IndexOf(i != parainfo.Count - 1 ? "\"," : "\"\r\n"));
                    rcvcmd = rcvcmd.Substring(rcvcmd.IndexOf(i != parainfo.Count - 1 ? "\"," : "\"\r\n"));
                    rcvcmd = rcvcmd.Substring(i != parainfo.Count - 1 ? 2 : 3);
                }else
                {
                    keyvalue[i] = rcvcmd.Substring(0, rcvcmd.IndexOf(i != parainfo.Count - 1 ? "," : "\r\n"));
                    rcvcmd = rcvcmd.Substring(rcvcmd.IndexOf(i != parainfo.Count - 1 ? "," : "\r\n"));
                    rcvcmd = rcvcmd.Substring(i != parainfo.Count - 1 ? 1 : 2);
                }                             




                ptitle[i] = new Label();
                ptitle[i].Location = new System.Drawing.Point(60, sy);
                ptitle[i].Parent = this;
                ptitle[i].AutoSize = true;
                // Labels take the left half of the form and wrap at that width because AutoSize is
                // on.
                ptitle[i].MaximumSize = new System.Drawing.Size((this.Width-80)/2-40, 100);
                ptitle[i].MinimumSize = new System.Drawing.Size((this.Width-80)/2-40, 10);
                ptitle[i].Text = one["title"].GetValue().ToString();
                bad = ptitle[i].Bottom;
                //选择列表
                if (one["type"].GetValue().ToString() == "sel")
                {
                    // Each keval entry pairs the display text "show" with the "value" sent to the
                    // device; combselectpair is passed the value the device reported.
                    JsonArrayCollection keva = one["keval"] as JsonArrayCollection;
                    pitems[i] = new ComboBox();
                    pitems[i].Parent = this;
                    pitems[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    pitems[i].FlatStyle = FlatStyle.Popup; 
                    pitems[i].Location = new System.Drawing.Point(ptitle[i].Right + 10, ptitle[i].Top - 2);
                    pitems[i].Width = length - ptitle[i].Right - 50;
                    // The next row starts 5 pixels below whichever of label and control reaches
                    // lower.
                    sy = pitems[i].Bottom > ptitle[i].Bottom ? pitems[i].Bottom : ptitle[i].Bottom;
                    sy += 5;

                    for (int j = 0; j < keva.Count; j++)
                    {
                        valuepair pair = new valuepair();
                        pair.key = (keva[j] as JsonObjectCollection)["show"].GetValue().ToString();
                        pair.value = (keva[j] as JsonObjectCollection)["value"].GetValue().ToString();
                        pitems[i].Items.Add(pair);
                    }
                    pitems[i].DisplayMember = "key";
                    pitems[i].ValueMember = "value";
                    update.combselectpair( pitems[i], keyvalue[i]);
                    
                }
                //手动输入
                if (one["type"].GetValue().ToString() == "val")
                {
                    pvalue[i] = new TextBox();
                    pvalue[i].Parent = this;
                    pvalue[i].Location = new System.Drawing.Point(ptitle[i].Right + 10, ptitle[i].Top - 2);
                    pvalue[i].Width = length - ptitle[i].Right - 50;
                    sy = pvalue[i].Bottom > ptitle[i].Bottom ? pvalue[i].Bottom : ptitle[i].Bottom;
                    sy += 5;
                    // "val" and "hex" show the reply text as received; "str" and "str1" remove all
                    // double quotes.
                    pvalue[i].Text = keyvalue[i];
                }
                //手动输入字符串
                if (one["type"].GetValue().ToString() == "str")
                {
                    pvalue[i] = new TextBox();
                    pvalue[i].Parent = this;
                    pvalue[i].Location = new System.Drawing.Point(ptitle[i].Right + 10, ptitle[i].Top - 2);
                    pvalue[i].Width = length - ptitle[i].Right - 50;
                    pvalue[i].Height = 60;
                    sy = pvalue[i].Bottom > ptitle[i].Bottom ? pvalue[i].Bottom : ptitle[i].Bottom;
                    sy += 5;
                    pvalue[i].Text = keyvalue[i].Replace("\"","");
                }
                //多行手动输入字符串
                if (one["type"].GetValue().ToString() == "str1")
                {
                    pvalue[i] = new TextBox();
                    pvalue[i].Parent = this;
                    pvalue[i].Location = new System.Drawing.Point(ptitle[i].Right + 10, ptitle[i].Top - 2);
                    // Multiline input for long text; on submit it is sent with a byte-count prefix
                    // instead of quotes.
                    pvalue[i].Multiline = true;
                    pvalue[i].ScrollBars = ScrollBars.Vertical;
                    pvalue[i].Width = length - ptitle[i].Right - 50;
                    pvalue[i].Height = 150;
                    sy = pvalue[i].Bottom > ptitle[i].Bottom ? pvalue[i].Bottom : ptitle[i].Bottom;
                    sy += 5;
                    pvalue[i].Text = keyvalue[i].Replace("\"", "");
                }
                //16进制输入
                if (one["type"].GetValue().ToString() == "hex")
                {
                    pvalue[i] = new TextBox();
                    pvalue[i].Parent = this;
                    pvalue[i].Location = new System.Drawing.Point(ptitle[i].Right + 10, ptitle[i].Top - 2);
                    pvalue[i].Width = length - ptitle[i].Right - 50;
                    sy = pvalue[i].Bottom > ptitle[i].Bottom ? pvalue[i].Bottom : ptitle[i].Bottom;
                    sy += 5;
                    pvalue[i].Text = keyvalue[i];

                    // Only hex boxes offer the ASCII/hex conversion on double-click.
                    pvalue[i].DoubleClick += hexbox_doubleclick;
                }
            }

            // Buttons run left to right from x = 40 with 10-pixel gaps. Each button object's
            // single member gives the caption as its name and the Tag as its value. The captions
            // 取消, 上一步, 完成 and 下一步 have special handling on click.
            int px = 40;
            JsonArrayCollection buttons = info["info"]["buttons"].jobj as JsonArrayCollection;
            for ( i = 0; i < buttons.Count; i++) 
            {
                Button bt = new Button();
                bt.Parent = this;
                bt.Location = new Point(px, sy+20);
                bt.Text = (buttons[i] as JsonObjectCollection)[0].Name;
                bt.Tag = (buttons[i] as JsonObjectCollection)[0].GetValue();
                bt.AutoSize = true;
                px += 10 + bt.Width;                
                bt.Click+= resultButtons_click;
                bad = bt.Bottom;
            }
            // bad holds the bottom of the last button placed, so the form ends 50 pixels below the
            // buttons.
            this.Height = bad+50;

        }

        void hexbox_doubleclick(object sender, EventArgs e)
        {
            App_string der = new App_string();
            TextBox tb = sender as TextBox;
            DialogResult dr = MessageBox.Show("注意！\r\n\r\n"+
                                              "当前将执行以下操作：\r\n"+
                                              "1、点击“是”按钮，将输入的文本转换为HEX模式的数据。\r\n"+
                                              "2、点击“否”按钮，将当前视为HEX数据，转换为ASCII字符串，如果此文本不符合HEX规范，不作任何转换。\r\n"+
                                              "3、点击“取消”按钮，不作任何转换。","格式转换提示",MessageBoxButtons.YesNoCancel);
            if (dr==DialogResult.Yes)
            {
                 tb.Text = der.ASCIIStringToHexString(tb.Text,false);
            }
            // No converts only when DetectHex accepts the text, so invalid hex stays as typed.
            if (dr == DialogResult.No && der.DetectHex(tb.Text,false))
            {
                tb.Text = der.HexStringToASCIIString(tb.Text,false);
            }
        }

        /// <summary>
        /// Step callback: it receives the parameter values in Paras order, without quotes, and
        /// returns the next step name or "" for none.
        /// </summary>
        delegate string setcb_t(string[] para);

        /// <summary>
        /// Requires at least two parameters. It stores both flags for later steps, and serial port
        /// 0 takes precedence when both are enabled.
        /// </summary>
        string flowcb(string[] para)
        {
            MainForm.parasmap["flowuart0net"] = para[0];
            MainForm.parasmap["flowuart1net"] = para[1];
            if (para[0] == "ENABLE")
            {
                return "设置串口0参数";
            }
            if (para[1] == "ENABLE") 
            {
                return "设置串口1参数";
            }
                return "";
        }

        string uart0cb(string[] para)
        {
            // Reads the flag that flowcb stored, so the flow step must have completed earlier in
            // the wizard.
            if (MainForm.parasmap["flowuart1net"] as string == "ENABLE") 
            {
                return "设置串口1参数";
            }else
            {
                return "设置网络通讯协议";
            }
        }
        string uart1cb(string[] para)
        {
            return "设置网络通讯协议";
        }

        /// <summary>
        /// MQALI and MQONENET both lead to the user-name step; any other value returns "", leaving
        /// rststring as it was.
        /// </summary>
        string protocolcb(string[] para)
        {
            MainForm.parasmap["protocol"] = para[0];
            if (para[0] == "TCPUDP") 
            {
                return "设置socket1TCP/UDP服务器参数";
            }
            if (para[0] == "MQTT")
            {
                return "设置MQTT服务器参数";
            }
            if (para[0] == "MQALI")
            {
                return "设置要连接的MQTT用户名";
            }
            if (para[0] == "MQONENET")
            {
                return "设置要连接的MQTT用户名";
            }
            if (para[0] == "HTTP")
            {
                return "设置HTTP默认请求方法";
            }
            return "";
        }

        string tcpudphost1cb(string[] para)
        {
            // Saves socket 1's mode for the later socket steps; the next step is always socket 2.
            MainForm.parasmap["socket1en"] = para[0];
            return "设置socket2TCP/UDP服务器参数";
        }

        /// <summary>
        /// Both sockets disabled ends the chain. Otherwise TCPC sockets get a modbus step, socket 1
        /// first, and UDPC sockets get a register-packet step. For example, socket 1 UDPC with
        /// socket 2 TCPC skips the first two tests and returns the socket 2 modbus step. Other
        /// combinations return "".
        /// </summary>
        string tcpudphost2cb(string[] para)
        {
            MainForm.parasmap["socket2en"] = para[0];
            if (para[0] == "DISABLE" && (MainForm.parasmap["socket1en"]as string)=="DISABLE")
            {
                return "";
            }
            if ((MainForm.parasmap["socket1en"] as string) == "TCPC")
            {
                return "设置socket1modbusRTU/TCP互转";
            }
            if (para[0]=="TCPC")
            {
                return "设置socket2modbusRTU/TCP互转";
            }
            if ((MainForm.parasmap["socket1en"]as string)=="UDPC")
            {
                return "设置socket1注册包参数";
            }
            if (para[0]=="UDPC")
            {
                return "设置socket2注册包参数";
            }
            return "";
        }

        string modbusCvt1cb(string[] para)
        {
            // Socket 2's modbus step follows if it is TCPC; otherwise the chain moves to the
            // register packet of the first enabled socket.
            if ((MainForm.parasmap["socket2en"] as string) =="TCPC")
            {
                return "设置socket2modbusRTU/TCP互转";
            }else
            if ((MainForm.parasmap["socket1en"]as string) !="DISABLE")
            {
                return "设置socket1注册包参数";
            }
            else
            {
                return "设置socket2注册包参数";
            }
        }

        string modbusCvt2cb(string[] para)
        {
            if ((MainForm.parasmap["socket1en"]as string) !="DISABLE")
            {
                return "设置socket1注册包参数";
            }
            else
            {
                return "设置socket2注册包参数";
            }
           
        }

        string tcpudpreg1cb(string[] para)
        {
            // The register step for socket 2 follows when it is enabled; otherwise the chain jumps
            // to socket 1's heartbeat.
            if ((MainForm.parasmap["socket2en"] as string) != "DISABLE")
            {
                return "设置socket2注册包参数";
            }
            else
            {
                return "设置socket1心跳包参数";
            }

        }
        string tcpudpreg2cb(string[] para)
        {
            // Moves to the heartbeat step of socket 1, or else of socket 2; with neither enabled
            // it returns "".
            if ((MainForm.parasmap["socket1en"] as string) != "DISABLE")
            {
                return "设置socket1心跳包参数";          
            }

            if ((MainForm.parasmap["socket2en"] as string) != "DISABLE")
            {
                return "设置socket2心跳包参数";
            }
            return "";
           
        }
        string tcpudpheart1cb(string[] para)
        {
            // A short-connection step is offered only for a TCPC socket whose heartbeat time is
            // exactly the string "0"; "00" does not match.
            MainForm.parasmap["heart1tim"] = para[0];
            if ((MainForm.parasmap["socket2en"] as string) != "DISABLE")
            {
                return "设置socket2心跳包参数";
            }
            else
            {
                if ((MainForm.parasmap["socket1en"] as string) == "TCPC" && (MainForm.parasmap["heart1tim"]as string)=="0")
                {
                    return "设置socket1短连接参数";
                }
                else
                {                    
                    MessageBox.Show("向导配置结束！\r\n"+recommand);
                    return "";
                }
            }
        }

        string tcpudpheart2cb(string[] para)
        {
            MainForm.parasmap["heart2tim"] = para[0];
            // Socket 1's short-connection step takes precedence over socket 2's; if neither
            // qualifies, the wizard ends.
            if ((MainForm.parasmap["socket1en"] as string) == "TCPC" && (MainForm.parasmap["heart1tim"] as string) == "0")
            {
                return "设置socket1短连接参数";
            }
            else
            {
                if ((MainForm.parasmap["socket2en"] as string) == "TCPC" && (MainForm.parasmap["heart2tim"] as string) == "0")
                {
                    return "设置socket2短连接参数";
                }
                else
                {
                    MessageBox.Show("向导配置结束！\r\n"+recommand);
                    return "";
                }
            }
        }
        /// <summary>
        /// Last possible step before the finish message; it leads to socket 2's short-connection
        /// step only under the same TCPC and "0" heartbeat test.
        /// </summary>
        string tcpudpshort1cb(string[] para)
        {
            if ((MainForm.parasmap["socket2en"] as string) == "TCPC" && (MainForm.parasmap["heart2tim"] as string) == "0")
            {
                return "设置socket2短连接参数";
            }
            else
            {
                MessageBox.Show("向导配置结束！\r\n"+recommand);
                return "";
            }
        }
        /// <summary>
        /// Terminal steps show the finish message and return "", so rststring keeps its earlier
        /// value.
        /// </summary>
        string tcpudpshort2cb(string[] para)
        {
            MessageBox.Show("向导配置结束！\r\n"+recommand);
            return "";
        }

        string mqttpub3cb(string[] para)
        {
            MessageBox.Show("向导配置结束！\r\n"+recommand);
            return "";

        }
        string httpheadercb(string[] para)
        {
            MessageBox.Show("向导配置结束！\r\n" + recommand);
            return "";
        }
        /// <summary>
        /// The keys here are the names the JSON setcb field must use; modbus1cb and modbus2cb map
        /// to the modbusCvt methods. Each key is new, so each assignment appends.
        /// </summary>
        private void mapinit()
        {
            settingmap = new Map(cblist);
            settingmap["flowcb"] = new setcb_t(flowcb);
            settingmap["uart0cb"] = new setcb_t(uart0cb);
            settingmap["uart1cb"] = new setcb_t(uart1cb);
            settingmap["protocolcb"] = new setcb_t(protocolcb);
            settingmap["tcpudphost1cb"] = new setcb_t(tcpudphost1cb);
            settingmap["tcpudphost2cb"] = new setcb_t(tcpudphost2cb);
            settingmap["modbus1cb"] = new setcb_t(modbusCvt1cb);
            settingmap["modbus2cb"] = new setcb_t(modbusCvt2cb);
            settingmap["tcpudpreg1cb"] = new setcb_t(tcpudpreg1cb);
            settingmap["tcpudpreg2cb"] = new setcb_t(tcpudpreg2cb);
            settingmap["tcpudpheart1cb"] = new setcb_t(tcpudpheart1cb);
            settingmap["tcpudpheart2cb"] = new setcb_t(tcpudpheart2cb);
            settingmap["tcpudpshort1cb"] = new setcb_t(tcpudpshort1cb);
            settingmap["tcpudpshort2cb"] = new setcb_t(tcpudpshort2cb);
            settingmap["mqttpub3cb"] = new setcb_t(mqttpub3cb);
            settingmap["httpheadercb"] = new setcb_t(httpheadercb);
 
        }


       

        /// <summary>
        /// Handles every generated button. 取消 and 上一步 return before anything is sent; all other
        /// captions write the values to the device first and then choose rststring.
        /// </summary>
        private void resultButtons_click(object sender,EventArgs e)
        {
            Button bt = sender as Button;
            string cmdname;
            string cbname;
            

            if (bt.Text=="取消")
            {
                Close();
                return;
            }
            if (bt.Text == "上一步")
            {
                // The first Pop removes this form's own title. If the stack is then empty, this
                // was the first step and rststring stays unchanged. Otherwise the second Pop takes
                // the previous step's title, and that form's Load pushes the title again when it
                // is shown.
                MainForm.guidWinTitlestack.Pop();
                if (MainForm.guidWinTitlestack.Count==0)
                {
                    Close();
                    return;
                }
                rststring = MainForm.guidWinTitlestack.Pop();
                Close();
                return;
            }

            cbname=info["info"]["setcb"].jobj.GetValue().ToString();
            // "0" means no callback; the button Tag then becomes the next step name.
            if (cbname=="0")
            {
                rststring = bt.Tag as string;
            }

            // parastr is the AT argument list. sel sends the chosen value, str is wrapped in
            // quotes, str1 becomes its byte count, CRLF, then the text with one trailing CRLF
            // removed, and other types are sent as typed. For example, a str1 box holding "hi\r\n"
            // gives "4\r\nhi".
            string parastr = "";
            JsonArrayCollection parainfo = info["info"]["Paras"].jobj as JsonArrayCollection;
            string[] paras = new string[parainfo.Count];
            for (int i = 0; i < parainfo.Count; ++i)
            {
                if (i!=0)
                {
                    parastr += ",";                    
                }
                JsonObjectCollection one = parainfo[i] as JsonObjectCollection;
                if (one["type"].GetValue().ToString()=="sel")
                {
                    // Needs an item to be selected; a null SelectedItem throws
                    // NullReferenceException here.
                    parastr += (pitems[i].SelectedItem as valuepair).value;
                    paras[i] = (pitems[i].SelectedItem as valuepair).value;
                }
                else
                {
                    paras[i] = pvalue[i].Text;
                    if (one["type"].GetValue().ToString() == "str")
                    {
                        parastr += "\"" + pvalue[i].Text + "\"";
                    }else
                        if (one["type"].GetValue().ToString() == "str1")
                    {
                        // Encoding.Default is the system ANSI code page, so a non-ASCII character
                        // can count as more than one byte.
                        int length = System.Text.Encoding.Default.GetBytes(pvalue[i].Text).Length;
                        string temp = pvalue[i].Text.EndsWith("\r\n")?pvalue[i].Text.Substring(0, pvalue[i].Text.Length - 2) : pvalue[i].Text;
                        parastr += length + "\r\n" + temp;
                    }
                    else 
                    {
                        parastr += pvalue[i].Text;
                    }       
                }
            }
            // Set by the worker: 1 means the reply contained OK, 2 means a reply without OK, 3
            // means no reply.
            int sta = 0;
            cmdname = info["info"]["cmdname"].jobj.GetValue().ToString();
            DialogForm stateform = new DialogForm(2000);
            stateform.title.Text = "参数设置中...";
            stateform.progress.Value = 0;
            Thread th = new Thread(() =>
        {
            txcmd("AT\r\n");
            string rcvcmd = rxcmd(new string[] { "ERROR", "OK\r\n" },200);
            txcmd( MainForm.nowATPwd + "AT+" + cmdname + "=" +parastr + "\r\n");
            rcvcmd = rxcmd(new string[] { "ERROR", "OK\r\n" },1000);
            if (rcvcmd == "" || rcvcmd== null)
            {
                sta = 3;
                update.FormClose(stateform);
                return;
            }
            if (rcvcmd.IndexOf("OK")>=0)
                {
                    sta = 1;
                    update.FormClose(stateform);
                    return;
                }
                else
                {
                    sta = 2;
                    update.FormClose(stateform);
                    return;
                }

           

            
        });
            // Aborts the worker and pauses 100 ms before the close continues.
            stateform.bfclose_cb = delegate()
            {

            th.Abort();
            Thread.Sleep(100);
            };
            th.IsBackground = true;
            th.Start();
            stateform.ShowDialog();

            if (sta == 3)
            {
                MessageBox.Show("设备无响应！");
                rststring = "";
                this.Close();
                return;
            }

            if (sta == 2)
            {
                MessageBox.Show("参数设置失败！");
                rststring = "";
                Close();
                return;
            }

            
            string insertStr = "";


            // 完成 and 下一步 both run the step callback; a non-empty result replaces rststring.
            if (bt.Text == "完成")
            {
                if (cbname != "0")
                {
                    insertStr = (settingmap[cbname] as setcb_t)(paras);
                }
                if (insertStr != "")
                {
                    rststring = insertStr;
                }
                Close();
                return;
            }
            
            // Any other caption uses its own Tag as the next step, replacing anything set earlier.
            if (bt.Text != "下一步")
            {
                rststring = bt.Tag as string;
                Close();
                return;
            }

            if (cbname != "0")
            {
                insertStr = (settingmap[cbname] as setcb_t)(paras);
            }
            // An empty callback result leaves rststring as it was: the Tag when setcb is "0",
            // otherwise its earlier value.
            if (insertStr != "")
            {
                rststring = insertStr;
            }
            Close();


        }



        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

	
        /// <summary>
        /// Sets up only the form shell; every control is created at runtime in guide_form_Load.
        /// </summary>
        private void InitializeComponent()
        {
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(guide_form));
	this.SuspendLayout();
	this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
	this.ClientSize = new System.Drawing.Size(607, 383);
	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
	this.Name = "guide_form";
	this.Text = "guide_form";
	this.Load += new System.EventHandler(this.guide_form_Load);
	this.ResumeLayout(false);
}

    }
}
