/*
 * Shows a table of parsed C# members in a FlexGridEx grid and lets the user narrow it by attribute
 * or by a text search on name or description. Load selects the first attribute, shows the whole
 * table and only then attaches the event handlers. Every filter change goes through ShowTable,
 * which builds a new DataView over the same DataTable, sorted by attribute then name, and then
 * reapplies the grid's captions and layout. Attribute and search filters replace each other rather
 * than combining. A context menu copies the grid selection to the clipboard or selects all cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SYRALIO;
using C1.Win.FlexGrid;

namespace AnalyzeCs
{
    /// <summary>
    /// CS file contents search Form.
    /// </summary>
    public class frmResult : Form
    {
        //==========================================================================================
        // Local data segment.
        //==========================================================================================
        #region Local datas

        private FlexGridEx fg;
        /// <summary>
        /// Item "全て" means no filter; any other item text is compared literally with the
        /// F_Attribute column.
        /// </summary>
        private System.Windows.Forms.ComboBox cboAttribute;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.Label lblSearchItem;
        private System.Windows.Forms.ComboBox cboSearchItem;
        private System.Windows.Forms.Label lblSearchWord;
        private System.Windows.Forms.TextBox txtSearchWord;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ContextMenuStrip ctm;
        private System.Windows.Forms.ToolStripMenuItem ctmCopy;
        private System.Windows.Forms.ToolStripMenuItem ctmSelectAll;
        /// <summary>
        /// Source table, set once by the constructor; the filters and sort expect columns named
        /// F_Attribute, F_Name and F_Summary.
        /// </summary>
        private DataTable m_Table = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        //==========================================================================================
        // Constructor
        //==========================================================================================
        #region Initialize and Term
        /// <summary>
        /// Initialize.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        public frmResult(DataTable dt)
        {
            this.Text = "CS File Contents";
            InitializeComponent();
            // The table is only stored here; nothing is shown until the Load event calls
            // ShowTable.
            m_Table = dt;
        }

        #endregion
        //==========================================================================================
        // Event method
        //==========================================================================================
        #region Eventメソッド
        /// <summary>
        /// Load event.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void frmResult_Load(object sender, EventArgs e)
        {
            try
            {
                // This does not run cboAttribute_SelectedIndexChanged, because the handlers are
                // attached only afterwards, in the finally block.
                cboAttribute.SelectedIndex = 0;

                this.ShowTable("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Running in finally wires the handlers even when the first ShowTable fails.
                this.AddHandler();
            }
        }

        /// <summary>
        /// Attribute Changed event.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void cboAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string filter = "";
                // For example "Property(static)" gives the filter F_Attribute =
                // 'Property(static)'.
                if (cboAttribute.Text != "全て")
                    filter = "F_Attribute = '" + cboAttribute.Text + "'";

                // Any active name or description search is dropped, since the new view uses this
                // filter alone.
                this.ShowTable(filter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// SearchItem Changed event.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void cboSearchItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank item, so the search word box is usable only when 名称 or 説明 is
            // chosen.
            txtSearchWord.Enabled = (cboSearchItem.SelectedIndex > 0);
            btnSearch.Enabled = (cboSearchItem.SelectedIndex > 0) && (txtSearchWord.Text != string.Empty);

            // Choosing the blank item shows the full table, also ignoring the attribute selection.
            if (cboSearchItem.SelectedIndex == 0)
                this.ShowTable("");
        }

        /// <summary>
        /// SearchWord TextChanged event.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void txtSearchWord_TextChanged(object sender, EventArgs e)
        {
            // The button needs both a chosen search item and non-empty text.
            btnSearch.Enabled = (cboSearchItem.SelectedIndex > 0) && (txtSearchWord.Text != string.Empty);
        }

        /// <summary>
        /// Search button click event.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The word is escaped before it is placed between quotes in a LIKE pattern.
                string searchWord = EscapeLikeValue(txtSearchWord.Text);
                string filter = string.Empty;

                // Any item other than 名称 searches the description column.
                if (cboSearchItem.Text == "名称")
                {
                    // For example, typing a%b gives F_Name LIKE '%a[%]b%', which matches names
                    // containing the literal text a%b.
                    filter = "F_Name LIKE '%" + searchWord + "%'";
                }
                else
                {
                    filter = "F_Summary LIKE '%" + searchWord + "%'";
                }
                this.ShowTable(filter);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ｺﾋﾟｰ Click event.
        /// </summary>
        /// <history>
        ///    2008/06/20      Created
        /// </history>
        private void ctmCopy_Click(object sender, EventArgs e)
        {
            // Copies whatever text fg.SetClipEx returns for the current selection to the
            // clipboard.
            Clipboard.SetDataObject(fg.SetClipEx(true, ""));
        }

        /// <summary>
        /// 全て選択 Click event.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void ctmSelectAll_Click(object sender, EventArgs e)
        {
            fg.SelectAllEx();
        }

        #endregion
        //==========================================================================================
        // Private methods
        //==========================================================================================
        #region Private メソッド
        /// <summary>
        /// Attach a event handler.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void AddHandler()
        {
            // Each handler is added once; AddHandler is called only from Load, and a second call
            // would make every handler fire twice.
            cboAttribute.SelectedIndexChanged += new EventHandler(this.cboAttribute_SelectedIndexChanged);
            cboSearchItem.SelectedIndexChanged += new EventHandler(this.cboSearchItem_SelectedIndexChanged);
            txtSearchWord.TextChanged += new EventHandler(this.txtSearchWord_TextChanged);
            btnSearch.Click += new EventHandler(this.btnSearch_Click);
            ctmCopy.Click += new EventHandler(this.ctmCopy_Click);
            ctmSelectAll.Click += new EventHandler(this.ctmSelectAll_Click);
        }

        /// <summary>
        /// Escape a value for use inside a LIKE filter expression.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // In DataView filter LIKE patterns, * and % are wildcards and brackets escape them.
            // For example, O'[x] becomes O''[[]x[]].
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        // Wrapping the character in brackets makes it match literally instead of
                        // acting as a wildcard or bracket.
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        // Doubling the quote keeps the string literal in the filter from ending
                        // early.
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Display table according to filter conditions.
        /// </summary>
        /// <history>
        ///    2008/02/01      Created
        /// </history>
        private void ShowTable(string filter = "")
        {
            try
            {
                //--- Set redraw false ---
                fg.Redraw = false;

                //--- Set filter conditions ---
                string sortString = "F_Attribute,F_Name";

                // CurrentRows leaves out deleted rows. A malformed filter throws here and is
                // rethrown below.
                DataView dv = new DataView(m_Table, filter, sortString, DataViewRowState.CurrentRows);
                // Rebinding regenerates the grid columns, so the captions, alignment and widths
                // below must be set again after every filter change.
                fg.DataSource = dv;

                //--- Set form attribute ---
                fg.ShowCursor = true;
                fg.HighLight = HighLightEnum.Always;
                fg.AllowAddNew = false;
                fg.AllowEditing = false;
                fg.AllowDelete = false;
                fg.AllowSorting = AllowSortingEnum.None;


                //--- Set Column caption ---
                fg[0, 1] = "属性";
                // Captions assume the table's data columns map to grid columns 1 to 5 in
                // attribute, name, type, arguments, description order.
                fg[0, 2] = "名称";
                fg[0, 3] = "型";
                fg[0, 4] = "引数";
                fg[0, 5] = "説明";


                // Starts at 1 so the row header column 0 keeps its own formatting.
                for (int i = 1; i < fg.Cols.Count; i++)
                {
                    fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                    fg.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                }


                // Width 0 hides the row header column.
                fg.Cols[0].Width = 0;
                fg.Cols[1].Width = 120;
                fg.Cols[2].Width = 200;
                fg.Cols[3].Width = 150;
                fg.Cols[4].Width = 200;
                // The description column gets the largest width, so long text stays on one line.
                fg.Cols[5].Width = 1000;

                fg.Rows.DefaultSize = 20;

            }
            catch (Exception ex)
            {
                // Callers show only the message, so wrapping here loses the original exception
                // type.
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                // Redraw is turned back on even when building the view fails, so the grid does not
                // stay frozen.
                fg.Redraw = true;
            }
        }

        #endregion
        //=========================================================================
        // Release method
        //=========================================================================
        #region Release method
        /// <summary>
        /// Dispose the using resouce.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components created by the designer container are released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The cboAttribute items must match F_Attribute values exactly, and cboSearchItem's first
        /// item must stay blank for the index checks to work.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResult));
            fg = new SYRALIO.FlexGridEx();
            ctm = new ContextMenuStrip(components);
            ctmCopy = new ToolStripMenuItem();
            ctmSelectAll = new ToolStripMenuItem();
            cboAttribute = new ComboBox();
            lblAttribute = new Label();
            lblSearchItem = new Label();
            cboSearchItem = new ComboBox();
            lblSearchWord = new Label();
            txtSearchWord = new TextBox();
            btnSearch = new Button();
            ((ISupportInitialize)fg).BeginInit();
            ctm.SuspendLayout();
            SuspendLayout();
            // 
            // fg
            // 
            fg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
            fg.ContextMenuStrip = ctm;
            fg.Location = new System.Drawing.Point(5, 35);
            fg.Name = "fg";
            fg.Size = new System.Drawing.Size(615, 400);
            fg.TabIndex = 0;
            // 
            // ctm
            // 
            ctm.Items.AddRange(new ToolStripItem[] { ctmCopy, ctmSelectAll });
            ctm.Name = "ctm";
            ctm.Size = new System.Drawing.Size(120, 48);
            // 
            // ctmCopy
            // 
            ctmCopy.Name = "ctmCopy";
            ctmCopy.Size = new System.Drawing.Size(119, 22);
            ctmCopy.Text = "ｺﾋﾟｰ";
            // 
            // ctmSelectAll
            // 
            ctmSelectAll.Name = "ctmSelectAll";
            ctmSelectAll.Size = new System.Drawing.Size(119, 22);
            ctmSelectAll.Text = "全て選択";
            // 
            // cboAttribute
            // 
            cboAttribute.AutoCompleteCustomSource.AddRange(new string[] { "全て", "Method", "Method(static)", "Property", "Property(static)", "enum", "" });
            cboAttribute.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAttribute.FormattingEnabled = true;
            cboAttribute.Items.AddRange(new object[] { "全て", "Method", "Method(static)", "Property", "Property(static)", "enum", "Constructor" });
            cboAttribute.Location = new System.Drawing.Point(45, 10);
            cboAttribute.Name = "cboAttribute";
            cboAttribute.Size = new System.Drawing.Size(121, 20);
            cboAttribute.TabIndex = 1;
            // 
            // lblAttribute
            // 
            lblAttribute.Location = new System.Drawing.Point(10, 10);
            lblAttribute.Name = "lblAttribute";
            lblAttribute.Size = new System.Drawing.Size(35, 20);
            lblAttribute.TabIndex = 7;
            lblAttribute.Text = "属性:";
            lblAttribute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSearchItem
            // 
            lblSearchItem.Location = new System.Drawing.Point(200, 10);
            lblSearchItem.Name = "lblSearchItem";
            lblSearchItem.Size = new System.Drawing.Size(60, 20);
            lblSearchItem.TabIndex = 9;
            lblSearchItem.Text = "検索項目:";
            lblSearchItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSearchItem
            // 
            cboSearchItem.AutoCompleteCustomSource.AddRange(new string[] { "全て", "Method", "Method(static)", "Property", "Property(static)", "enum", "" });
            cboSearchItem.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSearchItem.FormattingEnabled = true;
            cboSearchItem.Items.AddRange(new object[] { "", "名称", "説明" });
            cboSearchItem.Location = new System.Drawing.Point(260, 10);
            cboSearchItem.Name = "cboSearchItem";
            cboSearchItem.Size = new System.Drawing.Size(60, 20);
            cboSearchItem.TabIndex = 8;
            // 
            // lblSearchWord
            // 
            lblSearchWord.Location = new System.Drawing.Point(320, 10);
            lblSearchWord.Name = "lblSearchWord";
            lblSearchWord.Size = new System.Drawing.Size(60, 20);
            lblSearchWord.TabIndex = 10;
            lblSearchWord.Text = "検索ﾜｰﾄﾞ:";
            lblSearchWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSearchWord
            // 
            txtSearchWord.Enabled = false;
            txtSearchWord.ImeMode = ImeMode.Hiragana;
            txtSearchWord.Location = new System.Drawing.Point(380, 10);
            txtSearchWord.Name = "txtSearchWord";
            txtSearchWord.Size = new System.Drawing.Size(150, 19);
            txtSearchWord.TabIndex = 11;
            // 
            // btnSearch
            // 
            btnSearch.Enabled = false;
            btnSearch.Location = new System.Drawing.Point(530, 10);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(50, 20);
            btnSearch.TabIndex = 12;
            btnSearch.Text = "検索";
            btnSearch.UseVisualStyleBackColor = true;
            // 
            // frmResult
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 441);
            Controls.Add(btnSearch);
            Controls.Add(txtSearchWord);
            Controls.Add(lblSearchWord);
            Controls.Add(lblSearchItem);
            Controls.Add(cboSearchItem);
            Controls.Add(lblAttribute);
            Controls.Add(cboAttribute);
            Controls.Add(fg);
            Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 2, 3, 2);
            Name = "frmResult";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(frmResult_Load);
            ((ISupportInitialize)fg).EndInit();
            ctm.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
