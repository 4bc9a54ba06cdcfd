/*
 * Extends the MainForm partial class with a settable event-handler delegate property.
 */
using System;
using System.Net.Json;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Policy;
using System.Drawing.Text;
using System.IO.Ports;

namespace DTU_win7_debugger
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// As an auto-property it is null until assigned, so invoking it unset throws
		/// NullReferenceException.
		/// </summary>
		public System.EventHandler FormTopMost_Click { get; set; }
	}
}
