/*
 * Shows a file in an embedded browser, with the window caption set to the file name without its
 * folder; navigation starts as soon as the window is constructed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace HaikuNote
{
    public partial class Form3 : Form
    {
        //***********************************************************
        // ＨＴＭＬファイルの表示                                   *
        //***********************************************************
        public Form3(string filename)
        {
            InitializeComponent();
            this.Text = Path.GetFileName(filename);
            webBrowser1.Navigate(filename);
        }
    }
}
