/*
 * Extends a C1FlexGrid with spreadsheet-style actions on the current selection: select all, copy
 * to text, paste, clear and delete rows, plus lookups by combo list and by cell values. SetClipEx
 * turns the visible selected cells into tab-separated text and keeps a copy in m_Clip, which
 * PasteClipEx later writes back; PasteClip does the same from the system clipboard. The paste,
 * clear and delete methods share their steps: normalize the selection, leave out the add-new row,
 * skip fixed rows and columns via GetTop and GetLeft, and commit touched rows through EndEdit.
 * EndEdit acts only when DataSource is a DataTable or DataView, as reported by DataSourceType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.FlexGrid;
using System.ComponentModel;
using System.Text;
using System.Data;

namespace SYRALIO
{
	/// <summary>
	/// Grid whose action methods work on the current selection, stepping over fixed headers, hidden
	/// cells and the add-new row as each method describes.
	/// </summary>
	public class FlexGridEx : C1FlexGrid
	{
		/// <summary>
		/// Internal clip text kept between SetClipEx and PasteClipEx: cells joined by tabs, rows by
		/// a lone \r, with no trailing separator and no header line. It stays empty until SetClipEx
		/// runs, and PasteClipEx does nothing while it is empty.
		/// </summary>
		private string m_Clip = string.Empty;

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public FlexGridEx()
		{
		}

		/// <summary>
		/// 全てを選択するﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action")]
		[Description("全てを選択するﾒｿｯﾄﾞ")]
		public void SelectAllEx()
		{
			#region プログラム

			// Selects from the first fixed cell to the last cell, so header rows and columns are
			// included, then scrolls the view back to the top-left corner.
			this.Select
				(
				0, 0, this.Rows.Count - 1, this.Cols.Count - 1	// 範囲全て
				);
			this.TopRow = 0;
			this.LeftCol = 0;

			#endregion
		}

		/// <summary>
		/// 選択範囲のﾃﾞｰﾀをｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰするﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action")]
		[Description("選択範囲のﾃﾞｰﾀをｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰするﾒｿｯﾄﾞ")]
		public string SetClipEx(bool display, string header = "")
		{
			#region プログラム

			// ----------------------
			// 変数宣言
			// ----------------------
			StringBuilder	sb;
			CellRange		sr;

			// ----------------------
			// 選択範囲が無い場合は、処理を終了します
			// ----------------------
			if (!this.Selection.IsValid)
			{
				// With no valid selection m_Clip keeps its previous contents and an empty string
				// is returned.
				return string.Empty;
			}

			// ----------------------
			// StringBuilder変数の初期化
			// ----------------------
			sb = new StringBuilder(string.Empty);

			// ----------------------
			// 選択範囲の取得
			// ----------------------
			sr = this.Selection;
			// The loops below run upward from r1 and c1, so the range must be top-left to
			// bottom-right whichever way the user dragged.
			sr.Normalize ();	// 左上から右下に変換

			// ----------------------
			// 通常部分の全領域が選択されている場合は、選択範囲を固定部を含む全領域に切り替えます。
			// ----------------------
			if
				(
				sr.r1 == this.Rows.Fixed &&
				sr.r2 == this.Rows.Count - 1 &&
				sr.c1 == this.Cols.Fixed &&
				sr.c2 == this.Cols.Count - 1
				)
			{
				// Selecting every scrollable cell is treated as a whole-grid copy: the range is
				// widened to row 0 and column 0 so the fixed header rows and columns are copied
				// too.
				sr.r1 = 0;
				sr.c1 = 0;
			}

			// ----------------------
			// AddNewが存在する場合は、1行少ないものを最大行とします
			// ----------------------
			if (this.AllowAddNew && sr.r2 == this.Rows.Count - 1)
			{
				// When AllowAddNew is on, the last row is the add-new placeholder; dropping it
				// keeps an empty template row out of the copied text.
				sr.r2 -= 1;
			}

			// ----------------------
			// ﾃﾞｰﾀ行を取得
			// ----------------------
			if (display)
			{
				// FlexGridに表示された値を変数に格納
				for (int r = sr.r1; r <= sr.r2; r++)
				{
					// Hidden rows and columns are left out entirely, so a 3x3 selection with one
					// hidden column gives three lines of two cells.
					if (this.Rows[r].Visible)
					{
						// 列の数だけﾙｰﾌﾟ
						for (int c = sr.c1; c <= sr.c2; c++)
						{
							if (this.Cols[c].Visible)
							{
								sb = sb.Append
								(
									this.GetDataDisplay(r, c) + "\t"
								);
							}
						}

						// 空ではない場合は、行末の"\t"を削除
						if(sb.Length > 0)
						{
							// The tab after the row's last cell is swapped for CRLF, so in the
							// returned text each line ends with CRLF, the last one included.
							sb = sb.Remove(sb.Length - 1, 1);
							sb = sb.Append("\r\n");
						}
					}
				}
			}
			else
			{
				// DataSouceに表示された値を変数に格納
				for (int r = sr.r1; r <= sr.r2; r++)
				{
					if (this.Rows[r].Visible)
					{
						// 列の数だけﾙｰﾌﾟ
						for (int c = sr.c1; c <= sr.c2; c++)
						{
							// Raw values: non-null cells are written with ToString, so DBNull
							// gives empty text, and null cells become empty fields, keeping the
							// number of tabs per row.
							if (this.Cols[c].Visible)
							{	
								// null非許容型をdbnull->文字列に格納
								if (this[r, c] != null)	sb = sb.Append(this.GetData(r, c).ToString() + "\t");
								else					sb = sb.Append(string.Empty + "\t");
							}
						}
										
						// 空ではない場合は、行末の"\t"を削除
						if(sb.Length > 0)
						{
							sb = sb.Remove(sb.Length - 1, 1);
							sb = sb.Append("\r\n");
						}
					}
				}
			}

			// ----------------------
			// 擬似ｸﾘｯﾌﾟﾎﾞｰﾄﾞに格納（ﾍｯﾀﾞ行を除き、行区切りは"\r"、最終行の改行は除く）
			// ----------------------
			m_Clip = sb.ToString().Replace("\r\n", "\r");
			// Example: rows a,b and c,d give a\tb\r\nc\td\r\n; m_Clip becomes a\tb\rc\td, while
			// the caller gets the CRLF form, with the header line in front when one is passed.
			if (m_Clip.EndsWith("\r")) m_Clip = m_Clip.Remove(m_Clip.Length - 1);

			// ----------------------
			// ﾍｯﾀﾞ文字列が与えられている場合は、一番上の行にﾍｯﾀﾞ行を追加
			// ----------------------
			if(header != string.Empty)	return header + "\r\n" + sb.ToString();
			else						return sb.ToString();

			#endregion
		}

		/// <summary>
		/// 擬似ｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action")]
		[Description("擬似ｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ")]
		public void PasteClipEx()
		{
			#region プログラム

			// ----------------------
			// クリップ領域
			// ----------------------
			if (!this.Selection.IsValid || m_Clip == string.Empty)
			{
				// Nothing is pasted without a selection or before SetClipEx has stored any text.
				return;
			}

			// ----------------------
			// 行分割
			// ----------------------
			string[] lines = m_Clip.Split(new char[] { '\r' });

			// ----------------------
			// タブで分割し、行/列数から配列を初期化
			// ----------------------
			string[] chars = lines[0].Split(new char[] { '\t' });
			// The widest line sets the array width. Shorter lines are padded with empty strings.
			int colCount = chars.Length;
			for (int i=1; i<lines.Length; i++)	colCount = Math.Max(colCount, lines[i].Split(new char[] { '\t' }).Length);
			string[,] strings = new string[lines.Length, colCount];

			// ----------------------
			// 行列で配列化
			// ----------------------
			for (int i=0; i<lines.Length; i++)
			{
				chars = lines[i].Split(new char[] { '\t' });

				for (int j=0; j<colCount; j++)
				{
					// Missing trailing cells become empty strings, which the paste loop treats as
					// leave-unchanged. Example: 1\t2\r3 gives rows 1,2 and 3,empty.
					if (j < chars.Length) strings[i, j] = chars[j];
					else				  strings[i, j] = string.Empty;
				}
			}

			// ----------------------
			// 選択範囲の取得
			// ----------------------
			CellRange sr = this.Selection;
			sr.Normalize ();	// 左上から右下に変換

			// ----------------------
			// 通常部分の全領域が選択されている場合は、選択範囲を固定部を含む全領域に切り替えます。
			// ----------------------
			if
				(
				sr.r1 == this.Rows.Fixed &&
				sr.r2 == this.Rows.Count - 1 &&
				sr.c1 == this.Cols.Fixed &&
				sr.c2 == this.Cols.Count - 1
				)
			{
				// Same widening as in SetClipEx, so a whole-grid copy pastes back with its header
				// cells lined up from row 0 and column 0; those header cells are then skipped by
				// the top/left check.
				sr.r1 = 0;
				sr.c1 = 0;
			}

			// ----------------------
			// AddNewが存在する場合は、1行少ないものを最大行とします
			// ----------------------
			if (this.AllowAddNew && sr.r2 == this.Rows.Count - 1)
			{
				// Same add-new exclusion as SetClipEx, so the placeholder row is never filled.
				sr.r2 -= 1;
			}

			// ----------------------
			// 編集の制限があるかどうか取得
			// ----------------------
			int top = this.GetTop();
			// Cells above top or left of left are fixed headers; they use up a source value but
			// are never written.
			int left = this.GetLeft();
			// ls indexes the source line and cs the source column; both advance only on visible
			// rows and columns, so hidden cells are stepped over without using up clip values.
			int ls = 0;

			// ----------------------
			// 行ﾙｰﾌﾟ
			// ----------------------
			for (int r = sr.r1; r <= sr.r2; r++)
			{
				if (this.Rows[r].Visible)
				{
					int cs = 0;

					// ----------------------
					// 列ﾙｰﾌﾟ
					// ----------------------
					for (int c = sr.c1; c <= sr.c2; c++)
					{
						if (this.Cols[c].Visible)
						{
							if (r >= top && this.Rows[r].AllowEditing && c >= left && this.Cols[c].AllowEditing)
							{
								// An empty source field keeps the cell's current value instead of
								// clearing it.
								if (strings[ls, cs] != string.Empty ) this[r, c] = strings[ls, cs];
							}

							cs++;
											
							// [End]列数より多い場合は、break
							if(cs > colCount - 1)
							{
								// Once every source column is used, the rest of the selected row
								// is left alone; the clip is never repeated to fill a wider
								// selection.
								break;
							}
						}
					}

					// 各行毎にDataSourceのCurrentを取得して次業へ
					int di = this.Rows[r].DataIndex;
					// Commits the row's pending edit in the bound DataTable or DataView before
					// moving to the next row.
					EndEdit(di);

					// When the source lines run out the method returns, so selected rows below the
					// clip's height are untouched; a selection smaller than the clip cuts it off
					// at the selection's edge.
					ls++;
						
					// [End]行数より多い場合は、break
					if(ls > lines.Length - 1)	return;
				}
			}

			#endregion
		}

		/// <summary>
		/// ｼｽﾃﾑｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action")]
		[Description("ｼｽﾃﾑｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ")]
		public void PasteClip()
		{
			#region プログラム

			// Any exception, from clipboard access onwards, ends the paste silently; cells already
			// written in earlier rows keep their new values.
			try
			{
				// ----------------------
				// クリップ領域
				// ----------------------
				if (!this.Selection.IsValid || !Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
				{
					return;
				}

				// ----------------------
				// ｸﾘｯﾌﾟﾎﾞｰﾄﾞの取得
				// ----------------------
				IDataObject clipBoard = Clipboard.GetDataObject ();

				// ----------------------
				// ﾃｷｽﾄ型として取得できる形式であれば、取得
				// ----------------------
				string strClip = clipBoard.GetData(DataFormats.Text).ToString().Replace("\r\n", "\n");

				// ----------------------
				// 最終文字の改行の有無確認
				// ----------------------
				if (strClip.Substring(strClip.Length - 1) == "\n")
				{
					// Line breaks were normalized to \n; one final \n is dropped so a closing line
					// break does not add an empty row of values.
					strClip = strClip.Remove(strClip.Length - 1, 1);
				}

				// ----------------------
				// 行に分割
				// ----------------------
				string[] lines = strClip.Split(new char[] { '\n' });

				// ----------------------
				// 最大列数を取得
				// ----------------------
				int colCount = int.MinValue;

				// colCount starts at int.MinValue, but Split yields at least one line with at
				// least one field, so it ends at 1 or more and the array below is valid.
				for (int i=0; i<lines.Length; i++)
				{
					int cCount = lines[i].Split(new char[] { '\t' }).Length;
					if(colCount < cCount)	colCount = cCount;
				}

				// ----------------------
				// タブで分割し、行/列数から配列を初期化
				// ----------------------
				string[] chars = lines[0].Split(new char[] { '\t' });
				string[,] strings = new string[lines.Length, colCount];

				// ----------------------
				// 行列で配列化
				// ----------------------
				for (int i=0; i<lines.Length; i++)
				{
					chars = lines[i].Split(new char[] { '\t' });

					for (int j=0; j<colCount; j++)
					{
						if (j < chars.Length) strings[i, j] = chars[j];
						else				  strings[i, j] = string.Empty;
					}
				}

				// ----------------------
				// 選択範囲の取得
				// ----------------------
				CellRange sr = this.Selection;
				// Unlike PasteClipEx, there is no widening to the fixed area here; the paste
				// starts at the selection's top-left cell as it stands.
				sr.Normalize ();		// 左上から右下に変換

				// ----------------------
				// AddNewが存在する場合は、1行少ないものを最大行とします
				// ----------------------
				if (this.AllowAddNew && sr.r2 == this.Rows.Count - 1)
				{
					sr.r2 -= 1;
				}

				// ----------------------
				// 編集の制限があるかどうか取得
				// ----------------------
				int top = this.GetTop();
				int left = this.GetLeft();
				int ls = 0;

				// ----------------------
				// 行ﾙｰﾌﾟ
				// ----------------------
				for (int r = sr.r1; r <= sr.r2; r++)
				{
					if (this.Rows[r].Visible)
					{
						int cs = 0;

						// ----------------------
						// 列ﾙｰﾌﾟ
						// ----------------------
						for (int c = sr.c1; c <= sr.c2; c++)
						{
							if (this.Cols[c].Visible)
							{
								// Same write rules as PasteClipEx: only visible, editable,
								// non-fixed cells are written, and empty source fields keep the
								// old value.
								if (r >= top && this.Rows[r].AllowEditing && c >= left && this.Cols[c].AllowEditing)
								{
									if (strings[ls, cs] != string.Empty ) this[r, c] = strings[ls, cs];
								}
								
								cs++;
										
								// [End]列数の数と同じ場合は、break
								if(cs > colCount - 1)
								{
									break;
								}
							}
						}

						// ----------------------
						// 各行毎にDataSourceのCurrentを取得して次業へ
						// ----------------------
						int di = this.Rows[r].DataIndex;
						EndEdit(di);

						// Running out of lines breaks the row loop rather than returning; the
						// effect is the same since nothing follows it.
						ls++;
						
						// [End]行数より多い場合は、break
						if(ls > lines.Length - 1)	break;
					}
				}
			}
			catch
			{
				return;
			}

			#endregion
		}

		/// <summary>
		/// 選択範囲のﾃﾞｰﾀをｸﾘｱするﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action")]
		[Description("選択範囲のﾃﾞｰﾀをｸﾘｱするﾒｿｯﾄﾞ")]
		public void ClearEx(bool display)
		{
			#region プログラム

			// ----------------------
			// 選択範囲が無いときは処理を終了します
			// ----------------------
			if (!this.Selection.IsValid) return;

			// ----------------------
			// 選択範囲の取得
			// ----------------------
			CellRange sr = this.Selection;
			sr.Normalize();	// 左上から右下に変換

			// ----------------------
			// AddNewが存在する場合は、1行少ないものを最大行とします
			// ----------------------
			if (this.AllowAddNew && sr.r2 == this.Rows.Count - 1)
			{
				sr.r2 -= 1;
			}

			// ----------------------
			// 編集の制限があるかどうか取得
			// ----------------------
			int top = this.GetTop();
			int left = this.GetLeft();

			// ----------------------
			// 行ﾙｰﾌﾟ
			// ----------------------
			for (int r = sr.r1; r <= sr.r2; r++)
			{
				// With display false, hidden rows and columns in the selection are cleared too
				// when they allow editing; with display true only visible ones are.
				if (display == false && this.Rows[r].AllowEditing == true || display == true && this.Rows[r].Visible == true && this.Rows[r].AllowEditing == true)
				{
					// ----------------------
					// 列ﾙｰﾌﾟ
					// ----------------------
					for (int c = sr.c1; c <= sr.c2; c++)
					{
						if (display == false && this.Cols[c].AllowEditing == true || display == true && this.Cols[c].Visible == true && this.Cols[c].AllowEditing == true)
						{
							if (r >= top && !(c < left))
							{
								// Cells holding null are left null; any other value becomes
								// DBNull.Value, so bound columns receive a database null rather
								// than an empty string.
								if (this[r, c] != null) this[r, c] = DBNull.Value;
							}
						}
					}
				}

				// ----------------------
				// 各行毎にDataSourceのCurrentを取得して次業へ
				// ----------------------
				int di = this.Rows[r].DataIndex;
				// EndEdit runs for every row in the range, including rows skipped above; it only
				// affects rows bound to a DataTable or DataView.
				EndEdit(di);
			}

			#endregion
		}

		/// <summary>
		/// 選択範囲の行を削除するﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action")]
		[Description("選択範囲の行を削除するﾒｿｯﾄﾞ")]
		public int RemoveItemEx()
		{
			#region プログラム

			// ----------------------
			// 選択範囲が無いときは処理を終了します
			// ----------------------
			if (!this.Selection.IsValid)
			{
				// Zero is also what a valid selection with nothing removable returns.
				return 0;
			}

			// ----------------------
			// 選択範囲の取得
			// ----------------------
			CellRange sr = this.Selection;
			sr.Normalize();	// 左上から右下に変換

			// ----------------------
			// AddNewが存在する場合は、1行少ないものを最大行とします
			// ----------------------
			if (this.AllowAddNew && sr.r2 == this.Rows.Count - 1)
			{
				sr.r2 -= 1;
			}

			// ----------------------
			// 編集の制限があるかどうか取得
			// ----------------------
			int top = this.GetTop();
			int count = 0;

			// ----------------------
			// 選択範囲の上にRemoveItemすると削除位置が変位するので、
			// 後ろの行から1行削除する毎にEndEditすることで、選択行のみ削除されるようにした。
			// ----------------------

			// ----------------------
			// 行ﾙｰﾌﾟ
			// ----------------------
			for (int r = sr.r2; r >= sr.r1; r--)
			{
				if (this.Rows[r].Visible && this.Rows[r].AllowEditing)
				{
					if (r >= top)
					{
						this.RemoveItem(r);

						// ----------------------
						// 各行毎にDataSourceのCurrentを取得して次業へ
						// ----------------------
						if (r < this.Rows.Count)
						{
							// After the removal, index r holds the row that was below the deleted
							// one; that row is committed if it exists.
							int di = this.Rows[r].DataIndex;
							EndEdit(di);
						}

						count++;
					}
				}
			}

			// Counts only rows actually removed: hidden, non-editable and fixed rows in the
			// selection are kept. Example: selecting rows 2-5 with row 4 hidden returns 3.
			return count;

			#endregion
		}

		/// <summary>
		/// ｺﾝﾎﾞﾎﾞｯｸｽﾘｽﾄの一部にしたものがあるかどうかﾁｪｯｸするメソッド
		/// </summary>
		public bool ComboListContains(Column col, string item)
		{
			#region プログラム

			// ----------------------
			// ｺﾝﾎﾞﾎﾞｯｸｽﾘｽﾄが設定されていなければ、falseを返す
			// ----------------------
			if(col.ComboList == string.Empty) return false;
			
			// ----------------------
			// 末尾の「|」は無視する
			// ----------------------
			string str = col.ComboList;
			// Only one trailing and one leading pipe are stripped. Example: |A|B| becomes A|B,
			// split into A and B.
			if(str.Substring(str.Length - 1) == "|")	str = col.ComboList.Substring(0, col.ComboList.Length - 1);

			// ----------------------
			// 先頭の「|」は無視する
			// ----------------------
			if (str.StartsWith("|"))	str = str.Substring(1);

			// ----------------------
			// 文字列で分解し、指定したものがあるかチェック
			// ----------------------
			string[] items = str.Split('|');

			for (int i = 0; i < items.Length; i++)
			{
				// String equality is ordinal and case-sensitive, so B matches but b or AB does
				// not.
				if (items[i] == item)
				{
					return true;
				}
			}

			return false;

			#endregion
		}

		/// <summary>
		/// Returns the index of every row, fixed rows included, whose cells in cols all equal the
		/// matching values as text.
		/// </summary>
		public List<int> GetRows(int[] cols, string[] values)
		{
			#region プログラム

			// ----------------------
			// 配列のﾘｽﾄｱｯﾌﾟ
			// ----------------------
			List<int> rows = new List<int>();

			// Arrays of different length give an empty list; an empty cols array makes every row
			// match.
			if (cols.Length == values.Length)
			{
				// ----------------------
				// 行数分ﾙｰﾌﾟ
				// ----------------------
				for (int r = 0; r < this.Rows.Count; r++)
				{
					// ----------------------
					// 列数分ﾙｰﾌﾟ
					// ----------------------
					bool	next = true;

					for (int c = 0; c < cols.Length; c++)
					{
						// Convert.ToString turns null and DBNull into an empty string, so such
						// cells match a value of string.Empty.
						if (Convert.ToString(this[r, cols[c]]) != values[c])
						{
							next = false;
							break;
						}
					}

					// ----------------------
					// 一致した
					// ----------------------
					if (next == true)
					{
						rows.Add(r);
					}
				}
			}

			return rows;

			#endregion
		}

		#region 領域選択

		/// <summary>
		/// 上の端を返す
		/// </summary>
		private int GetTop()
		{
			#region プログラム

			// Index of the first scrollable row; rows above it are fixed headers that paste, clear
			// and remove leave unchanged.
			return this.Rows.Fixed;

			#endregion
		}

		/// <summary>
		/// 左の端を返す
		/// </summary>
		private int GetLeft()
		{
			#region プログラム

			// Index of the first scrollable column, used by paste and clear to skip fixed columns.
			return this.Cols.Fixed;

			#endregion
		}

		/// <summary>
		/// Commits any pending edit on the DataRowView at the given index of the bound view;
		/// negative indexes and other kinds of data source are ignored.
		/// </summary>
		private void EndEdit(int index)
		{
			#region プログラム

			if (index < 0) return;

			// ----------------------
			// DataSourceの型毎に処理を変更する
			// ----------------------
			switch (this.DataSourceType)
			{
				// ----------------------
				// DataTableの場合
				// ----------------------
				case "DataTable":

					DataTable dataTable = (DataTable)this.DataSource;

					// The grid shows the table through its DefaultView, so the index is the view's.
					// Rows beyond the data, such as the new-row placeholder, are skipped.
					if (dataTable.DefaultView.Count > index) dataTable.DefaultView[index].EndEdit();

					break;

				// ----------------------
				// DataViewの場合
				// ----------------------
				case "DataView":

					DataView dataView = (DataView)this.DataSource;

					// Same bound check for a DataView source; the index is taken as a position
					// within the view itself.
					if (dataView.Count > index) dataView[index].EndEdit();

					break;

				default: break;
			}

			#endregion
		}

		/// <summary>
		/// DataSourceの型を取得するプロパティ
		/// </summary>
		private string DataSourceType
		{
			get
			{
				#region プログラム

				// ----------------------
				// DataSourceを"DataTable"又は"DataView"と判断する
				// ----------------------
				// Returns a string tag used by the switch in EndEdit. It is empty when the source
				// is neither a DataTable nor a DataView.
				if (this.DataSource is DataTable) return "DataTable";

				if (this.DataSource is DataView) return "DataView";

				return string.Empty;

				#endregion
			}
		}

		#endregion
	}
}
