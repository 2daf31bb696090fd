using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Wspólne dane programu (połączenie, użytkownik, moduł) i funkcje pomocnicze formatek
    /// </summary>
    public static class CommonInfo
    {
        #region Dane programu ustawiane przy starcie

        public static string ConnectionString = string.Empty;
        public static string LoginName = string.Empty;
        public static string ModuleName = string.Empty;

        /// <summary>
        /// Separator pól w eksporcie do CSV
        /// </summary>
        public static string CSVSeparator = ";";

        /// <summary>
        /// Połączenie na ConnectionString; SqlDataAdapter.Fill sam je otwiera i zamyka
        /// </summary>
        public static SqlConnection Conn
        {
            get { return new SqlConnection(ConnectionString); }
        }
        #endregion

        #region Dane
        /// <summary>
        /// Odczyt wyniku zapytania sql do nowej tabeli dt
        /// </summary>
        public static void OpenSQLDataTable(string sql, out DataTable dt)
        {
            dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, ConnectionString))
            {
                da.Fill(dt);
            }
        }
        #endregion

        #region Kontrolki
        /// <summary>
        /// Ustawia chronioną właściwość DoubleBuffered grida
        /// </summary>
        public static void DataGridDoubleBuffered(DataGridView grid, bool setting)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, setting, null);
        }

        /// <summary>
        /// Zapis widocznych kolumn grida do wskazanego pliku CSV: nagłówki, potem wiersz na wiersz
        /// grida, wartości tak jak są wyświetlane
        /// </summary>
        public static void ExtractDatagridToCSV(DataGridView grid, string separator)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Pliki CSV (*.csv)|*.csv|Wszystkie pliki (*.*)|*.*";
            sfd.DefaultExt = "csv";
            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            StringBuilder sb = new StringBuilder();
            string sep = string.Empty;
            foreach (DataGridViewColumn col in grid.Columns)
                if (col.Visible)
                {
                    sb.Append(sep).Append(CSVValue(col.HeaderText, separator));
                    sep = separator;
                }
            sb.AppendLine();
            foreach (DataGridViewRow row in grid.Rows)
            {
                sep = string.Empty;
                foreach (DataGridViewColumn col in grid.Columns)
                    if (col.Visible)
                    {
                        sb.Append(sep).Append(CSVValue(Convert.ToString(row.Cells[col.Index].FormattedValue), separator));
                        sep = separator;
                    }
                sb.AppendLine();
            }
            // UTF-8 ze znacznikiem BOM, po którym Excel rozpoznaje polskie litery
            File.WriteAllText(sfd.FileName, sb.ToString(), new UTF8Encoding(true));
        }

        /// <summary>
        /// Wartość zawierająca separator, cudzysłów lub koniec linii idzie w cudzysłowie
        /// </summary>
        private static string CSVValue(string value, string separator)
        {
            if (value.Contains(separator) || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
        #endregion
    }
}
