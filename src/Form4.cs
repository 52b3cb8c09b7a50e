/*
 * Asks for a search string and hands it back through the static Program._Search, not through a
 * property of the window.
 */
using System;
using System.Windows.Forms;

namespace HaikuNote
{
    public partial class Form4 : Form
    {
        //***********************************************************
        // 検索文字列の入力（キャンセル時はnullのまま）             *
        //***********************************************************
        public Form4()
        {
            InitializeComponent();
            // Cleared here, so a window closed by Cancel or by its close box leaves null rather
            // than the previous search.
            Program._Search = null;
        }

        //***********************************************************
        // [検索]                                                   *
        //***********************************************************
        private void button1_Click(object sender, EventArgs e)
        {
            // An empty box yields an empty string, which is still distinct from the null that a
            // cancel leaves.
            Program._Search = textBox1.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
