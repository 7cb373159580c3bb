/*
 * A Windows Forms window picks a C# source file, reads it line by line as Shift-JIS text and shows
 * the public members it finds in a frmResult dialog. The browse button fills the path box through
 * an open-file dialog. OK passes that path to GetTable, which builds a five-column DataTable,
 * hands it to frmResult and disposes both once the dialog closes. GetTable runs each trimmed line
 * through a fixed order of substring tests; the first test that matches adds at most one row, then
 * moves on to the next line. Summary text gathered between the summary tags is attached to the
 * next member row and then cleared.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

namespace AnalyzeCs
{
    /// <summary>
    /// The constructor runs InitializeComponent first to create the controls, and the click
    /// handlers are attached later, when the form loads.
    /// </summary>
    public class frmMain : Form
    {
        #region メンバ変数

        private Label lblFileName;
        /// <summary>
        /// The path typed or picked here is read unchanged by the OK button and opened by GetTable.
        /// </summary>
        private TextBox txtFileName;
        private Button btnFileName;
        private Button btnClose;
        private Button btnOk;
        /// <summary>
        /// Used only by the browse button, which resets its file name and filter on every click.
        /// </summary>
        private OpenFileDialog ofd;

        /// <summary>
        /// Dispose releases this only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // A generic's type arguments, nested ones included, such as "<string, List<int>>".
        private static readonly Regex typeArguments = new Regex(@"<(?>[^<>]+|<(?<n>)|>(?<-n>))*(?(n)(?!))>");

        // The modifiers that can come before a parameter's type, such as "ref " or "params ".
        private static readonly Regex argumentModifiers = new Regex(@"^((ref|out|in|params|this) )+");

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMain()
        {
            // Must run first, because it creates every control the other members use and hooks the
            // Load event that later attaches the click handlers. The provider registered after it
            // makes the shift-jis code page that GetTable asks for available on runtimes where it
            // is not built in, such as .NET Core.
            this.InitializeComponent();
            //CodePagesEncodingProviderを登録
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the product name throws, the warning below is shown and the title
                // stays as it was.
                this.Text = Application.ProductName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Placed in finally so the buttons are wired even when setting the title failed;
                // without this call no button would respond.
                this.AddHandler();
            }

        }

        /// <summary>
        /// 参照ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileName_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so the dialog opens without the previous pick preselected.
                this.ofd.FileName = string.Empty;
                // Only .cs files are listed; the text before the bar is the display name and the
                // text after it is the pattern.
                this.ofd.Filter = "CSﾌｧｲﾙ (*.cs)|*.cs";
                if (this.ofd.ShowDialog() == DialogResult.OK)
                {
                    // On cancel the box keeps its old text.
                    this.txtFileName.Text = this.ofd.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ＯＫボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Declared outside try so finally can dispose whatever was created before a failure.
            DataTable dt = null;
            frmResult dlg = null;

            try
            {
                // Any failure inside GetTable, such as a bad path or a line it cannot split,
                // arrives here as one exception whose message ends with the line count, and is
                // shown as a warning.
                dt = this.GetTable(this.txtFileName.Text);
                dlg = new frmResult(dt);
                // The dialog is modal, so the table stays alive until the result window closes;
                // only then does finally dispose it.
                dlg.ShowDialog();
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                // Either one can still be null when GetTable throws, because neither has been
                // assigned yet.
                if (dt != null)
                {
                    dt.Dispose();
                }

                if (dlg != null)
                {
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// 終了ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面コントロールにイベントハンドラを設定
        /// </summary>
        private void AddHandler()
        {
            // Each call adds another handler to each button, so this must run only once per form;
            // the Load handler calls it from its finally block.
            this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        }

        /// <summary>
        /// ＤＴ作成
        /// </summary>
        /// <returns>ＤＴ</returns>
        private DataTable GetTable(string fileName)
        {
            // 行Index
            int index = 0;

            DataColumn dc = null;
            // StreamReader.Null acts as a sentinel, so finally closes the reader only if the
            // constructor below succeeded and replaced it.
            StreamReader sr = StreamReader.Null;

            try
            {
                // The columns, in order, hold the attribute label such as Method or Property, the
                // member name, the return or declared type, the parameter names joined by commas,
                // and the collected summary text.
                DataTable dtRet = new DataTable();

                dc = new DataColumn("F_Attribute", typeof(string));
                dtRet.Columns.Add(dc);

                dc = new DataColumn("F_Name", typeof(string));
                dtRet.Columns.Add(dc);

                dc = new DataColumn("F_Type", typeof(string));
                dtRet.Columns.Add(dc);

                dc = new DataColumn("F_Argument", typeof(string));
                dtRet.Columns.Add(dc);

                dc = new DataColumn("F_Summary", typeof(string));
                dtRet.Columns.Add(dc);

                // サマリー行か(TRUE:はい/FALSE:いいえ)
                bool blSummary = false;
                // Holds a line that ended with a comma until the next line is read and joined to
                // it.
                string oldstring = string.Empty;
                StringBuilder sbSummary = new StringBuilder();

                // Reading as Shift-JIS depends on the provider registered in the constructor.
                sr = new StreamReader(fileName, Encoding.GetEncoding("shift-jis"));
                // Peek returns -1 at the end of the stream, which ends the loop.
                while (sr.Peek() != -1)
                {
                    // Joined lines are counted too, so the number reported on error is that of the
                    // last physical line read.
                    index++;

                    DataRow addRow = null;
                    string csLine = sr.ReadLine().Trim();

                    if (oldstring != string.Empty)
                    {
                        // For example, "public void Foo(int a," followed by "int b)" becomes
                        // "public void Foo(int a,int b)". Both pieces were trimmed, so the indent
                        // of the second line is dropped.
                        csLine = oldstring + csLine;
                        oldstring = string.Empty;
                    }

                    // 行末が「,」なら次の行に送る
                    if (csLine != string.Empty && csLine.Substring(csLine.Length - 1) == ",")
                    {
                        // A parameter list spread over several lines keeps building up here while
                        // each piece ends with a comma.
                        oldstring = csLine;
                        continue;
                    }

                    // The opening-tag line itself adds nothing, and any text on it is dropped.
                    // From here until the closing tag, lines that match none of the member tests
                    // below are appended to the summary.
                    if (csLine.IndexOf("<summary>") != -1)
                    {
                        blSummary = true;
                        continue;
                    }

                    if (csLine.IndexOf("</summary>") != -1)
                    {
                        // The text gathered so far stays in sbSummary until the next member row
                        // takes it.
                        blSummary = false;
                        continue;
                    }

                    // Class declarations, with modifiers such as static or sealed too, are skipped
                    // before the "public static" and bare "public" tests, which would otherwise
                    // record them as a Property row.
                    if (Regex.IsMatch(csLine, @"public( \w+)* class\b"))
                    {
                        continue;
                    }

                    // Everything after "public enum" goes into the type column, so "public enum
                    // Color : byte" gives "Color : byte"; no name or arguments are recorded.
                    if (csLine.IndexOf("public enum") != -1)
                    {
                        string typeName = csLine.Replace("public enum", "").Trim();

                        addRow = dtRet.NewRow();
                        addRow["F_Attribute"] = "enum";
                        addRow["F_Type"] = typeName;
                        addRow["F_Summary"] = sbSummary.ToString();
                        dtRet.Rows.Add(addRow);
                        sbSummary.Clear();

                        continue;
                    }

                    if (csLine.IndexOf("public static void") != -1)
                    {
                        string methodName = string.Empty;
                        // After the prefix and any trailing semicolon are removed, "public static
                        // void Run(int a)" leaves "Run(int a)", and the name is everything before
                        // "(".
                        string argDefine = csLine.Replace("public static void", "").Trim().TrimEnd(';');
                        int index1 = argDefine.IndexOf("(");

                        // Without "(" no row is added and the line is dropped.
                        if (index1 != -1)
                        {
                            methodName = argDefine.Substring(0, index1);
                            StringBuilder args = new StringBuilder();
                            // This is the text after "(" with every ")" removed. When only spaces
                            // remain, the method has no parameters and the argument column stays
                            // empty.
                            if (argDefine.Substring(index1 + 1).Replace(")", "").Trim() != string.Empty)
                            {
                                string wkArg = argDefine.Substring(index1 + 1).Replace(")", "");
                                // Commas inside multi-dimensional array brackets and generic
                                // type arguments are removed before the split on ",", so
                                // "int[,] grid, int n" yields two parameters, not three.
                                wkArg = wkArg.Replace("[,]", "[]").Replace("[,,]", "[]").Replace("[,,,]", "[]");
                                // "Dictionary<string, int> map" becomes "Dictionary map", so the
                                // comma inside the angle brackets no longer splits the parameter.
                                wkArg = typeArguments.Replace(wkArg, "");
                                // "int a, ref string b" splits into "int a" and " ref string b".
                                string[] wkArgs = wkArg.Split(',');
                                for (int idx = 0; idx < wkArgs.Length; idx++)
                                {
                                    // Each parameter loses its modifiers such as "ref", is split on
                                    // spaces and token 1 is taken as its name, so "string b" and
                                    // "ref string b" give "b". A parameter with fewer
                                    // than two tokens throws here and surfaces through the catch
                                    // below with the line count.
                                    string[] wkArg2 = argumentModifiers.Replace(wkArgs[idx].Trim(), "").Split(' ');

                                    args.Append(wkArg2[1]);
                                    // Commas go only between names, so two parameters give "a,b"
                                    // with no trailing comma.
                                    if (idx < wkArgs.Length - 1)
                                        args.Append(",");
                                }
                            }

                            addRow = dtRet.NewRow();
                            addRow["F_Attribute"] = "Method(static)";
                            addRow["F_Name"] = methodName;
                            addRow["F_Type"] = "void";
                            addRow["F_Argument"] = args.ToString();
                            addRow["F_Summary"] = sbSummary.ToString();
                            dtRet.Rows.Add(addRow);
                            sbSummary.Clear();
                        }

                        continue;
                    }

                    // Reached by static members whose word after "static" is not "void", which
                    // takes in static methods, properties and fields.
                    if (csLine.IndexOf("public static") != -1)
                    {
                        string typeName = string.Empty;
                        string methodName = string.Empty;
                        string argDefine = csLine.Replace("public static", "").Trim().TrimEnd(';');
                        int index1 = argDefine.IndexOf("(");

                        if (index1 != -1)
                        {
                            // The last two words before "(" fill the type and name, so modifiers
                            // such as async are passed over, and ", " is closed up to keep a
                            // generic type one word. A single word leaves them empty, but the row
                            // is still added.
                            string[] types = argDefine.Substring(0, index1).Replace(", ", ",").Split(' ');
                            if (types.Length >= 2)
                            {
                                // "public static async Task<int> Load(string p)" leaves the words
                                // "async", "Task<int>" and "Load", so the type is Task<int> and
                                // the name is Load.
                                typeName = types[types.Length - 2].Trim();
                                methodName = types[types.Length - 1].Trim();
                            }

                            StringBuilder args = new StringBuilder();
                            if (argDefine.Substring(index1 + 1).Replace(")", "").Trim() != string.Empty)
                            {
                                string wkArg = argDefine.Substring(index1 + 1).Replace(")", "");
                                wkArg = wkArg.Replace("[,]", "[]").Replace("[,,]", "[]").Replace("[,,,]", "[]");
                                wkArg = typeArguments.Replace(wkArg, "");
                                string[] wkArgs = wkArg.Split(',');
                                for (int idx = 0; idx < wkArgs.Length; idx++)
                                {
                                    string[] wkArg2 = argumentModifiers.Replace(wkArgs[idx].Trim(), "").Split(' ');

                                    args.Append(wkArg2[1]);
                                    if (idx < wkArgs.Length - 1)
                                        args.Append(",");
                                }
                            }

                            addRow = dtRet.NewRow();
                            addRow["F_Attribute"] = "Method(static)";
                            addRow["F_Name"] = methodName;
                            addRow["F_Type"] = typeName;
                            addRow["F_Argument"] = args.ToString();
                            addRow["F_Summary"] = sbSummary.ToString();
                            dtRet.Rows.Add(addRow);
                            sbSummary.Clear();
                        }
                        else
                        {
                            // Without "(" the line is taken as a property. Only text before "{" that
                            // splits into exactly two words fills the type and name.
                            string[] types = argDefine.Split('{')[0].Trim().Replace(", ", ",").Split(' ');
                            // "public static int Count { get; set; }" reduces to "int Count". A
                            // field such as "public static int Max = 5;" gives four words, so its
                            // type and name stay empty.
                            if (types.Length == 2)
                            {
                                typeName = types[0].Trim();
                                methodName = types[1].Trim();
                            }

                            addRow = dtRet.NewRow();
                            addRow["F_Attribute"] = "Property(static)";
                            addRow["F_Name"] = methodName;
                            addRow["F_Type"] = typeName;
                            addRow["F_Summary"] = sbSummary.ToString();
                            dtRet.Rows.Add(addRow);
                            sbSummary.Clear();
                        }
                        continue;
                    }

                    // Instance void methods are parsed the same way as the static void case above
                    // but are labelled Method. As there, no row is added when the line has no "(".
                    if (csLine.IndexOf("public void") != -1)
                    {
                        string methodName = string.Empty;
                        string argDefine = csLine.Replace("public void", "").Trim().TrimEnd(';');
                        int index1 = argDefine.IndexOf("(");

                        if (index1 != -1)
                        {
                            methodName = argDefine.Substring(0, index1);
                            StringBuilder args = new StringBuilder();
                            if (argDefine.Substring(index1 + 1).Replace(")", "").Trim() != string.Empty)
                            {
                                string wkArg = argDefine.Substring(index1 + 1).Replace(")", "");
                                wkArg = wkArg.Replace("[,]", "[]").Replace("[,,]", "[]").Replace("[,,,]", "[]");
                                wkArg = typeArguments.Replace(wkArg, "");
                                string[] wkArgs = wkArg.Split(',');
                                for (int idx = 0; idx < wkArgs.Length; idx++)
                                {
                                    string[] wkArg2 = argumentModifiers.Replace(wkArgs[idx].Trim(), "").Split(' ');

                                    args.Append(wkArg2[1]);
                                    if (idx < wkArgs.Length - 1)
                                        args.Append(",");
                                }
                            }

                            addRow = dtRet.NewRow();
                            addRow["F_Attribute"] = "Method";
                            addRow["F_Name"] = methodName;
                            addRow["F_Type"] = "void";
                            addRow["F_Argument"] = args.ToString();
                            addRow["F_Summary"] = sbSummary.ToString();
                            dtRet.Rows.Add(addRow);
                            sbSummary.Clear();
                        }
                        continue;
                    }

                    // Any line still left that contains "public" ends up here, including non-void
                    // methods, constructors, properties and fields. Every occurrence of the word
                    // is removed before parsing.
                    if (csLine.IndexOf("public") != -1)
                    {
                        string typeName = string.Empty;
                        string methodName = string.Empty;
                        string argDefine = csLine.Replace("public", "").Trim().TrimEnd(';');
                        int index1 = argDefine.IndexOf("(");

                        if (index1 != -1)
                        {
                            string attr = "Method";
                            string[] types = argDefine.Substring(0, index1).Replace(", ", ",").Split(' ');
                            if (types.Length >= 2)
                            {
                                // "public override string ToString()" leaves "override string
                                // ToString", so the type is string and the name is ToString.
                                typeName = types[types.Length - 2].Trim();
                                methodName = types[types.Length - 1].Trim();
                            }
                            else if (types.Length == 1)
                            {
                                // "public frmMain()" leaves the single word "frmMain", which is
                                // recorded as a constructor with type void.
                                attr = "Constructor";
                                typeName = "void";
                                methodName = types[0].Trim();
                            }

                            StringBuilder args = new StringBuilder();
                            if (argDefine.Substring(index1 + 1).Replace(")", "").Trim() != string.Empty)
                            {
                                string wkArg = argDefine.Substring(index1 + 1).Replace(")", "");
                                wkArg = wkArg.Replace("[,]", "[]").Replace("[,,]", "[]").Replace("[,,,]", "[]");
                                wkArg = typeArguments.Replace(wkArg, "");
                                string[] wkArgs = wkArg.Split(',');
                                for (int idx = 0; idx < wkArgs.Length; idx++)
                                {
                                    string[] wkArg2 = argumentModifiers.Replace(wkArgs[idx].Trim(), "").Split(' ');

                                    args.Append(wkArg2[1]);
                                    if (idx < wkArgs.Length - 1)
                                        args.Append(",");
                                }
                            }

                            // A single word always sets the type to void, so this test only drops
                            // lines where both words before "(" come out empty, as when two spaces
                            // come right before it.
                            if (methodName != string.Empty || typeName != string.Empty)
                            {
                                addRow = dtRet.NewRow();
                                addRow["F_Attribute"] = attr;
                                addRow["F_Name"] = methodName;
                                addRow["F_Type"] = typeName;
                                addRow["F_Argument"] = args.ToString();
                                addRow["F_Summary"] = sbSummary.ToString();
                                dtRet.Rows.Add(addRow);
                                sbSummary.Clear();
                            }
                        }
                        else
                        {
                            string[] types = argDefine.Split('{')[0].Trim().Replace(", ", ",").Split(' ');
                            // "public string Name { get; set; }" gives "string Name". Anything
                            // other than exactly two words leaves the type and name empty, but the
                            // row is still added.
                            if (types.Length == 2)
                            {
                                typeName = types[0].Trim();
                                methodName = types[1].Trim();
                            }

                            addRow = dtRet.NewRow();
                            addRow["F_Attribute"] = "Property";
                            addRow["F_Name"] = methodName;
                            addRow["F_Type"] = typeName;
                            addRow["F_Summary"] = sbSummary.ToString();
                            dtRet.Rows.Add(addRow);
                            sbSummary.Clear();
                        }

                        continue;
                    }

                    // サマリー行を収集
                    if (blSummary)
                    {
                        // Each summary line loses its "///" marker and is appended with no
                        // separator, so the lines "Adds" and "two numbers" become "Addstwo
                        // numbers".
                        sbSummary.Append(csLine.Replace("///", "").Trim());
                    }
                }

                // Reached only after the whole file has been read; the caller owns the table and
                // disposes it.
                return dtRet;
            }
            catch (Exception ex)
            {
                // Every failure, such as a missing file or a parameter with no name token, is
                // thrown again as one exception whose message is the original message followed
                // directly by "at " and the line count.
                throw new ApplicationException(ex.Message + "at " + index.ToString());
            }
            finally
            {
                if (dc != null)
                {
                    dc.Dispose();
                }

                if (sr != StreamReader.Null)
                {
                    sr.Close();
                }
            }
        }

        #region メソッド

        /// <summary>
        /// 画面の破棄
        /// </summary>
        /// <param name="disposing">TRUE:マネージドとアンマネージドのリソース、FALSE:アンマネージドのみ</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call, not from a
            // finalizer. The base call then releases the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ＶＣ自動生成コード

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnFileName = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(10, 30);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(50, 20);
            this.lblFileName.TabIndex = 6;
            this.lblFileName.Text = "CSﾌｧｲﾙ:";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFileName.Location = new System.Drawing.Point(60, 30);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(290, 19);
            this.txtFileName.TabIndex = 0;
            // 
            // btnFileName
            // 
            this.btnFileName.Location = new System.Drawing.Point(350, 30);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(25, 20);
            this.btnFileName.TabIndex = 1;
            this.btnFileName.Text = "…";
            this.btnFileName.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(315, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(250, 85);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 121);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
