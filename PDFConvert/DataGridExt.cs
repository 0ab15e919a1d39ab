/*
 * The file list grid: columns come only from the XAML and there is no new-row line. PrevRowIndex,
 * TargetIndex and DropEnd carry a row move for a handler of DropEnd.
 */
using System;
using System.Windows.Controls;

namespace PDFConvert
{
    public class DataGridExt : DataGrid
    {
        public int PrevRowIndex { get; set; }

        public int TargetIndex { get; set; }

        public event EventHandler DropEnd;

        public DataGridExt()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            SelectionMode = DataGridSelectionMode.Single;
        }
    }
}
