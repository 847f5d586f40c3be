/*
 * Starts the viewer window and, if a command-line argument is given, opens it as a folder before
 * the message loop runs, the same way the menu does; any further arguments are ignored.
 */
using System;
using System.Windows.Forms;

namespace CHPTeamViewer
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain form = new FormMain();
            // フォルダが渡された(ドロップされた)ときはメニューと同じように開く.
            if (args.Length > 0)
            {
                form.OpenFolder(args[0]);
            }
            Application.Run(form);
        }
    }
}
