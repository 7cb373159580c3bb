using System;
using System.Data;
using System.Windows.Forms;
using SYRALIO;

namespace SYRALIO.Example
{
    /// <summary>
    /// Binds a FlexGridEx to a small table and prints what each of its calls gives.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add("1", "Apple");
            table.Rows.Add("2", "Banana");
            table.Rows.Add("3", "Cherry");
            table.Rows.Add("4", "Damson");

            FlexGridEx fg = new FlexGridEx();
            fg.ColumnInfo = "3,1,0,0,0,-1,Columns:";
            fg.DataSource = table;
            fg.Cols[0].Width = 0;

            // --- SelectAllEx and SetClipEx: the whole grid, captions first ---
            fg.SelectAllEx();
            Console.Write("SelectAllEx + SetClipEx:\r\n" + fg.SetClipEx(true));

            // --- PasteClipEx: rows 1-2 copied onto rows 3-4 ---
            fg.Select(1, 1, 2, 2);
            fg.SetClipEx(false);
            fg.Select(3, 1, 4, 2);
            fg.PasteClipEx();
            fg.SelectAllEx();
            Console.Write("PasteClipEx:\r\n" + fg.SetClipEx(true));

            // --- PasteClip: the system clipboard onto row 1 ---
            Clipboard.SetText("9\tFig\r\n");
            fg.Select(1, 1, 1, 2);
            fg.PasteClip();
            fg.SelectAllEx();
            Console.Write("PasteClip:\r\n" + fg.SetClipEx(true));

            // --- ClearEx: the names of rows 2-3 ---
            fg.Select(2, 2, 3, 2);
            fg.ClearEx(true);
            fg.SelectAllEx();
            Console.Write("ClearEx:\r\n" + fg.SetClipEx(true));

            // --- RemoveItemEx: rows 2-3 ---
            fg.Select(2, 1, 3, 1);
            Console.WriteLine("RemoveItemEx: " + fg.RemoveItemEx() + " rows removed, " + table.Rows.Count + " left");

            // --- GetRows and ComboListContains ---
            Console.WriteLine("GetRows(Code = 9): " + string.Join(",", fg.GetRows(new[] { 1 }, new[] { "9" })));
            fg.Cols[2].ComboList = "|Apple|Fig|";
            Console.WriteLine("ComboListContains(Fig): " + fg.ComboListContains(fg.Cols[2], "Fig"));
        }
    }
}
