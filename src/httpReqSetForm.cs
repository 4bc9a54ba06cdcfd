/*
 * Reads and sets the device's HTTP request-header lines over AT commands. Each button runs its
 * exchange on a background thread through the send and receive delegates given to the constructor.
 * Read text goes back into txtHead through update, and outcomes are shown in message boxes.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DTU_win7_debugger
{
    /// <summary>
    /// Reads and sets the device's HTTP request-header lines (AT+HTTPHEAD). The text is sent as
    /// guide_form sends a str1 field: its byte count, a line end, then the text. Each exchange runs
    /// off the UI thread.
    /// </summary>
    public class httpReqSetForm : Form
    {
        AT_Cmd.UartTxString txcmd;
        AT_Cmd.UartRxLine rxcmd;
        /// <summary>
        /// Built along with the form, so the thread it records is the thread that made the form.
        /// </summary>
        UartControl.ControlUpdate update = new UartControl.ControlUpdate();

        public httpReqSetForm(AT_Cmd.UartTxString tx, AT_Cmd.UartRxLine rx)
        {
            InitializeComponent();
            txcmd = tx;
            rxcmd = rx;
        }

        private void btRead_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(() =>
            {
                txcmd(MainForm.nowATPwd + "AT+HTTPHEAD=?\r\n");
                string rsp = rxcmd(new string[] { "\r\nOK\r\n", "ERROR" }, 2000);
                string head = "+HTTPHEAD:\"";
                int start = rsp.IndexOf(head);
                // Only the text between the quotes is kept. For example, +HTTPHEAD:"A: b" followed
                // by a blank line and OK gives start 0 and end 15, which is Substring(11, 4), or
                // A: b.
                int end = rsp.IndexOf("\"\r\n\r\nOK\r\n");
                if (start < 0 || end < start)
                {
                    MessageBox.Show("设备无响应！");
                    return;
                }
                update.UpdateText(txtHead, rsp.Substring(start + head.Length, end - start - head.Length));
            });
            th.IsBackground = true;
            th.Start();
        }

        private void btSet_Click(object sender, EventArgs e)
        {
            // Read here on the form's thread, before the background thread starts.
            string text = txtHead.Text;
            Thread th = new Thread(() =>
            {
                int length = Encoding.Default.GetBytes(text).Length;
                // One trailing line end is stripped before one is appended. For example, "A:
                // b\r\n" counts 6 bytes and sends AT+HTTPHEAD=6, a line end, then "A: b\r\n".
                string temp = text.EndsWith("\r\n") ? text.Substring(0, text.Length - 2) : text;
                txcmd(MainForm.nowATPwd + "AT+HTTPHEAD=" + length + "\r\n" + temp + "\r\n");
                string rsp = rxcmd(new string[] { "OK\r\n", "ERROR" }, 2000);
                // An empty reply means nothing arrived within the 2000 ms.
                if (rsp == "")
                {
                    MessageBox.Show("设备无响应！");
                }
                else
                {
                    MessageBox.Show(rsp.IndexOf("OK") >= 0 ? "HTTP请求头设置成功！" : "HTTP请求头设置失败！");
                }
            });
            th.IsBackground = true;
            th.Start();
        }

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtHead;
        private Button btRead;
        private Button btSet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHead = new System.Windows.Forms.TextBox();
            this.btRead = new System.Windows.Forms.Button();
            this.btSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "HTTP请求头(每行一个，如 Content-Type: application/json)：";
            // 
            // txtHead
            // 
            this.txtHead.Location = new System.Drawing.Point(12, 30);
            this.txtHead.Multiline = true;
            this.txtHead.Name = "txtHead";
            this.txtHead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHead.Size = new System.Drawing.Size(430, 150);
            this.txtHead.TabIndex = 0;
            // 
            // btRead
            // 
            this.btRead.Location = new System.Drawing.Point(12, 190);
            this.btRead.Name = "btRead";
            this.btRead.Size = new System.Drawing.Size(75, 23);
            this.btRead.TabIndex = 1;
            this.btRead.Text = "读取";
            this.btRead.UseVisualStyleBackColor = true;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            // 
            // btSet
            // 
            this.btSet.Location = new System.Drawing.Point(100, 190);
            this.btSet.Name = "btSet";
            this.btSet.Size = new System.Drawing.Size(75, 23);
            this.btSet.TabIndex = 2;
            this.btSet.Text = "设置";
            this.btSet.UseVisualStyleBackColor = true;
            this.btSet.Click += new System.EventHandler(this.btSet_Click);
            // 
            // httpReqSetForm
            // 
            this.ClientSize = new System.Drawing.Size(454, 225);
            this.Controls.Add(this.btSet);
            this.Controls.Add(this.btRead);
            this.Controls.Add(this.txtHead);
            this.Controls.Add(this.label1);
            this.Name = "httpReqSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置HTTP请求头";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
