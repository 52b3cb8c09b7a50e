/*
 * Drives the real Form1 in process. Each test writes a Shift_JIS CSV into the data folder, starts
 * the window with Start, queues answers with Answer, and then calls a private toolbar handler
 * through Run. The handler's dialogs open modally, and the WinForms timer keeps ticking inside
 * their message loop, so the queued steps answer them and note their caption and message in seen
 * for the asserts. Program.Dx, the timer and the working directory are static, so the tests must
 * run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HaikuNote.Tests
{
    //***********************************************************
    // One test a job of ../shared/JOBS.md, through Form1 as the program runs it. The test command
    // starts the test host with a temporary HOME, so the data folder is <that HOME>/HaikuNote.
    // The program's dialogs are answered from a timer, as a user would answer them.
    //***********************************************************
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Fifteen quoted column names; Write puts this line before the rows of every file.
        /// </summary>
        const string Header = "\"句番号\",\"作成日付\",\"時間\",\"種別\",\"分類\",\"(1)五\",\"(2)七\",\"(3)五\",\"(4)七\",\"(5)七\",\"詠み人\",\"場所\",\"天気\",\"メモ欄①\",\"メモ欄②\"";
        /// <summary>
        /// The fourth and fifth verse fields are filled even though the kind is 俳句, so the
        /// vertical-writing test can check that they are left out.
        /// </summary>
        const string Haiku = "\"1\",\"2026/04/01\",\"09:00\",\"俳句\",\"春\",\"ふるいけや\",\"かわずとびこむ\",\"みずのおと\",\"あいうえお\",\"かきくけこ\",\"芭蕉\",\"深川\",\"晴れ\",\"\",\"\"";
        const string Tanka = "\"2\",\"2026/09/01\",\"18:00\",\"短歌\",\"秋\",\"あきのたの\",\"かりほのいほの\",\"とまをあらみ\",\"わがころもでは\",\"つゆにぬれつつ\",\"天智天皇\",\"近江\",\"雨\",\"\",\"\"";
        const string Summer = "\"3\",\"2026/07/01\",\"12:00\",\"俳句\",\"夏\",\"しずかさや\",\"いわにしみいる\",\"せみのこえ\",\"\",\"\",\"芭蕉\",\"山寺\",\"晴れ\",\"\",\"\"";

        /// <summary>
        /// Used both to write the input files and to decode the program's output, so both sides
        /// compare the same characters.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// Program is an internal static class, so it is reached by name through reflection.
        /// </summary>
        static readonly Type ProgramType = typeof(Form1).Assembly.GetType("HaikuNote.Program");
        static readonly string DataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HaikuNote");
        /// <summary>
        /// Static, so that Dispose and the next Answer can stop a timer left running by an earlier
        /// call.
        /// </summary>
        static Timer answering;

        /// <summary>
        /// Reset by Start; a step that times out adds "timed out", and an unplanned modal window
        /// adds "unexpected".
        /// </summary>
        readonly List<string> seen = new List<string>();    // "caption|message" of each window answered
        Form1 form;

        //***********************************************************
        // Jobs                                                     *
        //***********************************************************
        [Fact]
        public void Start_AsksForFolderAndFile_ThenShowsTheSampleRow()
        {
            // With no data folder, the start asks to create the folder and the file, which the
            // first two answers confirm.
            if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string status = null;
            int rows = 0;
            // The fourth step returns false, and so stays queued, until the grid has rows. After
            // that it reads the status label and closes the form. The last No answers a save
            // prompt if one appears.
            Answer(Press(DialogResult.Yes), Press(DialogResult.Yes), Press(DialogResult.OK), f =>
            {
                // The step may first be offered a window that is not Form1, such as a dialog still
                // closing.
                rows = f is Form1 ? Field<DataGridView>(f, "dataGridView1").Rows.Count : 0;
                if (rows == 0) return false;    // no tick comes between the binding and the end of the load
                status = Field<ToolStripLabel>(f, "toolStripLabel13").Text;
                // BeginInvoke defers Close until the timer's Tick handler has returned.
                f.BeginInvoke(new Action(f.Close));
                return true;
            }, Press(DialogResult.No));
            // Main blocks in Application.Run until the form closes, so the asserts below see the
            // finished run.
            ProgramType.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.Contains("HaikuNoteフォルダーを作成しますか？", seen[0]);
            Assert.Contains("データファイルを作成しますか？", seen[1]);
            Assert.StartsWith("HaikuNoteデータファイルの選択|", seen[2]);
            Assert.True(File.Exists(Path.Combine(DataDir, "HaikuNoteHelp.htm")));
            Assert.Equal(1, rows);
            Assert.Equal("1234", Dx.Tables[0].Rows[0][0]);
            Assert.Equal("(選択行)：1行目", status);
            // A fourth entry would mean a save prompt or an unexpected window.
            Assert.Equal(3, seen.Count);    // nothing changed, so closing does not ask to save
        }

        [Fact]
        public void Open_ShowsTheChosenFileInTheGrid()
        {
            Start(Haiku);
            // Three rows against the start file's one, so the row count shows which file was
            // loaded.
            Write("HaikuNote.csv", Haiku, Tanka, Summer);
            Answer(Press(DialogResult.OK));
            Run("toolStripLabel5_Click");
            Assert.Equal(3, Grid.Rows.Count);
            Assert.Equal("天智天皇", Grid.Rows[1].Cells[10].Value);
            Assert.Equal(3, Dx.Tables[0].Rows.Count);
        }

        [Fact]
        public void Open_RowWithMoreFieldsThanHeader_ShowsTheErrorAndKeepsTheData()
        {
            Start(Haiku, Tanka);
            // Sixteen fields against the header's fifteen.
            Write("HaikuNote.csv", Haiku + ",\"16\"");
            // The first OK goes to the file choice and the second to the error message.
            Answer(Press(DialogResult.OK), Press(DialogResult.OK));
            Run("toolStripLabel5_Click");
            Assert.StartsWith("CsvToDataSet()|", seen[1]);
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal(2, Dx.Tables[0].Rows.Count);
        }

        [Fact]
        public void Save_WritesQuotedShiftJisThatOpenReadsBack()
        {
            // The memo field, which is column 13, holds a comma, doubled quotes and a CRLF, so the
            // save must quote it and the open must restore it unchanged.
            const string Tricky = "\"4\",\"2026/01/01\",\"00:00\",\"俳句\",\"冬\",\"ゆき\",\"ゆき\",\"ゆき\",\"\",\"\",\"詠\",\"場\",\"天\",\"a,b \"\"c\"\"\r\nd\",\"\"";
            Start(Haiku, Tricky);
            Answer(Press(DialogResult.OK));
            Run("toolStripLabel6_Click");
            // The saved file must match the input byte for byte once decoded.
            Assert.Equal(Header + "\r\n" + Haiku + "\r\n" + Tricky + "\r\n", Read("HaikuNote.csv"));

            Answer(Press(DialogResult.OK));
            Run("toolStripLabel5_Click");
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal("a,b \"c\"\r\nd", Grid.Rows[1].Cells[13].Value);
        }

        [Fact]
        public void New_OkAddsARowThatSaveWrites_CancelAddsNothing_EvenOnAnEmptyGrid()
        {
            Start(Haiku);
            // Cancel in the entry window must leave the grid as it was.
            Answer(Press(DialogResult.Cancel));
            Run("toolStripLabel1_Click");
            Assert.Equal(1, Grid.Rows.Count);

            // Yes confirms deleting the only row, so the new entry is made on an empty grid; Enter
            // then fills boxes 0 and 5 and presses OK.
            Answer(Press(DialogResult.Yes), Enter(f => { Boxes(f)[0].Text = "5"; Boxes(f)[5].Text = "なのはなや"; }));
            Run("toolStripLabel3_Click");
            Run("toolStripLabel1_Click");
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal("なのはなや", Grid.Rows[0].Cells[5].Value);
            Answer(Press(DialogResult.OK));
            Run("toolStripLabel6_Click");
            // Every field is quoted, and the boxes left blank are saved as empty quoted fields.
            Assert.Equal(Header + "\r\n\"5\",\"\",\"\",\"\",\"\",\"なのはなや\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"\r\n", Read("HaikuNote.csv"));
        }

        [Fact]
        public void New_AfterAStartOnAFileThatFailsToLoad_OpensNothing()
        {
            Start(Haiku + ",\"16\"");
            Run("toolStripLabel1_Click");
            // The timer from Start is still running with no steps, so any modal window would be
            // cancelled and noted as "unexpected".
            Assert.Empty(seen);
        }

        [Fact]
        public void Edit_ShowsTheSelectedRowAndWritesTheChangeIntoIt()
        {
            Start(Haiku, Tanka);
            // Making the second row current is what the test expects the edit handler to open.
            Grid.CurrentCell = Grid.Rows[1].Cells[0];
            string shown = null;
            Answer(Enter(f => { shown = Boxes(f)[5].Text; Boxes(f)[5].Text = "いろはにほ"; }));
            Run("toolStripLabel2_Click");
            Assert.Equal("あきのたの", shown);
            Assert.Equal("いろはにほ", Grid.Rows[1].Cells[5].Value);
            // Checks the table as well as the grid, which shows the edit was committed to the
            // underlying row.
            Assert.Equal("いろはにほ", Dx.Tables[0].Rows[1][5]);

            Dx.Tables[0].Rows.Clear();
            // Any window would be cancelled and noted by the leftover timer, so an empty seen
            // means none opened.
            Run("toolStripLabel2_Click");   // no row: nothing to edit, and no window
            Assert.Empty(seen);
        }

        [Fact]
        public void Delete_ShowsTheRow_NoKeepsIt_YesRemovesIt()
        {
            Start(Haiku, Tanka);
            Answer(Press(DialogResult.No));
            Run("toolStripLabel3_Click");
            Assert.Equal(2, Grid.Rows.Count);
            // The confirm message is expected to list the fields as "name：value" lines, but not
            // every column.
            Assert.Contains("句番号：1\r\n", seen[0]);
            Assert.Contains("詠み人：芭蕉\r\n", seen[0]);
            Assert.DoesNotContain("場所", seen[0]);

            Answer(Press(DialogResult.Yes));
            Run("toolStripLabel3_Click");
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal("天智天皇", Grid.Rows[0].Cells[10].Value);
        }

        [Fact]
        public void Search_ColoursAndCountsMatches_CancelDoesNothing()
        {
            Start(Haiku, Tanka, Summer);
            // Enter fills the search box of Form4 and presses OK, and the second step acknowledges
            // the result message.
            Answer(Enter(f => Field<TextBox>(f, "textBox1").Text = "芭蕉"), Press(DialogResult.OK));
            Run("toolStripLabel9_Click");
            // The two rows that share an author each have one matching cell coloured red.
            Assert.Equal(2, RedCells());
            Assert.Contains("「芭蕉」が含まれる列が2列見つかりました！", seen[0]);

            Answer(Press(DialogResult.Cancel));
            Run("toolStripLabel9_Click");
            // Cancel opens no result message, and the earlier colours stay.
            Assert.Equal(2, seen.Count);
            Assert.Equal(2, RedCells());

            Answer(Enter(f => Field<TextBox>(f, "textBox1").Text = "富士"), Press(DialogResult.OK));
            Run("toolStripLabel9_Click");
            // A search with no match must clear the red cells left by the previous search.
            Assert.Equal(0, RedCells());
            Assert.Contains("「富士」が含まれる列がありませんでした。", seen[2]);
        }

        [Theory]
        [InlineData("toolStripLabel4_Click", "TanZaku.htm")]
        [InlineData("toolStripLabel12_Click", "Shikishi.htm")]
        public void TanzakuAndShikishi_WriteTheRowVertically_ThreeLinesForHaikuFiveForTanka(string handler, string file)
        {
            Start(Haiku, Tanka);
            // OK answers the first prompt, and Cancel closes the Form3 window that shows the
            // written page.
            Answer(Press(DialogResult.OK), Press(DialogResult.Cancel));
            Run(handler);
            string haiku = Read(file);
            // Form3 has no msgbox_text field, so its note ends at the bar.
            Assert.Equal(file + "|", seen[1]);
            // One character per line, separated by <BR>, is what makes the text vertical.
            Assert.Contains("ふ<BR>る<BR>い<BR>け<BR>や<BR>", haiku);
            Assert.Contains("み<BR>ず<BR>の<BR>お<BR>と<BR>", haiku);
            Assert.Contains("芭<BR>蕉<BR>", haiku);
            Assert.DoesNotContain("あ<BR>い<BR>う<BR>え<BR>お<BR>", haiku);

            Grid.CurrentCell = Grid.Rows[1].Cells[0];
            // Deleting the file first proves that the second run wrote it anew.
            File.Delete(Path.Combine(DataDir, file));
            Answer(Press(DialogResult.OK), Press(DialogResult.Cancel));
            Run(handler);
            string tanka = Read(file);
            Assert.Contains("あ<BR>き<BR>の<BR>た<BR>の<BR>", tanka);
            Assert.Contains("つ<BR>ゆ<BR>に<BR>ぬ<BR>れ<BR>つ<BR>つ<BR>", tanka);
        }

        [Fact]
        public void List_WritesEveryRowAsATable()
        {
            Start(Haiku, Tanka, Summer);
            Answer(Press(DialogResult.OK), Press(DialogResult.Cancel));
            Run("toolStripLabel7_Click");
            string html = Read("HaikuList.htm");
            Assert.Equal("HaikuList.htm|", seen[1]);
            // Split yields one more piece than there are tags: one header row plus three data rows
            // gives four.
            Assert.Equal(4, html.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<td>句番号</td>", html);
            Assert.Contains("<td>しずかさや</td>", html);
        }

        [Fact]
        public void Help_ShowsTheHelpPageOfTheDataFolder()
        {
            Start(Haiku);
            Answer(Press(DialogResult.Cancel));
            Run("toolStripLabel10_Click");
            Assert.Equal("HaikuNoteHelp.htm|", seen[0]);
            Assert.Contains("ツールバー", File.ReadAllText(Path.Combine(DataDir, "HaikuNoteHelp.htm")));
        }

        [Fact]
        public void Version_ShowsNameAndVersion()
        {
            Start(Haiku);
            string text = null;
            // The label is read first, and then OK is pressed through the shared Press step.
            Answer(f => { text = Field<Label>(f, "label1").Text; return Press(DialogResult.OK)(f); });
            Run("toolStripLabel11_Click");
            Assert.Equal("HaikuNote\r\nバージョン 1.0.0.0", text);
            Assert.Single(seen);
        }

        [Fact]
        public void Exit_AsksToSaveTheChanges_YesSaves()
        {
            Start(Haiku);
            // Enter edits the row, Yes answers the save prompt on exit, and OK answers the file
            // choice that follows.
            Answer(Enter(f => Boxes(f)[5].Text = "いろはにほ"), Press(DialogResult.Yes), Press(DialogResult.OK));
            Run("toolStripLabel2_Click");
            Run("toolStripLabel8_Click");
            Assert.True(form.IsDisposed);
            Assert.Contains("データの変更を保存しますか？", seen[0]);
            Assert.Equal(Header + "\r\n" + Haiku.Replace("ふるいけや", "いろはにほ") + "\r\n", Read("HaikuNote.csv"));
        }

        //***********************************************************
        // Helpers                                                  *
        //***********************************************************
        // Starts Form1 as the program does, on a data file holding the rows given.
        void Start(params string[] rows)
        {
            // A fresh data set drops the tables loaded by an earlier test, since Dx is static.
            ProgramType.GetField("Dx").SetValue(null, new DataSet());
            Directory.CreateDirectory(DataDir);
            // Only the lower-case file holds the start rows. Removing the exact name lets Read
            // prove later that the program itself wrote HaikuNote.csv.
            File.Delete(Path.Combine(DataDir, "HaikuNote.csv"));
            Write("haikunote.csv", rows);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            form = new Form1();
            // OK answers the dialog that the start opens; Show then runs the load.
            Answer(Press(DialogResult.OK));
            form.Show();
            // Cleared so that each test sees only the windows its own steps open.
            seen.Clear();
        }

        /// <summary>
        /// No declines a save prompt while the form is closing; the timer is then stopped so it
        /// cannot act during the next test.
        /// </summary>
        public void Dispose()
        {
            if (form != null && !form.IsDisposed)
            {
                Answer(Press(DialogResult.No));
                form.Close();
            }
            answering.Stop();
        }

        // Answers the windows that the program opens, newest first, one step each in order. A
        // modal window that no step is left for is noted and closed; so is the newest window when
        // a step has waited 20 seconds, so that a broken job fails its test instead of hanging it.
        void Answer(params Func<Form, bool>[] steps)
        {
            // Only one timer may answer at a time; a newer Answer replaces the steps still queued.
            answering?.Stop();
            var queue = new Queue<Func<Form, bool>>(steps);
            // Windows already answered are skipped while they finish closing.
            var done = new HashSet<Form>();
            DateTime deadline = DateTime.Now.AddSeconds(20);
            answering = new Timer { Interval = 100 };
            answering.Tick += (s, e) =>
            {
                // OpenForms lists windows in the order they opened, so the last visible unanswered
                // one is the newest.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !done.Contains(x));
                if (f == null) return;
                // After the deadline the steps are dropped and a non-modal window is closed; a
                // modal one falls to the cancel branch below.
                if (queue.Count > 0 && DateTime.Now > deadline)
                {
                    queue.Clear();
                    seen.Add("timed out");
                    if (!f.Modal) f.BeginInvoke(new Action(f.Close));
                }
                // While steps remain, the first one decides and stays queued until it returns
                // true. With none left, only modal windows are cancelled.
                if (queue.Count > 0 ? queue.Peek()(f) : f.Modal && Press(DialogResult.Cancel)(f))
                {
                    done.Add(f);
                    if (queue.Count > 0) queue.Dequeue(); else seen.Add("unexpected");
                }
            };
            answering.Start();
        }

        // A modal window answered with a button; its caption and message are noted.
        Func<Form, bool> Press(DialogResult result) => f =>
        {
            // A non-modal window returns false, so the step waits for a modal one.
            if (!f.Modal) return false;
            // Windows without a msgbox_text field give null here, which adds nothing after the
            // bar.
            seen.Add(f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
            // OK and Cancel click the window's own accept or cancel button so that its click
            // handler runs; for example, OK on Form4 sets the search string. Other results, or a
            // missing button, set DialogResult directly.
            IButtonControl button = result == DialogResult.OK ? f.AcceptButton : result == DialogResult.Cancel ? f.CancelButton : null;
            if (button != null) button.PerformClick(); else f.DialogResult = result;
            return true;
        };

        // Form2 or Form4 filled in, then OK.
        static Func<Form, bool> Enter(Action<Form> fill) => f =>
        {
            if (!f.Modal) return false;
            fill(f);
            f.AcceptButton.PerformClick();
            return true;
        };

        /// <summary>
        /// The form is passed as the sender, as a real click would pass a control.
        /// </summary>
        void Run(string handler) =>
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static TextBox[] Boxes(Form f) => Field<TextBox[]>(f, "_boxes");
        static DataSet Dx => (DataSet)ProgramType.GetField("Dx").GetValue(null);
        DataGridView Grid => Field<DataGridView>(form, "dataGridView1");

        /// <summary>
        /// Counts every cell whose style sets a red fore colour, across all rows and columns.
        /// </summary>
        int RedCells() => Grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Count(c => c.Style.ForeColor == Color.Red);

        /// <summary>
        /// CRLF line ends, including a final CRLF after the last row, as the save is expected to
        /// write.
        /// </summary>
        static void Write(string name, params string[] rows) =>
            File.WriteAllText(Path.Combine(DataDir, name), Header + "\r\n" + string.Join("\r\n", rows) + "\r\n", Sjis);

        // The file as written, decoded as Shift_JIS. Under MONO_IOMAP a missing name would read
        // another file whose name differs only in case, so the exact name must be listed.
        static string Read(string name)
        {
            // Listing the folder first makes the exact file name required, not just any file whose
            // name matches it ignoring case.
            Assert.Contains(Path.Combine(DataDir, name), Directory.GetFiles(DataDir));
            return Sjis.GetString(File.ReadAllBytes(Path.Combine(DataDir, name)));
        }
    }
}
