namespace DTU_win7_debugger
{
    partial class MainForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.transmitBox = new System.Windows.Forms.GroupBox();
            this.labelCmoNum = new System.Windows.Forms.Label();
            this.combCom = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.combBaud = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.combData = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.combStop = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.combParity = new System.Windows.Forms.ComboBox();
            this.btSearchDev = new System.Windows.Forms.Button();
            this.btSearchParas = new System.Windows.Forms.Button();
            this.btSetParas = new System.Windows.Forms.Button();
            this.btIntoCmd = new System.Windows.Forms.Button();
            this.btReset = new System.Windows.Forms.Button();
            this.labelRcvCnt = new System.Windows.Forms.Label();
            this.btRcvClear = new System.Windows.Forms.Button();
            this.btTxClear = new System.Windows.Forms.Button();
            this.linkWebsite = new System.Windows.Forms.LinkLabel();
            this.linkShop = new System.Windows.Forms.LinkLabel();
            this.tabParaBoxes = new System.Windows.Forms.TabControl();
            this.UT_Paras = new System.Windows.Forms.TabPage();
            this.UT_SelectAll = new System.Windows.Forms.CheckBox();
            this.UT_unSelectAll = new System.Windows.Forms.Button();
            this.btUTParaShow = new System.Windows.Forms.Button();
            this.panelUT = new System.Windows.Forms.Panel();
            this.UART_Paras = new System.Windows.Forms.TabPage();
            this.UART_SeletAll = new System.Windows.Forms.CheckBox();
            this.UART_unSeletAll = new System.Windows.Forms.Button();
            this.btUARTParaShow = new System.Windows.Forms.Button();
            this.panelUART = new System.Windows.Forms.Panel();
            this.NETATParas = new System.Windows.Forms.TabPage();
            this.NETATSeletALL = new System.Windows.Forms.CheckBox();
            this.NETATunSeletALL = new System.Windows.Forms.Button();
            this.btNETATParaShow = new System.Windows.Forms.Button();
            this.panelNETAT = new System.Windows.Forms.Panel();
            this.ETH_Paras = new System.Windows.Forms.TabPage();
            this.ETH_SeletAll = new System.Windows.Forms.CheckBox();
            this.ETH_unSeletAll = new System.Windows.Forms.Button();
            this.btETHParaShow = new System.Windows.Forms.Button();
            this.panelETH = new System.Windows.Forms.Panel();
            this.tabPageMQTT = new System.Windows.Forms.TabPage();
            this.MQTTSelectALL = new System.Windows.Forms.CheckBox();
            this.btMQTTunSelectALL = new System.Windows.Forms.Button();
            this.btMQTTParaShow = new System.Windows.Forms.Button();
            this.panelMQTT = new System.Windows.Forms.Panel();
            this.HTTPParas = new System.Windows.Forms.TabPage();
            this.HTTPSeletALL = new System.Windows.Forms.CheckBox();
            this.HTTPunSeletALL = new System.Windows.Forms.Button();
            this.btHTTPParaShow = new System.Windows.Forms.Button();
            this.panelHTTP = new System.Windows.Forms.Panel();
            this.tabPageFormula = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.ckuartFmt = new System.Windows.Forms.CheckBox();
            this.ckuart1Fmt = new System.Windows.Forms.CheckBox();
            this.ckAllFmt = new System.Windows.Forms.CheckBox();
            this.picDataConvert = new System.Windows.Forms.PictureBox();
            this.plFormula = new System.Windows.Forms.Panel();
            this.grpFormulaUart0 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtUartDtJsonFmt = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtUartFormula1 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtUartFormula2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtUartFormula3 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtUartFormula4 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtUartFormula5 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtUartFormula6 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtUartFormula7 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtUartFormula8 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtUartFormula9 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtUartFormula10 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cbtriggeru = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtLen1Uart = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtLen2Uart = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.grpFormulaUart1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUart1DtJsonFmt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA5 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA6 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA7 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA8 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA9 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtUART1FORMULA10 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cbtrigger1 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtLen1Uart1 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtLen2Uart1 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tabTimeSend = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpTimeSendUart0 = new System.Windows.Forms.GroupBox();
            this.chbopenUartTimSd = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtrsptimuart = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtSendTimeUart = new System.Windows.Forms.TextBox();
            this.btInqTimSdUart = new System.Windows.Forms.Button();
            this.btSaveTimSdUart = new System.Windows.Forms.Button();
            this.btOptSaveUart = new System.Windows.Forms.Button();
            this.btAddOne = new System.Windows.Forms.Button();
            this.dataGridViewUart0 = new System.Windows.Forms.DataGridView();
            this.grpTimeSendUart1 = new System.Windows.Forms.GroupBox();
            this.chbopenUart1TimSd = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtrsptimlora = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtSendTimeUart1 = new System.Windows.Forms.TextBox();
            this.btInqTimSdUart1 = new System.Windows.Forms.Button();
            this.btSaveTimSdUart1 = new System.Windows.Forms.Button();
            this.btOptSaveUart1 = new System.Windows.Forms.Button();
            this.btAddOneUart1 = new System.Windows.Forms.Button();
            this.dataGridViewUart1 = new System.Windows.Forms.DataGridView();
            this.tabPageLORA2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUpdateCode = new System.Windows.Forms.TextBox();
            this.btSendUpdateCode = new System.Windows.Forms.Button();
            this.tabGuide = new System.Windows.Forms.TabPage();
            this.btGuide = new System.Windows.Forms.Button();
            this.tabLog = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtTxLog = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtRxLog = new System.Windows.Forms.TextBox();
            this.manSendtabPage = new System.Windows.Forms.TabPage();
            this.manSendBox = new System.Windows.Forms.TextBox();
            this.sendHexChkBox = new System.Windows.Forms.CheckBox();
            this.btManSend = new System.Windows.Forms.Button();
            this.timerSendChkBox = new System.Windows.Forms.CheckBox();
            this.mainSendTimeBox = new System.Windows.Forms.TextBox();
            this.btManSendClear = new System.Windows.Forms.Button();
            this.btManSendCntClear = new System.Windows.Forms.Button();
            this.labelManSendCnt = new System.Windows.Forms.Label();
            this.updatetabPage = new System.Windows.Forms.TabPage();
            this.SaveAllParasAsFileTripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAllCheckedAsFileTripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadParasFromFileTripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadAllParasTripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.端口设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RxBoxHEXShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NowATPwdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FactoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复用户默认参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将当前设备使用参数设为用户默认参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置HTTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileComperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IntoCmdSetStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpDTUNoRspTripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddData = new System.Windows.Forms.DataGridViewButtonColumn();
            this.delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.menuStrip1.SuspendLayout();
            this.transmitBox.SuspendLayout();
            this.tabParaBoxes.SuspendLayout();
            this.UT_Paras.SuspendLayout();
            this.panelUT.SuspendLayout();
            this.UART_Paras.SuspendLayout();
            this.panelUART.SuspendLayout();
            this.NETATParas.SuspendLayout();
            this.panelNETAT.SuspendLayout();
            this.ETH_Paras.SuspendLayout();
            this.panelETH.SuspendLayout();
            this.tabPageMQTT.SuspendLayout();
            this.panelMQTT.SuspendLayout();
            this.HTTPParas.SuspendLayout();
            this.panelHTTP.SuspendLayout();
            this.tabPageFormula.SuspendLayout();
            this.plFormula.SuspendLayout();
            this.grpFormulaUart0.SuspendLayout();
            this.grpFormulaUart1.SuspendLayout();
            this.tabTimeSend.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpTimeSendUart0.SuspendLayout();
            this.grpTimeSendUart1.SuspendLayout();
            this.tabPageLORA2.SuspendLayout();
            this.tabGuide.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.manSendtabPage.SuspendLayout();
            this.updatetabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDataConvert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUart0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUart1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveAllParasAsFileTripItem,
            this.SaveAllCheckedAsFileTripItem,
            this.LoadParasFromFileTripItem,
            this.LoadAllParasTripItem,
            this.端口设置ToolStripMenuItem,
            this.设备ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // transmitBox
            // 
            this.transmitBox.Controls.Add(this.btSearchDev);
            this.transmitBox.Controls.Add(this.combParity);
            this.transmitBox.Controls.Add(this.label4);
            this.transmitBox.Controls.Add(this.combStop);
            this.transmitBox.Controls.Add(this.label3);
            this.transmitBox.Controls.Add(this.combData);
            this.transmitBox.Controls.Add(this.label1);
            this.transmitBox.Controls.Add(this.combBaud);
            this.transmitBox.Controls.Add(this.labelBaud);
            this.transmitBox.Controls.Add(this.combCom);
            this.transmitBox.Controls.Add(this.labelCmoNum);
            this.transmitBox.Location = new System.Drawing.Point(12, 30);
            this.transmitBox.Name = "transmitBox";
            this.transmitBox.Size = new System.Drawing.Size(230, 200);
            this.transmitBox.TabIndex = 1;
            this.transmitBox.Text = "串口设置";
            // 
            // labelCmoNum
            // 
            this.labelCmoNum.AutoSize = true;
            this.labelCmoNum.Location = new System.Drawing.Point(10, 25);
            this.labelCmoNum.Name = "labelCmoNum";
            this.labelCmoNum.Size = new System.Drawing.Size(50, 12);
            this.labelCmoNum.TabIndex = 2;
            this.labelCmoNum.Text = "端口号";
            // 
            // combCom
            // 
            this.combCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combCom.Location = new System.Drawing.Point(70, 20);
            this.combCom.Name = "combCom";
            this.combCom.Size = new System.Drawing.Size(145, 20);
            this.combCom.TabIndex = 3;
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(10, 53);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(50, 12);
            this.labelBaud.TabIndex = 4;
            this.labelBaud.Text = "波特率";
            // 
            // combBaud
            // 
            this.combBaud.FormattingEnabled = true;
            this.combBaud.Location = new System.Drawing.Point(70, 48);
            this.combBaud.Name = "combBaud";
            this.combBaud.Size = new System.Drawing.Size(145, 20);
            this.combBaud.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "数据位";
            // 
            // combData
            // 
            this.combData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combData.Location = new System.Drawing.Point(70, 76);
            this.combData.Name = "combData";
            this.combData.Size = new System.Drawing.Size(145, 20);
            this.combData.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "停止位";
            // 
            // combStop
            // 
            this.combStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combStop.Location = new System.Drawing.Point(70, 104);
            this.combStop.Name = "combStop";
            this.combStop.Size = new System.Drawing.Size(145, 20);
            this.combStop.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "校验位";
            // 
            // combParity
            // 
            this.combParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combParity.Location = new System.Drawing.Point(70, 132);
            this.combParity.Name = "combParity";
            this.combParity.Size = new System.Drawing.Size(145, 20);
            this.combParity.TabIndex = 11;
            // 
            // btSearchDev
            // 
            this.btSearchDev.UseVisualStyleBackColor = true;
            this.btSearchDev.Location = new System.Drawing.Point(70, 163);
            this.btSearchDev.Name = "btSearchDev";
            this.btSearchDev.Size = new System.Drawing.Size(145, 26);
            this.btSearchDev.TabIndex = 12;
            this.btSearchDev.Text = "打开串口";
            // 
            // btSearchParas
            // 
            this.btSearchParas.UseVisualStyleBackColor = true;
            this.btSearchParas.Location = new System.Drawing.Point(12, 240);
            this.btSearchParas.Name = "btSearchParas";
            this.btSearchParas.Size = new System.Drawing.Size(110, 30);
            this.btSearchParas.TabIndex = 13;
            this.btSearchParas.Text = "读取";
            this.btSearchParas.Click += new System.EventHandler(this.btSearchParas_Click);
            // 
            // btSetParas
            // 
            this.btSetParas.UseVisualStyleBackColor = true;
            this.btSetParas.Location = new System.Drawing.Point(132, 240);
            this.btSetParas.Name = "btSetParas";
            this.btSetParas.Size = new System.Drawing.Size(110, 30);
            this.btSetParas.TabIndex = 14;
            this.btSetParas.Text = "设置";
            this.btSetParas.Click += new System.EventHandler(this.btSetParas_Click);
            // 
            // btIntoCmd
            // 
            this.btIntoCmd.UseVisualStyleBackColor = true;
            this.btIntoCmd.Location = new System.Drawing.Point(12, 280);
            this.btIntoCmd.Name = "btIntoCmd";
            this.btIntoCmd.Size = new System.Drawing.Size(110, 30);
            this.btIntoCmd.TabIndex = 15;
            this.btIntoCmd.Text = "进入配置模式";
            this.btIntoCmd.Click += new System.EventHandler(this.btIntoCmd_Click);
            // 
            // btReset
            // 
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Location = new System.Drawing.Point(132, 280);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(110, 30);
            this.btReset.TabIndex = 16;
            this.btReset.Text = "重启设备";
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // labelRcvCnt
            // 
            this.labelRcvCnt.AutoSize = true;
            this.labelRcvCnt.Location = new System.Drawing.Point(12, 330);
            this.labelRcvCnt.Name = "labelRcvCnt";
            this.labelRcvCnt.Size = new System.Drawing.Size(120, 12);
            this.labelRcvCnt.TabIndex = 17;
            this.labelRcvCnt.Text = "接收字节数：0";
            // 
            // btRcvClear
            // 
            this.btRcvClear.UseVisualStyleBackColor = true;
            this.btRcvClear.Location = new System.Drawing.Point(12, 350);
            this.btRcvClear.Name = "btRcvClear";
            this.btRcvClear.Size = new System.Drawing.Size(110, 26);
            this.btRcvClear.TabIndex = 18;
            this.btRcvClear.Text = "清除接收";
            this.btRcvClear.Click += new System.EventHandler(this.btRcvClear_Click);
            // 
            // btTxClear
            // 
            this.btTxClear.UseVisualStyleBackColor = true;
            this.btTxClear.Location = new System.Drawing.Point(132, 350);
            this.btTxClear.Name = "btTxClear";
            this.btTxClear.Size = new System.Drawing.Size(110, 26);
            this.btTxClear.TabIndex = 19;
            this.btTxClear.Text = "清除发送";
            this.btTxClear.Click += new System.EventHandler(this.btTxClear_Click);
            // 
            // linkWebsite
            // 
            this.linkWebsite.AutoSize = true;
            this.linkWebsite.Location = new System.Drawing.Point(12, 640);
            this.linkWebsite.Name = "linkWebsite";
            this.linkWebsite.Size = new System.Drawing.Size(80, 12);
            this.linkWebsite.TabIndex = 20;
            this.linkWebsite.Text = "官方网站";
            this.linkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebsite_LinkClicked);
            // 
            // linkShop
            // 
            this.linkShop.AutoSize = true;
            this.linkShop.Location = new System.Drawing.Point(132, 640);
            this.linkShop.Name = "linkShop";
            this.linkShop.Size = new System.Drawing.Size(80, 12);
            this.linkShop.TabIndex = 21;
            this.linkShop.Text = "网上商店";
            this.linkShop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShop_LinkClicked);
            // 
            // tabParaBoxes
            // 
            this.tabParaBoxes.Controls.Add(this.UT_Paras);
            this.tabParaBoxes.Controls.Add(this.UART_Paras);
            this.tabParaBoxes.Controls.Add(this.NETATParas);
            this.tabParaBoxes.Controls.Add(this.ETH_Paras);
            this.tabParaBoxes.Controls.Add(this.tabPageMQTT);
            this.tabParaBoxes.Controls.Add(this.HTTPParas);
            this.tabParaBoxes.Controls.Add(this.tabPageFormula);
            this.tabParaBoxes.Controls.Add(this.tabTimeSend);
            this.tabParaBoxes.Controls.Add(this.tabPageLORA2);
            this.tabParaBoxes.Controls.Add(this.tabGuide);
            this.tabParaBoxes.Location = new System.Drawing.Point(250, 30);
            this.tabParaBoxes.Name = "tabParaBoxes";
            this.tabParaBoxes.Size = new System.Drawing.Size(740, 420);
            this.tabParaBoxes.SelectedIndex = 0;
            this.tabParaBoxes.TabIndex = 22;
            this.tabParaBoxes.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabParaBoxes_Selected);
            // 
            // UT_Paras
            // 
            this.UT_Paras.UseVisualStyleBackColor = true;
            this.UT_Paras.Controls.Add(this.panelUT);
            this.UT_Paras.Controls.Add(this.btUTParaShow);
            this.UT_Paras.Controls.Add(this.UT_unSelectAll);
            this.UT_Paras.Controls.Add(this.UT_SelectAll);
            this.UT_Paras.Location = new System.Drawing.Point(4, 22);
            this.UT_Paras.Name = "UT_Paras";
            this.UT_Paras.Size = new System.Drawing.Size(732, 394);
            this.UT_Paras.TabIndex = 23;
            this.UT_Paras.Text = "通用参数";
            // 
            // UT_SelectAll
            // 
            this.UT_SelectAll.AutoSize = true;
            this.UT_SelectAll.UseVisualStyleBackColor = true;
            this.UT_SelectAll.Location = new System.Drawing.Point(10, 8);
            this.UT_SelectAll.Name = "UT_SelectAll";
            this.UT_SelectAll.Size = new System.Drawing.Size(50, 16);
            this.UT_SelectAll.TabIndex = 24;
            this.UT_SelectAll.Text = "全选";
            // 
            // UT_unSelectAll
            // 
            this.UT_unSelectAll.UseVisualStyleBackColor = true;
            this.UT_unSelectAll.Location = new System.Drawing.Point(80, 4);
            this.UT_unSelectAll.Name = "UT_unSelectAll";
            this.UT_unSelectAll.Size = new System.Drawing.Size(75, 23);
            this.UT_unSelectAll.TabIndex = 25;
            this.UT_unSelectAll.Text = "全不选";
            // 
            // btUTParaShow
            // 
            this.btUTParaShow.UseVisualStyleBackColor = true;
            this.btUTParaShow.Location = new System.Drawing.Point(170, 4);
            this.btUTParaShow.Name = "btUTParaShow";
            this.btUTParaShow.Size = new System.Drawing.Size(110, 23);
            this.btUTParaShow.TabIndex = 26;
            this.btUTParaShow.Text = "显示/隐藏参数";
            this.btUTParaShow.Click += new System.EventHandler(this.btParaShow_Click);
            // 
            // panelUT
            // 
            this.panelUT.AutoScroll = true;
            this.panelUT.Location = new System.Drawing.Point(0, 32);
            this.panelUT.Name = "panelUT";
            this.panelUT.Size = new System.Drawing.Size(732, 362);
            this.panelUT.TabIndex = 27;
            // 
            // UART_Paras
            // 
            this.UART_Paras.UseVisualStyleBackColor = true;
            this.UART_Paras.Controls.Add(this.panelUART);
            this.UART_Paras.Controls.Add(this.btUARTParaShow);
            this.UART_Paras.Controls.Add(this.UART_unSeletAll);
            this.UART_Paras.Controls.Add(this.UART_SeletAll);
            this.UART_Paras.Location = new System.Drawing.Point(4, 22);
            this.UART_Paras.Name = "UART_Paras";
            this.UART_Paras.Size = new System.Drawing.Size(732, 394);
            this.UART_Paras.TabIndex = 28;
            this.UART_Paras.Text = "串口参数";
            // 
            // UART_SeletAll
            // 
            this.UART_SeletAll.AutoSize = true;
            this.UART_SeletAll.UseVisualStyleBackColor = true;
            this.UART_SeletAll.Location = new System.Drawing.Point(10, 8);
            this.UART_SeletAll.Name = "UART_SeletAll";
            this.UART_SeletAll.Size = new System.Drawing.Size(50, 16);
            this.UART_SeletAll.TabIndex = 29;
            this.UART_SeletAll.Text = "全选";
            // 
            // UART_unSeletAll
            // 
            this.UART_unSeletAll.UseVisualStyleBackColor = true;
            this.UART_unSeletAll.Location = new System.Drawing.Point(80, 4);
            this.UART_unSeletAll.Name = "UART_unSeletAll";
            this.UART_unSeletAll.Size = new System.Drawing.Size(75, 23);
            this.UART_unSeletAll.TabIndex = 30;
            this.UART_unSeletAll.Text = "全不选";
            // 
            // btUARTParaShow
            // 
            this.btUARTParaShow.UseVisualStyleBackColor = true;
            this.btUARTParaShow.Location = new System.Drawing.Point(170, 4);
            this.btUARTParaShow.Name = "btUARTParaShow";
            this.btUARTParaShow.Size = new System.Drawing.Size(110, 23);
            this.btUARTParaShow.TabIndex = 31;
            this.btUARTParaShow.Text = "显示/隐藏参数";
            this.btUARTParaShow.Click += new System.EventHandler(this.btParaShow_Click);
            // 
            // panelUART
            // 
            this.panelUART.AutoScroll = true;
            this.panelUART.Location = new System.Drawing.Point(0, 32);
            this.panelUART.Name = "panelUART";
            this.panelUART.Size = new System.Drawing.Size(732, 362);
            this.panelUART.TabIndex = 32;
            // 
            // NETATParas
            // 
            this.NETATParas.UseVisualStyleBackColor = true;
            this.NETATParas.Controls.Add(this.panelNETAT);
            this.NETATParas.Controls.Add(this.btNETATParaShow);
            this.NETATParas.Controls.Add(this.NETATunSeletALL);
            this.NETATParas.Controls.Add(this.NETATSeletALL);
            this.NETATParas.Location = new System.Drawing.Point(4, 22);
            this.NETATParas.Name = "NETATParas";
            this.NETATParas.Size = new System.Drawing.Size(732, 394);
            this.NETATParas.TabIndex = 33;
            this.NETATParas.Text = "网络AT";
            // 
            // NETATSeletALL
            // 
            this.NETATSeletALL.AutoSize = true;
            this.NETATSeletALL.UseVisualStyleBackColor = true;
            this.NETATSeletALL.Location = new System.Drawing.Point(10, 8);
            this.NETATSeletALL.Name = "NETATSeletALL";
            this.NETATSeletALL.Size = new System.Drawing.Size(50, 16);
            this.NETATSeletALL.TabIndex = 34;
            this.NETATSeletALL.Text = "全选";
            // 
            // NETATunSeletALL
            // 
            this.NETATunSeletALL.UseVisualStyleBackColor = true;
            this.NETATunSeletALL.Location = new System.Drawing.Point(80, 4);
            this.NETATunSeletALL.Name = "NETATunSeletALL";
            this.NETATunSeletALL.Size = new System.Drawing.Size(75, 23);
            this.NETATunSeletALL.TabIndex = 35;
            this.NETATunSeletALL.Text = "全不选";
            // 
            // btNETATParaShow
            // 
            this.btNETATParaShow.UseVisualStyleBackColor = true;
            this.btNETATParaShow.Location = new System.Drawing.Point(170, 4);
            this.btNETATParaShow.Name = "btNETATParaShow";
            this.btNETATParaShow.Size = new System.Drawing.Size(110, 23);
            this.btNETATParaShow.TabIndex = 36;
            this.btNETATParaShow.Text = "显示/隐藏参数";
            this.btNETATParaShow.Click += new System.EventHandler(this.btParaShow_Click);
            // 
            // panelNETAT
            // 
            this.panelNETAT.AutoScroll = true;
            this.panelNETAT.Location = new System.Drawing.Point(0, 32);
            this.panelNETAT.Name = "panelNETAT";
            this.panelNETAT.Size = new System.Drawing.Size(732, 362);
            this.panelNETAT.TabIndex = 37;
            // 
            // ETH_Paras
            // 
            this.ETH_Paras.UseVisualStyleBackColor = true;
            this.ETH_Paras.Controls.Add(this.panelETH);
            this.ETH_Paras.Controls.Add(this.btETHParaShow);
            this.ETH_Paras.Controls.Add(this.ETH_unSeletAll);
            this.ETH_Paras.Controls.Add(this.ETH_SeletAll);
            this.ETH_Paras.Location = new System.Drawing.Point(4, 22);
            this.ETH_Paras.Name = "ETH_Paras";
            this.ETH_Paras.Size = new System.Drawing.Size(732, 394);
            this.ETH_Paras.TabIndex = 38;
            this.ETH_Paras.Text = "TCP/UDP";
            // 
            // ETH_SeletAll
            // 
            this.ETH_SeletAll.AutoSize = true;
            this.ETH_SeletAll.UseVisualStyleBackColor = true;
            this.ETH_SeletAll.Location = new System.Drawing.Point(10, 8);
            this.ETH_SeletAll.Name = "ETH_SeletAll";
            this.ETH_SeletAll.Size = new System.Drawing.Size(50, 16);
            this.ETH_SeletAll.TabIndex = 39;
            this.ETH_SeletAll.Text = "全选";
            // 
            // ETH_unSeletAll
            // 
            this.ETH_unSeletAll.UseVisualStyleBackColor = true;
            this.ETH_unSeletAll.Location = new System.Drawing.Point(80, 4);
            this.ETH_unSeletAll.Name = "ETH_unSeletAll";
            this.ETH_unSeletAll.Size = new System.Drawing.Size(75, 23);
            this.ETH_unSeletAll.TabIndex = 40;
            this.ETH_unSeletAll.Text = "全不选";
            // 
            // btETHParaShow
            // 
            this.btETHParaShow.UseVisualStyleBackColor = true;
            this.btETHParaShow.Location = new System.Drawing.Point(170, 4);
            this.btETHParaShow.Name = "btETHParaShow";
            this.btETHParaShow.Size = new System.Drawing.Size(110, 23);
            this.btETHParaShow.TabIndex = 41;
            this.btETHParaShow.Text = "显示/隐藏参数";
            this.btETHParaShow.Click += new System.EventHandler(this.btParaShow_Click);
            // 
            // panelETH
            // 
            this.panelETH.AutoScroll = true;
            this.panelETH.Location = new System.Drawing.Point(0, 32);
            this.panelETH.Name = "panelETH";
            this.panelETH.Size = new System.Drawing.Size(732, 362);
            this.panelETH.TabIndex = 42;
            // 
            // tabPageMQTT
            // 
            this.tabPageMQTT.UseVisualStyleBackColor = true;
            this.tabPageMQTT.Controls.Add(this.panelMQTT);
            this.tabPageMQTT.Controls.Add(this.btMQTTParaShow);
            this.tabPageMQTT.Controls.Add(this.btMQTTunSelectALL);
            this.tabPageMQTT.Controls.Add(this.MQTTSelectALL);
            this.tabPageMQTT.Location = new System.Drawing.Point(4, 22);
            this.tabPageMQTT.Name = "tabPageMQTT";
            this.tabPageMQTT.Size = new System.Drawing.Size(732, 394);
            this.tabPageMQTT.TabIndex = 43;
            this.tabPageMQTT.Text = "MQTT";
            // 
            // MQTTSelectALL
            // 
            this.MQTTSelectALL.AutoSize = true;
            this.MQTTSelectALL.UseVisualStyleBackColor = true;
            this.MQTTSelectALL.Location = new System.Drawing.Point(10, 8);
            this.MQTTSelectALL.Name = "MQTTSelectALL";
            this.MQTTSelectALL.Size = new System.Drawing.Size(50, 16);
            this.MQTTSelectALL.TabIndex = 44;
            this.MQTTSelectALL.Text = "全选";
            // 
            // btMQTTunSelectALL
            // 
            this.btMQTTunSelectALL.UseVisualStyleBackColor = true;
            this.btMQTTunSelectALL.Location = new System.Drawing.Point(80, 4);
            this.btMQTTunSelectALL.Name = "btMQTTunSelectALL";
            this.btMQTTunSelectALL.Size = new System.Drawing.Size(75, 23);
            this.btMQTTunSelectALL.TabIndex = 45;
            this.btMQTTunSelectALL.Text = "全不选";
            // 
            // btMQTTParaShow
            // 
            this.btMQTTParaShow.UseVisualStyleBackColor = true;
            this.btMQTTParaShow.Location = new System.Drawing.Point(170, 4);
            this.btMQTTParaShow.Name = "btMQTTParaShow";
            this.btMQTTParaShow.Size = new System.Drawing.Size(110, 23);
            this.btMQTTParaShow.TabIndex = 46;
            this.btMQTTParaShow.Text = "显示/隐藏参数";
            this.btMQTTParaShow.Click += new System.EventHandler(this.btParaShow_Click);
            // 
            // panelMQTT
            // 
            this.panelMQTT.AutoScroll = true;
            this.panelMQTT.Location = new System.Drawing.Point(0, 32);
            this.panelMQTT.Name = "panelMQTT";
            this.panelMQTT.Size = new System.Drawing.Size(732, 362);
            this.panelMQTT.TabIndex = 47;
            // 
            // HTTPParas
            // 
            this.HTTPParas.UseVisualStyleBackColor = true;
            this.HTTPParas.Controls.Add(this.panelHTTP);
            this.HTTPParas.Controls.Add(this.btHTTPParaShow);
            this.HTTPParas.Controls.Add(this.HTTPunSeletALL);
            this.HTTPParas.Controls.Add(this.HTTPSeletALL);
            this.HTTPParas.Location = new System.Drawing.Point(4, 22);
            this.HTTPParas.Name = "HTTPParas";
            this.HTTPParas.Size = new System.Drawing.Size(732, 394);
            this.HTTPParas.TabIndex = 48;
            this.HTTPParas.Text = "HTTP";
            // 
            // HTTPSeletALL
            // 
            this.HTTPSeletALL.AutoSize = true;
            this.HTTPSeletALL.UseVisualStyleBackColor = true;
            this.HTTPSeletALL.Location = new System.Drawing.Point(10, 8);
            this.HTTPSeletALL.Name = "HTTPSeletALL";
            this.HTTPSeletALL.Size = new System.Drawing.Size(50, 16);
            this.HTTPSeletALL.TabIndex = 49;
            this.HTTPSeletALL.Text = "全选";
            // 
            // HTTPunSeletALL
            // 
            this.HTTPunSeletALL.UseVisualStyleBackColor = true;
            this.HTTPunSeletALL.Location = new System.Drawing.Point(80, 4);
            this.HTTPunSeletALL.Name = "HTTPunSeletALL";
            this.HTTPunSeletALL.Size = new System.Drawing.Size(75, 23);
            this.HTTPunSeletALL.TabIndex = 50;
            this.HTTPunSeletALL.Text = "全不选";
            // 
            // btHTTPParaShow
            // 
            this.btHTTPParaShow.UseVisualStyleBackColor = true;
            this.btHTTPParaShow.Location = new System.Drawing.Point(170, 4);
            this.btHTTPParaShow.Name = "btHTTPParaShow";
            this.btHTTPParaShow.Size = new System.Drawing.Size(110, 23);
            this.btHTTPParaShow.TabIndex = 51;
            this.btHTTPParaShow.Text = "显示/隐藏参数";
            this.btHTTPParaShow.Click += new System.EventHandler(this.btParaShow_Click);
            // 
            // panelHTTP
            // 
            this.panelHTTP.AutoScroll = true;
            this.panelHTTP.Location = new System.Drawing.Point(0, 32);
            this.panelHTTP.Name = "panelHTTP";
            this.panelHTTP.Size = new System.Drawing.Size(732, 362);
            this.panelHTTP.TabIndex = 52;
            // 
            // tabPageFormula
            // 
            this.tabPageFormula.UseVisualStyleBackColor = true;
            this.tabPageFormula.Controls.Add(this.plFormula);
            this.tabPageFormula.Controls.Add(this.picDataConvert);
            this.tabPageFormula.Controls.Add(this.ckAllFmt);
            this.tabPageFormula.Controls.Add(this.ckuart1Fmt);
            this.tabPageFormula.Controls.Add(this.ckuartFmt);
            this.tabPageFormula.Controls.Add(this.label19);
            this.tabPageFormula.Location = new System.Drawing.Point(4, 22);
            this.tabPageFormula.Name = "tabPageFormula";
            this.tabPageFormula.Size = new System.Drawing.Size(732, 394);
            this.tabPageFormula.TabIndex = 53;
            this.tabPageFormula.Text = "公式";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 12);
            this.label19.TabIndex = 54;
            this.label19.Text = "读取/设置的串口：";
            // 
            // ckuartFmt
            // 
            this.ckuartFmt.AutoSize = true;
            this.ckuartFmt.UseVisualStyleBackColor = true;
            this.ckuartFmt.Location = new System.Drawing.Point(130, 8);
            this.ckuartFmt.Name = "ckuartFmt";
            this.ckuartFmt.Size = new System.Drawing.Size(60, 16);
            this.ckuartFmt.TabIndex = 55;
            this.ckuartFmt.Text = "串口0";
            // 
            // ckuart1Fmt
            // 
            this.ckuart1Fmt.AutoSize = true;
            this.ckuart1Fmt.UseVisualStyleBackColor = true;
            this.ckuart1Fmt.Location = new System.Drawing.Point(200, 8);
            this.ckuart1Fmt.Name = "ckuart1Fmt";
            this.ckuart1Fmt.Size = new System.Drawing.Size(60, 16);
            this.ckuart1Fmt.TabIndex = 56;
            this.ckuart1Fmt.Text = "串口1";
            // 
            // ckAllFmt
            // 
            this.ckAllFmt.AutoSize = true;
            this.ckAllFmt.UseVisualStyleBackColor = true;
            this.ckAllFmt.Location = new System.Drawing.Point(270, 8);
            this.ckAllFmt.Name = "ckAllFmt";
            this.ckAllFmt.Size = new System.Drawing.Size(60, 16);
            this.ckAllFmt.TabIndex = 57;
            this.ckAllFmt.Text = "全部";
            this.ckAllFmt.CheckedChanged += new System.EventHandler(this.ckAllFmt_CheckedChanged);
            // 
            // picDataConvert
            // 
            this.picDataConvert.BackColor = System.Drawing.Color.LightSkyBlue;
            this.picDataConvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDataConvert.Location = new System.Drawing.Point(690, 3);
            this.picDataConvert.Name = "picDataConvert";
            this.picDataConvert.Size = new System.Drawing.Size(26, 26);
            this.picDataConvert.TabIndex = 58;
            this.picDataConvert.Click += new System.EventHandler(this.picDataConvert_Click);
            // 
            // plFormula
            // 
            this.plFormula.AutoScroll = true;
            this.plFormula.Controls.Add(this.grpFormulaUart1);
            this.plFormula.Controls.Add(this.grpFormulaUart0);
            this.plFormula.Location = new System.Drawing.Point(0, 32);
            this.plFormula.Name = "plFormula";
            this.plFormula.Size = new System.Drawing.Size(732, 362);
            this.plFormula.TabIndex = 59;
            // 
            // grpFormulaUart0
            // 
            this.grpFormulaUart0.Controls.Add(this.label57);
            this.grpFormulaUart0.Controls.Add(this.txtLen2Uart);
            this.grpFormulaUart0.Controls.Add(this.label54);
            this.grpFormulaUart0.Controls.Add(this.txtLen1Uart);
            this.grpFormulaUart0.Controls.Add(this.label55);
            this.grpFormulaUart0.Controls.Add(this.cbtriggeru);
            this.grpFormulaUart0.Controls.Add(this.label56);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula10);
            this.grpFormulaUart0.Controls.Add(this.label31);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula9);
            this.grpFormulaUart0.Controls.Add(this.label32);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula8);
            this.grpFormulaUart0.Controls.Add(this.label33);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula7);
            this.grpFormulaUart0.Controls.Add(this.label34);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula6);
            this.grpFormulaUart0.Controls.Add(this.label35);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula5);
            this.grpFormulaUart0.Controls.Add(this.label36);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula4);
            this.grpFormulaUart0.Controls.Add(this.label37);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula3);
            this.grpFormulaUart0.Controls.Add(this.label38);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula2);
            this.grpFormulaUart0.Controls.Add(this.label39);
            this.grpFormulaUart0.Controls.Add(this.txtUartFormula1);
            this.grpFormulaUart0.Controls.Add(this.label40);
            this.grpFormulaUart0.Controls.Add(this.txtUartDtJsonFmt);
            this.grpFormulaUart0.Controls.Add(this.label42);
            this.grpFormulaUart0.Location = new System.Drawing.Point(5, 3);
            this.grpFormulaUart0.Name = "grpFormulaUart0";
            this.grpFormulaUart0.Size = new System.Drawing.Size(350, 470);
            this.grpFormulaUart0.TabIndex = 60;
            this.grpFormulaUart0.Text = "串口0";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 20);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(330, 12);
            this.label42.TabIndex = 61;
            this.label42.Text = "用户输出模板(%表示公式的值)：";
            // 
            // txtUartDtJsonFmt
            // 
            this.txtUartDtJsonFmt.Multiline = true;
            this.txtUartDtJsonFmt.Location = new System.Drawing.Point(10, 38);
            this.txtUartDtJsonFmt.Name = "txtUartDtJsonFmt";
            this.txtUartDtJsonFmt.Size = new System.Drawing.Size(330, 40);
            this.txtUartDtJsonFmt.TabIndex = 62;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 92);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 12);
            this.label40.TabIndex = 63;
            this.label40.Text = "公式1：";
            // 
            // txtUartFormula1
            // 
            this.txtUartFormula1.Location = new System.Drawing.Point(80, 88);
            this.txtUartFormula1.Name = "txtUartFormula1";
            this.txtUartFormula1.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula1.TabIndex = 64;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 118);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 12);
            this.label39.TabIndex = 65;
            this.label39.Text = "公式2：";
            // 
            // txtUartFormula2
            // 
            this.txtUartFormula2.Location = new System.Drawing.Point(80, 114);
            this.txtUartFormula2.Name = "txtUartFormula2";
            this.txtUartFormula2.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula2.TabIndex = 66;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 144);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 12);
            this.label38.TabIndex = 67;
            this.label38.Text = "公式3：";
            // 
            // txtUartFormula3
            // 
            this.txtUartFormula3.Location = new System.Drawing.Point(80, 140);
            this.txtUartFormula3.Name = "txtUartFormula3";
            this.txtUartFormula3.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula3.TabIndex = 68;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 170);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(60, 12);
            this.label37.TabIndex = 69;
            this.label37.Text = "公式4：";
            // 
            // txtUartFormula4
            // 
            this.txtUartFormula4.Location = new System.Drawing.Point(80, 166);
            this.txtUartFormula4.Name = "txtUartFormula4";
            this.txtUartFormula4.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula4.TabIndex = 70;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 196);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 12);
            this.label36.TabIndex = 71;
            this.label36.Text = "公式5：";
            // 
            // txtUartFormula5
            // 
            this.txtUartFormula5.Location = new System.Drawing.Point(80, 192);
            this.txtUartFormula5.Name = "txtUartFormula5";
            this.txtUartFormula5.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula5.TabIndex = 72;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 222);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 12);
            this.label35.TabIndex = 73;
            this.label35.Text = "公式6：";
            // 
            // txtUartFormula6
            // 
            this.txtUartFormula6.Location = new System.Drawing.Point(80, 218);
            this.txtUartFormula6.Name = "txtUartFormula6";
            this.txtUartFormula6.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula6.TabIndex = 74;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 248);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 12);
            this.label34.TabIndex = 75;
            this.label34.Text = "公式7：";
            // 
            // txtUartFormula7
            // 
            this.txtUartFormula7.Location = new System.Drawing.Point(80, 244);
            this.txtUartFormula7.Name = "txtUartFormula7";
            this.txtUartFormula7.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula7.TabIndex = 76;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 274);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 12);
            this.label33.TabIndex = 77;
            this.label33.Text = "公式8：";
            // 
            // txtUartFormula8
            // 
            this.txtUartFormula8.Location = new System.Drawing.Point(80, 270);
            this.txtUartFormula8.Name = "txtUartFormula8";
            this.txtUartFormula8.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula8.TabIndex = 78;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 300);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 12);
            this.label32.TabIndex = 79;
            this.label32.Text = "公式9：";
            // 
            // txtUartFormula9
            // 
            this.txtUartFormula9.Location = new System.Drawing.Point(80, 296);
            this.txtUartFormula9.Name = "txtUartFormula9";
            this.txtUartFormula9.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula9.TabIndex = 80;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 326);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 12);
            this.label31.TabIndex = 81;
            this.label31.Text = "公式10：";
            // 
            // txtUartFormula10
            // 
            this.txtUartFormula10.Location = new System.Drawing.Point(80, 322);
            this.txtUartFormula10.Name = "txtUartFormula10";
            this.txtUartFormula10.Size = new System.Drawing.Size(260, 21);
            this.txtUartFormula10.TabIndex = 82;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 356);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(60, 12);
            this.label56.TabIndex = 83;
            this.label56.Text = "触发条件：";
            // 
            // cbtriggeru
            // 
            this.cbtriggeru.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbtriggeru.Items.AddRange(new object[] {
            "TRIG_DISABLE",
            "TRIG_LEN",
            "TRIG_MB03"});
            this.cbtriggeru.Location = new System.Drawing.Point(80, 352);
            this.cbtriggeru.Name = "cbtriggeru";
            this.cbtriggeru.Size = new System.Drawing.Size(260, 20);
            this.cbtriggeru.TabIndex = 84;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 386);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(60, 12);
            this.label55.TabIndex = 85;
            this.label55.Text = "长度1：";
            // 
            // txtLen1Uart
            // 
            this.txtLen1Uart.Location = new System.Drawing.Point(80, 382);
            this.txtLen1Uart.Name = "txtLen1Uart";
            this.txtLen1Uart.Size = new System.Drawing.Size(260, 21);
            this.txtLen1Uart.TabIndex = 86;
            this.txtLen1Uart.Text = "0";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 412);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 12);
            this.label54.TabIndex = 87;
            this.label54.Text = "长度2：";
            // 
            // txtLen2Uart
            // 
            this.txtLen2Uart.Location = new System.Drawing.Point(80, 408);
            this.txtLen2Uart.Name = "txtLen2Uart";
            this.txtLen2Uart.Size = new System.Drawing.Size(260, 21);
            this.txtLen2Uart.TabIndex = 88;
            this.txtLen2Uart.Text = "0";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 440);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(330, 12);
            this.label57.TabIndex = 89;
            this.label57.Text = "TRIG_LEN：按长度触发；TRIG_MB03：按modbus 03应答触发";
            // 
            // grpFormulaUart1
            // 
            this.grpFormulaUart1.Controls.Add(this.label43);
            this.grpFormulaUart1.Controls.Add(this.txtLen2Uart1);
            this.grpFormulaUart1.Controls.Add(this.label46);
            this.grpFormulaUart1.Controls.Add(this.txtLen1Uart1);
            this.grpFormulaUart1.Controls.Add(this.label45);
            this.grpFormulaUart1.Controls.Add(this.cbtrigger1);
            this.grpFormulaUart1.Controls.Add(this.label44);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA10);
            this.grpFormulaUart1.Controls.Add(this.label14);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA9);
            this.grpFormulaUart1.Controls.Add(this.label15);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA8);
            this.grpFormulaUart1.Controls.Add(this.label16);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA7);
            this.grpFormulaUart1.Controls.Add(this.label17);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA6);
            this.grpFormulaUart1.Controls.Add(this.label18);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA5);
            this.grpFormulaUart1.Controls.Add(this.label13);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA4);
            this.grpFormulaUart1.Controls.Add(this.label12);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA3);
            this.grpFormulaUart1.Controls.Add(this.label11);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA2);
            this.grpFormulaUart1.Controls.Add(this.label10);
            this.grpFormulaUart1.Controls.Add(this.txtUART1FORMULA1);
            this.grpFormulaUart1.Controls.Add(this.label9);
            this.grpFormulaUart1.Controls.Add(this.txtUart1DtJsonFmt);
            this.grpFormulaUart1.Controls.Add(this.label7);
            this.grpFormulaUart1.Location = new System.Drawing.Point(365, 3);
            this.grpFormulaUart1.Name = "grpFormulaUart1";
            this.grpFormulaUart1.Size = new System.Drawing.Size(350, 470);
            this.grpFormulaUart1.TabIndex = 90;
            this.grpFormulaUart1.Text = "串口1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(330, 12);
            this.label7.TabIndex = 91;
            this.label7.Text = "用户输出模板(%表示公式的值)：";
            // 
            // txtUart1DtJsonFmt
            // 
            this.txtUart1DtJsonFmt.Multiline = true;
            this.txtUart1DtJsonFmt.Location = new System.Drawing.Point(10, 38);
            this.txtUart1DtJsonFmt.Name = "txtUart1DtJsonFmt";
            this.txtUart1DtJsonFmt.Size = new System.Drawing.Size(330, 40);
            this.txtUart1DtJsonFmt.TabIndex = 92;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 12);
            this.label9.TabIndex = 93;
            this.label9.Text = "公式1：";
            // 
            // txtUART1FORMULA1
            // 
            this.txtUART1FORMULA1.Location = new System.Drawing.Point(80, 88);
            this.txtUART1FORMULA1.Name = "txtUART1FORMULA1";
            this.txtUART1FORMULA1.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA1.TabIndex = 94;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 12);
            this.label10.TabIndex = 95;
            this.label10.Text = "公式2：";
            // 
            // txtUART1FORMULA2
            // 
            this.txtUART1FORMULA2.Location = new System.Drawing.Point(80, 114);
            this.txtUART1FORMULA2.Name = "txtUART1FORMULA2";
            this.txtUART1FORMULA2.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA2.TabIndex = 96;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 144);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.TabIndex = 97;
            this.label11.Text = "公式3：";
            // 
            // txtUART1FORMULA3
            // 
            this.txtUART1FORMULA3.Location = new System.Drawing.Point(80, 140);
            this.txtUART1FORMULA3.Name = "txtUART1FORMULA3";
            this.txtUART1FORMULA3.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA3.TabIndex = 98;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 12);
            this.label12.TabIndex = 99;
            this.label12.Text = "公式4：";
            // 
            // txtUART1FORMULA4
            // 
            this.txtUART1FORMULA4.Location = new System.Drawing.Point(80, 166);
            this.txtUART1FORMULA4.Name = "txtUART1FORMULA4";
            this.txtUART1FORMULA4.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA4.TabIndex = 100;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 12);
            this.label13.TabIndex = 101;
            this.label13.Text = "公式5：";
            // 
            // txtUART1FORMULA5
            // 
            this.txtUART1FORMULA5.Location = new System.Drawing.Point(80, 192);
            this.txtUART1FORMULA5.Name = "txtUART1FORMULA5";
            this.txtUART1FORMULA5.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA5.TabIndex = 102;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 222);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 12);
            this.label18.TabIndex = 103;
            this.label18.Text = "公式6：";
            // 
            // txtUART1FORMULA6
            // 
            this.txtUART1FORMULA6.Location = new System.Drawing.Point(80, 218);
            this.txtUART1FORMULA6.Name = "txtUART1FORMULA6";
            this.txtUART1FORMULA6.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA6.TabIndex = 104;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 248);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 12);
            this.label17.TabIndex = 105;
            this.label17.Text = "公式7：";
            // 
            // txtUART1FORMULA7
            // 
            this.txtUART1FORMULA7.Location = new System.Drawing.Point(80, 244);
            this.txtUART1FORMULA7.Name = "txtUART1FORMULA7";
            this.txtUART1FORMULA7.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA7.TabIndex = 106;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 274);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 12);
            this.label16.TabIndex = 107;
            this.label16.Text = "公式8：";
            // 
            // txtUART1FORMULA8
            // 
            this.txtUART1FORMULA8.Location = new System.Drawing.Point(80, 270);
            this.txtUART1FORMULA8.Name = "txtUART1FORMULA8";
            this.txtUART1FORMULA8.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA8.TabIndex = 108;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 300);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 12);
            this.label15.TabIndex = 109;
            this.label15.Text = "公式9：";
            // 
            // txtUART1FORMULA9
            // 
            this.txtUART1FORMULA9.Location = new System.Drawing.Point(80, 296);
            this.txtUART1FORMULA9.Name = "txtUART1FORMULA9";
            this.txtUART1FORMULA9.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA9.TabIndex = 110;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 326);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 12);
            this.label14.TabIndex = 111;
            this.label14.Text = "公式10：";
            // 
            // txtUART1FORMULA10
            // 
            this.txtUART1FORMULA10.Location = new System.Drawing.Point(80, 322);
            this.txtUART1FORMULA10.Name = "txtUART1FORMULA10";
            this.txtUART1FORMULA10.Size = new System.Drawing.Size(260, 21);
            this.txtUART1FORMULA10.TabIndex = 112;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 356);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 12);
            this.label44.TabIndex = 113;
            this.label44.Text = "触发条件：";
            // 
            // cbtrigger1
            // 
            this.cbtrigger1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbtrigger1.Items.AddRange(new object[] {
            "TRIG_DISABLE",
            "TRIG_LEN",
            "TRIG_MB03"});
            this.cbtrigger1.Location = new System.Drawing.Point(80, 352);
            this.cbtrigger1.Name = "cbtrigger1";
            this.cbtrigger1.Size = new System.Drawing.Size(260, 20);
            this.cbtrigger1.TabIndex = 114;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 386);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(60, 12);
            this.label45.TabIndex = 115;
            this.label45.Text = "长度1：";
            // 
            // txtLen1Uart1
            // 
            this.txtLen1Uart1.Location = new System.Drawing.Point(80, 382);
            this.txtLen1Uart1.Name = "txtLen1Uart1";
            this.txtLen1Uart1.Size = new System.Drawing.Size(260, 21);
            this.txtLen1Uart1.TabIndex = 116;
            this.txtLen1Uart1.Text = "0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 412);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 12);
            this.label46.TabIndex = 117;
            this.label46.Text = "长度2：";
            // 
            // txtLen2Uart1
            // 
            this.txtLen2Uart1.Location = new System.Drawing.Point(80, 408);
            this.txtLen2Uart1.Name = "txtLen2Uart1";
            this.txtLen2Uart1.Size = new System.Drawing.Size(260, 21);
            this.txtLen2Uart1.TabIndex = 118;
            this.txtLen2Uart1.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 440);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(330, 12);
            this.label43.TabIndex = 119;
            this.label43.Text = "TRIG_LEN：按长度触发；TRIG_MB03：按modbus 03应答触发";
            // 
            // tabTimeSend
            // 
            this.tabTimeSend.UseVisualStyleBackColor = true;
            this.tabTimeSend.Controls.Add(this.panel1);
            this.tabTimeSend.Location = new System.Drawing.Point(4, 22);
            this.tabTimeSend.Name = "tabTimeSend";
            this.tabTimeSend.Size = new System.Drawing.Size(732, 394);
            this.tabTimeSend.TabIndex = 120;
            this.tabTimeSend.Text = "定时轮询";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.grpTimeSendUart1);
            this.panel1.Controls.Add(this.grpTimeSendUart0);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 394);
            this.panel1.TabIndex = 121;
            // 
            // grpTimeSendUart0
            // 
            this.grpTimeSendUart0.Controls.Add(this.dataGridViewUart0);
            this.grpTimeSendUart0.Controls.Add(this.btAddOne);
            this.grpTimeSendUart0.Controls.Add(this.btOptSaveUart);
            this.grpTimeSendUart0.Controls.Add(this.btSaveTimSdUart);
            this.grpTimeSendUart0.Controls.Add(this.btInqTimSdUart);
            this.grpTimeSendUart0.Controls.Add(this.txtSendTimeUart);
            this.grpTimeSendUart0.Controls.Add(this.label58);
            this.grpTimeSendUart0.Controls.Add(this.txtrsptimuart);
            this.grpTimeSendUart0.Controls.Add(this.label20);
            this.grpTimeSendUart0.Controls.Add(this.chbopenUartTimSd);
            this.grpTimeSendUart0.Location = new System.Drawing.Point(5, 3);
            this.grpTimeSendUart0.Name = "grpTimeSendUart0";
            this.grpTimeSendUart0.Size = new System.Drawing.Size(355, 385);
            this.grpTimeSendUart0.TabIndex = 122;
            this.grpTimeSendUart0.Text = "串口0";
            // 
            // chbopenUartTimSd
            // 
            this.chbopenUartTimSd.AutoSize = true;
            this.chbopenUartTimSd.UseVisualStyleBackColor = true;
            this.chbopenUartTimSd.Location = new System.Drawing.Point(10, 20);
            this.chbopenUartTimSd.Name = "chbopenUartTimSd";
            this.chbopenUartTimSd.Size = new System.Drawing.Size(100, 16);
            this.chbopenUartTimSd.TabIndex = 123;
            this.chbopenUartTimSd.Text = "开启定时轮询";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 46);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 12);
            this.label20.TabIndex = 124;
            this.label20.Text = "响应超时(ms)：";
            // 
            // txtrsptimuart
            // 
            this.txtrsptimuart.Location = new System.Drawing.Point(110, 42);
            this.txtrsptimuart.Name = "txtrsptimuart";
            this.txtrsptimuart.Size = new System.Drawing.Size(70, 21);
            this.txtrsptimuart.TabIndex = 125;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(190, 46);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(90, 12);
            this.label58.TabIndex = 126;
            this.label58.Text = "轮询间隔(s)：";
            // 
            // txtSendTimeUart
            // 
            this.txtSendTimeUart.Location = new System.Drawing.Point(275, 42);
            this.txtSendTimeUart.Name = "txtSendTimeUart";
            this.txtSendTimeUart.Size = new System.Drawing.Size(70, 21);
            this.txtSendTimeUart.TabIndex = 127;
            // 
            // btInqTimSdUart
            // 
            this.btInqTimSdUart.UseVisualStyleBackColor = true;
            this.btInqTimSdUart.Location = new System.Drawing.Point(10, 70);
            this.btInqTimSdUart.Name = "btInqTimSdUart";
            this.btInqTimSdUart.Size = new System.Drawing.Size(75, 23);
            this.btInqTimSdUart.TabIndex = 128;
            this.btInqTimSdUart.Text = "查询";
            this.btInqTimSdUart.Click += new System.EventHandler(this.btInqTimSd_Click);
            // 
            // btSaveTimSdUart
            // 
            this.btSaveTimSdUart.UseVisualStyleBackColor = true;
            this.btSaveTimSdUart.Location = new System.Drawing.Point(95, 70);
            this.btSaveTimSdUart.Name = "btSaveTimSdUart";
            this.btSaveTimSdUart.Size = new System.Drawing.Size(75, 23);
            this.btSaveTimSdUart.TabIndex = 129;
            this.btSaveTimSdUart.Text = "保存全部";
            this.btSaveTimSdUart.Click += new System.EventHandler(this.btSaveTimSd_Click);
            // 
            // btOptSaveUart
            // 
            this.btOptSaveUart.UseVisualStyleBackColor = true;
            this.btOptSaveUart.Location = new System.Drawing.Point(180, 70);
            this.btOptSaveUart.Name = "btOptSaveUart";
            this.btOptSaveUart.Size = new System.Drawing.Size(75, 23);
            this.btOptSaveUart.TabIndex = 130;
            this.btOptSaveUart.Text = "保存选项";
            this.btOptSaveUart.Click += new System.EventHandler(this.btOptSave_Click);
            // 
            // btAddOne
            // 
            this.btAddOne.UseVisualStyleBackColor = true;
            this.btAddOne.Location = new System.Drawing.Point(265, 70);
            this.btAddOne.Name = "btAddOne";
            this.btAddOne.Size = new System.Drawing.Size(75, 23);
            this.btAddOne.TabIndex = 131;
            this.btAddOne.Text = "增加一行";
            this.btAddOne.Click += new System.EventHandler(this.btAddOne_Click);
            // 
            // dataGridViewUart0
            // 
            this.dataGridViewUart0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUart0.RowHeadersVisible = false;
            this.dataGridViewUart0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataIdx,
            this.Column2,
            this.AddData,
            this.delete});
            this.dataGridViewUart0.Location = new System.Drawing.Point(10, 100);
            this.dataGridViewUart0.Name = "dataGridViewUart0";
            this.dataGridViewUart0.Size = new System.Drawing.Size(335, 275);
            this.dataGridViewUart0.TabIndex = 132;
            this.dataGridViewUart0.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            // 
            // grpTimeSendUart1
            // 
            this.grpTimeSendUart1.Controls.Add(this.dataGridViewUart1);
            this.grpTimeSendUart1.Controls.Add(this.btAddOneUart1);
            this.grpTimeSendUart1.Controls.Add(this.btOptSaveUart1);
            this.grpTimeSendUart1.Controls.Add(this.btSaveTimSdUart1);
            this.grpTimeSendUart1.Controls.Add(this.btInqTimSdUart1);
            this.grpTimeSendUart1.Controls.Add(this.txtSendTimeUart1);
            this.grpTimeSendUart1.Controls.Add(this.label59);
            this.grpTimeSendUart1.Controls.Add(this.txtrsptimlora);
            this.grpTimeSendUart1.Controls.Add(this.label21);
            this.grpTimeSendUart1.Controls.Add(this.chbopenUart1TimSd);
            this.grpTimeSendUart1.Location = new System.Drawing.Point(368, 3);
            this.grpTimeSendUart1.Name = "grpTimeSendUart1";
            this.grpTimeSendUart1.Size = new System.Drawing.Size(355, 385);
            this.grpTimeSendUart1.TabIndex = 133;
            this.grpTimeSendUart1.Text = "串口1";
            // 
            // chbopenUart1TimSd
            // 
            this.chbopenUart1TimSd.AutoSize = true;
            this.chbopenUart1TimSd.UseVisualStyleBackColor = true;
            this.chbopenUart1TimSd.Location = new System.Drawing.Point(10, 20);
            this.chbopenUart1TimSd.Name = "chbopenUart1TimSd";
            this.chbopenUart1TimSd.Size = new System.Drawing.Size(100, 16);
            this.chbopenUart1TimSd.TabIndex = 134;
            this.chbopenUart1TimSd.Text = "开启定时轮询";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 46);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 12);
            this.label21.TabIndex = 135;
            this.label21.Text = "响应超时(ms)：";
            // 
            // txtrsptimlora
            // 
            this.txtrsptimlora.Location = new System.Drawing.Point(110, 42);
            this.txtrsptimlora.Name = "txtrsptimlora";
            this.txtrsptimlora.Size = new System.Drawing.Size(70, 21);
            this.txtrsptimlora.TabIndex = 136;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(190, 46);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 12);
            this.label59.TabIndex = 137;
            this.label59.Text = "轮询间隔(s)：";
            // 
            // txtSendTimeUart1
            // 
            this.txtSendTimeUart1.Location = new System.Drawing.Point(275, 42);
            this.txtSendTimeUart1.Name = "txtSendTimeUart1";
            this.txtSendTimeUart1.Size = new System.Drawing.Size(70, 21);
            this.txtSendTimeUart1.TabIndex = 138;
            // 
            // btInqTimSdUart1
            // 
            this.btInqTimSdUart1.UseVisualStyleBackColor = true;
            this.btInqTimSdUart1.Location = new System.Drawing.Point(10, 70);
            this.btInqTimSdUart1.Name = "btInqTimSdUart1";
            this.btInqTimSdUart1.Size = new System.Drawing.Size(75, 23);
            this.btInqTimSdUart1.TabIndex = 139;
            this.btInqTimSdUart1.Text = "查询";
            this.btInqTimSdUart1.Click += new System.EventHandler(this.btInqTimSd_Click);
            // 
            // btSaveTimSdUart1
            // 
            this.btSaveTimSdUart1.UseVisualStyleBackColor = true;
            this.btSaveTimSdUart1.Location = new System.Drawing.Point(95, 70);
            this.btSaveTimSdUart1.Name = "btSaveTimSdUart1";
            this.btSaveTimSdUart1.Size = new System.Drawing.Size(75, 23);
            this.btSaveTimSdUart1.TabIndex = 140;
            this.btSaveTimSdUart1.Text = "保存全部";
            this.btSaveTimSdUart1.Click += new System.EventHandler(this.btSaveTimSd_Click);
            // 
            // btOptSaveUart1
            // 
            this.btOptSaveUart1.UseVisualStyleBackColor = true;
            this.btOptSaveUart1.Location = new System.Drawing.Point(180, 70);
            this.btOptSaveUart1.Name = "btOptSaveUart1";
            this.btOptSaveUart1.Size = new System.Drawing.Size(75, 23);
            this.btOptSaveUart1.TabIndex = 141;
            this.btOptSaveUart1.Text = "保存选项";
            this.btOptSaveUart1.Click += new System.EventHandler(this.btOptSave_Click);
            // 
            // btAddOneUart1
            // 
            this.btAddOneUart1.UseVisualStyleBackColor = true;
            this.btAddOneUart1.Location = new System.Drawing.Point(265, 70);
            this.btAddOneUart1.Name = "btAddOneUart1";
            this.btAddOneUart1.Size = new System.Drawing.Size(75, 23);
            this.btAddOneUart1.TabIndex = 142;
            this.btAddOneUart1.Text = "增加一行";
            this.btAddOneUart1.Click += new System.EventHandler(this.btAddOne_Click);
            // 
            // dataGridViewUart1
            // 
            this.dataGridViewUart1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUart1.RowHeadersVisible = false;
            this.dataGridViewUart1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewButtonColumn1,
            this.dataGridViewButtonColumn2});
            this.dataGridViewUart1.Location = new System.Drawing.Point(10, 100);
            this.dataGridViewUart1.Name = "dataGridViewUart1";
            this.dataGridViewUart1.Size = new System.Drawing.Size(335, 275);
            this.dataGridViewUart1.TabIndex = 143;
            this.dataGridViewUart1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            // 
            // tabPageLORA2
            // 
            this.tabPageLORA2.UseVisualStyleBackColor = true;
            this.tabPageLORA2.Controls.Add(this.btSendUpdateCode);
            this.tabPageLORA2.Controls.Add(this.txtUpdateCode);
            this.tabPageLORA2.Controls.Add(this.label2);
            this.tabPageLORA2.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORA2.Name = "tabPageLORA2";
            this.tabPageLORA2.Size = new System.Drawing.Size(732, 394);
            this.tabPageLORA2.TabIndex = 144;
            this.tabPageLORA2.Text = "Uart1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 12);
            this.label2.TabIndex = 145;
            this.label2.Text = "升级代码(十六进制字符串)：";
            // 
            // txtUpdateCode
            // 
            this.txtUpdateCode.Location = new System.Drawing.Point(10, 35);
            this.txtUpdateCode.Name = "txtUpdateCode";
            this.txtUpdateCode.Size = new System.Drawing.Size(500, 21);
            this.txtUpdateCode.TabIndex = 146;
            // 
            // btSendUpdateCode
            // 
            this.btSendUpdateCode.UseVisualStyleBackColor = true;
            this.btSendUpdateCode.Location = new System.Drawing.Point(520, 33);
            this.btSendUpdateCode.Name = "btSendUpdateCode";
            this.btSendUpdateCode.Size = new System.Drawing.Size(90, 25);
            this.btSendUpdateCode.TabIndex = 147;
            this.btSendUpdateCode.Text = "发送升级代码";
            this.btSendUpdateCode.Click += new System.EventHandler(this.btSendUpdateCode_Click);
            // 
            // tabGuide
            // 
            this.tabGuide.UseVisualStyleBackColor = true;
            this.tabGuide.Controls.Add(this.btGuide);
            this.tabGuide.Location = new System.Drawing.Point(4, 22);
            this.tabGuide.Name = "tabGuide";
            this.tabGuide.Size = new System.Drawing.Size(732, 394);
            this.tabGuide.TabIndex = 148;
            this.tabGuide.Text = "配置向导";
            // 
            // btGuide
            // 
            this.btGuide.UseVisualStyleBackColor = true;
            this.btGuide.Location = new System.Drawing.Point(20, 20);
            this.btGuide.Name = "btGuide";
            this.btGuide.Size = new System.Drawing.Size(150, 40);
            this.btGuide.TabIndex = 149;
            this.btGuide.Text = "开始配置向导";
            this.btGuide.Click += new System.EventHandler(this.btGuide_Click);
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.tabPage3);
            this.tabLog.Controls.Add(this.tabPage4);
            this.tabLog.Controls.Add(this.manSendtabPage);
            this.tabLog.Controls.Add(this.updatetabPage);
            this.tabLog.Location = new System.Drawing.Point(250, 455);
            this.tabLog.Name = "tabLog";
            this.tabLog.Size = new System.Drawing.Size(740, 225);
            this.tabLog.SelectedIndex = 0;
            this.tabLog.TabIndex = 150;
            // 
            // tabPage3
            // 
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Controls.Add(this.txtTxLog);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(732, 199);
            this.tabPage3.TabIndex = 151;
            this.tabPage3.Text = "发送日志";
            // 
            // txtTxLog
            // 
            this.txtTxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTxLog.Multiline = true;
            this.txtTxLog.ReadOnly = true;
            this.txtTxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTxLog.Location = new System.Drawing.Point(0, 0);
            this.txtTxLog.Name = "txtTxLog";
            this.txtTxLog.Size = new System.Drawing.Size(732, 199);
            this.txtTxLog.TabIndex = 152;
            // 
            // tabPage4
            // 
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Controls.Add(this.txtRxLog);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(732, 199);
            this.tabPage4.TabIndex = 153;
            this.tabPage4.Text = "接收日志";
            // 
            // txtRxLog
            // 
            this.txtRxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRxLog.Multiline = true;
            this.txtRxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRxLog.Location = new System.Drawing.Point(0, 0);
            this.txtRxLog.Name = "txtRxLog";
            this.txtRxLog.Size = new System.Drawing.Size(732, 199);
            this.txtRxLog.TabIndex = 154;
            this.txtRxLog.DoubleClick += new System.EventHandler(this.txtRxLog_DoubleClick);
            // 
            // manSendtabPage
            // 
            this.manSendtabPage.UseVisualStyleBackColor = true;
            this.manSendtabPage.Controls.Add(this.labelManSendCnt);
            this.manSendtabPage.Controls.Add(this.btManSendCntClear);
            this.manSendtabPage.Controls.Add(this.btManSendClear);
            this.manSendtabPage.Controls.Add(this.mainSendTimeBox);
            this.manSendtabPage.Controls.Add(this.timerSendChkBox);
            this.manSendtabPage.Controls.Add(this.btManSend);
            this.manSendtabPage.Controls.Add(this.sendHexChkBox);
            this.manSendtabPage.Controls.Add(this.manSendBox);
            this.manSendtabPage.Location = new System.Drawing.Point(4, 22);
            this.manSendtabPage.Name = "manSendtabPage";
            this.manSendtabPage.Size = new System.Drawing.Size(732, 199);
            this.manSendtabPage.TabIndex = 155;
            this.manSendtabPage.Text = "手动发送";
            // 
            // manSendBox
            // 
            this.manSendBox.Multiline = true;
            this.manSendBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.manSendBox.Location = new System.Drawing.Point(10, 10);
            this.manSendBox.Name = "manSendBox";
            this.manSendBox.Size = new System.Drawing.Size(560, 150);
            this.manSendBox.TabIndex = 156;
            this.manSendBox.TextChanged += new System.EventHandler(this.manSendBox_TextChanged);
            // 
            // sendHexChkBox
            // 
            this.sendHexChkBox.AutoSize = true;
            this.sendHexChkBox.UseVisualStyleBackColor = true;
            this.sendHexChkBox.Location = new System.Drawing.Point(585, 12);
            this.sendHexChkBox.Name = "sendHexChkBox";
            this.sendHexChkBox.Size = new System.Drawing.Size(80, 16);
            this.sendHexChkBox.TabIndex = 157;
            this.sendHexChkBox.Text = "HEX发送";
            this.sendHexChkBox.CheckedChanged += new System.EventHandler(this.sendHexChkBox_CheckedChanged);
            // 
            // btManSend
            // 
            this.btManSend.UseVisualStyleBackColor = true;
            this.btManSend.Location = new System.Drawing.Point(585, 36);
            this.btManSend.Name = "btManSend";
            this.btManSend.Size = new System.Drawing.Size(130, 25);
            this.btManSend.TabIndex = 158;
            this.btManSend.Text = "发送";
            this.btManSend.Click += new System.EventHandler(this.btManSend_Click);
            // 
            // timerSendChkBox
            // 
            this.timerSendChkBox.AutoSize = true;
            this.timerSendChkBox.UseVisualStyleBackColor = true;
            this.timerSendChkBox.Location = new System.Drawing.Point(585, 70);
            this.timerSendChkBox.Name = "timerSendChkBox";
            this.timerSendChkBox.Size = new System.Drawing.Size(80, 16);
            this.timerSendChkBox.TabIndex = 159;
            this.timerSendChkBox.Text = "定时发送(ms)";
            this.timerSendChkBox.CheckedChanged += new System.EventHandler(this.timerSendChkBox_CheckedChanged);
            // 
            // mainSendTimeBox
            // 
            this.mainSendTimeBox.Location = new System.Drawing.Point(585, 92);
            this.mainSendTimeBox.Name = "mainSendTimeBox";
            this.mainSendTimeBox.Size = new System.Drawing.Size(130, 21);
            this.mainSendTimeBox.TabIndex = 160;
            this.mainSendTimeBox.Text = "1000";
            // 
            // btManSendClear
            // 
            this.btManSendClear.UseVisualStyleBackColor = true;
            this.btManSendClear.Location = new System.Drawing.Point(585, 120);
            this.btManSendClear.Name = "btManSendClear";
            this.btManSendClear.Size = new System.Drawing.Size(60, 25);
            this.btManSendClear.TabIndex = 161;
            this.btManSendClear.Text = "清空";
            this.btManSendClear.Click += new System.EventHandler(this.btManSendClear_Click);
            // 
            // btManSendCntClear
            // 
            this.btManSendCntClear.UseVisualStyleBackColor = true;
            this.btManSendCntClear.Location = new System.Drawing.Point(655, 120);
            this.btManSendCntClear.Name = "btManSendCntClear";
            this.btManSendCntClear.Size = new System.Drawing.Size(60, 25);
            this.btManSendCntClear.TabIndex = 162;
            this.btManSendCntClear.Text = "清零计数";
            this.btManSendCntClear.Click += new System.EventHandler(this.btManSendCntClear_Click);
            // 
            // labelManSendCnt
            // 
            this.labelManSendCnt.AutoSize = true;
            this.labelManSendCnt.Location = new System.Drawing.Point(10, 170);
            this.labelManSendCnt.Name = "labelManSendCnt";
            this.labelManSendCnt.Size = new System.Drawing.Size(120, 12);
            this.labelManSendCnt.TabIndex = 163;
            this.labelManSendCnt.Text = "发送字节数：0";
            // 
            // updatetabPage
            // 
            this.updatetabPage.UseVisualStyleBackColor = true;
            this.updatetabPage.Location = new System.Drawing.Point(4, 22);
            this.updatetabPage.Name = "updatetabPage";
            this.updatetabPage.Size = new System.Drawing.Size(732, 199);
            this.updatetabPage.TabIndex = 164;
            this.updatetabPage.Text = "固件升级";
            // 
            // SaveAllParasAsFileTripItem
            // 
            this.SaveAllParasAsFileTripItem.Name = "SaveAllParasAsFileTripItem";
            this.SaveAllParasAsFileTripItem.Text = "保存全部参数到文件";
            this.SaveAllParasAsFileTripItem.Click += new System.EventHandler(this.SaveAllParasAsFileTripItem_Click);
            // 
            // SaveAllCheckedAsFileTripItem
            // 
            this.SaveAllCheckedAsFileTripItem.Name = "SaveAllCheckedAsFileTripItem";
            this.SaveAllCheckedAsFileTripItem.Text = "保存勾选参数到文件";
            this.SaveAllCheckedAsFileTripItem.Click += new System.EventHandler(this.SaveAllCheckedAsFileTripItem_Click);
            // 
            // LoadParasFromFileTripItem
            // 
            this.LoadParasFromFileTripItem.Name = "LoadParasFromFileTripItem";
            this.LoadParasFromFileTripItem.Text = "从文件加载参数";
            this.LoadParasFromFileTripItem.Click += new System.EventHandler(this.LoadParasFromFileTripItem_Click);
            // 
            // LoadAllParasTripItem
            // 
            this.LoadAllParasTripItem.Name = "LoadAllParasTripItem";
            this.LoadAllParasTripItem.Text = "读取全部参数";
            this.LoadAllParasTripItem.Click += new System.EventHandler(this.LoadAllParasTripItem_Click);
            // 
            // 端口设置ToolStripMenuItem
            // 
            this.端口设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RxBoxHEXShowToolStripMenuItem});
            this.端口设置ToolStripMenuItem.Name = "端口设置ToolStripMenuItem";
            this.端口设置ToolStripMenuItem.Text = "端口设置";
            // 
            // RxBoxHEXShowToolStripMenuItem
            // 
            this.RxBoxHEXShowToolStripMenuItem.Name = "RxBoxHEXShowToolStripMenuItem";
            this.RxBoxHEXShowToolStripMenuItem.Text = "接收区HEX显示";
            this.RxBoxHEXShowToolStripMenuItem.Click += new System.EventHandler(this.RxBoxHEXShowToolStripMenuItem_Click);
            // 
            // 设备ToolStripMenuItem
            // 
            this.设备ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NowATPwdToolStripMenuItem,
            this.VersionToolStripMenuItem,
            this.FactoryResetToolStripMenuItem,
            this.恢复用户默认参数ToolStripMenuItem,
            this.将当前设备使用参数设为用户默认参数ToolStripMenuItem,
            this.设置HTTPToolStripMenuItem,
            this.FileComperToolStripMenuItem});
            this.设备ToolStripMenuItem.Name = "设备ToolStripMenuItem";
            this.设备ToolStripMenuItem.Text = "设备";
            // 
            // NowATPwdToolStripMenuItem
            // 
            this.NowATPwdToolStripMenuItem.Name = "NowATPwdToolStripMenuItem";
            this.NowATPwdToolStripMenuItem.Text = "当前使用的AT指令密码";
            this.NowATPwdToolStripMenuItem.Click += new System.EventHandler(this.NowATPwdToolStripMenuItem_Click);
            // 
            // VersionToolStripMenuItem
            // 
            this.VersionToolStripMenuItem.Name = "VersionToolStripMenuItem";
            this.VersionToolStripMenuItem.Text = "设备版本";
            this.VersionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
            // 
            // FactoryResetToolStripMenuItem
            // 
            this.FactoryResetToolStripMenuItem.Name = "FactoryResetToolStripMenuItem";
            this.FactoryResetToolStripMenuItem.Text = "恢复出厂设置";
            this.FactoryResetToolStripMenuItem.Click += new System.EventHandler(this.FactoryResetToolStripMenuItem_Click);
            // 
            // 恢复用户默认参数ToolStripMenuItem
            // 
            this.恢复用户默认参数ToolStripMenuItem.Name = "恢复用户默认参数ToolStripMenuItem";
            this.恢复用户默认参数ToolStripMenuItem.Text = "恢复用户默认参数";
            this.恢复用户默认参数ToolStripMenuItem.Click += new System.EventHandler(this.userdefReset_click);
            // 
            // 将当前设备使用参数设为用户默认参数ToolStripMenuItem
            // 
            this.将当前设备使用参数设为用户默认参数ToolStripMenuItem.Name = "将当前设备使用参数设为用户默认参数ToolStripMenuItem";
            this.将当前设备使用参数设为用户默认参数ToolStripMenuItem.Text = "将当前设备使用参数设为用户默认参数";
            this.将当前设备使用参数设为用户默认参数ToolStripMenuItem.Click += new System.EventHandler(this.loadAsUserDef_click);
            // 
            // 设置HTTPToolStripMenuItem
            // 
            this.设置HTTPToolStripMenuItem.Name = "设置HTTPToolStripMenuItem";
            this.设置HTTPToolStripMenuItem.Text = "设置HTTP";
            this.设置HTTPToolStripMenuItem.Click += new System.EventHandler(this.httpreqHeaderSet_click);
            // 
            // FileComperToolStripMenuItem
            // 
            this.FileComperToolStripMenuItem.Name = "FileComperToolStripMenuItem";
            this.FileComperToolStripMenuItem.Text = "比较两个文件";
            this.FileComperToolStripMenuItem.Click += new System.EventHandler(this.FileComperToolStripMenuItem_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IntoCmdSetStrip});
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Text = "编辑";
            // 
            // IntoCmdSetStrip
            // 
            this.IntoCmdSetStrip.Name = "IntoCmdSetStrip";
            this.IntoCmdSetStrip.Text = "自定义进入配置模式标志";
            this.IntoCmdSetStrip.Click += new System.EventHandler(this.IntoCmdSeStrip_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpDTUNoRspTripItem,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // helpDTUNoRspTripItem
            // 
            this.helpDTUNoRspTripItem.Name = "helpDTUNoRspTripItem";
            this.helpDTUNoRspTripItem.Text = "设备无响应？";
            this.helpDTUNoRspTripItem.Click += new System.EventHandler(this.helpDTUNoRspTripItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // dataIdx
            // 
            this.dataIdx.HeaderText = "序号";
            this.dataIdx.Name = "dataIdx";
            this.dataIdx.Width = 45;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "HEX数据";
            this.Column2.Name = "Column2";
            this.Column2.Width = 170;
            // 
            // AddData
            // 
            this.AddData.HeaderText = "写入";
            this.AddData.Name = "AddData";
            this.AddData.Width = 55;
            // 
            // delete
            // 
            this.delete.HeaderText = "删除";
            this.delete.Name = "delete";
            this.delete.Width = 55;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 45;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "HEX数据";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 170;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "写入";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Width = 55;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "删除";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Width = 55;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Controls.Add(this.tabLog);
            this.Controls.Add(this.tabParaBoxes);
            this.Controls.Add(this.linkShop);
            this.Controls.Add(this.linkWebsite);
            this.Controls.Add(this.btTxClear);
            this.Controls.Add(this.btRcvClear);
            this.Controls.Add(this.labelRcvCnt);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btIntoCmd);
            this.Controls.Add(this.btSetParas);
            this.Controls.Add(this.btSearchParas);
            this.Controls.Add(this.transmitBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DTU参数配置工具";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.picDataConvert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUart0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUart1)).EndInit();
            this.updatetabPage.ResumeLayout(false);
            this.updatetabPage.PerformLayout();
            this.manSendtabPage.ResumeLayout(false);
            this.manSendtabPage.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.tabGuide.ResumeLayout(false);
            this.tabGuide.PerformLayout();
            this.tabPageLORA2.ResumeLayout(false);
            this.tabPageLORA2.PerformLayout();
            this.grpTimeSendUart1.ResumeLayout(false);
            this.grpTimeSendUart1.PerformLayout();
            this.grpTimeSendUart0.ResumeLayout(false);
            this.grpTimeSendUart0.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabTimeSend.ResumeLayout(false);
            this.tabTimeSend.PerformLayout();
            this.grpFormulaUart1.ResumeLayout(false);
            this.grpFormulaUart1.PerformLayout();
            this.grpFormulaUart0.ResumeLayout(false);
            this.grpFormulaUart0.PerformLayout();
            this.plFormula.ResumeLayout(false);
            this.tabPageFormula.ResumeLayout(false);
            this.tabPageFormula.PerformLayout();
            this.panelHTTP.ResumeLayout(false);
            this.HTTPParas.ResumeLayout(false);
            this.HTTPParas.PerformLayout();
            this.panelMQTT.ResumeLayout(false);
            this.tabPageMQTT.ResumeLayout(false);
            this.tabPageMQTT.PerformLayout();
            this.panelETH.ResumeLayout(false);
            this.ETH_Paras.ResumeLayout(false);
            this.ETH_Paras.PerformLayout();
            this.panelNETAT.ResumeLayout(false);
            this.NETATParas.ResumeLayout(false);
            this.NETATParas.PerformLayout();
            this.panelUART.ResumeLayout(false);
            this.UART_Paras.ResumeLayout(false);
            this.UART_Paras.PerformLayout();
            this.panelUT.ResumeLayout(false);
            this.UT_Paras.ResumeLayout(false);
            this.UT_Paras.PerformLayout();
            this.tabParaBoxes.ResumeLayout(false);
            this.transmitBox.ResumeLayout(false);
            this.transmitBox.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picDataConvert;
        private System.Windows.Forms.ToolStripMenuItem NowATPwdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileComperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
    }
}
