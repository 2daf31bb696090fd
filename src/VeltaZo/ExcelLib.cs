using System;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace VeltaZo
{
    /// <summary>
    /// Eksport danych grida do skoroszytu Excela
    /// </summary>
    public static class ExcelLib
    {
        /// <summary>
        /// Zapis widocznych kolumn grida do wskazanego pliku xlsx: nagłówki w pierwszym wierszu,
        /// pod nimi wartości wierszy; liczby i daty zostają liczbami i datami
        /// </summary>
        public static void ExportDatagridToXLSX(DataGridView grid)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Skoroszyt Excela (*.xlsx)|*.xlsx";
            sfd.DefaultExt = "xlsx";
            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Dane");
                int c = 0;
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    if (!col.Visible)
                        continue;
                    c++;
                    ws.Cell(1, c).SetValue(col.HeaderText);
                    for (int r = 0; r < grid.Rows.Count; r++)
                    {
                        object value = grid.Rows[r].Cells[col.Index].Value;
                        if (value != null && value != DBNull.Value)
                            ws.Cell(r + 2, c).SetValue(value);
                    }
                }
                wb.SaveAs(sfd.FileName);
            }
        }
    }
}
