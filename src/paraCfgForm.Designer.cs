using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DTU_win7_debugger
{
    partial class paraCfgForm
    {
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(paraCfgForm));
            this.btClose = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listAddParas = new System.Windows.Forms.ListBox();
            this.treeParas = new System.Windows.Forms.TreeView();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btDeleteAll = new System.Windows.Forms.Button();
            this.btFinished = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btAddall = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackColor = System.Drawing.Color.MistyRose;
            this.btClose.Font = new System.Drawing.Font("Arvo", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btClose.Location = new System.Drawing.Point(616, 3);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(27, 22);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "X";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "显示或隐藏参数";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::DTU_win7_debugger.Properties.Resources.rendalix_log_128;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(12, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(28, 17);
            this.panel1.TabIndex = 9;
            // 
            // listAddParas
            // 
            this.listAddParas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listAddParas.FormattingEnabled = true;
            this.listAddParas.ItemHeight = 12;
            this.listAddParas.Location = new System.Drawing.Point(385, 42);
            this.listAddParas.Name = "listAddParas";
            this.listAddParas.Size = new System.Drawing.Size(250, 424);
            this.listAddParas.TabIndex = 10;
            // 
            // treeParas
            // 
            this.treeParas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeParas.Location = new System.Drawing.Point(14, 42);
            this.treeParas.Name = "treeParas";
            this.treeParas.Size = new System.Drawing.Size(249, 425);
            this.treeParas.TabIndex = 11;
            this.treeParas.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeParas_AfterCollapse);
            this.treeParas.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeParas_AfterExpand);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAdd.Location = new System.Drawing.Point(288, 159);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 12;
            this.btAdd.Text = "添加 =>";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.Location = new System.Drawing.Point(288, 194);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(75, 23);
            this.btDelete.TabIndex = 13;
            this.btDelete.Text = "删除";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btDeleteAll
            // 
            this.btDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteAll.Location = new System.Drawing.Point(288, 266);
            this.btDeleteAll.Name = "btDeleteAll";
            this.btDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.btDeleteAll.TabIndex = 14;
            this.btDeleteAll.Text = "删除全部";
            this.btDeleteAll.UseVisualStyleBackColor = true;
            this.btDeleteAll.Click += new System.EventHandler(this.btDeleteAll_Click);
            // 
            // btFinished
            // 
            this.btFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFinished.Location = new System.Drawing.Point(288, 338);
            this.btFinished.Name = "btFinished";
            this.btFinished.Size = new System.Drawing.Size(75, 23);
            this.btFinished.TabIndex = 15;
            this.btFinished.Text = "完成";
            this.btFinished.UseVisualStyleBackColor = true;
            this.btFinished.Click += new System.EventHandler(this.btFinished_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(288, 302);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAddall
            // 
            this.btAddall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddall.Location = new System.Drawing.Point(288, 229);
            this.btAddall.Name = "btAddall";
            this.btAddall.Size = new System.Drawing.Size(75, 23);
            this.btAddall.TabIndex = 17;
            this.btAddall.Text = "添加全部";
            this.btAddall.UseVisualStyleBackColor = true;
            this.btAddall.Click += new System.EventHandler(this.btAddall_Click);
            // 
            // paraCfgForm
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(647, 483);
            this.Controls.Add(this.btAddall);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btFinished);
            this.Controls.Add(this.btDeleteAll);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.treeParas);
            this.Controls.Add(this.listAddParas);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(647, 483);
            this.MinimumSize = new System.Drawing.Size(633, 348);
            this.Name = "paraCfgForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "显示或隐藏参数";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label btClose;
        private Label label1;
        private Panel panel1;
        private ListBox listAddParas;
        private TreeView treeParas;
        private Button btAdd;
        private Button btDelete;
        private Button btDeleteAll;
        private Button btFinished;
        private Button btCancel;
        private Button btAddall;
    }
}
