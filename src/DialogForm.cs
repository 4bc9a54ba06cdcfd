/*
 * Provides two borderless pop-up forms. DialogForm has three modes, chosen by constructor: a
 * progress dialog that closes itself after a count of 100 ms timer ticks, a message that hides
 * itself after such a count, and a text prompt whose OK button copies the typed text into outText.
 * The tick, OK and X close paths run bfclose_cb, when set, before Close; fmClose closes without
 * it. deviceIDForm lends a caller's TextBox to its own layout and detaches it again on OK. Neither
 * form has a title bar, so a mouse-down records window and cursor positions and each mouse-move
 * shifts the window by the cursor's travel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Timer = System.Windows.Forms.Timer;

namespace DTU_win7_debugger
{
    public class DialogForm : Form
    {
        /***********************
        * 对话框存活时间
        * *********************/
        public int aliveTime;
        /// <summary>
        /// Counts 100 ms ticks since the timer started and is compared for equality with aliveTime,
        /// so aliveTime is in tenths of a second: 30 means about 3 s. A zero or negative aliveTime
        /// never matches, because the first tick already makes the count 1.
        /// </summary>
        private int aliveTimeCnt = 0;
        System.Windows.Forms.Timer aliveTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The getter returns the last value assigned here, not the label's text. After a
        /// constructor writes title.Text directly, this still reads empty until it is assigned. The
        /// setter passes the label and the text to update.UpdateText.
        /// </summary>
        public string strTitle
        {
            get
            {
                return this._strTitle;
            }
            set
            {
                this._strTitle = value;
                update.UpdateText(this.title, this._strTitle);
            }
        }
        /// <summary>
        /// Same pattern as strTitle, for the stateText label.
        /// </summary>
        public string strInstruction
        {
            get
            {
                return this._strInstruction;
            }
            set
            {
                this._strInstruction = value;
                update.UpdateText(this.stateText, this._strInstruction);
            }
        }
        public ProgressBar progress;
        UartControl.ControlUpdate update = new UartControl.ControlUpdate();
        TextBox inputbox;
        Button btOK;
        /// <summary>
        /// Optional callback run just before Close on the timer, OK and X paths; when null it is
        /// skipped.
        /// </summary>
        public bfclose_cb_t bfclose_cb;
        string _strTitle="";
        string _strInstruction="";
        App_string strhandle = new App_string();
        /// <summary>
        /// Written only by the OK button of the input constructor, so it stays empty in the other
        /// modes or when the prompt is closed with X.
        /// </summary>
        public string outText = "";
        /***********************
         * 构造函数
         * 同时弹出一个进度条
         * **********************/
        public DialogForm(int outtime)
        {
            
            // InitializeComponent sets CenterScreen, and this line overrides it afterwards; only
            // this constructor centers on the parent.
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            //弹出一个进度条
            this.progress = new System.Windows.Forms.ProgressBar();
            // Placed below stateText, at the same 430-pixel width as the label's maximum size.
            this.progress.Location = new System.Drawing.Point(12, 84);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(430, 23);
            this.progress.TabIndex = 12;
            this.Controls.Add(this.progress);  
            this.aliveTime = outtime;
            
            // Each 100 ms tick goes to aliveTimer_tick, which stops the timer, runs bfclose_cb and
            // closes once aliveTime ticks have passed; with outtime 50 that is about 5 s.
            aliveTimer.Tick += new System.EventHandler(this.aliveTimer_tick);
            aliveTimer.Interval = 100;
            aliveTimer.Start();
        }
        /************************
         * 构造函数
         * 没有进度条
         * 存活指定时间自动关闭
         * ***********************/
        public DialogForm(string fun, string Instruction, int outtime)
        {
            InitializeComponent();
            this.aliveTime = outtime;
            // Uses showTimer_tick, which only hides the form when the count is reached; the timer
            // keeps running, and the form is neither closed nor is bfclose_cb run.
            this.aliveTimer.Tick += new System.EventHandler(this.showTimer_tick);
            this.aliveTimer.Interval = 100;
            this.aliveTimer.Start();
            this.title.Text = fun;
            // A maximum height of 0 leaves the height unlimited, so the auto-sized label wraps at
            // the form width less 24 pixels and grows downward.
            this.stateText.MaximumSize = new Size(this.Width - 24, 0);
            this.stateText.Text = Instruction;
        }
        /************************
         * 构造函数
         * 用于输入文本
         * ***********************/
        public DialogForm(string fun, string Instruction,string defaultinput)
        {
            InitializeComponent();
            this.title.Text = fun;
            this.stateText.MaximumSize = new Size(this.Width - 24, 0);
            this.stateText.Text = Instruction;

            inputbox = new TextBox();
            inputbox.Parent = this;
            // Placed 3 pixels under stateText; because Height is read after the text is set, it is
            // the wrapped label height.
            inputbox.Location = new Point(this.stateText.Location.X, stateText.Location.Y + stateText.Height + 3);
            inputbox.Width = this.stateText.MaximumSize.Width;
            inputbox.Text = defaultinput;
            // Tag records the current display mode. Each double-click converts the text through
            // App_string and flips the mode between "str" and "hex".
            inputbox.Tag = "str";
            inputbox.MouseDoubleClick += (param0, param1) =>
            {
                if ((string)inputbox.Tag == "str")
                {
                    this.inputbox.Text = this.strhandle.ASCIIStringToHexString(this.inputbox.Text);
                    this.inputbox.Tag = "hex";
                }
                else
                {
                    this.inputbox.Text = this.strhandle.HexStringToASCIIString(this.inputbox.Text);
                    this.inputbox.Tag = "str";
                }
            };

            btOK = new Button();
            btOK.Parent = this;
            btOK.Text = "确定";
            // Centers the 40-pixel button under the box, since its left edge is the box's midpoint
            // minus 20.
            btOK.Location = new Point(this.inputbox.Location.X + this.inputbox.Width / 2 - 20, inputbox.Location.Y + inputbox.Height + 10);
            btOK.Width = 40;
            btOK.Click += new EventHandler(this.btOK_Click);
            // Fits the form to end 30 pixels below the button.
            this.Height = this.btOK.Location.Y + btOK.Height + 30;

        }

        private void btOK_Click(object sender,EventArgs e)
        {
            outText = this.inputbox.Text;
            if (bfclose_cb != null)
            {
                this.bfclose_cb();
            }
            Close();
        }

        private void showTimer_tick(object o,EventArgs e)
        {
            aliveTimeCnt++;
            if (aliveTimeCnt == aliveTime)
            {
                this.Visible = false;
            }
        }
        private void aliveTimer_tick(object o, EventArgs e)
        {
            aliveTimeCnt++;
            if (aliveTimeCnt == aliveTime)
            {
                aliveTimer.Stop();
                if (bfclose_cb != null)
                {
                    this.bfclose_cb();
                }
                Close();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            if (bfclose_cb != null)
            {
                this.bfclose_cb();
            }
            Close();
        }

        /// <summary>
        /// The X is a Label acting as a button: red while hovered and MistyRose otherwise.
        /// </summary>
        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            this.btClose.BackColor = Color.Red;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            this.btClose.BackColor = Color.MistyRose;
        }

        public void fmClose()
        {
            bool over =false;
            // Invoke runs the lambda on the thread that owns the form and returns only after it
            // has finished, so this can be called from a worker thread.
            this.Invoke(new invokeer(()=>{
                Close();
                over = true;
                return 1;
            }));
            while (!over) ;
        }

        bool mouseDown = false;
        int winPx;
        int winPy;
        int mousePx;
        int mousePy;
        /// <summary>
        /// Control.MousePosition gives screen coordinates, so the drag does not depend on where in
        /// the form the press happened.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            winPx = this.Location.X;
            winPy = this.Location.Y;
            mousePx = Control.MousePosition.X;
            mousePy = Control.MousePosition.Y;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true)
            {
                int mapx = Control.MousePosition.X;
                int mapy = Control.MousePosition.Y;
                // Example: window at (100,100), cursor pressed at (300,200) and moved to
                // (310,205); the window moves to (110,105), and (310,205) becomes the reference
                // for the next move.
                winPx += (mapx - mousePx);
                winPy += (mapy - mousePy);
                this.Location = new Point(winPx, winPy);
                mousePx = Control.MousePosition.X;
                mousePy = Control.MousePosition.Y;
            }
        }
        /// <summary>
        /// Returns object so it can be passed to Control.Invoke in fmClose; the lambda's return
        /// value is not used.
        /// </summary>
        delegate object invokeer();
        public delegate void bfclose_cb_t();

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label title;
        public System.Windows.Forms.Label stateText;
        private System.Windows.Forms.Label btClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: title at top left, stateText below it, and the X label at top
        /// right, on a borderless form centered on the screen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            this.title = new System.Windows.Forms.Label();
            this.stateText = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(12, 7);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(53, 12);
            this.title.TabIndex = 10;
            this.title.Text = "输入标题";
            // 
            // stateText
            // 
            this.stateText.AutoSize = true;
            this.stateText.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.stateText.Location = new System.Drawing.Point(12, 45);
            this.stateText.MaximumSize = new System.Drawing.Size(430, 28);
            this.stateText.Name = "stateText";
            this.stateText.Size = new System.Drawing.Size(0, 16);
            this.stateText.TabIndex = 11;
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.MistyRose;
            this.btClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClose.Location = new System.Drawing.Point(424, 2);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(28, 19);
            this.btClose.TabIndex = 13;
            this.btClose.Text = "X";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // DialogForm
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(454, 131);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.stateText);
            this.Controls.Add(this.title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    /// <summary>
    /// Borderless, always-on-top prompt for a device id. Its entry box is a TextBox supplied by the
    /// caller, who keeps the reference and so can read the typed text from its own control.
    /// </summary>
    public class deviceIDForm : Form
    {
        /***********************
         * 构造函数
         * 用于输入文本
         * ***********************/
        public deviceIDForm(TextBox textBox)
        {
            InitializeComponent();
            txtDeviceId = textBox;
            txtDeviceId.Parent = this;
            txtDeviceId.Name = "txtDeviceId";
            // Sits 5 pixels to the right of the label and 1 pixel higher, to line up with its
            // text.
            txtDeviceId.Location = new System.Drawing.Point(this.label1.Location.X+this.label1.Width+5, this.label1.Location.Y-1);
            txtDeviceId.Size = new System.Drawing.Size(196, 21);
            txtDeviceId.TabIndex = 11;
            // Clears any text the caller's box already held.
            txtDeviceId.Text = "";

            TopMost = true;
        }

        private System.Windows.Forms.TextBox txtDeviceId;

        private void OK_Click(object sender, EventArgs e)
        {
            // Detaching the caller's TextBox before Close takes it out of this form's Controls, so
            // disposing the form does not dispose it.
            txtDeviceId.Parent = null;
            this.Close();
        }

        private void OK_MouseEnter(object sender, EventArgs e)
        {
            this.OK.BackColor = Color.Red;
        }

        private void OK_MouseLeave(object sender, EventArgs e)
        {
            this.OK.BackColor = Color.MistyRose;
        }

        bool mouseDown = false;
        int winPx;
        int winPy;
        int mousePx;
        int mousePy;
        /// <summary>
        /// Same drag handling as DialogForm: screen positions are recorded on press and shifted by
        /// the cursor's travel on move.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            winPx = this.Location.X;
            winPy = this.Location.Y;
            mousePx = Control.MousePosition.X;
            mousePy = Control.MousePosition.Y;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true)
            {
                int mapx = Control.MousePosition.X;
                int mapy = Control.MousePosition.Y;
                winPx += (mapx - mousePx);
                winPy += (mapy - mousePy);
                this.Location = new Point(winPx, winPy);
                mousePx = Control.MousePosition.X;
                mousePy = Control.MousePosition.Y;
            }
        }

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label OK;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label label1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(deviceIDForm));
            this.OK = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.BackColor = System.Drawing.Color.MistyRose;
            this.OK.Font = new System.Drawing.Font("Arvo", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OK.Location = new System.Drawing.Point(111, 83);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(68, 22);
            this.OK.TabIndex = 8;
            this.OK.Text = "确定";
            this.OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.MouseEnter += new System.EventHandler(this.OK_MouseEnter);
            this.OK.MouseLeave += new System.EventHandler(this.OK_MouseLeave);
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(12, 9);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(77, 12);
            this.title.TabIndex = 10;
            this.title.Text = "输入deviceId";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "deviceId:";
            // 
            // deviceIDForm
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(292, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.title);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "deviceIDForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
