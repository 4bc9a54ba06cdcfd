/*
 * Test helpers: the real MainForm runs on its own UI thread under Xvfb with its port open on the
 * device stand-in that test.sh starts (DTU_PORT). A watcher closes each message box, keeping its
 * text, and answers the file and input dialogs that a test has queued an answer for.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DTU_win7_debugger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class App
{
    static MainForm form;
    public static BlockingCollection<string> Messages = new BlockingCollection<string>();
    public static DialogResult Answer = DialogResult.OK;
    public static ConcurrentQueue<string> FileAnswers = new ConcurrentQueue<string>();
    public static ConcurrentQueue<string> InputAnswers = new ConcurrentQueue<string>();
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The window, started on first use.</summary>
    public static MainForm Form
    {
        get
        {
            if (form == null)
            {
                lock (Messages)
                {
                    if (form == null)
                        Start();
                }
            }
            return form;
        }
    }

    static void Start()
    {
        // The program keeps its settings files in the working folder: a fresh one for each run.
        Directory.SetCurrentDirectory(Environment.GetEnvironmentVariable("DTU_RUN") ?? Path.GetTempPath());
        ManualResetEvent shown = new ManualResetEvent(false);
        MainForm made = null;
        Thread ui = new Thread(() =>
        {
            made = new MainForm();
            made.Shown += (s, e) => shown.Set();
            Application.Run(made);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        shown.WaitOne(60000);
        form = made;
        Thread watcher = new Thread(Watch);
        watcher.IsBackground = true;
        watcher.Start();
        OpenPort();
    }

    public static void OpenPort()
    {
        Ui(() =>
        {
            ComboBox com = (ComboBox)Get(Form, "combCom");
            com.SelectedItem = Environment.GetEnvironmentVariable("DTU_PORT") ?? "/dev/ttyUSB9";
            if (!Uart.port.IsOpen)
                ((Button)Get(Form, "btSearchDev")).PerformClick();
        });
        Assert.True(Uart.port.IsOpen);
    }

    /// <summary>The working folder of the run, where a test keeps its files.</summary>
    public static string Dir(string name)
    {
        return Form == null ? null : Path.Combine(Environment.CurrentDirectory, name);
    }

    public static UartControl Uart { get { return (UartControl)Get(Form, "uart"); } }

    static void Watch()
    {
        // Each open dialog's answer, given a moment after it shows and again while it stays open.
        Dictionary<Form, Action> answers = new Dictionary<Form, Action>();
        Dictionary<Form, DateTime> tried = new Dictionary<Form, DateTime>();
        ConcurrentQueue<Form> answered = new ConcurrentQueue<Form>();
        for (; ; )
        {
            Thread.Sleep(30);
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch { continue; }
            // A file dialog shown again is the same form: once answered, it takes the next answer.
            Form done;
            while (answered.TryDequeue(out done))
                answers.Remove(done);
            foreach (Form f in forms.Where(f => f.IsHandleCreated && f.Visible))
            {
                try
                {
                    if (answers.ContainsKey(f))
                    {
                        if ((DateTime.Now - tried[f]).TotalMilliseconds > 150)
                        {
                            tried[f] = DateTime.Now;
                            f.BeginInvoke(answers[f]);
                        }
                        continue;
                    }
                    string type = f.GetType().FullName;
                    if (type.EndsWith("MessageBoxForm"))
                    {
                        DialogResult result = Answer;
                        Messages.Add((string)Get(f, "msgbox_text"));
                        answers[f] = () => { f.DialogResult = result; f.Close(); };
                    }
                    else if (type.EndsWith("CommonDialog+DialogForm") && FileAnswers.TryDequeue(out string path))
                    {
                        // A null answer cancels the dialog.
                        bool once = false;
                        answers[f] = () =>
                        {
                            if (once)
                                return;
                            List<Control> ctls = f.Controls.Cast<Control>().ToList();
                            Control label = ctls.First(c => c.Text == "File name:");
                            ctls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path ?? "";
                            ((Button)ctls.First(c => c is Button && (path == null ? c.Text == "Cancel" : c.Text == "Save" || c.Text == "Open"))).PerformClick();
                            once = true;
                            answered.Enqueue(f);
                        };
                    }
                    else if (f is DTU_win7_debugger.DialogForm && Get(f, "inputbox") != null && InputAnswers.TryDequeue(out string input))
                    {
                        answers[f] = () =>
                        {
                            ((TextBox)Get(f, "inputbox")).Text = input;
                            ((Button)Get(f, "btOK")).PerformClick();
                        };
                    }
                    else
                    {
                        continue;
                    }
                    tried[f] = DateTime.Now;
                }
                catch (Exception)
                {
                }
            }
        }
    }

    public static void Ui(Action act)
    {
        Form.Invoke(act);
    }

    public static T Ui<T>(Func<T> f)
    {
        return (T)Form.Invoke(f);
    }

    /// <summary>
    /// The text of the next message box, once no box is open any more; null when none comes in
    /// time.
    /// </summary>
    public static string Message(int timeout = 15000)
    {
        string text;
        if (!Messages.TryTake(out text, timeout))
            return null;
        for (int i = 0; i < 200; i++)
        {
            try
            {
                if (!Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"))
                    break;
            }
            catch (InvalidOperationException)
            {
            }
            Thread.Sleep(50);
        }
        Thread.Sleep(100);
        return text;
    }

    public static void Drain()
    {
        string text;
        while (Messages.TryTake(out text)) { }
    }

    public static bool Wait(Func<bool> cond, int timeout = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeout);
        while (DateTime.Now < end)
        {
            if (Ui(cond))
                return true;
            Thread.Sleep(50);
        }
        return false;
    }

    public static object Get(object o, string name)
    {
        for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo fi = t.GetField(name, All);
            if (fi != null)
                return fi.GetValue(o is Type ? null : o);
        }
        throw new MissingFieldException(name);
    }

    public static T Get<T>(string name)
    {
        return (T)Get(Form, name);
    }

    public static object Call(object o, string name, params object[] args)
    {
        MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
        return m.Invoke(o, args);
    }

    /// <summary>A handler of the main window, run on its UI thread as a click runs it.</summary>
    public static void Click(string handler, object sender = null)
    {
        Ui(() => Call(Form, handler, sender, EventArgs.Empty));
    }

    /// <summary>The cmdBox that shows command cmd in one of the six panels.</summary>
    public static cmdBox Box(string panel, string cmd)
    {
        AT_Cmd at = Get<AT_Cmd>(panel);
        AT_Cmd.at_cmd_info[] cmds = (AT_Cmd.at_cmd_info[])Get(at, "At_Cmds");
        return ((cmdBox[])Get(at, "cmdboxs"))[Array.FindIndex(cmds, c => c.Name == cmd)];
    }

    public static string Value(ComboBox box)
    {
        return Ui(() => (box.SelectedItem as valuepair).value);
    }

    public static void Select(ComboBox box, string value)
    {
        Ui(() => new UartControl.ControlUpdate().combselectpair(box, value));
    }
}
