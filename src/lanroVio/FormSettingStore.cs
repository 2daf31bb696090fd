using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data;

namespace lanroVio
{
    /// <summary>
    /// Magazyn (rejestr) ustawien dla formatek 
    /// </summary>
    public class FormSettingStore
    {
        private string regPath = null;  // Sciezka do klucza rejestru zawierajacego konfiguracje programu
        private string formName = null; // Nazwa konfigurowanej formatki

        private Microsoft.Win32.RegistryKey key;    // Klucz specyficzny dla tej formatki 
        private Microsoft.Win32.RegistryKey keyGlobalApp;   // Klucz globalny dla calej aplikacji

        #region Wlasciwosci Get

        public string RegistryPath
        {
            get { return regPath; }
        }

        public string FormName
        {
            get { return formName; }
        }
        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        /// <summary>
        /// Konstruktor Store
        /// </summary>
        /// <param name="formName">Nazwa formatki</param>
        public FormSettingStore(string formName)
        {
            // Ustaw sciezke do PROJEKT\Nazwa_formatki
            regPath = "Software\\" + AssemblyCompany + "\\" + AssemblyProduct;
            this.formName = formName;
            // CreateSubKey opens the key when it exists and creates it otherwise; both keys stay
            // open for the life of the store and every Get and Set goes through them.
            key = Registry.CurrentUser.CreateSubKey(regPath + @"\" + formName);

            keyGlobalApp = Registry.CurrentUser.CreateSubKey(regPath + @"\" + @"Config");
        }
        /// <summary>
        /// Zapis wymiarow i polozenie formatki
        /// </summary>
        /// <param name="form">Referencja do formatki</param>
        public void SaveSettings(Form form)
        {
            // A minimized form reports an off-screen position, so its normal bounds are saved.
            System.Drawing.Rectangle bounds = form.WindowState == FormWindowState.Minimized ? form.RestoreBounds : form.Bounds;
            key.SetValue("Height", bounds.Height);
            key.SetValue("Width", bounds.Width);
            key.SetValue("Left", bounds.Left);
            key.SetValue("Top", bounds.Top);
            key.SetValue("State", form.WindowState.ToString());
        }
        /// <summary>
        /// Przywrocenie wymiarow i polozenia formatki
        /// </summary>
        /// <param name="form">Referencja do formatki</param>
        public void ApplySettings(Form form)
        {
            // The state is stored as the enum name, so the comparison below is against text such
            // as "Maximized"; a minimized form is restored as normal at its saved position.
            string state = (string)key.GetValue("State", FormWindowState.Normal.ToString());
            if (state == FormWindowState.Maximized.ToString())
            {
                form.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Size is restored only for sizable borders, so a fixed-size dialog keeps its
                // designed size and only its position is reused.
                if (form.FormBorderStyle == FormBorderStyle.Sizable
                    || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                {
                    // The registry values were written as Int32 by SaveSettings; a value of
                    // another type under the same name would make the int cast throw.
                    form.Height = (int)key.GetValue("Height", form.Height);
                    form.Width = (int)key.GetValue("Width", form.Width);
                }
                form.Left = (int)key.GetValue("Left", form.Left);
                form.Top = (int)key.GetValue("Top", form.Top);
            }
        }
        /// <summary>
        /// Dowolna wartosc typu string dla form
        /// </summary>
        /// <param name="_ValueName">Nazwa wartosci</param>
        /// <param name="_default">Domyslna wartosc na wypadek braku wczesniejszego zapisu</param>
        /// <returns>Podana wartosci z rejestru lub domyslna</returns>
        public string GetSettingValue(string _ValueName, string _default)
        {
            return (string)key.GetValue(_ValueName, _default);
        }
        /// <summary>
        /// The form argument is ignored; values always go to the key chosen by the formName passed
        /// to the constructor.
        /// </summary>
        public string GetSettingValue(Form form, string _ValueName, string _default)
        {
            return (string)key.GetValue(_ValueName, _default);
        }
        /// <summary>
        /// Zapis dowolnej wartosci do Store dla formatki
        /// </summary>
        public void SetSettingValue(string _ValueName, string _value)
        {
            key.SetValue(_ValueName, _value);
        }
        public void SetSettingValue(Form form, string _ValueName, string _value)
        {
            key.SetValue(_ValueName, _value);
        }
        /// <summary>
        /// Dowolna wartosc typu string dla calej aplikacji
        /// </summary>
        /// <param name="_ValueName">Nazwa wartosci</param>
        /// <param name="_default">Domyslna wartosc na wypadek braku wczesniejszego zapisu</param>
        /// <returns>Podana wartosci z rejestru lub domyslna</returns>
        public string GetGlobalAppSettingValue(string _ValueName, string _default)
        {
            return (string)keyGlobalApp.GetValue(_ValueName, _default);
        }
        /// <summary>
        /// Zapis dowolnej wartosci do Store dla calej aplikacji
        /// </summary>
        public void SetGlobalAppSettingValue(string _ValueName, string _value)
        {
            keyGlobalApp.SetValue(_ValueName, _value);
        }

        #region MS SQL Server SysVars set of procedures

        /// <summary>
        /// Odczyt z MS SQL Servera wartosc typu Int ustawien systemowych
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="defValue">Domyslne ustawienie, gdyby nie udalo sie odczytac z SQL</param>
        /// <returns>parametr</returns>
        public int GetSysVarsInt(string NazwaMod, string NazwaGrupy, string NazwaPar, string sqlConnStr, int defValue)
        {
            int Res = 0;
            int? IntResult = null;
            SqlConnection cn = null;
            try
            {
                // VAR_ValueI is read only where NazwaMod equals the given module or is empty, so a
                // module-specific row and a shared row can both match; ExecuteScalar then returns
                // the first column of the first row the server yields, with no ORDER BY deciding
                // which one.
                string sSql = "select VAR_ValueI from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar";
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                // A row whose VAR_ValueI is NULL comes back as DBNull, and the cast then throws;
                // the catch below swallows it, so the caller gets defValue, the same as when no
                // row exists. The finally releases the connection in that case too.
                IntResult = (int?)cm.ExecuteScalar();
                cn.Close();

            }
            catch
            {
                // W razie bledu
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
            // IntResult stays null both when no row matched and when any exception was caught, so
            // the two cases cannot be told apart here; both give defValue.
            if (IntResult != null)
                Res = (int)IntResult;
            else
                Res = defValue;
            return Res;
        }
        /// <summary>
        /// Odczyt z MS SQL Servera wartosc typu String ustawien systemowych
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="defValue">Domyslne ustawienie, gdyby nie udalo sie odczytac z SQL</param>
        /// <returns>parametr</returns>
        public string GetSysVarsText(string NazwaMod, string NazwaGrupy, string NazwaPar, string sqlConnStr, string defValue)
        {
            string Res = defValue;
            SqlConnection cn = null;
            try
            {
                string sSql = "select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar";
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                object SqlRes = cm.ExecuteScalar();
                // A NULL VAR_ValueT arrives as DBNull, not null, so the string cast throws and the
                // catch keeps Res at the defValue set before the try.
                Res = (SqlRes == null) ? defValue : (string)SqlRes;
                cn.Close();

            }
            catch
            {
                // W razie bledu
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
            return Res;
        }
        /// <summary>
        /// Zapis do MS SQL Servera wartosc typu Int ustawienia systemowego
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="Descr">Opis parametru</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="parValue">Wartosc ustawienia</param>
        public void SetSysVarsInt(string NazwaMod, string NazwaGrupy, string NazwaPar, string Descr, string sqlConnStr, int parValue)
        {
            SqlConnection cn = null;
            try
            {
                // The UPDATE branch writes the value into the row the lookup finds, a module row or
                // a shared row (NazwaMod = ''), and leaves NazwaMod as it is, so a shared row stays
                // shared; the INSERT runs only when neither a module row nor a shared row exists.
                string sSql = "if exists(select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar) UPDATE toolSysVars SET VAR_ValueI = @parValue, Updated=GETDATE() WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar ELSE INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueI, VAR_Description, Updated) VALUES (@NazwaMod, @NazwaGrupy, @NazwaPar, @parValue, @Descr, GETDATE())";
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                cm.Parameters.AddWithValue("@Descr", Descr ?? string.Empty);
                cm.Parameters.AddWithValue("@parValue", parValue);
                // Errors are swallowed, so a failed write leaves the caller with no signal; the
                // next Get call simply returns its default.
                cm.ExecuteNonQuery();
                cn.Close();
            }
            catch
            {
                // W razie bledu
                ;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
        }
        /// <summary>
        /// Zapis do MS SQL Servera wartosc typu String ustawienia systemowego
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="Descr">Opis parametru</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="parValue">Wartosc ustawienia</param>
        public void SetSysVarsText(string NazwaMod, string NazwaGrupy, string NazwaPar, string Descr, string sqlConnStr, string parValue)
        {
            SqlConnection cn = null;
            try
            {
                // Same upsert as the Int version but on VAR_ValueT; a null parValue is stored as
                // an empty string, not as NULL.
                string sSql = "if exists(select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar) UPDATE toolSysVars SET VAR_ValueT = @parValue, Updated=GETDATE() WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar ELSE INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueT, VAR_Description, Updated) VALUES (@NazwaMod, @NazwaGrupy, @NazwaPar, @parValue, @Descr, GETDATE())";
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                cm.Parameters.AddWithValue("@Descr", Descr ?? string.Empty);
                cm.Parameters.AddWithValue("@parValue", parValue ?? string.Empty);
                cm.ExecuteNonQuery();
                cn.Close();
            }
            catch
            {
                // W razie bledu - nic
                ;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
        }
        /// <summary>
        /// Odczyt z MS SQL Servera wartosc typu Int ustawienia uzytkownika
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="LoginName">Nazwa uzytkownika</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="defValue">Domyslne ustawienie, gdyby nie udalo sie odczytac z SQL</param>
        /// <returns>parametr</returns>
        public int GetUsersVarsInt(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, int defValue)
        {
            int tmpResult = 0;
            // The user value is read with an empty default, so a missing row, a failed query and
            // non-numeric text all fail TryParse and give defValue; for example "12" gives 12,
            // "12a" gives defValue.
            string Res = GetUsersVarsText(NazwaMod, LoginName, NazwaGrupy, NazwaPar, sqlConnStr, string.Empty);
            if (!int.TryParse(Res, out tmpResult))
                tmpResult = defValue;
            return tmpResult;
        }
        /// <summary>
        /// Odczyt z MS SQL Servera wartosc typu String ustawienia uzytkownika
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="LoginName">Nazwa uzytkownika</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="defValue">Domyslne ustawienie, gdyby nie udalo sie odczytac z SQL</param>
        /// <returns>parametr</returns>
        public string GetUsersVarsText(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, string defValue)
        {
            string Res = defValue;
            SqlConnection cn = null;
            try
            {
                // Unlike the system lookup, this matches NazwaMod exactly, with no fallback to
                // rows where NazwaMod is empty.
                string sSql = "select VAR_Value from toolSysUsersVars WHERE NazwaMod = @NazwaMod AND LoginUzytk=@LoginName AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar";
                // The group name is cut to 16 characters, as SetUsersVarsText stores it.
                string grupa = NazwaGrupy.Substring(0, NazwaGrupy.Length > 16 ? 16 : NazwaGrupy.Length);
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@LoginName", LoginName ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", grupa);
                cm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                object SqlRes = cm.ExecuteScalar();
                Res = (SqlRes == null) ? defValue : (string)SqlRes;
                cn.Close();

            }
            catch
            {
                // W razie bledu
                ;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
            return Res;
        }
        /// <summary>
        /// Pobranie z MS SQL Servera wszystkich ustawien systmowych dla modulu
        /// Odczyt kolumny z pol VAR_ValueT zaczynajacych sie do zmiennych typu tekstowego  o okreslonej grupie
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        public List<string> GetSysVarsTextList(string NazwaMod, string NazwaGrupy, string sqlConnStr)
        {
            List<string> res = new List<string>();
            SqlConnection cn = null;
            try
            {
                // Returns only rows whose VAR_Name starts with the group name, the naming
                // SetSysVarsTextToList uses for its numbered slots; NazwaMod must match exactly
                // here, while the duplicate check in SetSysVarsTextToList also accepts NazwaMod =
                // ''.
                string sSql = "select VAR_ValueT from toolsysvars WHERE NazwaMod = @NazwaMod AND VAR_Group=@NazwaGrupy AND VAR_NAME LIKE @NazwaGrupy + '%'";
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.CommandType = System.Data.CommandType.Text;
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                SqlDataAdapter da = new SqlDataAdapter(cm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                    if ((dt.Rows[i][0] as string ?? string.Empty) != string.Empty)
                    {
                        res.Add((string)dt.Rows[i][0]);
                    }
                cn.Close();

            }
            catch
            {
                // W razie bledu
                ;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
            return res;
        }
        /// <summary>
        /// Zapis do MS SQL Servera wartosc typu String ustawienia systemowego do nowego slota w grupie zmiennych
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="Descr">Opis parametru</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="parValue">Wartosc ustawienia</param>
        public void SetSysVarsTextToList(string NazwaMod, string NazwaGrupy, string Descr, string sqlConnStr, string parValue)
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                string sSql = "SELECT VAR_NAME FROM toolSysVars WHERE NazwaMod = @NazwaMod AND VAR_Group = @NazwaGrupy AND VAR_NAME LIKE @NazwaGrupy + '%' ORDER BY LEN(VAR_NAME) DESC, VAR_NAME DESC";
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                // Longer names sort first, then by name descending, so the first row is the highest
                // number even past three digits; for example "Grp1000" comes before "Grp999".
                string VAR_NameLast = cm.ExecuteScalar() as string ?? string.Empty;
                // The first slot in an empty group is named NazwaGrupy + "000", for example
                // "Grp000".
                if ((VAR_NameLast == string.Empty) || (!VAR_NameLast.Contains(NazwaGrupy)))
                {
                    // nie bylo takiej pozycji w bazie to dodaj pierwsza
                    VAR_NameLast = NazwaGrupy + "000";
                }
                else
                {
                    // Replace removes every occurrence of the group name, not just the prefix; a
                    // suffix that does not parse leaves tmpNr at 0 and the new slot becomes "001".
                    // Example: "Grp007" becomes "7", then 8, then "Grp008".
                    VAR_NameLast = VAR_NameLast.Replace(NazwaGrupy, string.Empty);
                    int tmpNr = 0;
                    int.TryParse(VAR_NameLast, out tmpNr);
                    tmpNr += 1;
                    VAR_NameLast = NazwaGrupy + tmpNr.ToString("000");
                }
                // The insert is skipped when the same text already exists in any slot of the
                // group, so a repeated value never gets a second slot; the slot number read above
                // is then left unused.
                sSql = "if not exists(select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name LIKE @NazwaGrupy + '%' AND VAR_VALUET=@parValue) INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueT, VAR_Description, Updated) VALUES (@NazwaMod, @NazwaGrupy, @VarName, @parValue, @Descr, GETDATE())";
                cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                cm.Parameters.AddWithValue("@VarName", VAR_NameLast);
                cm.Parameters.AddWithValue("@Descr", Descr ?? string.Empty);
                cm.Parameters.AddWithValue("@parValue", parValue ?? string.Empty);
                cm.ExecuteNonQuery();
                cn.Close();
            }
            catch
            {
                // W razie bledu
                ;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
        }
        /// <summary>
        /// Zapis do MS SQL Servera wartosc typu Int ustawienia uzytkownika
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="LoginName">Nazwa uzytkownika</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="parValue">Wartosc ustawienia</param>
        public void SetUsersVarsInt(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, int parValue)
        {
            SetUsersVarsText(NazwaMod, LoginName, NazwaGrupy, NazwaPar, sqlConnStr, parValue.ToString());
        }
        /// <summary>
        /// Zapis do MS SQL Servera wartosc typu String ustawienia uzytkownika
        /// </summary>
        /// <param name="NazwaMod">Nazwa gRemPrew2 procedury lub pusty ciag znakow</param>
        /// <param name="LoginName">Nazwa uzytkownika</param>
        /// <param name="NazwaGrupy">Nazwa bloku zmiennych (VAR_Group)</param>
        /// <param name="NazwaPar">Pelna nazwa parametru w grupie (VAR_Name)</param>
        /// <param name="sqlConnStr">SqlConnectionString</param>
        /// <param name="parValue">Wartosc ustawienia</param>
        public void SetUsersVarsText(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, string parValue)
        {
            SqlConnection cn = null;
            try
            {
                // User settings update by the full key (module, login, group, name) and insert
                // otherwise; the timestamp column here is Aktualizacja, not Updated.
                string sSql = "if exists(select VAR_Value from toolSysUsersVars WHERE NazwaMod = @NazwaMod AND LoginUzytk=@LoginName AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar) UPDATE toolSysUsersVars SET VAR_Value = @parValue, Aktualizacja=GETDATE() WHERE NazwaMod = @NazwaMod AND LoginUzytk=@LoginName AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar ELSE INSERT INTO toolSysUsersVars (NazwaMod, LoginUzytk, VAR_Group, VAR_Name, VAR_Value, Aktualizacja) VALUES (@NazwaMod, @LoginName, @NazwaGrupy, @NazwaPar, @parValue, GETDATE())";
                // The group name is cut to 16 characters before it is used as a parameter, so two
                // groups sharing their first 16 characters read and write the same user rows; a
                // null NazwaGrupy throws here and is swallowed by the catch.
                string grupa = NazwaGrupy.Substring(0, NazwaGrupy.Length > 16 ? 16 : NazwaGrupy.Length);
                cn = new SqlConnection(sqlConnStr);
                cn.Open();
                SqlCommand cm = new SqlCommand(sSql, cn);
                cm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                cm.Parameters.AddWithValue("@LoginName", LoginName ?? string.Empty);
                cm.Parameters.AddWithValue("@NazwaGrupy", grupa);
                cm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                cm.Parameters.AddWithValue("@parValue", parValue ?? string.Empty);
                cm.ExecuteNonQuery();
                cn.Close();
            }
            catch
            {
                // W razie bledu
                ;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
        }
        #endregion // MS SQL Server SysVars set of procedures

    }
}
