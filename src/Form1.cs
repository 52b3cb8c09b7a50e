/*
 * Main window of the note program: it finds or creates a HaikuNote folder under the user's
 * Personal folder, copies the help page and GIF images there, makes sure a CSV data file exists,
 * then loads a CSV the user picks into a DataSet bound to the grid. The loaded DataSet lives in
 * Program.Dx and is replaced, not merged, on every successful read. Toolbar handlers save it back
 * to CSV, delete or edit rows through Form2, highlight search hits, and write HTML lists, tanzaku
 * and shikishi pages that Form3 is opened with. Closing asks to save when the DataSet has changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using System.Linq;

namespace HaikuNote
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Replaced in Form1_Load by the folder from DataFile_FolderGet; every use appends a file
        /// name directly, so the value must end with a backslash.
        /// </summary>
        private string _Datadir = @"c:\windows\temp\";
        /// <summary>
        /// Path of the CSV chosen at startup; only Form1_Load sets it, and later opens and saves
        /// pick their own files through dialogs.
        /// </summary>
        private string DataFile = "";
        //***********************************************************
        // Form1 Private Part                                       *
        //***********************************************************
        public Form1()
        {
            // Builds the toolbar and grid and wires the Click, Load, FormClosing and grid events
            // to the handlers below.
            InitializeComponent();
        }

        //***********************************************************
        // ロード＆ここから開始                                     *
        //***********************************************************
        private void Form1_Load(object sender, EventArgs e)
        {
            // 機能の設定
            dataGridView1.AllowUserToResizeColumns = false;
            // Users cannot resize or edit cells in place, so AutoSize_GridView is the only thing
            // that sizes columns and rows.
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            // Row headers are hidden, so the grid shows only the CSV columns.
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.LavenderBlush;
            // With whole-row selection, clicking any cell selects its row, and Get_SelectedRow
            // reads that row from the current cell.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // アプリケーションフォルダの取得
            _Datadir = DataFile_FolderGet();
            // An empty string means the user refused to create the folder or an exception
            // occurred; without the folder no later path can be built.
            if (_Datadir == "")
            {
                MessageBox.Show("データフォルダーの取得に失敗しました。", this.Text);
                // Close is called inside Load, so the return is needed to stop the remaining
                // startup steps from running with an empty folder.
                Close();
                return;
            }

            // 資材ファイルの複写
            Copy_ImageData();     // 画像コンテンツのコピー
            // Both copies report their own failures in a message box; their results are ignored,
            // so startup continues without the help page or images.
            Copy_TextData();      // HTMLファイルのコピー

            // データファイルのオープン
            DataFile = _Datadir + @"haikunote.csv";
            // The default file is checked, and created with a header and sample row if the user
            // agrees, before the picker opens; declining creation closes the program.
            if (DataFile_CheckOrCreate(DataFile) == false)
            {
                MessageBox.Show("データファイルのオープンに失敗しました。\r\n" + DataFile, this.Text);
                Close();
                return;
            }

            // CSVファイルを開く
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The picker starts in the data folder with the default file preselected, but any CSV
            // may be chosen.
            fileDialog.Title = "HaikuNoteデータファイルの選択";
            fileDialog.InitialDirectory = _Datadir;
            fileDialog.Filter = "CSVファイル(*.CSV)|*.CSV";
            fileDialog.FileName = "haikunote.csv";
            // On OK the chosen path replaces DataFile, which may differ from the default file
            // checked above.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                DataFile = fileDialog.FileName;
                fileDialog.Dispose();
            }
            else
            {
                // Cancelling the picker ends the program, so a session always starts with a file
                // chosen.
                MessageBox.Show("データファイルの選択がキャンセルされました。", this.Text);
                fileDialog.Dispose();
                Close();
                return;
            }
            // 初期化処理
            Program.Dx = fromCSVfile(DataFile, Program.Dx);
            // ビューグリッドの既定の見出しカラー色を設定する
            dataGridView1.EnableHeadersVisualStyles = false;
            // Columns exist only after fromCSVfile binds the table, so the header colouring must
            // follow the load; EnableHeadersVisualStyles is turned off first because otherwise the
            // custom header ForeColor is not drawn.
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridView1.Columns[i];
                column.HeaderCell.Style.ForeColor = Color.Blue;
            }
            // ステータス表示の強制更新
            dataGridView1_SelectionChanged(sender, e);

            // 全画面で表示する
            this.WindowState = FormWindowState.Maximized;
            // Brings the maximized window to the front after the startup dialogs have closed.
            this.Activate();
        }

        //***********************************************************
        // ＤＢ をＣＳＶ形式のファイルに保存する。                  *
        //***********************************************************
        private bool DataSetToCSV(DataSet dataSet, string CsvFileName)
        {
            // The whole CSV text is built in memory first, so an exception while building leaves
            // an existing file untouched; only Tables[0] is written.
            StringBuilder sb = new StringBuilder();
            System.Data.DataTable dt = dataSet.Tables[0];
            StreamWriter sw = null;
            bool retFlag = true;

            try
            {
                //カラム名(ヘッダー)の取得・追加
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    // A comma goes before every column except the first, so three columns give
                    // "a","b","c".
                    if (dt.Columns.IndexOf(col) != 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append("\"");
                    // Quotes inside a name are doubled, so a"b is written as "a""b".
                    sb.Append(col.ColumnName.Replace("\"", "\"\""));
                    sb.Append("\"");
                }
                sb.Append("\r\n");
                //レコード（レコードセットの行数分）の行数分の分処理を呼び出し
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    System.Data.DataRow dr = dataSet.Tables[0].Rows[i];
                    // 削除した行は書かない
                    if (dr.RowState == DataRowState.Deleted) continue;
                    for (int j = 0; j < dataSet.Tables[0].Columns.Count; j++)
                    {
                        if (j != 0)
                        {
                            sb.Append(",");
                        }

                        // A DBNull value gives an empty string and its type is not in the quoted
                        // list, so it is written as an empty unquoted field.
                        string s = dr[j].ToString();
                        Type t = dr[j].GetType();
                        // Columns created by CsvToDataSet hold strings, so every non-null value
                        // read from a CSV is written quoted.
                        if (t == System.Type.GetType("System.String") ||
                            t == System.Type.GetType("System.DateTime") ||
                            t == System.Type.GetType("System.Byte") ||
                            t == System.Type.GetType("System.Char"))
                        {
                            sb.Append("\"");
                            s = s.Replace("\"", "\"\"");
                            // An empty string still produces a pair of quotes, so "" and a missing
                            // value are written differently.
                            if (s.Length > 0)
                            {
                                sb.Append(s);
                            }
                            sb.Append("\"");
                        }
                        else
                        {
                            // Double and Single values are written with the g24 format, up to 24
                            // significant digits, instead of the default ToString form.
                            if (t == System.Type.GetType("System.Double") ||
                                t == System.Type.GetType("System.Single"))
                            {
                                double x = Convert.ToDouble(dr[j]);
                                s = x.ToString("g24");
                            }
                            if (s.Length > 0)
                            {
                                sb.Append(s);
                            }
                        }
                    }
                    sb.Append("\r\n");
                    // Pumps window messages once per row so the form keeps repainting while a
                    // large table is built.
                    Application.DoEvents();
                }
                //ＣＳＶファイルを開く。 (true:追記, false:新規）
                    sw = new StreamWriter(CsvFileName, false, Encoding.GetEncoding("shift-jis"));
                    // The text goes out in one write with Shift_JIS, overwriting any existing
                    // file; CsvToDataSet reads with the same encoding, so the two must change
                    // together.
                    sw.Write(sb.ToString());
                    sw.Flush();
            }
            catch (Exception e)
            {
                // toCSVfile does not look at this return value.
                MessageBox.Show("エラーです！ → " + e.Message, "DataSetToCSV()");
                retFlag = false;
            }
            finally
            {
                //ＣＳＶファイルを閉じる。
                if (sw != null)
                { 
                    // The writer is closed whether or not the write succeeded.
                    sw.Close(); 
                }
            }
            return retFlag;
        }

        //***********************************************************
        // ＣＳＶファイルを読み込んで、dataTableに追加する。        *
        //***********************************************************
        private System.Data.DataSet CsvToDataSet(string csvFileName)
        {
            // Each read builds a new DataSet with a single table named CsvTable; columns added by
            // name only are of type string.
            System.Data.DataSet dataSet = new DataSet();
            string dataTableName = "CsvTable";
            dataSet.Tables.Add(dataTableName);
            TextFieldParser parser = null;
            try
            {
                //Microsoft.VisualBasic.FileIO.TextFieldParser
                //テキスト ファイルの選択しているフィールドを読み込むためのメソッドとプロパティが含まれています
                //注意：使用には参照設定VisualBasicを追加し、Microsoft.VisualBasic.FileIOの名前空間をインポートが必要。

                parser = new TextFieldParser(csvFileName, Encoding.GetEncoding("Shift_JIS"));
                // Fields are comma separated and may be quoted, so commas and doubled quotes
                // inside quotes are kept as data, and surrounding whitespace of fields is trimmed.
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = true;

                // Record 0 is the header; after the loop AcceptChanges marks every added row
                // Unchanged, so HasChanges stays false until the user edits.
                int recordCount = 0;
                while (!parser.EndOfData)
                {
                    // 改行/列で区切られたフィールドを読み込む
                    string[] field = parser.ReadFields();

                    // A data row with more fields than header columns throws on dataRow[i] and
                    // fails the whole read; a shorter row leaves its remaining columns DBNull.
                    if (recordCount > 0)
                    {
                        // データ行が作成
                        System.Data.DataRow dataRow = dataSet.Tables[dataTableName].NewRow();
                        for (int i = 0; i < field.Length; i++)
                        {
                            // データ行の列に値を設定
                            dataRow[i] = field[i];
                        }
                        // データ行をデータテーブルに追加
                        dataSet.Tables[dataTableName].Rows.Add(dataRow);
                    }
                    else
                    {
                        // CSVファイルの1行目はデータ項目名。
                        for (int i = 0; i < field.Length; i++)
                        {
                            // DataTableのColumns（項目名称）を設定
                            dataSet.Tables[dataTableName].Columns.Add(field[i]);
                        }
                    }
                    // 他アプリにも処理を譲る。
                    Application.DoEvents(); 
                    // Header names become column names, so a duplicate name in the header row
                    // throws on Columns.Add and the read returns null.
                    recordCount++;
                }
                // 読み込んだ行は変更なしとする
                dataSet.AcceptChanges();
            }
            catch (Exception e)
            {
                // Any parse or table error returns null, which fromCSVfile treats as a failed
                // read.
                MessageBox.Show("エラーです！ → " + e.Message, "CsvToDataSet()");
                dataSet = null;
            }
            finally
            {
                if (parser != null)
                {
                    // Closing in finally releases the file even after a parse error.
                    parser.Close();
                }
            }
            return dataSet;
        }

        //***********************************************************
        // ＤＢ から指定したＣＳＶファイルに保存する汎用的なもの。 *
        //***********************************************************
        private string toCSVfile(DataSet Ds, string tablename)
        {
            // IOファイルセレクト
            System.Windows.Forms.SaveFileDialog fd = new SaveFileDialog();
            // Stays null when the dialog is cancelled, which callers use to tell a cancel apart.
            string filename = null;
            // The tablename argument only seeds the suggested file name, e.g. HaikuNote gives
            // HaikuNote.csv.
            fd.FileName = tablename + ".csv";
            fd.InitialDirectory = _Datadir;
            fd.Filter = "CSVファイル(*.CSV)|*.CSV";
            fd.Title = "保存先のCSVファイルを選択してください";
            // RestoreDirectory returns the process current directory to its previous value after
            // the dialog, which matters because the resource files are later read by relative
            // name.
            fd.RestoreDirectory = true;

            try
            {
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // ＣＳＶファイルに出力する。
                    DataSetToCSV(Ds, fd.FileName);
                    // The chosen name is returned after DataSetToCSV returns, whatever its result.
                    filename = fd.FileName;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "toCSVfile()");
            }
            finally
            {
                // The dialog is disposed on every path, including cancel and exceptions.
                fd.Dispose();
            }
            return filename;
        }

        //***********************************************************
        // CSV を読み込んでＤＢ にする。                            *
        //***********************************************************
        private string ReadCSVfile(System.Data.DataSet Ds, string tablename)
        {
            //IOファイルセレクト
            System.Windows.Forms.OpenFileDialog fd = new OpenFileDialog();
            // Null is returned when the user cancels.
            string filename = null;
            fd.FileName = tablename + ".csv";
            fd.InitialDirectory = _Datadir;
            fd.Filter = "CSVファイル(*.CSV)|*.CSV";
            fd.Title = "読み込むCSVファイルを選択してください";
            fd.RestoreDirectory = true;

            try
            {
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // The loaded data is assigned straight to Program.Dx rather than only to Ds,
                    // so the open button always replaces the program-wide set.
                    filename = fd.FileName;
                    // ＣＳＶファイルを読み込んで
                    Program.Dx = fromCSVfile(filename, Ds);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "ReadCSVfile()");
            }
            finally
            {
                fd.Dispose();
            }
            return filename;
        }

        //****************************************************
        //　表の自動調整表示                                  *
        //****************************************************
        private void AutoSize_GridView()
        {
            // Called after every rebind, edit, add and delete so column widths and row heights
            // follow the current content, since the user cannot resize them.
            dataGridView1.AutoResizeColumns();
            dataGridView1.AutoResizeRows();
        }

        //***********************************************************
        // ＣＳＶファイルを読み込んで、dataSetに追加する。          *
        //***********************************************************
        private DataSet fromCSVfile(string CSVfilename, DataSet Dx)
        {
            // On success the old DataSet object is emptied and the caller gets the new one back,
            // so callers must store the return value; both callers assign it to Program.Dx.
            try
            {
                // ＣＳＶファイルから読み込む
                DataSet csvDs = CsvToDataSet(CSVfilename);

                // On a failed read the grid and the data keep their previous contents.
                if (csvDs != null)
                {
                    // 既存テーブルを初期化
                    Dx.Tables.Clear();
                    // After Tables.Clear any other reference to the old DataSet sees zero tables;
                    // only the returned object holds data.
                    Dx = csvDs;
                    // バインドする
                    dataGridView1.DataSource = Dx.Tables[0].DefaultView;
                    // Binding to the table's DefaultView means the grid hides rows marked Deleted
                    // and row indexes in the grid follow the view.
                    AutoSize_GridView();
                }
                // Returns the new set on success, or the untouched old set when CsvToDataSet
                // failed.
                return Dx;
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "fromCSVfile()");
                // An exception here returns null, which the callers then store in Program.Dx.
                return null;
            }
        }

        //*********************************
        // ファイル読み込み
        private void toolStripLabel5_Click(object sender, EventArgs e)
        {
            // ＣＳＶからＤＢに
            ReadCSVfile(Program.Dx, "HaikuNote");
        }
        //*********************************
        // ファイルセーブ
        private void toolStripLabel6_Click(object sender, EventArgs e)
        {
            // Saving always goes through a save dialog; the startup DataFile is only the default
            // folder, not the target.
            toCSVfile(Program.Dx, "HaikuNote");
        }

        //*********************************
        // [新規]UPDATE
        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            // データが読めていない時は項目も無いので追加しない
            if (Program.Dx.Tables.Count == 0) return;
            // The current row, which may be null in an empty grid, is handed to Form2 through the
            // shared Program.dRow_x before the dialog opens.
            Program.dRow_x = dataGridView1.CurrentRow;

            // Form2 gets the mode text and -1 as the row index, where the edit handler passes the
            // selected row.
            Form2 f2 = new Form2("新規", -1);
            f2.ShowDialog();
            f2.Dispose();

            // Runs after the modal dialog closes so sizes follow whatever Form2 changed.
            AutoSize_GridView();    // 書式を再設定する。
        }

        //*********************************
        // [修正]UPDATE
        private void toolStripLabel2_Click(object sender, EventArgs e)
        {
            // 行が無い時は修正しない
            if (dataGridView1.CurrentCell == null) return;
            // Get_SelectedRow is called twice but nothing changes the selection in between, so
            // both calls return the same index.
            Program.dRow_x = dataGridView1.Rows[Get_SelectedRow()];

            // Form2 receives the row index in grid order, which follows the bound view.
            Form2 f2 = new Form2("修正", Get_SelectedRow());
            f2.ShowDialog();
            f2.Dispose();

            AutoSize_GridView();    // 書式を再設定する。
        }

        //*********************************
        // [削除]DELETE
        private void toolStripLabel3_Click(object sender, EventArgs e)
        {
            //** レコードの削除
            try
            {
                // Any failure below, including no current cell, ends in the error message instead
                // of a crash.
                string msg;
                int pos;
                msg = "選択中のデータを削除しますか？\r\n\r\n";
                // With an empty grid CurrentCell is null and Get_SelectedRow throws, which lands
                // in the catch.
                pos = Get_SelectedRow();

                // The confirmation lists the first 11 columns, which with the default header run
                // from 句番号 to 詠み人; a table with fewer columns throws and is reported by the catch.
                for (int i = 0; i < 11; i++)
                {
                    // Header text and cell value are joined as name：value, one line per column.
                    msg += (dataGridView1.Columns[i].HeaderCell.Value).ToString();
                    msg += "：";
                    msg += (dataGridView1.Rows[pos].Cells[i].Value).ToString();
                    msg += "\r\n";
                }
                // Delete on the DataRowView marks the underlying DataRow Deleted: the view hides
                // it, DataSetToCSV skips it, and HasChanges becomes true so closing asks to save.
                if (Program.mBox2(msg) == true)
                {
                    // 選択した列を削除
                    ((DataRowView)dataGridView1.Rows[pos].DataBoundItem).Delete();
                    // Resizes after the deleted row disappears from the view.
                    AutoSize_GridView();    // 書式を再設定する。
                }
            }
            catch (Exception except)
            {
                MessageBox.Show("エラーです！ → " + except.Message, "データ削除");
                return;
            }
        }

        //*********************************
        // [検索]SEARCH
        private void toolStripLabel9_Click(object sender, EventArgs e)
        {
            // Counts matching cells, not rows: a row with hits in two columns adds 2.
            int cnt = 0;
            // Form4 reports its result through Program._Search, where null means cancel.
            Form4 f4 = new Form4();
            f4.ShowDialog();
            f4.Dispose();

            if (Program._Search == null)
            {
                // キャンセルの時
                return;
            }
            // Checks every cell of every grid row, so only rows visible in the view are searched.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    string s;
                    // DBNull values give an empty string; IndexOf uses a culture-sensitive
                    // comparison, and an empty search text matches at index 0, so every cell turns
                    // red.
                    s = dataGridView1.Rows[i].Cells[j].Value.ToString();
                    if (s.IndexOf(Program._Search) >= 0)
                    {
                        // The colour is kept in the cell's own style and stays until the next
                        // search resets it.
                        dataGridView1.Rows[i].Cells[j].Style.ForeColor = Color.Red;
                        cnt++;
                    }
                    else
                    {
                        // Non-matching cells are set back to black, which clears highlights left
                        // by an earlier search.
                        if (dataGridView1.Rows[i].Cells[j].Style.ForeColor != Color.Black)
                        {
                            dataGridView1.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
            if (cnt > 0)
            {
                // The message reports the number of matching cells together with the search text.
                MessageBox.Show("「" + Program._Search + "」が含まれる列が" + cnt + "列見つかりました！"
                 + "\r\n" + "対象セルの文字列を赤文字で表示しました。", "検索終了");
            }
            else
            {
                MessageBox.Show("「" + Program._Search + "」が含まれる列がありませんでした。", "検索終了");
            }
        }

        //*********************************
        // [短冊予約印刷]
        private void toolStripLabel4_Click(object sender, EventArgs e)
        {
            // Mode 0 selects the tanzaku layout in Tanzaku_Print.
            string htmlFilename;

            // 短冊出力
            htmlFilename = Tanzaku_Print(0, "TanZaku", Program.Dx);

            // Null means the save dialog was cancelled or threw; otherwise Form3 is opened with
            // the written file's path.
            if (htmlFilename != null)
            {
                Form3 f3 = new Form3(htmlFilename);
                f3.ShowDialog();
                f3.Dispose();
            }
        }

        //*********************************
        // ［一覧印刷］
        private void toolStripLabel7_Click(object sender, EventArgs e)
        {
            // The list page is built from the grid rows in their current order.
            string htmlFilename;

            // テーブルデータを出力
            htmlFilename = List_Print("HaikuList", Program.Dx);

            // Same null check as the tanzaku button.
            if (htmlFilename != null)
            {
                Form3 f3 = new Form3(htmlFilename);
                f3.ShowDialog();
                f3.Dispose();
            }
        }

        //*********************************
        // [ヘルプ]
        private void toolStripLabel10_Click(object sender, EventArgs e)
        {
            // Opens the help page copied into the data folder during startup.
            Form3 f3 = new Form3(_Datadir + "HaikuNoteHelp.htm");
            f3.ShowDialog();
            f3.Dispose();
        }

        //***********************************************************
        // ＤＢ から指定した一覧表ＨＴＭＬファイルに保存する。      *
        //***********************************************************
        private string List_Print(string tablename, DataSet Ds)
        {
            // IOファイルセレクト
            System.Windows.Forms.SaveFileDialog fd = new SaveFileDialog();
            // Mirrors toCSVfile: null on cancel, otherwise the chosen path, whatever DataSetToHTML
            // returns.
            string filename = null;
            fd.FileName = tablename + ".htm";
            fd.InitialDirectory = _Datadir;
            fd.Filter = "HTMLファイル(*.HTM)|*.HTM";
            fd.Title = "保存先の一覧表HTMLファイル名を選択してください";
            fd.RestoreDirectory = true;

            try
            {
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored before writing, so it is returned even when DataSetToHTML
                    // fails.
                    filename = fd.FileName;

                    // HTMLファイルに出力する。
                    DataSetToHTML(Ds, fd.FileName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "List_Print()");
            }
            finally
            {
                // Disposed on every path.
                fd.Dispose();
            }
            return filename;
        }

        //*********************************
        // 終了
        private void toolStripLabel8_Click(object sender, EventArgs e)
        {
            Close();
        }

        //***********************************************************
        // ＤＢ をＨＴＭＬ形式のファイルに保存する。                *
        //***********************************************************
        private bool DataSetToHTML(DataSet dataSet, string HtmlFileName)
        {
            // Header names come from Tables[0] but the body is read from grid rows, so deleted
            // rows are left out and rows follow the grid's order.
            StringBuilder sb = new StringBuilder();
            System.Data.DataTable dt = dataSet.Tables[0];
            StreamWriter sw = null;
            bool retFlag = true;

            try
            {
                //タイトル＋ヘッダ
                sb.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n");
                sb.Append("<HTML>\r\n");
                sb.Append("<HEAD>\r\n");
                // This charset must match the Shift_JIS writer at the end, or the Japanese text is
                // decoded wrongly.
                sb.Append("<META http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">\r\n");
                sb.Append("<TITLE>俳句・短歌ノート　一覧表</TITLE>\r\n");
                sb.Append("</HEAD>\r\n");
                sb.Append("<BODY><CENTER>\r\n");
                // Stamps the page with the current local date and time in the default format.
                sb.Append("<B><U>俳句・短歌ノート　一覧表</U></B>　　　　　　　　　　作成日時："
                            + System.DateTime.Now.ToLocalTime() + "<BR><BR>\r\n");
                sb.Append("<table border=\"1\">\r\n");
                sb.Append("<tbody>\r\n");

                //カラム名(ヘッダー)の取得・追加
                sb.Append("<tr>\r\n");
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    // Names and values are escaped so a < or & in the data cannot break the
                    // markup.
                    sb.Append("<td>" + Html_Escape(col.ColumnName) + "</td>\r\n");
                }
                sb.Append("</tr>\r\n");

                //内容
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataGridViewRow rdata = dataGridView1.Rows[i];
                    sb.Append("<tr>\r\n");
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        // DBNull cells give an empty string here and take the else branch.
                        string s2 = rdata.Cells[j].Value.ToString();
                        if (s2.Length > 0)
                        {
                            sb.Append("<td>" + Html_Escape(s2) + "</td>\r\n");
                        }
                        else
                        {
                            // Empty values get a full-width space so the cell is not empty.
                            sb.Append("<td>　</td>\r\n");
                        }
                    }
                    sb.Append("</tr>\r\n");
                    Application.DoEvents();
                }

                // フッタ
                sb.Append("</tbody>\r\n");
                sb.Append("</table>\r\n");
                sb.Append("</CENTER></BODY>\r\n");
                sb.Append("</HTML>\r\n");

                //ＨＴＭＬファイルを開く。(true:追記, false:新規）
                sw = new StreamWriter(HtmlFileName, false, Encoding.GetEncoding("shift-jis"));
                // Written in one call, overwriting any file of that name.
                sw.Write(sb.ToString());
                sw.Flush();
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "DataSetToHTML()");
                retFlag = false;
            }
            finally
            {
                //ＨＴＭＬファイルを閉じる。
                if (sw != null)
                {
                    // Closed whether or not the write succeeded.
                    sw.Close();
                }
            }
            return retFlag;
        }

        //****************************************************
        // 選択した行番号（Ｚ座標）を返す
        //****************************************************
        private int Get_SelectedRow()
        {
            // Index of the current cell's row in the grid; throws NullReferenceException when
            // there is no current cell, so callers either check CurrentCell first or catch.
            return dataGridView1.CurrentCell.RowIndex;
        }

        //****************************************************
        // 短冊情報印刷
        //****************************************************
        private string Tanzaku_Print(int mode, string tablename, DataSet Ds)
        {
            // IOファイルセレクト
            System.Windows.Forms.SaveFileDialog fd = new SaveFileDialog();
            // Null on cancel or exception, otherwise the chosen file name.
            string filename = null;
            fd.FileName = tablename + ".htm";
            fd.InitialDirectory = _Datadir;
            fd.Filter = "HTMLファイル(*.HTM)|*.HTM";
            fd.Title = "保存先の短冊HTMLファイル名を選択してください";
            fd.RestoreDirectory = true;

            try
            {
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    filename = fd.FileName;

                    // Mode 0 writes a tanzaku page, any other value a shikishi page; both use the
                    // row selected when the dialog closes.
                    if (mode == 0)
                    {
                        // 出力する。
                        DataSetToTANZAKU(Get_SelectedRow(), Ds, fd.FileName);
                    }
                    else
                    {
                        // 色紙用として出力する。
                        DataSetToSHIKISHI(Get_SelectedRow(), Ds, fd.FileName);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "Tanzaku_Print()");
            }
            finally
            {
                // Disposed on every path.
                fd.Dispose();
            }
            return filename;
        }

        //****************************************************
        // ターゲット間隔
        //****************************************************
        private String BR_Space(int Mcnt)
        {
            // Zero or fewer repeats return null, which StringBuilder.Append adds as nothing;
            // BR_Space(3) gives <BR><BR><BR>.
            String renda = null;
            for (int i = 0; i < Mcnt; i++)
            {
                renda += "<BR>";
            }
            return renda;
        }

        //****************************************************
        // HTMLの特殊文字を文字参照に置き換える。
        //****************************************************
        private String Html_Escape(String data)
        {
            // The ampersand is replaced first so the & of the later entities is not escaped again;
            // a<b"c becomes a&lt;b&quot;c, and single quotes are left as they are.
            return data.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        //****************************************************
        // 引数の文字を一文字づつ改行する。
        //****************************************************
        private String BR_SetString(String data)
        {
            // Works per UTF-16 char: ab gives a<BR>b<BR>, each character escaped, so the text
            // reads top to bottom; an empty string returns null.
            string renda = null;
            for (int i = 0; i < data.Length; i++)
            {
                renda += Html_Escape(data.Substring(i, 1)) + "<BR>";
            }
            return renda;
        }

        //***********************************************************
        // ＤＢ から短冊用データを作成し出力する。                  *
        //***********************************************************
        private bool DataSetToTANZAKU(int dpos, DataSet dataSet, string HtmlFileName)
        {
            // All values are read from the selected grid row by fixed cell positions, not from the
            // DataSet argument.
            StringBuilder sb = new StringBuilder();
            StreamWriter sw = null;
            bool retFlag = true;

            try
            {
                // dpos is a grid row index from Get_SelectedRow; a bad index throws and is
                // reported by the catch.
                DataGridViewRow rdata = dataGridView1.Rows[dpos];	// カレントの指定行を取得する。
                string hkno = rdata.Cells[0].Value.ToString();
                string hkshu = rdata.Cells[3].Value.ToString();
                string hkb5_1 = rdata.Cells[5].Value.ToString();
                string hkb5_2 = rdata.Cells[6].Value.ToString();
                string hkb5_3 = rdata.Cells[7].Value.ToString();
                string hkb5_4 = rdata.Cells[8].Value.ToString();
                string hkb5_5 = rdata.Cells[9].Value.ToString();
                // Positions follow the header written by DataFile_CheckOrCreate: 0 句番号, 3 種別, 5 to
                // 9 the five lines, 10 詠み人; a CSV with another column order prints the wrong
                // fields.
                string hkman = rdata.Cells[10].Value.ToString();

                //タイトル＋ヘッダー
                sb.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n");
                sb.Append("<HTML>\r\n");
                sb.Append("<HEAD>\r\n");
                sb.Append("<META http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">\r\n");
                sb.Append("<TITLE>");
                // The title shows the record number, escaped like all data.
                sb.Append("短冊(" + Html_Escape(hkno) + ")");
                sb.Append("</TITLE>\r\n");
                sb.Append("</HEAD>\r\n");
                sb.Append("<BODY><CENTER>\r\n");	// 中央

                // A bordered one-cell outer table frames the inner borderless layout table.
                sb.Append("<table border=\"1\" CELLSPACING=\"0\" CELLPADDING=\"0\">\r\n");
                sb.Append("<tr><th colspan=\"1\">\r\n");
                sb.Append("<table border=\"0\" CELLSPACING=\"0\" CELLPADDING=\"0\">\r\n");
                sb.Append("<tbody>\r\n");

                //内容
                sb.Append("<tr><th colspan=\"3\"><img src=\"短冊上.gif\" alt=\"\"></th></tr>\r\n");

                sb.Append("<tr>\r\n");
                sb.Append("<td align=\"center\"><H2>");
                // Eighteen breaks push the author's name down the column below the poem lines.
                sb.Append(BR_Space(18));
                sb.Append(BR_SetString(hkman));
                sb.Append("</H2></td>\r\n");

                // 俳句の時は、５、７、５だけにする
                if (hkshu != "俳句")
                {
                    sb.Append("<td align=\"center\"><H1>");
                    sb.Append(BR_Space(3));
                    sb.Append(BR_SetString(hkb5_4));
                    sb.Append(BR_Space(1));
                    sb.Append(BR_SetString(hkb5_5));
                    sb.Append("</H1></td>\r\n");
                }
                sb.Append("<td align=\"center\"><H1>");
                sb.Append(BR_SetString(hkb5_1));
                sb.Append(BR_Space(1));
                sb.Append(BR_SetString(hkb5_2));
                sb.Append(BR_Space(1));
                sb.Append(BR_SetString(hkb5_3));
                sb.Append("</H1></td>\r\n");
                sb.Append("</tr>\r\n");
                // Images are referenced by relative name, so they appear only when the HTML is
                // saved next to the GIFs Copy_ImageData writes into the data folder.
                sb.Append("<tr><th colspan=\"3\"><img src=\"短冊下.gif\" alt=\"\"></th></tr>\r\n");

                sb.Append("</tbody>\r\n");
                sb.Append("</table>\r\n");
                sb.Append("</th></tr>\r\n");
                sb.Append("</table>\r\n");
                sb.Append("</CENTER></BODY>\r\n");
                sb.Append("</HTML>\r\n");

                //ＨＴＭＬファイルを開く。(true:追記, false:新規）
                sw = new StreamWriter(HtmlFileName, false, Encoding.GetEncoding("shift-jis"));
                sw.Write(sb.ToString());
                sw.Flush();
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "DataSetToTANZAKU()");
                retFlag = false;
            }
            finally
            {
                //ＨＴＭＬファイルを閉じる。
                if (sw != null)
                {
                    sw.Close();
                }
            }
            return retFlag;
        }

        //***********************************************************
        // ＤＢ から色紙用データを作成し出力する。                  *
        //***********************************************************
        private bool DataSetToSHIKISHI(int dpos, DataSet dataSet, string HtmlFileName)
        {
            // Same field extraction as DataSetToTANZAKU, with the same fixed cell positions.
            StringBuilder sb = new StringBuilder();
            StreamWriter sw = null;
            bool retFlag = true;

            try
            {
                DataGridViewRow rdata = dataGridView1.Rows[dpos];	// カレントの指定行を取得する。
                string hkno = rdata.Cells[0].Value.ToString();
                string hkshu = rdata.Cells[3].Value.ToString();
                string hkb5_1 = rdata.Cells[5].Value.ToString();
                string hkb5_2 = rdata.Cells[6].Value.ToString();
                string hkb5_3 = rdata.Cells[7].Value.ToString();
                string hkb5_4 = rdata.Cells[8].Value.ToString();
                string hkb5_5 = rdata.Cells[9].Value.ToString();
                string hkman = rdata.Cells[10].Value.ToString();

                //タイトル＋ヘッダー
                sb.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n");
                sb.Append("<HTML>\r\n");
                sb.Append("<HEAD>\r\n");
                sb.Append("<META http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\">\r\n");
                sb.Append("<TITLE>");
                sb.Append("色紙(" + Html_Escape(hkno) + ")");
                sb.Append("</TITLE>\r\n");
                sb.Append("</HEAD>\r\n");
                sb.Append("<BODY><CENTER>\r\n");	// 中央

                sb.Append("<table border=\"1\" CELLSPACING=\"0\" CELLPADDING=\"0\">\r\n");
                sb.Append("<tr><th colspan=\"1\">\r\n");
                sb.Append("<table border=\"0\" CELLSPACING=\"0\" CELLPADDING=\"0\">\r\n");
                sb.Append("<tbody>\r\n");

                //内容
                sb.Append("<tr>\r\n");
                // Cells holding a full-width space in pre act as fixed-width gaps between columns.
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                // The author column is bottom-aligned, with five breaks before the name.
                sb.Append("<td valign=\"bottom\"><H2>");
                sb.Append(BR_Space(5));
                sb.Append(BR_SetString(hkman));
                sb.Append("</H2></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");

                // 俳句の時は、５、７、５だけにする
                if (hkshu != "俳句")
                {
                    sb.Append("<td valign=\"top\"><H1>");
                    sb.Append(BR_Space(2));
                    sb.Append(BR_SetString(hkb5_5));
                    sb.Append("</H1></td>\r\n");
                    sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                    sb.Append("<td valign=\"top\"><H1>");
                    sb.Append(BR_Space(2));
                    sb.Append(BR_SetString(hkb5_4));
                    sb.Append("</H1></td>\r\n");
                    sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                }
                else
                {
                    // The haiku branch emits four empty cells, the same count as the tanka branch,
                    // so the row has 19 cells either way.
                    sb.Append("<td valign=\"top\"></td>\r\n");
                    sb.Append("<td valign=\"top\"></td>\r\n");
                    sb.Append("<td valign=\"top\"></td>\r\n");
                    sb.Append("<td valign=\"top\"></td>\r\n");
                }
                sb.Append("<td valign=\"top\"><H1>");
                sb.Append(BR_Space(2));
                sb.Append(BR_SetString(hkb5_3));
                sb.Append("</H1></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><H1>");
                sb.Append(BR_Space(2));
                sb.Append(BR_SetString(hkb5_2));
                sb.Append("</H1></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><H1>");
                sb.Append(BR_Space(2));
                sb.Append(BR_SetString(hkb5_1));
                sb.Append("</H1></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("<td valign=\"top\"><pre>　</pre></td>\r\n");
                sb.Append("</tr>\r\n");

                // The bottom image is right-aligned across the layout.
                sb.Append("<tr><th colspan=\"15\" align=\"right\"><img src=\"短冊下.gif\" alt=\"\"></th></tr>\r\n");
                sb.Append("<tr><th colspan=\"16\" align=\"right\"><pre>　</pre></th></tr>\r\n");

                sb.Append("</tbody>\r\n");
                sb.Append("</table>\r\n");
                sb.Append("</th></tr>\r\n");
                sb.Append("</table>\r\n");
                sb.Append("</CENTER></BODY>\r\n");
                sb.Append("</HTML>\r\n");

                //ＨＴＭＬファイルを開く。(true:追記, false:新規）
                sw = new StreamWriter(HtmlFileName, false, Encoding.GetEncoding("shift-jis"));
                sw.Write(sb.ToString());
                sw.Flush();
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーです！ → " + e.Message, "DataSetToTANZAKU()");
                retFlag = false;
            }
            finally
            {
                //ＨＴＭＬファイルを閉じる。
                if (sw != null)
                {
                    sw.Close();
                }
            }
            return retFlag;
        }

        /// <summary>
        /// Double-clicking a cell's content runs the same path as the 修正 button.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            toolStripLabel2_Click(sender, e);   // [修正]処理で代用
        }

        // 終了前にデータを保存するか尋ねる
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // HasChanges is false right after a load because CsvToDataSet calls AcceptChanges, so
            // only edits, additions or deletions trigger the prompt.
            if (Program.Dx.HasChanges() == true)
            {
                if (Program.mBox2("データの変更を保存しますか？") == true)
                {
                    // Runs the save button's handler with its dialog; the form closes afterwards
                    // whether the user saves or cancels, since e.Cancel is never set.
                    toolStripLabel6_Click(sender, e);
                }
            }
        }

        //***********************************************
        // バーション情報表示
        //***********************************************
        private void toolStripLabel11_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed once it closes.
            VerInfoDialog verbox = new VerInfoDialog();
            verbox.ShowDialog();
            verbox.Dispose();
        }

        //***********************************************
        // [色紙予約印刷]
        //***********************************************
        private void toolStripLabel12_Click(object sender, EventArgs e)
        {
            // Mode 1 selects the shikishi layout in Tanzaku_Print.
            string htmlFilename;

            // 色紙出力
            htmlFilename = Tanzaku_Print(1, "Shikishi", Program.Dx);

            if (htmlFilename != null)
            {
                Form3 f3 = new Form3(htmlFilename);
                f3.ShowDialog();
                f3.Dispose();
            }
        }

        //***********************************************
        // 選択行のステータス表示更新
        //***********************************************
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the row 1-based, so index 0 reads 1行目; with no current cell
                // Get_SelectedRow throws and the empty catch leaves the label unchanged.
                this.toolStripLabel13.Text ="(選択行)：" + (Get_SelectedRow() + 1).ToString() + "行目";
            }
            catch
            {
            }
        }

        //***********************************************
        // アプリケーションデータフォルダー取得
        //***********************************************
        private string DataFile_FolderGet()
        {
            // Returns the folder path ending in a backslash, or an empty string on refusal or
            // error.
            string dataFolder_path;
            // Leading and trailing backslashes make the concatenation give a path like the
            // Personal folder plus \HaikuNote\, already ending in a separator.
            string dataFolder_name = @"\HaikuNote\";
            string dataFile_folder = "";

            try
            {
                // ログインユーザーフォルダ(マイドキュメント)
                dataFolder_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                dataFile_folder = dataFolder_path + dataFolder_name; //Save Folder
                
                // フォルダが存在しない場合
                if (System.IO.Directory.Exists(dataFile_folder) == false)
                {
                    // 確認表示
                    if (MessageBox.Show(dataFolder_path + "の下に" + "\r\n" + dataFolder_name.Replace(@"\","")
                                         + "フォルダーを作成しますか？",
                                         Application.ProductName,
                                         MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The folder is created only after the user answers Yes.
                        System.IO.Directory.CreateDirectory(dataFile_folder);
                    }
                    // 処理の流れ
                    else
                    {
                        // Declining is reported with the same empty string as an error, and
                        // Form1_Load closes the program on both.
                        return "";
                    }
                }
                return dataFile_folder;
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーが発生しました。" + "\r\n" + e.Message.ToString(), Application.ProductName);
                // Any exception, such as a failed CreateDirectory, is shown and mapped to an empty
                // string.
                return "";
            }
        }

        //*************************************************
        // データファイルが存在せずば作成する
        //*************************************************
        private bool DataFile_CheckOrCreate(string filename)
        {
            // Returns true when the file already exists or was just created.
            StreamWriter sw_m;
            try
            {
                // データファイル名のチェック
                if (filename.Length <= 0)
                {
                    // An empty name is rejected before any file access.
                    MessageBox.Show("データファイル名が指定されていません。", Application.ProductName);
                    return false;
                }
                //存在チェック
                if (System.IO.File.Exists(filename) == false)
                {
                    // 確認表示
                    if (MessageBox.Show(filename + "データファイルを作成しますか？",
                                         Application.ProductName,
                                         MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // ファイル作成
                        sw_m = new StreamWriter(filename, false, Encoding.GetEncoding("Shift_JIS"));
                        // The header defines 15 columns whose order the delete, tanzaku and
                        // shikishi code reads by position.
                        sw_m.WriteLine("\"句番号\",\"作成日付\",\"時間\",\"種別\",\"分類\",\"(1)五\",\"(2)七\",\"(3)五\",\"(4)七\",\"(5)七\",\"詠み人\",\"場所\",\"天気\",\"メモ欄①\",\"メモ欄②\"");
                        // One sample record is written so a new file opens with a row to look at.
                        sw_m.WriteLine("\"1234\",\"2010/01/23\",\"10:10\",\"俳句\",\"冬\",\"あいうえお\",\"かきくけこ\",\"さしすせそ\",\"１２３４５６７\",\"８９０１２３４\",\"サンプル\",\"自宅\",\"晴れ\",\"フリーコメント\",\"\"");
                        sw_m.Close();
                    }
                    // 処理の流れ
                    else
                    {
                        return false;
                    }
                }
                // An existing file is accepted without checking its contents.
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーが発生しました。" + "\r\n" + e.Message.ToString(), Application.ProductName);
                return false;
            }
        }

        //************************************************
        // ヘルプファイルのコピー
        //************************************************
        private bool Copy_TextData()
        {
            bool ret = true;
            // A bare name resolves against the process current directory.
            string srcFilename = "HaikuNoteHelp.htm";   // 複写元ファイル名

            try
            {
                // The help page is overwritten on every start, so the data folder copy follows the
                // file beside the program.
                System.IO.File.Copy(srcFilename, _Datadir + srcFilename, true);
            }
            catch (Exception e)
            {
                ret = false;
                // The message shows the exception text and the method returns false.
                MessageBox.Show("HTMLコンテンツのコピーに失敗しました。" + "\r\n" + e.Message.ToString(), this.Text);
            }
            return ret;
        }

        //********************************
        // 画像ファイルの複写
        //********************************
        private bool Copy_ImageData()
        {
            // Unlike the help page, each image is copied only when it is missing from the data
            // folder.
            string[] filenames = new string[] { "短冊上.GIF", "短冊下.GIF", "色紙用.GIF" };
            bool ret = true;
            int idx;

            try
            {
                for (idx = 0; idx < filenames.Count(); idx++)
                {
                    // Write_ResFile catches its own errors, so one failed image does not stop the
                    // others.
                    if (System.IO.File.Exists(_Datadir + filenames[idx]) == false)
                    {
                        Write_ResFile(_Datadir, filenames[idx]);
                    }
                }
            }
            catch (Exception e)
            {
                ret = false;
                MessageBox.Show("画像コンテンツのコピーに失敗しました。" + "\r\n" + e.Message.ToString(), this.Text);
            }
            return ret;
        }

        //************************************************
        // 画像ファイルを出力先へ複写する
        //************************************************
        private bool Write_ResFile(string _dir, string _filename)
        {
            try
            {
                Bitmap imgBmp;

                // The image is loaded by relative name from the current directory and re-encoded
                // as GIF into the target folder, not copied byte for byte.
                imgBmp = new Bitmap(_filename);
                if(imgBmp!=null)
                {
                    // The bitmap is disposed after saving to release the source file.
                    imgBmp.Save(_dir + _filename, System.Drawing.Imaging.ImageFormat.Gif);
                    imgBmp.Dispose();
                    return true;
                }else{
                    return false;
                }
            }
            catch (Exception e)
            {
                // Shows the failing file name and the exception text, then returns false so
                // Copy_ImageData moves on to the next image.
                MessageBox.Show(" Write_ResFile(エラーです。)=" + _filename + "\r\n" + e.Message.ToString(), this.Text);
                return false;
            }
        }
    }
}
