using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DTU_win7_debugger;
using Xunit;

public class DeviceJobTests
{
    void SelectTab(string page)
    {
        // Like every control access in these tests, this runs on the window's UI thread through
        // App.Ui.
        App.Ui(() => App.Get<TabControl>("tabParaBoxes").SelectedTab = App.Get<TabPage>(page));
    }

    [Fact]
    public void PanelReadFillsTickedBoxesAndSetChangesTheDevice()
    {
        App.Drain();
        SelectTab("UT_Paras");
        AT_Cmd ut = App.Get<AT_Cmd>("g_cmdBoxUT");
        cmdBox protocol = App.Box("g_cmdBoxUT", "PROTOCOL"), imei = App.Box("g_cmdBoxUT", "UTIMEI");
        // Only ticked boxes are set or read, so all are unticked first and the set sends PROTOCOL
        // alone.
        App.Ui(() => { ut.unSeleteAll(); protocol.select.Checked = true; });
        App.Select(protocol.Cpara[0], "MQTT");
        App.Click("btSetParas_Click");
        // The box is changed in the window before the read, so seeing MQTT afterwards shows the
        // value came back from the device.
        App.Select(protocol.Cpara[0], "TCPUDP");
        App.Ui(() => imei.select.Checked = true);
        App.Click("btSearchParas_Click");
        Assert.Equal("MQTT", App.Value(protocol.Cpara[0]));
        Assert.Equal("860000000000001", App.Ui(() => imei.Tpara[0].Text));
        Assert.Contains("+UTIMEI:", App.Get<TextBox>("txtRxLog").Text);
        // Puts PROTOCOL back to TCPUDP, so later tests find the device as it was loaded.
        App.Select(protocol.Cpara[0], "TCPUDP");
        App.Click("btSetParas_Click");

        // With the port closed, 读取 asks for it to be opened.
        App.Ui(() => App.Get<Button>("btSearchDev").PerformClick());
        App.Click("btSearchParas_Click");
        Assert.Equal("请先打开串口！", App.Message());
        // Reopens the port, because the later tests send through it.
        App.OpenPort();
    }

    [Fact]
    public void ReadAllFillsEveryPanel()
    {
        App.Drain();
        TextBox packLen = App.Box("g_cmdBoxUART", "UART0").Tpara[4];
        ComboBox socket1 = App.Box("g_cmdBoxETH", "ETHCH1SP").Cpara[0];
        AT_Cmd ut = App.Get<AT_Cmd>("g_cmdBoxUT");
        AT_Cmd.at_cmd_info pwd = App.Get<AT_Cmd.at_cmd_info[]>("at_info").First(c => c.Name == "UTATPWD");
        // Both fields are blanked or changed first, so 512 and TCPC can only come from the read.
        App.Ui(() => packLen.Text = "");
        App.Select(socket1, "UDPC");
        // A device with an AT password: every field then has a value.
        Assert.True(ut.para_Set(pwd, new[] { "123456" }, ""));
        // This answers the input box that the next menu item opens, so the window prefixes its
        // commands with the same password.
        App.InputAnswers.Enqueue("123456");
        App.Ui(() => App.Get<ToolStripMenuItem>("NowATPwdToolStripMenuItem").PerformClick());
        App.Ui(() => App.Get<ToolStripMenuItem>("LoadAllParasTripItem").PerformClick());
        string done = App.Message();
        // The password is cleared on the device, passing the current one, and in the window before
        // any assert, so a failing assert cannot leave later tests locked out.
        Assert.True(ut.para_Set(pwd, new[] { "" }, "123456"));
        MainForm.nowATPwd = "";
        Assert.Equal("读取AT指令已全部完成！  ", done);
        Assert.Equal("512", App.Ui(() => packLen.Text));
        Assert.Equal("TCPC", App.Value(socket1));
    }

    [Fact]
    public void FormulaTabSetsAndReadsBothUarts()
    {
        SelectTab("tabPageFormula");
        TextBox f2 = App.Get<TextBox>("txtUartFormula2"), fmt1 = App.Get<TextBox>("txtUart1DtJsonFmt"), len1 = App.Get<TextBox>("txtLen1Uart");
        ComboBox trigger = App.Get<ComboBox>("cbtriggeru");
        App.Ui(() =>
        {
            App.Get<CheckBox>("ckAllFmt").Checked = true;
            f2.Text = "D2+1";
            fmt1.Text = "{h:%0}";
            trigger.SelectedIndex = 2;
            len1.Text = "4";
            App.Get<TextBox>("txtRxLog").Text = "";
        });
        App.Click("btSetParas_Click");
        Assert.True(App.Wait(() => App.Get<TextBox>("txtRxLog").Text.Contains("AT+UART1DJSONOPT=TRIG_DISABLE,0,0\r\n\r\nOK\r\n")));
        System.Threading.Thread.Sleep(200);
        // The fields are cleared before the read, and the test waits on fmt1 because the answers
        // arrive after the click handler returns.
        App.Ui(() => { f2.Text = ""; fmt1.Text = ""; trigger.SelectedIndex = 0; len1.Text = ""; });
        App.Click("btSearchParas_Click");
        Assert.True(App.Wait(() => fmt1.Text == "{h:%0}"));
        Assert.Equal("D2+1", App.Ui(() => f2.Text));
        Assert.Equal(2, App.Ui(() => trigger.SelectedIndex));
        Assert.Equal("4", App.Ui(() => len1.Text));
    }

    [Fact]
    public void TimedPollingQueriesSavesWritesAndDeletes()
    {
        App.Drain();
        SelectTab("tabTimeSend");
        DataGridView grid = App.Get<DataGridView>("dataGridViewUart0");
        // Runs the grid's cell-click handler as a click on that cell: column 2 writes the row and
        // column 3 deletes it, as the asserts after each call show.
        Action<int, int> cell = (col, row) => App.Ui(() => App.Call(App.Form, "DataGridViewCell_Clik", grid, new DataGridViewCellEventArgs(col, row)));
        App.Ui(() => App.Get<Button>("btInqTimSdUart").PerformClick());
        Assert.True(App.Wait(() => "010300000001840A".Equals(grid[1, 0].Value)));
        Assert.Equal("100", App.Ui(() => App.Get<TextBox>("txtrsptimuart").Text));
        Assert.True(App.Ui(() => App.Get<CheckBox>("chbopenUartTimSd").Checked));

        App.Ui(() => App.Get<TextBox>("txtrsptimuart").Text = "150");
        App.Ui(() => App.Get<Button>("btOptSaveUart").PerformClick());
        Assert.Equal("UART0TMSENDOPT 设置成功！\r\n", App.Message());

        App.Ui(() => { App.Get<Button>("btAddOne").PerformClick(); grid[0, 1].Value = "5"; grid[1, 1].Value = "AA BB"; });
        cell(2, 1);
        // The written row comes back with index 5 and with the hex stripped of its space.
        Assert.True(App.Wait(() => "AABB".Equals(grid[1, 1].Value) && "5".Equals(grid[0, 1].Value.ToString())));
        cell(3, 1);
        Assert.True(App.Wait(() => grid.Rows.Count == 2));

        // An index outside 0 to 99 is refused.
        App.Ui(() => { App.Get<Button>("btAddOne").PerformClick(); grid[0, 1].Value = "120"; grid[1, 1].Value = "01"; });
        cell(2, 1);
        Assert.Equal("第2行序号必须在（0-99）之间！\r\n", App.Message());
        // So is 删除 of one, which sends nothing.
        App.Ui(() => { App.Get<Button>("btAddOne").PerformClick(); grid[0, 1].Value = "150"; });
        cell(3, 1);
        Assert.Equal("第2行序号必须在（0-99）之间！\r\n", App.Message());
        // =150 never reaches the sent log, so the refusal comes before anything is written to the
        // port.
        Assert.DoesNotContain("=150", App.Ui(() => App.Get<TextBox>("txtTxLog").Text));
    }

    [Fact]
    public void DeviceMenuItemsGetTheirAnswers()
    {
        App.Drain();
        Func<string, string> menu = (item) =>
        {
            App.Ui(() => App.Get<ToolStripMenuItem>(item).PerformClick());
            return App.Message();
        };
        Assert.Equal("将当前设备使用参数设为用户默认参数成功！", menu("将当前设备使用参数设为用户默认参数ToolStripMenuItem"));
        Assert.Equal("恢复用户默认参数成功！", menu("恢复用户默认参数ToolStripMenuItem"));
        Assert.Equal("恢复出厂设置成功！", menu("FactoryResetToolStripMenuItem"));
        Assert.Contains("A600-CAT1(02A)", menu("VersionToolStripMenuItem"));

        App.InputAnswers.Enqueue("3C2D3E");
        App.Ui(() => App.Get<ToolStripMenuItem>("IntoCmdSetStrip").PerformClick());
        // The flag is kept in intocmdflg.ini in the run's working folder.
        Assert.Equal("3C2D3E", File.ReadAllText("intocmdflg.ini"));
        App.Ui(() => App.Get<TextBox>("txtRxLog").Text = "");
        App.Click("btIntoCmd_Click");
        Assert.True(App.Wait(() => App.Get<TextBox>("txtRxLog").Text == "\r\nOK\r\n"));
        App.Click("btReset_Click");
        Assert.True(App.Wait(() => App.Get<TextBox>("txtRxLog").Text.EndsWith("AT+UTRUN\r\n\r\nOK\r\n")));
    }

    [Fact]
    public void ManualSendCountsTextAndHexBytes()
    {
        App.Drain();
        TextBox box = App.Get<TextBox>("manSendBox");
        Label count = App.Get<Label>("labelManSendCnt");
        App.Click("btManSendCntClear_Click");
        App.Ui(() => box.Text = "AT\r\n");
        App.Click("btManSend_Click");
        Assert.Equal("发送字节数：4", App.Ui(() => count.Text));
        App.Ui(() => App.Get<CheckBox>("sendHexChkBox").Checked = true);
        // AT\r\n is 4 bytes. Ticking hex rewrites the box as those same 4 bytes in hex, so sending
        // again brings the running count to 8.
        Assert.Equal("41 54 0D 0A", App.Ui(() => box.Text));
        App.Click("btManSend_Click");
        Assert.Equal("发送字节数：8", App.Ui(() => count.Text));
        Assert.True(App.Wait(() => App.Get<Label>("labelRcvCnt").Text != "接收字节数：0"));

        App.Ui(() => box.Text = "zz");
        App.Click("btManSend_Click");
        Assert.Equal("要发送的内容含有非HEX字符，每两个HEX字符空一格！", App.Message());
        // The hex setting stays on the shared window, so it is turned off again here.
        App.Ui(() => App.Get<CheckBox>("sendHexChkBox").Checked = false);
    }

    [Fact]
    public void HttpHeaderFormSetsThenReadsTheLines()
    {
        App.Drain();
        App.Click("httpreqHeaderSet_click");
        // Last() takes the form just opened, even if an earlier one is still listed.
        httpReqSetForm form = App.Ui(() => Application.OpenForms.OfType<httpReqSetForm>().Last());
        TextBox head = (TextBox)App.Get(form, "txtHead");
        App.Ui(() => head.Text = "Accept: */*\r\nX-Id: 7");
        string sent = App.Ui(() => head.Text);
        App.Ui(() => ((Button)App.Get(form, "btSet")).PerformClick());
        Assert.Equal("HTTP请求头设置成功！", App.Message());
        App.Ui(() => head.Text = "");
        App.Ui(() => ((Button)App.Get(form, "btRead")).PerformClick());
        Assert.True(App.Wait(() => head.Text == sent));
        App.Ui(() => form.Close());
    }

    [Fact]
    public void FirmwareUpgradeSendsTheImageToTheDevice()
    {
        App.Drain();
        string bin = App.Dir("app.bin"), bad = App.Dir("bad.bin");
        byte[] data = new byte[3 * 1026];
        new Random(7).NextBytes(data);
        File.WriteAllBytes(bin, data);
        File.WriteAllBytes(bad, new byte[100]);
        Control.ControlCollection page = App.Get<TabPage>("updatetabPage").Controls;
        Func<string, Button> button = (text) => page.OfType<Button>().First(b => b.Text == text);
        TextBox log = page.OfType<TextBox>().First();
        App.Ui(() => App.Get<TabControl>("tabLog").SelectedTab = App.Get<TabPage>("updatetabPage"));

        App.FileAnswers.Enqueue(bin);
        App.Ui(() => button("选择bin文件").PerformClick());
        App.Ui(() => button("设备状态").PerformClick());
        Assert.True(App.Wait(() => log.Text.Contains("设备就绪中")));
        App.Ui(() => button("开始升级").PerformClick());
        Assert.True(App.Wait(() => log.Text.Contains("升级完成!")));
        Assert.Equal(100, App.Ui(() => page.OfType<ProgressBar>().First().Value));
        Assert.Equal(data, File.ReadAllBytes(Environment.GetEnvironmentVariable("DTU_IMAGE")));
        App.Ui(() => button("运行App").PerformClick());
        // 运行App gets gotoApp only after boot_finish has marked the image good.
        Assert.True(App.Wait(() => log.Text.Contains("App运行成功！")));

        // A file that isn't whole 1026-byte packets is refused.
        App.FileAnswers.Enqueue(bad);
        App.Ui(() => button("选择bin文件").PerformClick());
        App.Ui(() => button("开始升级").PerformClick());
        Assert.Equal("bin文件非法！", App.Message());
    }
}
