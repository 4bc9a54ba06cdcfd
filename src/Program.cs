/*
 * Starts the application with MainForm, after hooking AssemblyResolve so that assemblies the
 * runtime cannot find are loaded from DLLs embedded as resources in this executable.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;


namespace DTU_win7_debugger
{
    static class Program
    {
        static ResolveEventHandler embeddedAssemblyResolve = delegate(object sender, ResolveEventArgs args)
        { 
            string dllName = "DTU_win7_debugger." + new AssemblyName(args.Name).Name + ".dll"; 
            Assembly executingAssembly = Assembly.GetExecutingAssembly(); 
            using (Stream assemblyStream = executingAssembly.GetManifestResourceStream(dllName)) 
            { 
                if (assemblyStream == null)
                    return null;
                byte[] data = new byte[assemblyStream.Length]; 
                assemblyStream.Read(data, 0, data.Length);
                return Assembly.Load(data); 
            } 
        };
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(embeddedAssemblyResolve);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }



    }
}
