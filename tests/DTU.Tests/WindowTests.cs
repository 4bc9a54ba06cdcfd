/*
 * Drives the main window end to end through its menu items and dialog buttons. It saves all
 * parameters to a file and loads them back, closes the no-response help window, keeps the show or
 * hide state of boxes across new paraCfgForm instances and defaultcfg.xml, and compares two files.
 * File dialogs take their answers from App.FileAnswers in queue order, and App.Message reads the
 * message box text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DTU_win7_debugger;
using Xunit;

public class WindowTests
{
    [Fact]
    public void SaveAllThenLoadFromFileRestoresThePanels()
    {
        App.Drain();
        string file = App.Dir("saved_all.at");
        ComboBox protocol = App.Box("g_cmdBoxUT", "PROTOCOL").Cpara[0];
        TextBox user = App.Box("g_cmdBoxMQTT", "MQTTUSER").Tpara[0];
        TextBox formula3 = App.Get<TextBox>("txtUartFormula3");
        // One value is changed in each of three panels, so the saved file has to carry the UT,
        // MQTT and formula panels.
        App.Select(protocol, "HTTP");
        App.Ui(() => { user.Text = "alice"; formula3.Text = "D3+1"; });
        App.FileAnswers.Enqueue(file);
        App.Ui(() => App.Get<ToolStripMenuItem>("SaveAllParasAsFileTripItem").PerformClick());
        Assert.StartsWith("AT+PROTOCOL=HTTP\r\n", File.ReadAllText(file));

        // The values are changed before loading, so the checks below pass only if the file
        // restores them.
        App.Select(protocol, "MQTT");
        App.Ui(() => { user.Text = ""; formula3.Text = ""; });
        App.FileAnswers.Enqueue(file);
        App.Ui(() => App.Get<ToolStripMenuItem>("LoadParasFromFileTripItem").PerformClick());
        Assert.Equal("HTTP", App.Value(protocol));
        Assert.Equal("alice", App.Ui(() => user.Text));
        Assert.Equal("D3+1", App.Ui(() => formula3.Text));

        // A file that doesn't start with AT is refused.
        File.WriteAllText(file, "hello\r\n");
        App.FileAnswers.Enqueue(file);
        App.Ui(() => App.Get<ToolStripMenuItem>("LoadParasFromFileTripItem").PerformClick());
        Assert.Equal("文件格式错误！", App.Message());
    }

    [Fact]
    public void NoResponseHelpClosesWithItsX()
    {
        bool returned = false;
        // BeginInvoke does not wait, so the test thread stays free while help is open, and
        // returned turns true only after PerformClick comes back.
        App.Form.BeginInvoke(new Action(() => { App.Get<ToolStripMenuItem>("helpDTUNoRspTripItem").PerformClick(); returned = true; }));
        Form help = null;
        Assert.True(App.Wait(() => (help = Application.OpenForms.OfType<helpDTUNoRspTripItemForm>().FirstOrDefault(f => f.Visible)) != null));
        // The close handler is called directly with a null sender and null arguments.
        App.Ui(() => App.Call(help, "btClose_Click", null, null));
        // The click returned and the main window takes clicks again.
        Assert.True(App.Wait(() => returned && App.Form.Enabled));
    }

    [Fact]
    public void ShowHideStateSurvivesANewParaCfgForm()
    {
        paraCfgForm form = App.Get<paraCfgForm>("paraShowform");
        AT_Cmd mqtt = App.Get<AT_Cmd>("g_cmdBoxMQTT");
        AT_Cmd[] boxes = { App.Get<AT_Cmd>("g_cmdBoxUT"), App.Get<AT_Cmd>("g_cmdBoxNETAT"), App.Get<AT_Cmd>("g_cmdBoxUART"), App.Get<AT_Cmd>("g_cmdBoxETH"), mqtt, App.Get<AT_Cmd>("g_cmdBoxHTTP") };
        // Opening the MQTT list, deleting every row and finishing hides MQTTUSER.
        App.Click("btParaShow_Click", App.Get<Button>("btMQTTParaShow"));
        App.Ui(() => App.Call(form, "btDeleteAll_Click", null, null));
        App.Ui(() => App.Call(form, "btFinished_Click", null, null));
        Assert.False(mqtt.getCmdBoxShowState("MQTTUSER"));

        // MQTTUSER is shown by hand, so only the saved state can hide it again when a new
        // paraCfgForm is built over the same boxes.
        App.Ui(() => mqtt.cmdBoxShow("MQTTUSER"));
        App.Ui(() => new paraCfgForm(boxes));
        Assert.False(mqtt.getCmdBoxShowState("MQTTUSER"));

        // Adding all rows and finishing shows MQTTUSER again, and the cancel that follows leaves
        // it shown.
        App.Ui(() => App.Call(form, "btAddall_Click", null, null));
        App.Ui(() => App.Call(form, "btFinished_Click", null, null));
        App.Ui(() => App.Call(form, "btCancel_Click", null, null));
        Assert.True(mqtt.getCmdBoxShowState("MQTTUSER"));

        // 删除 on the start flag hides that row alone, also for a new form reading the file.
        AT_Cmd ut = boxes[0];
        ListBox list = (ListBox)App.Get(form, "listAddParas");
        App.Click("btParaShow_Click", App.Get<Button>("btUTParaShow"));
        App.Ui(() => App.Call(form, "btAddall_Click", null, null));
        App.Ui(() => list.SelectedIndex = list.Items.IndexOf("查询设置从其他模式进入配置模式的串口帧"));
        App.Ui(() => App.Call(form, "btDelete_Click", null, null));
        App.Ui(() => App.Call(form, "btFinished_Click", null, null));
        // UTCFGFLG is shown before the new form reads the file, so its hidden state comes from the
        // file, and UTATPWD staying shown proves only one row went.
        App.Ui(() => { ut.cmdBoxShow("UTCFGFLG"); new paraCfgForm(boxes); });
        Assert.False(ut.getCmdBoxShowState("UTCFGFLG"));
        Assert.True(ut.getCmdBoxShowState("UTATPWD"));
        App.Ui(() => App.Call(form, "btAddall_Click", null, null));
        App.Ui(() => App.Call(form, "btFinished_Click", null, null));
        App.Ui(() => App.Call(form, "btCancel_Click", null, null));

        // A file that lacks the commands falls back to the factory defaults; 完成 writes it anew.
        App.Drain();
        // The root and an empty paraBoxesShowStates element are there, but no command entries.
        File.WriteAllText("defaultcfg.xml", "<A600-CAT1_01_defaultcfg><paraBoxesShowStates /></A600-CAT1_01_defaultcfg>");
        paraCfgForm fresh = App.Ui(() => new paraCfgForm(boxes));
        Assert.Equal("defaultcfg.xml 文件错误，已经使用出厂配置！", App.Message());
        // Finishing the fresh form rewrites the file with entries such as MQTTUSER set to True.
        App.Ui(() => App.Call(fresh, "btFinished_Click", null, null));
        Assert.Contains("<MQTTUSER MQTTUSER=\"True\" />", File.ReadAllText("defaultcfg.xml"));
        App.Ui(() => App.Call(form, "btFinished_Click", null, null));
    }

    [Fact]
    public void FileCompareNamesTheDifferenceAndStopsOnCancel()
    {
        App.Drain();
        string a = App.Dir("a.at"), b = App.Dir("b.at");
        // The two files first differ at zero-based index 5, where 1 meets 2, and the message names
        // that index and both values.
        File.WriteAllText(a, "AT+X=1");
        File.WriteAllText(b, "AT+X=2");
        ToolStripMenuItem compare = App.Get<ToolStripMenuItem>("FileComperToolStripMenuItem");
        App.FileAnswers.Enqueue(a);
        App.FileAnswers.Enqueue(b);
        App.Ui(() => compare.PerformClick());
        Assert.Equal("第5个数据不相同\r\n文件1为：1\r\n文件2为：2\r\n", App.Message());

        // Cancelling the first file asks for no second one and compares nothing.
        App.FileAnswers.Enqueue(null);
        App.FileAnswers.Enqueue(null);
        App.Ui(() => compare.PerformClick());
        Assert.True(App.FileAnswers.TryDequeue(out string left) && left == null);
        Assert.Null(App.Message(500));
    }
}
