/*
 * Builds a panel of cmdBox editors for the AT commands whose class_f contains this control's
 * class_f, and drives a serial device with them through send and receive delegates supplied by the
 * caller. Construction creates and stacks the boxes. A 100 ms timer then re-lays them out whenever
 * shift or an f_show flag changes, and hooks up the select-all controls once they are assigned.
 * The query, set and execute routines send AT+Name=?, AT+Name=... or AT+Name, check the reply
 * returned by rxLine, and copy parsed values into or out of the boxes. The save routines turn box
 * values into AT+Name=... lines, and ParaLoadToBox parses such a line back into the boxes using
 * the reply parser's field rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DTU_win7_debugger
{
	/// <summary>
	/// The per-command arrays (cmdboxs, f_show, tf_show) are indexed in step with At_Cmds. An entry
	/// belongs to this control when its class_f contains class_f as a substring. For any other
	/// entry cmdboxs holds null, so every loop checks membership before touching a box.
	/// </summary>
	public class AT_Cmd : UserControl
	{
		public delegate int UartTxString(string str);

		public delegate void UartTxBytes(byte[] bytes, int cnt);

		/// <summary>
		/// Callers treat the returned text as successful when it contains the first entry of the
		/// expected-response array they pass in.
		/// </summary>
		public delegate string UartRxLine(string[] endflg, int timeout);

		public delegate byte[] UartRxBytes(byte[] bytes, int cnt);

		/// <summary>
		/// Describes one AT command. funs holds the substrings inq, set and exe that enable each
		/// operation, and paratype gives each parameter's kind: str, sel, val or hex. For sel, para
		/// holds the choice list, whose entries are label,value pairs. The shouldRsp and outtime
		/// fields are handed to rxLine for each operation.
		/// </summary>
		public struct at_cmd_info
		{
			/// <summary>
			/// Called with the parsed values after a successful query; its return value is ignored
			/// here.
			/// </summary>
			public delegate object inq_cb_t(string[] sender);

			public string Name;

			public string funs;

			public string[] paraNames;

			public string[][] para;

			public string[] paratype;

			/// <summary>
			/// Matched with IndexOf, so a command joins every control whose class_f is a substring
			/// of this value.
			/// </summary>
			public string class_f;

			public string Introduction;

			public string[] shouldRsp_inq;

			public string[] shouldRsp_set;

			public string[] shouldRsp_exe;

			public int outtime_inq;

			public int outtime_set;

			public int outtime_exe;

			public string[] defaultPara;

			public inq_cb_t inq_cb;

			/// <summary>
			/// Read only by getBoxDefShowState; f_show still starts true for every command
			/// regardless of this flag.
			/// </summary>
			public bool show_f;

			/// <summary>
			/// When false, the Net save routines skip the command and show a message box instead.
			/// </summary>
			public bool iotcfg_f;

			public at_cmd_info(string _Name, string _funs, string[] _paraNames, string[] _paratype, string _class_f, string _Introduction, string[] _shouldRsp_inq, string[] _shouldRsp_set, string[] _shouldRsp_exe, int _outtime_inq, int _outtime_set, int _outtime_exe, string[][] _para, string[] _defaultPara, inq_cb_t _inq_cb = null, bool _show_f = true, bool _iotcfg_f = true)
			{
				Name = _Name;
				funs = _funs;
				paraNames = _paraNames;
				para = _para;
				paratype = _paratype;
				class_f = _class_f;
				Introduction = _Introduction;
				shouldRsp_inq = _shouldRsp_inq;
				shouldRsp_set = _shouldRsp_set;
				shouldRsp_exe = _shouldRsp_exe;
				outtime_inq = _outtime_inq;
				outtime_set = _outtime_set;
				outtime_exe = _outtime_exe;
				defaultPara = _defaultPara;
				inq_cb = _inq_cb;
				show_f = _show_f;
				iotcfg_f = _iotcfg_f;
			}
		}

		/// <summary>
		/// Horizontal margin in pixels on each side of every box. It can be changed from outside,
		/// and the timer applies a new value within one tick.
		/// </summary>
		public int shift = 10;

		/// <summary>
		/// Last applied shift; the timer compares it with shift to detect a change.
		/// </summary>
		private int t_shift = 10;

		/// <summary>
		/// Every change to control text, selection, scrollbars, progress or dialog closing in this
		/// class goes through this helper, including calls from the worker threads.
		/// </summary>
		private UartControl.ControlUpdate update = new UartControl.ControlUpdate();

		public UartTxBytes txBytes;

		public UartTxString txString;

		public UartRxLine rxLine;

		private at_cmd_info[] At_Cmds;

		public string class_f;

		private cmdBox[] cmdboxs;

		/// <summary>
		/// Requested visibility per command, written by cmdBoxShow and cmdBoxUnShow. tf_show is the
		/// copy last laid out, so the timer re-lays out when the two differ.
		/// </summary>
		public bool[] f_show;

		private bool[] tf_show;

		/// <summary>
		/// Counted once in defaultInit; sizes the arrays returned by getClassCmdNames and
		/// getClassCmdIntroductions.
		/// </summary>
		public int nuClassCmds = 0;

		/// <summary>
		/// Assigned from outside after construction. The timer attaches its handler the first time
		/// it sees a non-null value, and chkSelectAll_null records that, so the handler is attached
		/// only once.
		/// </summary>
		public CheckBox chkSelectAll;

		private bool chkSelectAll_null = true;

		/// <summary>
		/// Handled the same way as chkSelectAll, tracked by btunSelectAll_null.
		/// </summary>
		public Button btUnSelectAll;

		private bool btunSelectAll_null = true;

		/// <summary>
		/// Accumulates failure lines across AllParas_Inq calls; nothing in this class clears it.
		/// </summary>
		public string err_AllParas = "";

		private IContainer components = null;

		/// <summary>
		/// Restacks the shown boxes from y=5 with a 2 px gap, hides unshown ones, then sets Height
		/// to end 2 px below the last shown box. For example, two shown boxes 30 px high land at
		/// y=5 and y=37, and Height becomes 69. With nothing shown, Height is left unchanged.
		/// </summary>
		private void this_sizeChanged(object sender, EventArgs e)
		{
			int offset = 5;
			int l = -1;
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0)
				{
					if (!f_show[i])
					{
						cmdboxs[i].Visible = false;
						continue;
					}
					l = i;
					cmdboxs[i].Visible = true;
					cmdboxs[i].Location = new Point(shift, offset);
					cmdboxs[i].Width = Width - shift * 2;
					offset += cmdboxs[i].Height + 2;
				}
			}
			if (l >= 0)
			{
				Height = cmdboxs[l].Location.Y + cmdboxs[l].Height + 2;
			}
		}

		/// <summary>
		/// Only checking acts. Unchecking leaves the individual boxes alone, so
		/// cmdboxs_selectChanged can clear this tick without deselecting everything.
		/// </summary>
		private void chkSelectAll_selectChanged(object sender, EventArgs e)
		{
			if (chkSelectAll.Checked)
			{
				seleteAll();
			}
		}

		/// <summary>
		/// Clearing any single box also clears the select-all tick, so the tick does not stay
		/// checked while a box is unselected.
		/// </summary>
		private void cmdboxs_selectChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			if (!checkBox.Checked && chkSelectAll != null)
			{
				chkSelectAll.Checked = false;
			}
		}

		/// <summary>
		/// Creates one cmdBox per command of this class, fills it from defaultPara and stacks it
		/// the same way this_sizeChanged does. It needs At_Cmds and class_f already set and must
		/// run only once, because it allocates the arrays and increments nuClassCmds.
		/// </summary>
		private void defaultInit()
		{
			int height = 5;
			int last = -1;
			cmdboxs = new cmdBox[At_Cmds.Length];
			f_show = new bool[At_Cmds.Length];
			tf_show = new bool[At_Cmds.Length];
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				f_show[i] = true;
				tf_show[i] = true;
				if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
				{
					cmdboxs[i] = null;
					continue;
				}
				nuClassCmds++;
				last = i;
				cmdboxs[i] = new cmdBox(At_Cmds[i].Introduction, At_Cmds[i].funs, At_Cmds[i].paraNames, At_Cmds[i].paratype, At_Cmds[i].para);
				cmdboxs[i].Parent = this;
				cmdboxs[i].Location = new Point(shift, height);
				cmdboxs[i].Width = Width - shift * 2;
				cmdboxs[i].cmdBoxValueInit(At_Cmds[i].defaultPara);
				cmdboxs[i].select.CheckedChanged += cmdboxs_selectChanged;
				height += cmdboxs[i].Height + 2;
			}
			if (last >= 0)
			{
				Height = cmdboxs[last].Location.Y + cmdboxs[last].Height + 2;
			}
			// From here on, layout is handled by this_sizeChanged, which reads the arrays built
			// above.
			SizeChanged += this_sizeChanged;
		}

		/// <summary>
		/// Polling is used because shift, f_show, chkSelectAll and btUnSelectAll are public fields
		/// that raise no change events.
		/// </summary>
		private void shift_changed_tmr_cb(object sender, EventArgs e)
		{
			if (shift != t_shift)
			{
				t_shift = shift;
				this_sizeChanged(sender, e);
			}
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
				{
					cmdboxs[i] = null;
				}
				else if (tf_show[i] != f_show[i])
				{
					tf_show[i] = f_show[i];
					this_sizeChanged(sender, e);
				}
			}
			// These handlers can only be attached after the owner has assigned the controls, which
			// may happen after construction.
			if (chkSelectAll != null && chkSelectAll_null)
			{
				chkSelectAll.CheckedChanged += chkSelectAll_selectChanged;
				chkSelectAll_null = false;
			}
			if (btUnSelectAll != null && btunSelectAll_null)
			{
				btUnSelectAll.Click += btUnSelectAll_Click;
				btunSelectAll_null = false;
			}
		}

		private void btUnSelectAll_Click(object sender, EventArgs e)
		{
			unSeleteAll();
		}

		/// <summary>
		/// At_Cmds and class_f must be set before defaultInit, which reads both of them.
		/// </summary>
		public AT_Cmd(at_cmd_info[] cmds, UartTxBytes tb_cb, UartTxString ts_cb, UartRxLine rl_cb, string _class_f)
		{
			InitializeComponent();
			At_Cmds = cmds;
			class_f = _class_f;
			defaultInit();
			txBytes = tb_cb;
			txString = ts_cb;
			rxLine = rl_cb;
			components = new Container();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer(components);
			timer.Interval = 100;
			timer.Tick += shift_changed_tmr_cb;
			timer.Start();
		}

		/// <summary>
		/// Returns the configured show_f of the first command with this name, or true for an
		/// unknown name.
		/// </summary>
		public bool getBoxDefShowState(string name)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (name == At_Cmds[i].Name)
				{
					return At_Cmds[i].show_f;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the current f_show flag. An unknown name reports true here, whereas
		/// getCmdBoxShowState reports false.
		/// </summary>
		public bool getBoxNowShowState(string name)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (name == At_Cmds[i].Name)
				{
					return f_show[i];
				}
			}
			return true;
		}

		/// <summary>
		/// Collects names in At_Cmds order, using the same class test that counted nuClassCmds.
		/// </summary>
		public string[] getClassCmdNames()
		{
			string[] names = new string[nuClassCmds];
			int n = 0;
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0)
				{
					names[n++] = At_Cmds[i].Name;
				}
			}
			return names;
		}

		/// <summary>
		/// Searches every command, not just those of this class.
		/// </summary>
		public bool isCmdInThis(string cmd)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (cmd == At_Cmds[i].Name)
				{
					return true;
				}
			}
			return false;
		}

		public string[] getClassCmdIntroductions()
		{
			string[] intros = new string[nuClassCmds];
			int n = 0;
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0)
				{
					intros[n++] = At_Cmds[i].Introduction;
				}
			}
			return intros;
		}

		/// <summary>
		/// An unknown name yields a default struct, whose reference fields are null and whose
		/// numbers are zero.
		/// </summary>
		public at_cmd_info cmdSearch(string cmd)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].Name == cmd)
				{
					return At_Cmds[i];
				}
			}
			return default(at_cmd_info);
		}

		public bool getCmdBoxShowState(string cmd)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].Name == cmd)
				{
					return f_show[i];
				}
			}
			return false;
		}

		/// <summary>
		/// Only changes the flag for every command with this name; the timer re-lays out within one
		/// tick.
		/// </summary>
		public void cmdBoxUnShow(string cmd)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].Name == cmd)
				{
					f_show[i] = false;
				}
			}
		}

		public void cmdBoxShow(string cmd)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].Name == cmd)
				{
					f_show[i] = true;
				}
			}
		}

		/// <summary>
		/// Ticks only the boxes of this class that are currently shown.
		/// </summary>
		public void seleteAll()
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && f_show[i])
				{
					cmdboxs[i].select.Checked = true;
				}
			}
		}

		public void unSeleteAll()
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && f_show[i])
				{
					cmdboxs[i].select.Checked = false;
				}
			}
		}

		/// <summary>
		/// Sends the query, then splits the text after +Name: into one string per parameter.
		/// Returns null when the command is outside this class, the reply lacks shouldRsp_inq[0] or
		/// +Name:, or a field end is not found. Example: for paratype {val,str} and the reply
		/// +X:1,"ab"\r\n\r\nOK\r\n, the val field ends at the comma and gives 1. The last str field
		/// then ends at "\r\n\r\nOK\r\n" found at index 3, so end becomes 2 and the value is ab.
		/// </summary>
		public string[] para_Inq(at_cmd_info cmd, string atpwd)
		{
			string[] values = new string[cmd.paratype.Length];
			string rest = "";
			if (cmd.class_f.IndexOf(class_f) < 0)
			{
				return null;
			}
			// A non-empty atpwd is sent directly in front of AT+, with no separator.
			if (atpwd == null || atpwd == "")
			{
				txString("AT+" + cmd.Name + "=?\r\n");
			}
			else
			{
				txString(atpwd + "AT+" + cmd.Name + "=?\r\n");
			}
			string reply = rxLine(cmd.shouldRsp_inq, cmd.outtime_inq);
			// Success is judged by the first entry of shouldRsp_inq alone.
			if (reply.IndexOf(cmd.shouldRsp_inq[0]) < 0)
			{
				return null;
			}
			if (reply.IndexOf("+" + cmd.Name + ":") >= 0)
			{
				rest = reply.Substring(reply.IndexOf("+" + cmd.Name + ":") + ("+" + cmd.Name + ":").Length);
			}
			else
			{
				return null;
			}
			for (int j = 0; j < cmd.para.Length; j++)
			{
				string next = "";
				int end = -1;
				values[j] = null;
				if (cmd.paratype[j] != "str")
				{
					// A comma ends every field except the last, which runs to the terminator even
					// if it contains commas.
					if (rest.IndexOf(",") >= 0 && j != cmd.para.Length - 1)
					{
						end = rest.IndexOf(",");
						next = rest.Substring(end + 1);
					}
					else if (rest.IndexOf("\r\n\r\nOK\r\n") >= 0)
					{
						end = rest.IndexOf("\r\n\r\nOK\r\n");
						// next keeps the terminator, so any following field can still find it.
						next = rest.Substring(end);
					}
					if (end < 0)
					{
						return null;
					}
					if (cmd.paratype[j] == "sel")
					{
						for (int k = 0; k < cmd.para[j].Length; k++)
						{
							// Each para entry is "label,value", and only the part after the first
							// comma is compared with the reply. The match must be followed by ','
							// or "\r\n", so "1" does not match "10". With no match the slot stays
							// null and the rest is not advanced.
							string value = cmd.para[j][k].Substring(cmd.para[j][k].IndexOf(",") + 1);
							if (rest.IndexOf(value) == 0 && (rest.Substring(value.Length)[0] == ',' || rest.Substring(value.Length).IndexOf("\r\n") == 0))
							{
								values[j] = value;
								rest = next;
								break;
							}
						}
					}
					// val and hex take the raw text up to end. Any other non-str type leaves the
					// slot null and does not advance rest.
					if (cmd.paratype[j] == "val" || cmd.paratype[j] == "hex")
					{
						values[j] = rest.Substring(0, end);
						rest = next;
					}
				}
				else
				{
					// Quoted fields: for "\"ab\",5" the quote-comma sits at 3, the rest starts at
					// 5, and end becomes 2, so Substring(1, 2) gives "ab" without the quotes.
					if (rest.IndexOf("\",") >= 0 && j != cmd.para.Length - 1)
					{
						end = rest.IndexOf("\",");
						next = rest.Substring(end + 2);
						end--;
					}
					else if (rest.IndexOf("\"\r\n\r\nOK\r\n") >= 0)
					{
						end = rest.IndexOf("\"\r\n\r\nOK\r\n");
						// Skipping only the closing quote leaves the terminator in place for what
						// follows.
						next = rest.Substring(end + 1);
						end--;
					}
					if (end < 0)
					{
						return null;
					}
					values[j] = rest.Substring(1, end);
					rest = next;
				}
			}
			return values;
		}

		/// <summary>
		/// Queries every checked, visible box of this class on a worker thread while a modal
		/// DialogForm shows progress. The form is built with the sum of the selected commands'
		/// outtime_inq. Errors collected by the worker are shown in one message box after the
		/// dialog closes.
		/// </summary>
		public void showCheckedParas_Inq(string atpwd)
		{
			string err = "";
			int cnt = 0;
			int tcnt = 0;
			int outtime = 0;
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && cmdboxs[i].select.Checked && cmdboxs[i].Visible)
				{
					cnt++;
					outtime += At_Cmds[i].outtime_inq;
				}
			}
			DialogForm stateform = new DialogForm(outtime);
			stateform.title.Text = "参数查询进度";
			stateform.progress.Value = 0;
			ThreadStart start = delegate
			{
				// Spins until ShowDialog has created the dialog's window, because the worker
				// starts before ShowDialog and its updates target that window.
				while (!stateform.IsHandleCreated)
				{
				}
				for (int k = 0; k < At_Cmds.Length; k++)
				{
					if (At_Cmds[k].class_f.IndexOf(class_f) < 0 || !cmdboxs[k].select.Checked || !cmdboxs[k].Visible)
					{
						continue;
					}
					update.UpdateText(stateform.stateText, "查询 " + At_Cmds[k].Name + " 中...");
					string[] values = para_Inq(At_Cmds[k], atpwd);
					if (values == null)
					{
						err = err + At_Cmds[k].Introduction + " 查询失败；\r\n";
						continue;
					}
					for (int l = 0; l < At_Cmds[k].paratype.Length; l++)
					{
						// An empty value is reported but is still written to its box below.
						if (values[l] == "")
						{
							update.UpdateText(stateform.stateText, "查询 " + At_Cmds[k].Name + " 失败！");
							err = err + At_Cmds[k].Name + "的第" + (l + 1) + "个参数查询为空；\r\n";
						}
						// A sel value picks a combo entry. Other values go into the text box, with
						// a vertical scrollbar when they span lines.
						if (cmdboxs[k].paratype[l] == "sel")
						{
							update.combselectpair(cmdboxs[k].Cpara[l], values[l]);
							continue;
						}
						if (values[l].IndexOf("\r\n") >= 0)
						{
							update.scrollBarEn(cmdboxs[k].Tpara[l], ScrollBars.Vertical);
						}
						update.UpdateText(cmdboxs[k].Tpara[l], values[l]);
					}
					if (At_Cmds[k].inq_cb != null)
					{
						At_Cmds[k].inq_cb(values);
					}
					update.UpdateText(stateform.stateText, "查询 " + At_Cmds[k].Name + " 成功！");
					tcnt++;
					// Progress is a percentage of successful queries: with cnt 4, the third
					// success shows 75.
					update.ProgressUpdate(stateform.progress, tcnt * 100 / cnt);
				}
				// Leaves the final status on screen briefly before the form is closed.
				Thread.Sleep(500);
				update.FormClose(stateform);
			};
			Thread th = new Thread(start);
			stateform.bfclose_cb = delegate
			{
				// A progress value of 0 means no query has succeeded yet, and this is recorded as
				// no response.
				if (stateform.progress.Value == 0)
				{
					err += "无响应\r\n";
				}
				th.Abort();
				Thread.Sleep(100);
			};
			// As a background thread, the worker does not keep the process alive.
			th.IsBackground = true;
			th.Start();
			stateform.ShowDialog();
			if (err != "")
			{
				err += "如有疑问可以查看串口接收日志！";
				MessageBox.Show(err, "查询提示");
			}
		}

		/// <summary>
		/// Queries every command of this class whose funs contains inq, regardless of selection or
		/// visibility, and reports into the caller's dialog. tcnt and cnt come from the caller, and
		/// the updated tcnt is returned, so the percentage carries on across calls on several
		/// controls. Failures go to err_AllParas rather than a message box.
		/// </summary>
		public int AllParas_Inq(DialogForm stateform, int tcnt, int cnt, string atpwd)
		{
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && At_Cmds[i].funs.IndexOf("inq") >= 0)
				{
					update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 中...");
					string[] values = para_Inq(At_Cmds[i], atpwd);
					if (values == null)
					{
						update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 失败！");
						err_AllParas = err_AllParas + At_Cmds[i].Introduction + " 查询失败；\r\n";
						continue;
					}
					for (int j = 0; j < At_Cmds[i].paratype.Length; j++)
					{
						if (values[j] == "")
						{
							err_AllParas = err_AllParas + At_Cmds[i].Name + "的第" + (j + 1) + "个参数查询为空；\r\n";
						}
						if (cmdboxs[i].paratype[j] == "sel")
						{
							update.combselectpair(cmdboxs[i].Cpara[j], values[j]);
							continue;
						}
						if (values[j].IndexOf("\r\n") >= 0)
						{
							update.scrollBarEn(cmdboxs[i].Tpara[j], ScrollBars.Vertical);
						}
						update.UpdateText(cmdboxs[i].Tpara[j], values[j]);
					}
					if (At_Cmds[i].inq_cb != null)
					{
						At_Cmds[i].inq_cb(values);
					}
					update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 成功！");
					tcnt++;
					update.ProgressUpdate(stateform.progress, tcnt * 100 / cnt);
				}
			}
			return tcnt;
		}

		/// <summary>
		/// Builds AT+Name=p1,p2...\r\n, with str values in quotes and the others sent as typed, and
		/// succeeds when the reply contains shouldRsp_set[0]. Example: paratype {str,val} with
		/// values ab and 5 sends AT+Name="ab",5\r\n. paras needs one entry per paratype.
		/// </summary>
		public bool para_Set(at_cmd_info cmd, string[] paras, string atpwd)
		{
			string text;
			if (atpwd == null || atpwd == "")
			{
				text = "AT+" + cmd.Name + "=";
			}
			else
			{
				text = atpwd + "AT+" + cmd.Name + "=";
			}
			for (int i = 0; i < cmd.paratype.Length; i++)
			{
				if (cmd.paratype[i] == "str")
				{
					text = text + "\"" + paras[i] + "\"";
				}
				else
				{
					text += paras[i];
				}
				if (i == cmd.paratype.Length - 1)
				{
					text += "\r\n";
				}
				else
				{
					text += ",";
				}
			}
			txString(text);
			text = rxLine(cmd.shouldRsp_set, cmd.outtime_set);
			return text.IndexOf(cmd.shouldRsp_set[0]) >= 0;
		}

		public void showCheckedParas_Set(string atpwd)
		{
			int outtime = 0;
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && cmdboxs[i].select.Checked && cmdboxs[i].Visible)
				{
					outtime += At_Cmds[i].outtime_set;
				}
			}
			DialogForm stateform = new DialogForm(outtime);
			stateform.title.Text = "参数查询进度";
			stateform.progress.Value = 0;
			string err = "";
			int cnt = 0;
			int tcnt = 0;
			// Reads the box values here on the UI thread, so the worker only sends the captured
			// strings. Rows for unselected commands stay null, and the worker skips those same
			// indices.
			string[][] parasStr = new string[At_Cmds.Length][];
			for (int j = 0; j < At_Cmds.Length; j++)
			{
				if (At_Cmds[j].class_f.IndexOf(class_f) < 0 || !cmdboxs[j].select.Checked || !cmdboxs[j].Visible)
				{
					continue;
				}
				parasStr[j] = new string[At_Cmds[j].paraNames.Length];
				for (int k = 0; k < At_Cmds[j].paraNames.Length; k++)
				{
					if (At_Cmds[j].paratype[k] == "sel")
					{
						// For sel, the selected valuepair supplies the protocol value rather than
						// the combo's display text.
						parasStr[j][k] = (cmdboxs[j].Cpara[k].SelectedItem as valuepair).value;
					}
					else
					{
						parasStr[j][k] = cmdboxs[j].Tpara[k].Text;
					}
				}
				cnt++;
			}
			ThreadStart start = delegate
			{
				while (!stateform.IsHandleCreated)
				{
				}
				for (int m = 0; m < At_Cmds.Length; m++)
				{
					// Beyond the selection test, the worker sends only commands whose funs
					// contains set.
					if (At_Cmds[m].class_f.IndexOf(class_f) >= 0 && cmdboxs[m].select.Checked && cmdboxs[m].Visible && At_Cmds[m].funs.IndexOf("set") >= 0)
					{
						update.UpdateText(stateform.stateText, "设置 " + At_Cmds[m].Name + " 中...");
						if (!para_Set(At_Cmds[m], parasStr[m], atpwd))
						{
							update.UpdateText(stateform.stateText, "设置 " + At_Cmds[m].Name + " 失败！");
							err = err + At_Cmds[m].Introduction + " 设置失败；\r\n";
						}
						else
						{
							update.UpdateText(stateform.stateText, "设置 " + At_Cmds[m].Name + " 成功！");
							tcnt++;
							update.ProgressUpdate(stateform.progress, tcnt * 100 / cnt);
						}
					}
				}
				Thread.Sleep(1000);
				update.FormClose(stateform);
			};
			Thread th = new Thread(start);
			stateform.bfclose_cb = delegate
			{
				if (stateform.progress.Value == 0)
				{
					err += "无响应\r\n";
				}
				th.Abort();
				Thread.Sleep(100);
			};
			th.Start();
			stateform.ShowDialog();
			if (err != "")
			{
				err += "如有疑问可以查看串口接收日志！";
				MessageBox.Show(err, "设置失败提示");
			}
		}

		/// <summary>
		/// Sends AT+Name\r\n without the atpwd prefix. Returns false without sending anything when
		/// funs lacks exe.
		/// </summary>
		public bool cmd_Exe(at_cmd_info cmd)
		{
			string text = "AT+" + cmd.Name + "\r\n";
			if (cmd.funs.IndexOf("exe") < 0)
			{
				return false;
			}
			txString(text);
			text = rxLine(cmd.shouldRsp_exe, cmd.outtime_exe);
			return text.IndexOf(cmd.shouldRsp_exe[0]) >= 0;
		}

		/// <summary>
		/// Runs synchronously on the calling thread with no progress dialog. Because of
		/// short-circuit evaluation, cmd_Exe runs only when all the preceding tests pass.
		/// </summary>
		public void showCheckedParas_Exe()
		{
			string err = "";
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && cmdboxs[i].select.Checked && cmdboxs[i].Visible && cmdboxs[i].funs.IndexOf("exe") >= 0 && !cmd_Exe(At_Cmds[i]))
				{
					err = err + At_Cmds[i].Introduction + " 执行失败；\r\n";
				}
			}
			if (err != "")
			{
				err += "如有疑问可以查看串口接收日志！";
				MessageBox.Show(err, "执行失败提示");
			}
		}

		/// <summary>
		/// Concatenates one AT+Name=... line for each settable command of this class, ignoring
		/// selection and visibility. The format is the one para_Set sends, minus atpwd, and
		/// ParaLoadToBox can read these lines back.
		/// </summary>
		public string AllParasSave()
		{
			string text = "";
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && At_Cmds[i].funs.IndexOf("set") >= 0)
				{
					text = text + "AT+" + At_Cmds[i].Name + "=";
					for (int j = 0; j < At_Cmds[i].paraNames.Length; j++)
					{
						if (At_Cmds[i].paratype[j] == "sel")
						{
							text += (cmdboxs[i].Cpara[j].SelectedItem as valuepair).value;
						}
						else if (At_Cmds[i].paratype[j] == "str")
						{
							text = text + "\"" + cmdboxs[i].Tpara[j].Text + "\"";
						}
						else
						{
							text += cmdboxs[i].Tpara[j].Text;
						}
						if (j == At_Cmds[i].paraNames.Length - 1)
						{
							text += "\r\n";
						}
						else
						{
							text += ",";
						}
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Returns the lines as a list. Unlike AllParasSave, it writes the combo's display Text for
		/// sel parameters. Commands with iotcfg_f false are skipped after one message box each.
		/// </summary>
		public List<string> AllParasSaveNet()
		{
			List<string> list = new List<string>();
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) < 0 || At_Cmds[i].funs.IndexOf("set") < 0)
				{
					continue;
				}
				if (!At_Cmds[i].iotcfg_f)
				{
					MessageBox.Show(At_Cmds[i].Introduction + " " + At_Cmds[i].Name + " 不支持网络配置！");
					continue;
				}
				string text = "AT+" + At_Cmds[i].Name + "=";
				for (int j = 0; j < At_Cmds[i].paraNames.Length; j++)
				{
					if (At_Cmds[i].paratype[j] == "sel")
					{
						text += cmdboxs[i].Cpara[j].Text;
					}
					else if (At_Cmds[i].paratype[j] == "str")
					{
						text = text + "\"" + cmdboxs[i].Tpara[j].Text + "\"";
					}
					else
					{
						text += cmdboxs[i].Tpara[j].Text;
					}
					if (j == At_Cmds[i].paraNames.Length - 1)
					{
						text += "\r\n";
					}
					else
					{
						text += ",";
					}
				}
				list.Add(text);
			}
			return list;
		}

		/// <summary>
		/// Same format as AllParasSave, but limited to checked boxes whose f_show is true.
		/// </summary>
		public string AllCheckedParasSave()
		{
			string text = "";
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) >= 0 && cmdboxs[i].select.Checked && At_Cmds[i].funs.IndexOf("set") >= 0 && f_show[i])
				{
					text = text + "AT+" + At_Cmds[i].Name + "=";
					for (int j = 0; j < At_Cmds[i].paraNames.Length; j++)
					{
						if (At_Cmds[i].paratype[j] == "sel")
						{
							text += (cmdboxs[i].Cpara[j].SelectedItem as valuepair).value;
						}
						else if (At_Cmds[i].paratype[j] == "str")
						{
							text = text + "\"" + cmdboxs[i].Tpara[j].Text + "\"";
						}
						else
						{
							text += cmdboxs[i].Tpara[j].Text;
						}
						if (j == At_Cmds[i].paraNames.Length - 1)
						{
							text += "\r\n";
						}
						else
						{
							text += ",";
						}
					}
				}
			}
			return text;
		}

		/// <summary>
		/// For a checked command, the iotcfg_f message appears even when f_show is false, because
		/// the iotcfg_f test comes before the f_show test.
		/// </summary>
		public List<string> AllCheckedParasSaveNet()
		{
			List<string> list = new List<string>();
			for (int i = 0; i < At_Cmds.Length; i++)
			{
				if (At_Cmds[i].class_f.IndexOf(class_f) < 0 || !cmdboxs[i].select.Checked || At_Cmds[i].funs.IndexOf("set") < 0)
				{
					continue;
				}
				if (!At_Cmds[i].iotcfg_f)
				{
					MessageBox.Show(At_Cmds[i].Introduction + " " + At_Cmds[i].Name + " 不支持网络配置！");
				}
				else
				{
					if (!f_show[i])
					{
						continue;
					}
					string text = "AT+" + At_Cmds[i].Name + "=";
					for (int j = 0; j < At_Cmds[i].paraNames.Length; j++)
					{
						if (At_Cmds[i].paratype[j] == "sel")
						{
							text += cmdboxs[i].Cpara[j].Text;
						}
						else if (At_Cmds[i].paratype[j] == "str")
						{
							text = text + "\"" + cmdboxs[i].Tpara[j].Text + "\"";
						}
						else
						{
							text += cmdboxs[i].Tpara[j].Text;
						}
						if (j == At_Cmds[i].paraNames.Length - 1)
						{
							text += "\r\n";
						}
						else
						{
							text += ",";
						}
					}
					list.Add(text);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns formetERR when cmdstr does not start with AT+, ERR when no command of this class
		/// matches, OK after filling the matching boxes, and null when a field cannot be split.
		/// Appending \r\nOK\r\n means a line that still ends in \r\n, as the save routines write
		/// it, ends in the \r\n\r\nOK\r\n terminator the field parser expects.
		/// </summary>
		public string ParaLoadToBox(string cmdstr)
		{
			string result = "ERR";
			if (cmdstr.IndexOf("AT+") == 0)
			{
				for (int i = 0; i < At_Cmds.Length; i++)
				{
					// Requiring = right after the name keeps AT+AB= from matching a command named
					// A.
					if (At_Cmds[i].class_f.IndexOf(class_f) < 0 || cmdstr.IndexOf("AT+" + At_Cmds[i].Name + "=") != 0)
					{
						continue;
					}
					string text = cmdstr.Substring(cmdstr.IndexOf("AT+" + At_Cmds[i].Name + "=") + ("AT+" + At_Cmds[i].Name + "=").Length);
					string[] values = new string[At_Cmds[i].paratype.Length];
					string rest = text + "\r\nOK\r\n";
					for (int j = 0; j < At_Cmds[i].para.Length; j++)
					{
						string next = "";
						int end = -1;
						values[j] = null;
						if (At_Cmds[i].paratype[j] != "str")
						{
							if (rest.IndexOf(",") >= 0 && j != At_Cmds[i].para.Length - 1)
							{
								end = rest.IndexOf(",");
								next = rest.Substring(end + 1);
							}
							else if (rest.IndexOf("\r\n\r\nOK\r\n") >= 0)
							{
								end = rest.IndexOf("\r\n\r\nOK\r\n");
								next = rest.Substring(end);
							}
							if (end < 0)
							{
								return null;
							}
							if (At_Cmds[i].paratype[j] == "sel")
							{
								for (int k = 0; k < At_Cmds[i].para[j].Length; k++)
								{
									string value = At_Cmds[i].para[j][k].Substring(At_Cmds[i].para[j][k].IndexOf(",") + 1);
									// As in para_Inq, the match must be followed by ',' or "\r\n".
									if (rest.IndexOf(value) == 0 && (rest.Substring(value.Length)[0] == ',' || rest.Substring(value.Length).IndexOf("\r\n") == 0))
									{
										values[j] = value;
										rest = next;
										break;
									}
								}
							}
							if (At_Cmds[i].paratype[j] == "val" || At_Cmds[i].paratype[j] == "hex")
							{
								values[j] = rest.Substring(0, end);
								rest = next;
							}
						}
						else
						{
							if (rest.IndexOf("\",") >= 0 && j != At_Cmds[i].para.Length - 1)
							{
								end = rest.IndexOf("\",");
								next = rest.Substring(end + 2);
								end--;
							}
							else if (rest.IndexOf("\"\r\n\r\nOK\r\n") >= 0)
							{
								end = rest.IndexOf("\"\r\n\r\nOK\r\n");
								next = rest.Substring(end + 1);
								end--;
							}
							if (end < 0)
							{
								return null;
							}
							values[j] = rest.Substring(1, end);
							rest = next;
						}
					}
					for (int l = 0; l < At_Cmds[i].paratype.Length; l++)
					{
						if (cmdboxs[i].paratype[l] == "sel")
						{
							// A sel value is looked up by valuepair.value. With no match, the
							// combo keeps its current selection.
							int m;
							for (m = 0; m < cmdboxs[i].Cpara[l].Items.Count; m++)
							{
								valuepair item = cmdboxs[i].Cpara[l].Items[m] as valuepair;
								if (item.value == values[l])
								{
									break;
								}
							}
							if (m != cmdboxs[i].Cpara[l].Items.Count)
							{
								update.Updateidx(cmdboxs[i].Cpara[l], m);
							}
							continue;
						}
						if (values[l].IndexOf("\r\n") >= 0)
						{
							update.scrollBarEn(cmdboxs[i].Tpara[l], ScrollBars.Vertical);
						}
						update.UpdateText(cmdboxs[i].Tpara[l], values[l]);
					}
					result = "OK";
				}
			}
			else
			{
				result = "formetERR";
			}
			return result;
		}

		/// <summary>
		/// Disposing components also disposes the polling timer created in the constructor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets only the design-time size; defaultInit replaces Height to fit the boxes whenever it
		/// creates any.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AT_Cmd";
			this.Size = new System.Drawing.Size(389, 203);
			ResumeLayout(false);
		}
	}
}
