/*
 * Checks the rules of the AT command boxes, the boot loader handshake, the formula panel and the
 * setup guide. Every box built by Box answers from the static reply field, so each para_Inq call
 * parses whatever was assigned to reply just before it. Tables and private members are reached by
 * name through the App helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DTU_win7_debugger;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Shared by every box from Box, so a new assignment changes the answer for all of them.
    /// </summary>
    static string reply;

    /// <summary>A box over the whole command table whose device answers with reply.</summary>
    static AT_Cmd Box()
    {
        AT_Cmd.at_cmd_info[] table = App.Get<AT_Cmd.at_cmd_info[]>("at_info");
        // The send delegate reports the string length as sent and the receive delegate ignores its
        // expected strings and timeout, returning reply.
        return App.Ui(() => new AT_Cmd(table, null, s => s.Length, (e, t) => reply, "all"));
    }

    static AT_Cmd.at_cmd_info Cmd(string name)
    {
        // First throws InvalidOperationException when no entry has that name.
        return App.Get<AT_Cmd.at_cmd_info[]>("at_info").First(c => c.Name == name);
    }

    [Fact]
    public void ParaLoadToBoxAnswersOkErrOrFormatError()
    {
        AT_Cmd box = Box();
        // A well-formed line fills the UART0 box, so ODD lands in the fourth combo box and 256 in
        // the fifth text field.
        Assert.Equal("OK", App.Ui(() => box.ParaLoadToBox("AT+UART0=9600,8,1,ODD,256,5\r\n")));
        // The box array follows table order, so the position of UART0 in at_info finds its box.
        cmdBox uart0 = ((cmdBox[])App.Get(box, "cmdboxs"))[Array.FindIndex(App.Get<AT_Cmd.at_cmd_info[]>("at_info"), c => c.Name == "UART0")];
        Assert.Equal("ODD", App.Value(uart0.Cpara[3]));
        Assert.Equal("256", App.Ui(() => uart0.Tpara[4].Text));
        // An unknown command name gives ERR, while a line without the AT+ prefix gives formetERR.
        Assert.Equal("ERR", App.Ui(() => box.ParaLoadToBox("AT+NOSUCH=1\r\n")));
        Assert.Equal("formetERR", App.Ui(() => box.ParaLoadToBox("UART0=1\r\n")));
        // A value that only starts with a listed one picks none: the choice stays.
        cmdBox protocol = ((cmdBox[])App.Get(box, "cmdboxs"))[Array.FindIndex(App.Get<AT_Cmd.at_cmd_info[]>("at_info"), c => c.Name == "PROTOCOL")];
        App.Select(protocol.Cpara[0], "MQTT");
        App.Ui(() => box.ParaLoadToBox("AT+PROTOCOL=HTTPS\r\n"));
        Assert.Equal("MQTT", App.Value(protocol.Cpara[0]));
    }

    [Fact]
    public void BootLoaderSkipsANoiseLineAndRefusesAnUnknownVersion()
    {
        // The bootFromUart constructor wants its own delegate types, so Delegate.CreateDelegate
        // rebuilds the lambdas as those types.
        Type type = typeof(MainForm).Assembly.GetType("DTU_win7_debugger.bootFromUart");
        ParameterInfo[] ps = type.GetConstructors()[0].GetParameters();
        Queue<byte[]> replies = new Queue<byte[]>();
        Action<byte[], int> tx = (b, n) => { };
        // Each receive call yields the next queued reply, or null once the queue is empty.
        Func<string[], int, byte[]> rx = (e, t) => replies.Count > 0 ? replies.Dequeue() : null;
        object boot = Activator.CreateInstance(type, null, Delegate.CreateDelegate(ps[1].ParameterType, tx.Target, tx.Method), Delegate.CreateDelegate(ps[2].ParameterType, rx.Target, rx.Method), App.Uart);
        // Builds a reply the way the device sends it: the text is encrypted by boot_encrypt with
        // argument 18, then followed by the CRC16 low byte, high byte, CR and LF.
        Func<string, byte[]> frame = (text) =>
        {
            byte[] body = Encoding.ASCII.GetBytes(text);
            body = (byte[])App.Call(boot, "boot_encrypt", (byte)18, body, body.Length);
            ushort crc = new App_string().CRC16(body, (ushort)body.Length);
            return body.Concat(new byte[] { (byte)crc, (byte)(crc >> 8), 13, 10 }).ToArray();
        };
        // device_search has to skip the bare CR LF and read the frame after it, giving 1 for the
        // A600 version.
        replies.Enqueue(new byte[] { 13, 10 });
        replies.Enqueue(frame("waiting boot hc32f460-A600\r\n"));
        Assert.Equal(1, App.Call(boot, "device_search"));
        // The same frame with a version it does not know gives -1.
        replies.Enqueue(frame("waiting boot hc32f460-B700\r\n"));
        Assert.Equal(-1, App.Call(boot, "device_search"));
    }

    [Fact]
    public void ParaInqReadsSelValHexAndQuotedStrFields()
    {
        AT_Cmd box = Box();
        // The echoed query line is skipped, and the six values after +UART0: come back in order.
        reply = "AT+UART0=?\r\n+UART0:9600,8,1,EVEN,256,5\r\n\r\nOK\r\n";
        Assert.Equal(new[] { "9600", "8", "1", "EVEN", "256", "5" }, box.para_Inq(Cmd("UART0"), ""));
        // A quoted field keeps its inner comma, so a,b stays one value.
        reply = "+ETHCH1SP:UDPC,\"a,b\",80\r\n\r\nOK\r\n";
        Assert.Equal(new[] { "UDPC", "a,b", "80" }, box.para_Inq(Cmd("ETHCH1SP"), "pwd"));
        // The hex field comes back as its text, 4142, and is not decoded.
        reply = "+ETHCH1HTP:60,4142\r\n\r\nOK\r\n";
        Assert.Equal(new[] { "60", "4142" }, box.para_Inq(Cmd("ETHCH1HTP"), ""));
        // A reply with no +UART0: line, or one ending in ERROR instead of OK, makes para_Inq
        // return null.
        reply = "AT+UART0=?\r\n\r\nOK\r\n";
        Assert.Null(box.para_Inq(Cmd("UART0"), ""));
        reply = "+UART0:9600,8,1,EVEN,256,5\r\n\r\nERROR\r\n";
        Assert.Null(box.para_Inq(Cmd("UART0"), ""));
    }

    [Fact]
    public void FormulaCommandsReadBackWhatTheyWrite()
    {
        TextBox fmt = App.Get<TextBox>("txtUartDtJsonFmt"), f10 = App.Get<TextBox>("txtUartFormula10"), len2 = App.Get<TextBox>("txtLen2Uart");
        ComboBox trigger = App.Get<ComboBox>("cbtriggeru");
        // The UART0 formula controls are filled, saved as AT lines through FmtParaCmdsGet,
        // cleared, and then loaded back one line at a time.
        App.Ui(() => { fmt.Text = "{t:%0,u:%1}"; f10.Text = "D9*2"; trigger.SelectedIndex = 1; len2.Text = "9"; });
        string saved = App.Ui(() => (string)App.Call(App.Form, "FmtParaCmdsGet", "UART0DJSONFMT", "UART0FORMULA", "UART0DJSONOPT", fmt, App.Get<GroupBox>("grpFormulaUart0"), "txtUartFormula", trigger, App.Get<TextBox>("txtLen1Uart"), len2));
        // Saving writes each %n placeholder as value=%n, and the check on fmt below shows that
        // loading removes it again.
        Assert.Contains("AT+UART0DJSONFMT=\"{t:value=%0,u:value=%1}\"\r\n", saved);
        App.Ui(() => { fmt.Text = ""; f10.Text = ""; trigger.SelectedIndex = 0; len2.Text = ""; });
        // Split drops the CR LF, so each line gets it back before it is loaded.
        foreach (string line in saved.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            App.Ui(() => App.Call(App.Form, "loadAtToformulaBox", line + "\r\n"));
        Assert.Equal("{t:%0,u:%1}", App.Ui(() => fmt.Text));
        Assert.Equal("D9*2", App.Ui(() => f10.Text));
        Assert.Equal(1, App.Ui(() => trigger.SelectedIndex));
        Assert.Equal("9", App.Ui(() => len2.Text));
    }

    [Fact]
    public void GuideCallbacksPickTheNextStep()
    {
        MainForm.parasmap = new Map(new System.Collections.Generic.List<cbpair>());
        guide_form guide = App.Ui(() => new guide_form(null, null, null));
        // Calls the named private guide callback with the reply fields and returns the title of
        // the next step, which is empty in the cases checked here.
        Func<string, string[], string> cb = (name, para) => App.Ui(() => (string)App.Call(guide, name, new object[] { para }));
        // ENABLE in the second flow field leads on to the UART step, while two DISABLE values give
        // an empty string.
        Assert.Equal("设置串口1参数", cb("flowcb", new[] { "DISABLE", "ENABLE" }));
        Assert.Equal("设置串口1参数", cb("uart0cb", new[] { "115200" }));
        Assert.Equal("", cb("flowcb", new[] { "DISABLE", "DISABLE" }));
        Assert.Equal("设置要连接的MQTT用户名", cb("protocolcb", new[] { "MQALI" }));
        // DISABLE on host 1 moves to host 2, DISABLE on host 2 ends with an empty string, and TCPC
        // on host 2 starts a chain of socket 2 steps in which each callback names the next.
        Assert.Equal("设置socket2TCP/UDP服务器参数", cb("tcpudphost1cb", new[] { "DISABLE" }));
        Assert.Equal("", cb("tcpudphost2cb", new[] { "DISABLE" }));
        Assert.Equal("设置socket2modbusRTU/TCP互转", cb("tcpudphost2cb", new[] { "TCPC" }));
        Assert.Equal("设置socket2注册包参数", cb("modbusCvt2cb", new[] { "DISABLE" }));
        Assert.Equal("设置socket2心跳包参数", cb("tcpudpreg2cb", new[] { "NONE" }));
        Assert.Equal("设置socket2短连接参数", cb("tcpudpheart2cb", new[] { "0" }));
    }
}
