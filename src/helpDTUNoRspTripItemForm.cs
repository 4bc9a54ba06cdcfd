/*
 * Shows a borderless, always-on-top help window listing common reasons a DTU does not answer. A
 * label styled as an X button closes it. Because there is no title bar, the form moves by dragging
 * anywhere on its surface. Mouse down stores the window and cursor positions, each move while the
 * button is held shifts the window by the cursor's change, and mouse up stops the drag.
 */
using System;
using System.Windows.Forms;

namespace DTU_win7_debugger
{
    public class helpDTUNoRspTripItemForm : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drag state: set on mouse down and cleared on mouse up; the positions are screen
        /// coordinates.
        /// </summary>
        private bool mouseDown;
        private int winPx;
        private int winPy;
        private int mousePx;
        private int mousePy;


        public helpDTUNoRspTripItemForm()
        {
            InitializeComponent();
            // Keeps the help window above the main window while it is open.
            TopMost = true;
        }
        /// <summary>
        /// Only hides the window, so the same instance can be shown again; the DialogResult ends
        /// ShowDialog as a close does, which enables the main window again (Mono leaves it disabled
        /// after a modal form is only hidden).
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Visible = false;
        }

        /// <summary>
        /// A Label stands in for the close button; MouseEnter and MouseLeave swap its colour as
        /// hover feedback.
        /// </summary>
        Label btClose;
        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            btClose.BackColor = System.Drawing.Color.Red;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            btClose.BackColor = System.Drawing.Color.MistyRose;
        }

        

        //窗体拖动
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            winPx = this.Location.X;
            winPy = this.Location.Y;
            mousePx = System.Windows.Forms.Control.MousePosition.X;
            mousePy = System.Windows.Forms.Control.MousePosition.Y;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                int wx = System.Windows.Forms.Control.MousePosition.X;
                int wy = System.Windows.Forms.Control.MousePosition.Y;
                // Uses the screen-based MousePosition rather than e.Location, so the offsets stay
                // correct while the form moves under the cursor. For example, a cursor move from
                // (100,100) to (105,98) shifts the window by +5, -2.
                winPx += (wx - mousePx);
                winPy += (wy - mousePy);
                this.Location = new System.Drawing.Point(winPx, winPy);
                // Resets the reference point so the next move adds only the new offset.
                mousePx = System.Windows.Forms.Control.MousePosition.X;
                mousePy = System.Windows.Forms.Control.MousePosition.Y;
            }
        }
        private Label labelTellUser;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 自动代码
        /// <summary>
        /// FormBorderStyle None removes the title bar, which is why the X label and the drag
        /// handlers exist.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(helpDTUNoRspTripItemForm));
            this.btClose = new System.Windows.Forms.Label();
            this.labelTellUser = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackColor = System.Drawing.Color.MistyRose;
            this.btClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClose.Location = new System.Drawing.Point(506, 2);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(28, 19);
            this.btClose.TabIndex = 14;
            this.btClose.Text = "X";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // labelTellUser
            // 
            this.labelTellUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTellUser.BackColor = System.Drawing.Color.Bisque;
            this.labelTellUser.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTellUser.Location = new System.Drawing.Point(12, 30);
            this.labelTellUser.Name = "labelTellUser";
            this.labelTellUser.Size = new System.Drawing.Size(512, 192);
            this.labelTellUser.TabIndex = 15;
            this.labelTellUser.Text = "设备无响应常见原因：\r\n" + 
                "\r\n1、DTU与上位机的串口线是否已经连接，且无接触不良的情况。\r\n" +
                "2、DTU是否处于AT指令模式，只有DTU处在AT指令模式，才会响应上位机的指令。\r\n"+
                "3、如果DTU处于透传状态，想要进入AT指令模式，请选择正确的串口参数，打开串口，然后点击进入AT指令模式。\r\n";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "帮助";
            // 
            // helpDTUNoRspTripItemForm
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(536, 231);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTellUser);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "helpDTUNoRspTripItemForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion	
    }
}
