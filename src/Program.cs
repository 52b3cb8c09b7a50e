/*
 * Holds the state that the windows share as static fields: the data set, the grid row handed to
 * the entry window, and the search string. It also holds a yes/no prompt helper and the entry
 * point, which runs Form1 until that window closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace HaikuNote
{
    static class Program
    {
        //***********************************************************
        // 共有データ                                               *
        //***********************************************************
        public static DataSet Dx = new DataSet();   // 俳句・短歌データ
        /// <summary>
        /// Must point at the row to edit before Form2 is shown with a non-negative index; Form2
        /// reads and writes its cells by column position.
        /// </summary>
        public static DataGridViewRow dRow_x;       // Form2に渡す選択行
        public static string _Search;                // Form4の検索文字列（キャンセル時はnull）

        //***********************************************************
        // はい／いいえの確認表示                                   *
        //***********************************************************
        public static bool mBox2(string msg)
        {
            // Returns true only when Yes is pressed.
            return MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        //***********************************************************
        // アプリケーションのメイン エントリ ポイント               *
        //***********************************************************
        [STAThread]
        static void Main()
        {
            // These calls must come before any window is created; Application.Run then blocks
            // until Form1 closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
