/*
 * Lets the user pick which command boxes of each class in an AT_Cmd array are shown, in a
 * borderless, draggable, topmost dialog. The tree on the left has one root per class and one child
 * per command introduction, and the list on the right shows the commands marked as shown for the
 * current class. The flags in add_f are loaded from defaultcfg.xml (or from the boxes' defaults)
 * at construction. The add and delete buttons change them, and Finished applies them to the boxes
 * and saves them. The close and cancel handlers re-enable the button given to paraList, so
 * paraList is expected to run before them.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DTU_win7_debugger
{
    public partial class paraCfgForm : Form
    {
        /// <summary>
        /// Index i here, in toggle_f, in add_f and in treeParas.Nodes all refer to the same class.
        /// </summary>
        private AT_Cmd[] cmdBoxs;
        /// <summary>
        /// Whether each root node is expanded, kept in step by the expand and collapse handlers so
        /// paraList toggles a node only when its state differs from the wanted one.
        /// </summary>
        private bool[] toggle_f;
        /// <summary>
        /// add_f[i][j] is true when command j of class i is to be shown; j also indexes that
        /// class's tree children and introductions.
        /// </summary>
        private bool[][] add_f;
        /// <summary>
        /// Button that opened the dialog; it stays disabled while the dialog serves it and is
        /// re-enabled when paraList gets another button or the form is hidden.
        /// </summary>
        private Button tbNow;
        /// <summary>
        /// Root of the class shown in listAddParas; the refresh and the add-all and delete-all
        /// buttons act on it, and it stays null until paraList or a tree click sets it.
        /// </summary>
        private TreeNode nowRootNode;
        #region 界面拖动
        /// <summary>
        /// Drag state: whether the button is held, plus the form and cursor screen positions at the
        /// last drag step.
        /// </summary>
        private bool mouseDown = false;
        private int winPx;
        private int winPy;
        private int mousePx;
        private int mousePy;
        #endregion
        /// <summary>
        /// Roots and add_f rows must exist before loading, because loading fills add_f[i][j]; the
        /// loaded flags are then pushed to the boxes at once.
        /// </summary>
        public paraCfgForm(AT_Cmd[] _cmdBoxs)
        {
            InitializeComponent();
            cmdBoxs = _cmdBoxs;
            this.StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            toggle_f = new bool[_cmdBoxs.Length];
            add_f = new bool[_cmdBoxs.Length][];
            for (int i = 0; i < _cmdBoxs.Length; i++)
            {
                // Root text is class_f, and later lookups find a class by comparing node text with
                // class_f.
                treeParas.Nodes.Add(_cmdBoxs[i].class_f);
                toggle_f[i] = false ;
                add_f[i] = new bool[_cmdBoxs[i].getClassCmdNames().Length];
            }
            // Overwrites add_f from the file, or from the boxes' defaults if the file is bad or
            // missing (a missing file is created).
            paraShowStateLoadFromFile();
            for (int i = 0; i < _cmdBoxs.Length; i++) {
                for (int j = 0; j < _cmdBoxs[i].getClassCmdNames().Length; j++) {
                    // Child text is the introduction, not the command name; getCmdClassIndex and
                    // getCmdInClassIndex map that text back to indices, so a repeated introduction
                    // resolves to its first match.
                    treeParas.Nodes[i].Nodes.Add(_cmdBoxs[i].getClassCmdIntroductions()[j]);
                }
            }
            cmdBoxsShowRefresh();
            treeParas.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeParas_nodesClik);
        }
        /// <summary>
        /// Shows the dialog for one class, matched by class_f: it expands that root, collapses the
        /// others, rebuilds every add_f row from the boxes' current show state (dropping unsaved
        /// edits), and lists the shown introductions of that class.
        /// </summary>
        public void paraList(AT_Cmd _cmdBox,Button bt) {
            if (tbNow != null) {
                tbNow.Enabled = true;
            }
            tbNow = bt;
            tbNow.Enabled = false;
            for (int i = 0; i < cmdBoxs.Length; i++) {
                if (cmdBoxs[i].class_f == _cmdBox.class_f)
                {
                    nowRootNode = treeParas.Nodes[i];
                    if (!toggle_f[i])
                    {
                        toggle_f[i] = !toggle_f[i];
                        treeParas.Nodes[i].Toggle();
                    }
                }
                else {
                    if (toggle_f[i])
                    {
                        toggle_f[i] = !toggle_f[i];
                        treeParas.Nodes[i].Toggle();
                    }
                }
                // The clear runs on each pass, but the list is only filled after the loop, so it
                // starts empty.
                if (this.listAddParas.Items.Count != 0) {
                    this.listAddParas.Items.Clear();
                }
                for (int j = 0; j < cmdBoxs[i].getClassCmdNames().Length; j++) {
                    if (cmdBoxs[i].getCmdBoxShowState(cmdBoxs[i].getClassCmdNames()[j])) {
                        add_f[i][j] = true ;
                    }
                    else
                    {
                        add_f[i][j] = false ;
                    }
                }
            }
            // The list is filled from _cmdBox's own state, which the loop above has just copied
            // into add_f for its class.
            for (int i = 0; i < _cmdBox.getClassCmdNames().Length; i++) {
                if (_cmdBox.getCmdBoxShowState(_cmdBox.getClassCmdNames()[i])) {
                    this.listAddParas.Items.Add(_cmdBox.getClassCmdIntroductions()[i]);
                }
            }
        }
        /// <summary>
        /// Fires only for nodes that have children, that is the roots, and clears the matching flag
        /// so paraList knows the node is collapsed.
        /// </summary>
        private void treeParas_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (e.Node.Text == cmdBoxs[i].class_f)
                {
                    toggle_f[i] = false;
                    break;
                }
            }
        }
        /// <summary>
        /// Sets the matching flag when a root is expanded, by the user or by Toggle in paraList.
        /// </summary>
        private void treeParas_AfterExpand(object sender, TreeViewEventArgs e)
        {
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (e.Node.Text == cmdBoxs[i].class_f)
                {
                    toggle_f[i] = true;
                    break;
                }
            }
        }
        /// <summary>
        /// A root click selects that class; a child click finds its class from its text; both
        /// refill the list from add_f, so unsaved edits show.
        /// </summary>
        private void treeParas_nodesClik(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tnode =  e.Node;
            if (tnode.Level == 0)//如果是根节点
            {
                for (int i = 0; i < cmdBoxs.Length; i++) {
                    if (cmdBoxs[i].class_f == tnode.Text) {
                        nowRootNode = treeParas.Nodes[i];
                        listAddParas.Items.Clear();
                        for (int j = 0; j < cmdBoxs[i].getClassCmdNames().Length; j++) {
                            if (add_f[i][j]) {
                                listAddParas.Items.Add(cmdBoxs[i].getClassCmdIntroductions()[j]);
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                // Relies on the child text being found; getCmdClassIndex gives -1 otherwise.
                int classIndex = getCmdClassIndex(tnode.Text);
                int incmdIndex = getCmdInClassIndex(tnode.Text);
                nowRootNode = treeParas.Nodes[classIndex];
                listAddParas.Items.Clear();
                for (int j = 0; j < cmdBoxs[classIndex].getClassCmdNames().Length; j++)
                {
                    if (add_f[classIndex][j])
                    {
                        listAddParas.Items.Add(cmdBoxs[classIndex].getClassCmdIntroductions()[j]);
                    }
                }
            }
        }
        /// <summary>
        /// Redraws the list for nowRootNode's class from add_f; if no class_f matches its text the
        /// list is left unchanged.
        /// </summary>
        private void listAddParas_refresh()
        {
            for (int i = 0; i < add_f.Length; i++)
            {
                if (cmdBoxs[i].class_f == nowRootNode.Text)
                {
                    listAddParas.Items.Clear();
                    for (int j = 0; j < add_f[i].Length; j++)
                    {
                        if (add_f[i][j])
                        {
                            listAddParas.Items.Add(cmdBoxs[i].getClassCmdIntroductions()[j]);
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // Scans every class for the selected child node and marks it shown; if a root or
            // nothing is selected, nothing changes. Example: selecting child 2 of root 1 sets
            // add_f[1][2] to true.
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (treeParas.Nodes[i].Nodes[j].IsSelected)
                    {
                        add_f[i][j] = true;
                        // Clicking the child has already set nowRootNode to its class, so the
                        // refresh shows the updated class.
                        listAddParas_refresh();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 返回指定命令所在的分类
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private int getCmdClassIndex(string cmd)
        {
            // Returns the class i of the first child whose text equals cmd, or -1 if none does.
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (treeParas.Nodes[i].Nodes[j].Text == cmd)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 返回指定命令在其分类中的位置
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private int getCmdInClassIndex(string cmd)
        {
            // Returns the child position j of the first match, or -1 if none matches.
            for (int i = 0; i < add_f.Length; i++)
            {
                for (int j = 0; j < add_f[i].Length; j++)
                {
                    if (treeParas.Nodes[i].Nodes[j].Text == cmd)
                    {
                        return j;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // With no selection SelectedIndex is -1 and no pass matches; the selected introduction
            // is mapped back to its class and position.
            for (int i = 0; i < listAddParas.Items.Count; i++) {
                if (listAddParas.SelectedIndex == i) {
                    add_f[getCmdClassIndex(listAddParas.Items[i].ToString())][getCmdInClassIndex(listAddParas.Items[i].ToString())] = false;
                    listAddParas_refresh();
                    return;
                }
            }
        }
        /// <summary>
        /// 添加全部
        /// </summary>
        private void btAddall_Click(object sender, EventArgs e)
        {
            // Marks every command of the current class as shown; like the other buttons it changes
            // only add_f until Finished.
            for (int i = 0; i < cmdBoxs.Length; i++) {
                if (cmdBoxs[i].class_f == nowRootNode.Text) {
                    for (int j = 0; j < add_f[i].Length; j++) {
                        add_f[i][j] = true;
                    }
                    listAddParas_refresh();
                    return;
                }
            }
        }
        /// <summary>
        /// 删除全部
        /// </summary>
        private void btDeleteAll_Click(object sender, EventArgs e)
        {
            // Marks every command of the current class as hidden.
            for (int i = 0; i < cmdBoxs.Length; i++)
            {
                if (cmdBoxs[i].class_f == nowRootNode.Text)
                {
                    for (int j = 0; j < add_f[i].Length; j++)
                    {
                        add_f[i][j] = false;
                    }
                    listAddParas_refresh();
                    return;
                }
            }
        }
        /// <summary>
        /// Pushes each add_f flag to its box, showing or hiding it by command name.
        /// </summary>
        private void cmdBoxsShowRefresh() {
            for (int i = 0; i < add_f.Length; i++) {
                for (int j = 0; j < add_f[i].Length; j++) {
                    if (add_f[i][j])
                    {
                        cmdBoxs[i].cmdBoxShow(cmdBoxs[i].getClassCmdNames()[j]);
                    }
                    else {
                        cmdBoxs[i].cmdBoxUnShow(cmdBoxs[i].getClassCmdNames()[j]);
                    }
                }
            }
        }
        /// <summary>
        /// 完成
        /// </summary>
        private void btFinished_Click(object sender, EventArgs e)
        {
            // Applies the flags before saving; the dialog stays open.
            cmdBoxsShowRefresh();
            paraShowStateLSaveToFile();
        }
        /// <summary>
        /// 右上角，关闭图标
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the same instance can be shown again through paraList,
            // which reloads add_f from the boxes.
            this.Visible = false;
            tbNow.Enabled = true;
        }
        /// <summary>
        /// ... 右上角，关闭图标,鼠标进入效果
        /// </summary>
        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            btClose.BackColor = Color.Red;
        }
        /// <summary>
        /// ... 右上角，关闭图标,鼠标离开效果
        /// </summary>
        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            btClose.BackColor = Color.MistyRose;
        }
        /// <summary>
        /// ... 拖拉窗口处理 ...
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Records where the form and cursor are when the drag starts.
            mouseDown = true;
            winPx = this.Location.X;
            winPy = this.Location.Y;
            mousePx = Cursor.Position.X;
            mousePy = Cursor.Position.Y;
        }
        /// <summary>
        /// ... 拖拉窗口处理 ...
        /// </summary>
        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }
        /// <summary>
        /// ... 拖拉窗口处理 ...
        /// </summary>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true)
            {
                int nowX; int nowY;
                nowX = Cursor.Position.X;
                nowY = Cursor.Position.Y;
                // Example: form at (100,50), cursor moves from (300,200) to (310,195), so the form
                // goes to (110,45); the cursor baseline is then reset, so the next step adds only
                // new movement.
                winPx = winPx + (nowX - mousePx);
                winPy = winPy + (nowY - mousePy);
                this.Location = new Point(winPx, winPy);
                mousePx = Cursor.Position.X;
                mousePy = Cursor.Position.Y;
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cancel does the same as close, leaving edits in add_f unapplied.
            this.Visible = false;
            tbNow.Enabled = true;
        }
        #region XML文件操作
        /// <summary>
        /// 保存当前参数的显示状态到配置文件
        /// </summary>
        private void paraShowStateLSaveToFile() {
            // Each command is stored as an element under paraBoxesShowStates whose single
            // attribute has the same name and holds "True" or "False" from bool.ToString.
            if (System.IO.File.Exists("defaultcfg.xml"))
            {
                XmlDocument _fcfg = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as DTDs.
                _fcfg.XmlResolver = null;
                try
                {
                    _fcfg.Load("defaultcfg.xml");
                    XmlNode _fcfg_root = _fcfg.SelectSingleNode("/A600-CAT1_01_defaultcfg");
                    for (int i = 0; i < cmdBoxs.Length; i++) {
                        string[] cmds = cmdBoxs[i].getClassCmdNames();
                        for (int j = 0; j < cmds.Length; j++) {
                            _fcfg_root.SelectSingleNode("paraBoxesShowStates").SelectSingleNode(cmds[j]).Attributes[cmds[j]].Value = add_f[i][j].ToString();
                        }
                    }
                    _fcfg.Save("defaultcfg.xml");
                }
                catch
                {
                    // A file that can't be read or lacks a command is written anew.
                    System.IO.File.Delete("defaultcfg.xml");
                    // The file was just deleted, so this call takes the branch that writes a new
                    // file.
                    paraShowStateLSaveToFile();
                }
            }
            else
            {
                // Encoding.Default is the system's ANSI code page; this branch refills add_f from
                // the boxes' current show state and writes those values.
                XmlTextWriter _fCfg = new XmlTextWriter("defaultcfg.xml", System.Text.Encoding.Default);
                _fCfg.Formatting = System.Xml.Formatting.Indented;
                _fCfg.WriteStartDocument();
                _fCfg.WriteStartElement("A600-CAT1_01_defaultcfg");
                _fCfg.WriteStartElement("paraBoxesShowStates");
                for (int i = 0; i < cmdBoxs.Length; i++) {
                    string[] cmds = cmdBoxs[i].getClassCmdNames();
                    for (int j = 0; j < cmds.Length; j++) {
                        add_f[i][j] = cmdBoxs[i].getCmdBoxShowState(cmds[j]);
                        _fCfg.WriteStartElement(cmds[j]);
                        _fCfg.WriteAttributeString(cmds[j], add_f[i][j].ToString());
                        _fCfg.WriteEndElement();
                    }
                }
                _fCfg.WriteEndElement();
                //intoCmdFlg
                _fCfg.WriteStartElement("intoCmdFlg");
                // Closes the empty intoCmdFlg element.
                _fCfg.WriteEndElement();
                _fCfg.WriteEndElement();
                _fCfg.Close();
            }
        }
        /// <summary>
        /// 从文件加载参数的显示状态
        /// </summary>
        private void paraShowStateLoadFromFile() {
            // Only an attribute value of exactly "True" sets a flag; any exception, such as a
            // missing root, element or attribute, sends every flag back to the box defaults and
            // shows a notice, without rewriting the file.
            if (System.IO.File.Exists("defaultcfg.xml"))
            {
                XmlDocument _xmlpcfg = new XmlDocument();
                _xmlpcfg.XmlResolver = null;
                try
                {
                    _xmlpcfg.Load("defaultcfg.xml");
                    XmlNode _xmlpcfg_root = _xmlpcfg.SelectSingleNode("/A600-CAT1_01_defaultcfg");
                    for (int i = 0; i < cmdBoxs.Length; i++)
                    {
                        string[] cmds = cmdBoxs[i].getClassCmdNames();
                        for (int j = 0; j < cmds.Length; j++)
                        {
                            if (_xmlpcfg_root.SelectSingleNode("paraBoxesShowStates").SelectSingleNode(cmds[j]).Attributes[cmds[j]].Value == "True")
                            {
                                add_f[i][j] = true;
                            }
                            else
                            {
                                add_f[i][j] = false;
                            }
                        }
                    }
                    // add_f is fully loaded, so the default reset below is skipped.
                    return;
                }
                catch
                {
                    for (int i = 0; i < cmdBoxs.Length; i++)
                    {
                        string[] cmds = cmdBoxs[i].getClassCmdNames();
                        for (int j = 0; j < cmds.Length; j++)
                        {
                            add_f[i][j] = cmdBoxs[i].getBoxDefShowState(cmds[j]);
                        }
                    }
                    MessageBox.Show("defaultcfg.xml 文件错误，已经使用出厂配置！");
                }
            }
            else
            {
                // With no file, the defaults are used and written out as a new file.
                XmlTextWriter xmlt = new XmlTextWriter("defaultcfg.xml", System.Text.Encoding.Default);
                xmlt.Formatting = System.Xml.Formatting.Indented;
                xmlt.WriteStartDocument();
                xmlt.WriteStartElement("A600-CAT1_01_defaultcfg");
                xmlt.WriteStartElement("paraBoxesShowStates");
                for (int i = 0; i < cmdBoxs.Length; i++) {
                    string[] cmds = cmdBoxs[i].getClassCmdNames();
                    for (int j = 0; j < cmds.Length; j++) {
                        add_f[i][j] = cmdBoxs[i].getBoxDefShowState(cmds[j]);
                        xmlt.WriteStartElement(cmds[j]);
                        xmlt.WriteAttributeString(cmds[j], add_f[i][j].ToString());
                        xmlt.WriteEndElement();
                    }
                }
                xmlt.WriteEndElement();
                //intoCmdFlg
                xmlt.WriteStartElement("intoCmdFlg");
                xmlt.WriteEndElement();
                xmlt.WriteEndElement();
                xmlt.Close();
            }
        }
        #endregion
    }
}
