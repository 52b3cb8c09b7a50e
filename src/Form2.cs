/*
 * Builds an entry window with one row per column of the first table in Program.Dx: a label with
 * the column name and a text box, matched to the column by index. When the index is negative the
 * boxes start empty and OK appends a new DataRow built from them. Otherwise the boxes are filled
 * from Program.dRow_x, and OK writes them back into that grid row and commits the edit. The caller
 * must set Program.dRow_x before showing the window in edit mode, and the grid's cells must line
 * up with the table's columns by position.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace HaikuNote
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Only the sign is read here; the row being edited is always taken from Program.dRow_x.
        /// </summary>
        private int _index;     // -1:新規、0以上:修正するグリッドの行
        /// <summary>
        /// Filled in Form2_Load and read on OK; box i stands for column i and for cell i.
        /// </summary>
        private TextBox[] _boxes;

        //***********************************************************
        // 新規／修正 入力画面                                      *
        //***********************************************************
        public Form2(string mode, int index)
        {
            InitializeComponent();
            // The caption is whatever mode string the caller passes.
            this.Text = mode;
            _index = index;
        }

        //***********************************************************
        // 列ごとに項目名と入力欄を並べる                           *
        //***********************************************************
        private void Form2_Load(object sender, EventArgs e)
        {
            // 新規の時は選択行が無いこともあるので、項目はデータテーブルから取る
            DataColumnCollection columns = Program.Dx.Tables[0].Columns;
            // For example, a 15-column table gives 15 boxes and 16 layout rows.
            _boxes = new TextBox[columns.Count];
            // 最後の空き行が余白を受け持ち、項目は上から詰めて並ぶ
            tableLayoutPanel1.RowCount = columns.Count + 1;
            for (int i = 0; i < columns.Count; i++)
            {
                Label label = new Label();
                label.Text = columns[i].ColumnName;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                _boxes[i] = new TextBox();
                _boxes[i].Dock = DockStyle.Fill;
                // 修正の時は選択行の値を表示する
                if (_index >= 0)
                {
                    _boxes[i].Text = Program.dRow_x.Cells[i].Value.ToString();
                }
                // Column 0 of the layout is a fixed 100 px wide and holds the label; column 1
                // takes the remaining width and holds the box.
                tableLayoutPanel1.Controls.Add(label, 0, i);
                tableLayoutPanel1.Controls.Add(_boxes[i], 1, i);
            }
        }

        //***********************************************************
        // [OK] 入力内容をデータに書き込む                          *
        //***********************************************************
        private void button1_Click(object sender, EventArgs e)
        {
            if (_index < 0)
            {
                // 新規：データテーブルに行を追加
                DataRow row = Program.Dx.Tables[0].NewRow();
                for (int i = 0; i < _boxes.Length; i++)
                {
                    // Empty boxes store empty strings, so a new row has no unset fields.
                    row[i] = _boxes[i].Text;
                }
                Program.Dx.Tables[0].Rows.Add(row);
            }
            else
            {
                // 修正：選択行に書き戻す
                for (int i = 0; i < _boxes.Length; i++)
                {
                    // Writing through the cells, rather than the table, keeps the grid and its
                    // bound row in step.
                    Program.dRow_x.Cells[i].Value = _boxes[i].Text;
                }
                // 書き戻した値を行に確定する（変更ありとなる）
                ((DataRowView)Program.dRow_x.DataBoundItem).EndEdit();
            }
            // On a modal window this closes it and returns OK to the caller. Cancel needs no
            // handler because that button carries DialogResult.Cancel.
            this.DialogResult = DialogResult.OK;
        }
    }
}
