using System;
using System.Windows.Forms;

namespace SeisView
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。A SEG-Y file named on the command line opens in the viewer.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new FormSeisView();
            if (args.Length > 0) form.OpenSegy(args[0]);
            Application.Run(form);
        }
    }
}
