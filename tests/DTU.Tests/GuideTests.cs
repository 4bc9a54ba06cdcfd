/*
 * Checks the guide defined by the guidinfos resource against the command table and against
 * guide_form's own callbacks. It also checks that a step closes when the device refuses its query.
 * The first test gathers every step title, every fixed next-step target and every title the
 * callbacks return, then requires each non-empty target to name a step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using DTU_win7_debugger;
using Xunit;

public class GuideTests
{
    [Fact]
    public void EveryStepTheGuideCanReachIsAGroupMatchingItsCommand()
    {
        string text = new ResourceManager("DTU_win7_debugger.Properties.Resources", typeof(MainForm).Assembly).GetString("guidinfos");
        Json groups = new Json(text)["group"];
        var titles = new HashSet<string>();
        var targets = new List<string>();
        AT_Cmd.at_cmd_info[] table = App.Get<AT_Cmd.at_cmd_info[]>("at_info");
        for (int i = 0; i < groups.Count; i++)
        {
            Json info = groups[i]["info"];
            // Each group's Formname is a step title, and every target is checked against these
            // titles.
            titles.Add(groups[i]["Formname"].kvalue);
            string cmd = info["cmdname"].kvalue;
            // HTTPHEAD counts as one field. For any other command, the field count must match that
            // command's parameter types in at_info.
            int fields = cmd == "HTTPHEAD" ? 1 : table.First(c => c.Name == cmd).paratype.Length;
            Assert.Equal(fields, info["Paras"].Count);
            for (int b = 0; b < info["buttons"].Count; b++)
            {
                var button = (System.Net.Json.JsonObjectCollection)info["buttons"][b].jobj;
                // When setcb is "0", the value of the 下一步 button is a fixed target title.
                // Otherwise a callback picks the title, and those callbacks are tried below.
                if (button[0].Name == "下一步" && info["setcb"].kvalue == "0")
                    targets.Add(button[0].GetValue().ToString());
            }
        }

        // Every title a callback returns, over the values each earlier step can store.
        guide_form guide = App.Ui(() => new guide_form(null, null, null));
        string[] sockets = { "DISABLE", "TCPC", "UDPC" };
        Func<string[], string[][]> each = (v) => v.Select(x => new[] { x }).ToArray();
        var paras = new Dictionary<string, string[][]>
        {
            { "flowcb", new[] { new[] { "ENABLE", "DISABLE" }, new[] { "DISABLE", "ENABLE" }, new[] { "DISABLE", "DISABLE" } } },
            { "protocolcb", each(new[] { "TCPUDP", "MQTT", "MQALI", "MQONENET", "HTTP" }) },
            { "tcpudphost1cb", each(sockets) }, { "tcpudphost2cb", each(sockets) },
            { "tcpudpheart1cb", each(new[] { "0", "60" }) }, { "tcpudpheart2cb", each(new[] { "0", "60" }) },
        };
        foreach (string cb in new[] { "uart0cb", "uart1cb", "modbusCvt1cb", "modbusCvt2cb", "tcpudpreg1cb", "tcpudpreg2cb", "tcpudpshort1cb", "tcpudpshort2cb" })
            paras[cb] = new[] { new[] { "" } };
        // Three socket 1 modes, three socket 2 modes and two heartbeat times give 18 maps. Each
        // map runs 26 parameter sets over the callbacks, so 468 calls in all.
        foreach (string s1 in sockets)
            foreach (string s2 in sockets)
                foreach (string heart in new[] { "0", "60" })
                    foreach (var cb in paras)
                        foreach (string[] para in cb.Value)
                        {
                            // flowuart1net follows socket 1: it is DISABLE when socket 1 is
                            // DISABLE, and ENABLE otherwise.
                            MainForm.parasmap = new Map(new List<cbpair> { new cbpair("socket1en", s1), new cbpair("socket2en", s2), new cbpair("heart1tim", heart), new cbpair("heart2tim", heart), new cbpair("flowuart1net", s1 == "DISABLE" ? "DISABLE" : "ENABLE") });
                            targets.Add(App.Ui(() => (string)App.Call(guide, cb.Key, new object[] { para })));
                        }
        // Drops any message-box texts left during the calls, so a later App.Message gets its own.
        App.Drain();
        Assert.Empty(targets.Where(t => t != "" && !titles.Contains(t)).Distinct());
        // At least one path has to reach the HTTP request header step.
        Assert.Contains("设置HTTP请求头", targets);
    }

    [Fact]
    public void StepClosesWhenTheDeviceRefusesItsQuery()
    {
        App.Drain();
        string text = new ResourceManager("DTU_win7_debugger.Properties.Resources", typeof(MainForm).Assembly).GetString("guidinfos");
        string sent = "";
        // The send delegate records each line. The answer delegate returns the version for UTVER,
        // ERROR for any =? inquiry and OK for anything else.
        guide_form step = App.Ui(() => new guide_form(new Json(text)["group"][0], s => (sent = s).Length,
            (e, t) => sent.Contains("UTVER") ? "+UTVER:\"" + MainForm.deviceVersion + "\"\r\n\r\nOK\r\n" : sent.Contains("=?") ? "\r\nERROR\r\n" : "\r\nOK\r\n"));
        App.Ui(() => step.ShowDialog());
        Assert.Equal("设备无响应！", App.Message());
        // rststring stays empty because the step closed without a result.
        Assert.Equal("", step.rststring);
    }
}
