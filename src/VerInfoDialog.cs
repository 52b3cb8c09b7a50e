/*
 * Shows the running assembly's name and version in a fixed dialog; the OK button closes it through
 * its DialogResult.
 */
using System.Reflection;
using System.Windows.Forms;

namespace HaikuNote
{
    public partial class VerInfoDialog : Form
    {
        //***********************************************************
        // バージョン情報（アセンブリから取得）                     *
        //***********************************************************
        public VerInfoDialog()
        {
            InitializeComponent();
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            label1.Text = name.Name + "\r\nバージョン " + name.Version.ToString();
        }
    }
}
