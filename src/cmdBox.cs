/*
 * Builds one command entry as a UserControl: a checkbox showing the introduction text, then one
 * row per parameter name. Each row is a panel with the name on its left half and an input on its
 * right half. paratype decides the input: "sel" gets a drop-down list bound to key/value pairs,
 * while "val", "str" and "hex" get a multiline text box, and "hex" boxes also offer conversion on
 * double-click. Each constructor stores its arguments and calls ControlInit once, which lays out
 * the rows, sizes the control and then hooks this_sizeChanged to redo the layout on resize.
 * cmdBoxValueInit later fills the inputs from saved strings by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DTU_win7_debugger
{
    public class cmdBox : UserControl
    {
        public CheckBox select = new CheckBox();
        public string Introduction;
        public string funs;
        /// <summary>
        /// paraNames, para and paratype are parallel, indexed by parameter position.
        /// </summary>
        public string[] paraNames;
        /// <summary>
        /// One string array per parameter; for "sel" in the jagged-array constructor, each entry is
        /// a "key,value" option.
        /// </summary>
        public string[][] para;
        public string[] paratype;
        /// <summary>
        /// Ppara holds each row's panel and Lpara its name label.
        /// </summary>
        Label[] Lpara;
        Panel[] Ppara;
        /// <summary>
        /// Indexed like paraNames: a row has a Cpara entry only for "sel" and a Tpara entry only
        /// for "val", "str" or "hex", and the other slot stays null.
        /// </summary>
        public TextBox[] Tpara;
        public ComboBox[] Cpara;
        /// <summary>
        /// Option lists for "sel" parameters, built by the jagged-array constructor and used as the
        /// combo boxes' DataSource.
        /// </summary>
        public List<valuepair>[] pairPara;
        App_string strhandle = new App_string();

        /**********************
         * 界面配色
         * ********************/
        Color colorLeave = Color.LightSkyBlue;
        /*********************
         * 构造函数
         * ********************/
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[][] paraIdx)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = paraIdx;
            // One slot per array in paraIdx; slots of parameters that are not "sel" stay null.
            pairPara = new List<valuepair>[paraIdx.Length];
            for (int i = 0; i < paraIdx.Length; i++)
            {
                // paraType must have at least as many entries as paraIdx, because it is indexed in
                // step with it.
                if (paraType[i] == "sel") 
                {
                    pairPara[i] = new List<valuepair>();
                    for (int j = 0; j < paraIdx[i].Length; j ++)
                    {
                        valuepair vp = new valuepair();
                        // Splits at the first comma: "9600,3" gives key "9600" and value "3", and
                        // "a,b,c" gives key "a" and value "b,c". An entry without a comma makes
                        // IndexOf return -1, and Substring then throws.
                        vp.key = paraIdx[i][j].Substring(0, paraIdx[i][j].IndexOf(","));
                        vp.value = paraIdx[i][j].Substring(paraIdx[i][j].IndexOf(",") + 1);
                        pairPara[i].Add(vp);
                    }
                }
            }
            // Set before ControlInit, which reads paraNames, paratype and pairPara.
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[]paraIdx1)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            // The fixed-count constructors wrap their arrays into para in argument order, so
            // paraIdx1 becomes para[0].
            para = new string[1][] { paraIdx1 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[2][] { paraIdx1, paraIdx2 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[3][] { paraIdx1, paraIdx2, paraIdx3 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[4][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[5][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[6][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[7][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[8][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[9][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8,paraIdx9 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9, string[] paraIdx10)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[10][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8, paraIdx9, paraIdx10 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9, string[] paraIdx10, string[] paraIdx11)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[11][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8, paraIdx9, paraIdx10, paraIdx11 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9, string[] paraIdx10, string[] paraIdx11, string[] paraIdx12)
        {
            this.InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[12][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8, paraIdx9, paraIdx10, paraIdx11, paraIdx12 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }

        /**********************
         * 窗口大小改变回调函数
         * 会随着布局右侧参数框大小
         * *********************/
        private void this_sizeChanged (object sender,EventArgs e)
        {
            int x = 0, y = 0;
            // Recomputes every row from the new Width with the same formulas as ControlInit,
            // because label wrapping and row heights depend on the width.
            this.select.MaximumSize = new Size(this.Width - 10, 0);
            x = this.select.Location.X + 15;
            y = this.select.Location.Y + this.select.Height + 5;
            for (int i = 0; i < this.paraNames.Length; i++)
            {
                this.Ppara[i].Location = new Point(x, y);
                this.Ppara[i].Width = this.Width - 40;
                // Labels wrap at half the panel width less 21 pixels, which keeps them clear of
                // the input that starts at the panel's midpoint.
                this.Lpara[i].MaximumSize = new Size(this.Ppara[i].Width / 2 - 21, 0);
                this.Lpara[i].Location = new Point(0, 4);
                // A row's height is its wrapped label height plus 12, so a label that wraps to two
                // lines makes a taller row and pushes later rows down.
                y += this.Lpara[i].Height + 12;
                this.Ppara[i].Height = this.Lpara[i].Height + 12;
                

                if (this.paratype[i] == "sel")
                {
                    // Inputs start at the panel's midpoint and end 15 pixels short of its right
                    // edge.
                    this.Cpara[i].Location = new Point(this.Ppara[i].Width / 2, 0);
                    this.Cpara[i].Width = this.Ppara[i].Width / 2 -15;
                }
                if (this.paratype[i] == "val" || this.paratype[i] == "str" || this.paratype[i] == "hex")
                {
                    this.Tpara[i].Location = new Point(this.Ppara[i].Width / 2, 0);
                    this.Tpara[i].Width = this.Ppara[i].Width / 2 -15;
                }

            }
            // The height follows the rows, as in ControlInit: y is the checkbox height plus every
            // row height plus 10.
            this.Height = y;
        }
        /*************************
         * 控件初始化，一次实例化即可
         * 在构造函数中调用
         * ************************/
        private void ControlInit()
        {
            int params_cnt = this.paraNames.Length;
            int px = 0,py=0;
            // others accumulates the checkbox height plus each row height, to size the control at
            // the end.
            int others = 0;
            int cmdbox_height = 0;

            this.BackColor = colorLeave;

            this.select.Parent = this;
            this.select.AutoSize = true;
            // The checkbox wraps its text within the control width less 10; AutoSize then gives
            // the height on which py and others are built.
            this.select.MaximumSize = new Size(this.Width - 10, 0);
            this.select.Location = new Point(5, 5);
            this.select.Text = this.Introduction;
            others = this.select.Height;

            px = this.select.Location.X + 15;
            py = this.select.Location.Y + this.select.Height + 5;
            this.Lpara = new Label[params_cnt];
            this.Tpara = new TextBox[params_cnt];
            this.Cpara = new ComboBox[params_cnt];
            this.Ppara = new Panel[params_cnt];
            for (int i = 0; i < params_cnt; i++)
            {
                this.Ppara[i] = new Panel();
                this.Ppara[i].Parent = this;
                this.Ppara[i].Location = new Point(px, py);
                // At the designer width of 379, a panel is 339 wide, its label wraps at 148, and
                // the input sits at x 169 with width 154, using integer division.
                this.Ppara[i].Width = this.Width - 40;

                this.Lpara[i] = new Label();
                this.Lpara[i].Parent = this.Ppara[i];
                this.Lpara[i].AutoSize = true;
                this.Lpara[i].MaximumSize = new Size(this.Ppara[i].Width / 2 - 21, 0);
                this.Lpara[i].Text = this.paraNames[i];
                this.Lpara[i].Location = new Point(0, 4);
                this.Lpara[i].Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)| AnchorStyles.Right)));
                py += this.Lpara[i].Height + 12;
                // Rows are placed top to bottom: py advances by the same amount as the panel's
                // height, so rows touch without gaps.
                this.Ppara[i].Height = this.Lpara[i].Height + 12;

                // Hover highlighting applies per row panel.
                this.Ppara[i].MouseEnter += new System.EventHandler(this.Ppara_MouseEnter);
                this.Ppara[i].MouseLeave += new System.EventHandler(this.Ppara_MouseLeave);

                if (this.paratype[i] == "sel")
                {
                    this.Cpara[i] = new ComboBox();
                    this.Cpara[i].Parent = this.Ppara[i];
                    // DropDownList allows only listed choices. With DataSource set, the items are
                    // the valuepair objects, shown by key, with value as SelectedValue.
                    this.Cpara[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    this.Cpara[i].FlatStyle = FlatStyle.Flat;
                    this.Cpara[i].Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                    this.Cpara[i].Location = new Point(this.Ppara[i].Width / 2, 0);
                    this.Cpara[i].Width = this.Ppara[i].Width / 2 -15;
                    this.Cpara[i].DataSource = this.pairPara[i];
                    this.Cpara[i].DisplayMember = "key";
                    this.Cpara[i].ValueMember = "value";
                }
                if (this.paratype[i] == "val" || this.paratype[i] == "str" || this.paratype[i] == "hex")
                {
                    this.Tpara[i] = new TextBox();
                    this.Tpara[i].Parent = this.Ppara[i];
                    this.Tpara[i].Multiline = true;
                    this.Tpara[i].Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                    this.Tpara[i].Location = new Point(this.Ppara[i].Width / 2, 0);
                    this.Tpara[i].Width = this.Ppara[i].Width / 2 - 15;
                }
                // A "hex" row already got its text box from the block above; this adds the
                // conversion on double-click, and Tag starts as "str".
                if (this.paratype[i] == "hex")
                {
                    Tpara[i].Tag = "str";
                    Tpara[i].MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(hexStrConvert_cb);
                }
                others += this.Ppara[i].Height;
            }
            // The result equals the y that this_sizeChanged computes for the same width.
            this.Height = others + 10;
            // Hooked only after every row exists, because the handler indexes all of Ppara, Lpara
            // and the inputs.
            this.SizeChanged += new System.EventHandler(this_sizeChanged);
        }
        private void hexStrConvert_cb(object sender,MouseEventArgs e)
        {
            TextBox target = sender as TextBox;
            // Yes converts the text to hex. No converts it back to ASCII only when DetectHex
            // accepts it. Cancel leaves the text as it is.
            DialogResult dr = MessageBox.Show("注意！\r\n\r\n当前将执行以下操作：\r\n1、点击“是”按钮，将输入的文本转换为HEX模式的数据。\r\n2、点击“否”按钮，将当前视为HEX数据，转换为ASCII字符串，如果此文本不符合HEX规范，不作任何转换。\r\n3、点击“取消”按钮，不作任何转换。", "格式转换提示", MessageBoxButtons.YesNoCancel);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                target.Text = this.strhandle.ASCIIStringToHexString(target.Text);
            }
            if (dr == System.Windows.Forms.DialogResult.No)
            {
                if (this.strhandle.DetectHex(target.Text))
                {
                    target.Text = this.strhandle.HexStringToASCIIString(target.Text);
                }
            }
        }
        private void Ppara_MouseLeave(object sender, EventArgs e)
        {
            Panel target = sender as Panel;
            target.BackColor = colorLeave;
        }
        private void Ppara_MouseEnter(object sender, EventArgs e)
        {
            Panel target = sender as Panel;
            // Lightens colorLeave by 10 per channel, capped at 255: LightSkyBlue (135, 206, 250)
            // becomes (145, 216, 255).
            int r = ((colorLeave.R + 10) > 255) ? 255 : colorLeave.R + 10;
            int g = ((colorLeave.G + 10) > 255) ? 255 : colorLeave.G + 10;
            int b = ((colorLeave.B + 10) > 255) ? 255 : colorLeave.B + 10;
            target.BackColor = Color.FromArgb(r, g, b);
        }
        /*************************
         * 非初始化控件，每次使用都会调用
         * 用于添加保存的配置信息参数
         * ************************/
        public void cmdBoxValueInit(string[] val)
        {
            // val is matched to the parameters by index and may be shorter, which leaves later
            // inputs untouched; it must not be longer than paratype.
            for (int i = 0; i < val.Length; i++)
            {
                if (this.paratype[i] == "sel")
                {
                    // A "sel" entry is matched against the option value, not the key. With no
                    // match, or an empty list, j ends at Items.Count and the selection stays.
                    int j = 0;
                    for (j = 0; j < this.Cpara[i].Items.Count; j++)
                    {
                        if ((this.Cpara[i].Items[j] as valuepair).value == val[i])
                            break;
                    }
                    if (j < this.Cpara[i].Items.Count)
                        this.Cpara[i].SelectedIndex = j;
                }
                // Text boxes take the saved string unchanged, whatever their type.
                if (this.paratype[i] == "val" || this.paratype[i] == "str" || this.paratype[i] == "hex")
                    this.Tpara[i].Text = val[i];
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer size of 379 by 120; ControlInit later replaces the height with one
        /// fitted to the rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "cmdBox";
            this.Size = new System.Drawing.Size(379, 120);
            this.ResumeLayout(false);
        }

    }
}
