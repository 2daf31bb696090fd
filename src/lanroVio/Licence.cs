/*
 * Reads a per-module licence record from SQL Server, keyed by the upper-cased assembly product
 * name, and checks it in stages. It compares two stored byte-sum checksums, applies a
 * type-dependent expiry, then registers the current machine in a usage table within the licence's
 * seat count. The constructor loads the record and the executable's link time. LicenceIsValid must
 * run after it and sets LicError and LicErrorNo, which callers read afterwards. CreateDemoLic and
 * SaveLicToDatabase recompute both checksums from the current fields before writing, so fields
 * must be set before saving. CodeLicLine and DecodeLicLine form a reversible XOR-and-hex pair over
 * code page 1250 bytes.
 */
using System;
using System.Reflection;

using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace lanroVio
{
    class Licence
    {
      #region GetSetPrivate
        string _connString;
        string _licError;
        int _licErrorNo;
        /// <summary>
        /// Stays true until the constructor reads a row with a non-empty module name or
        /// CreateDemoLic runs; while true, LicenceIsValid stops at error 1.
        /// </summary>
        bool _noLicence; 
        /// <summary>
        /// Starts as the upper-cased product name and is then replaced by the stored value; it is
        /// the key for every query in this class.
        /// </summary>
        string _licNazwaMod;
        int _licLiczba;
        string _licNumer;
        /// <summary>
        /// Issue date; LicData derives the expiry from it, while LicDataWyst exposes it unchanged.
        /// </summary>
        DateTime _licData;
        string _licTyp;
        string _licNazwaWlasc;
        string _licAdresWlasc;
        /// <summary>
        /// Checksums as stored in the row, compared in LicenceIsValid against values recomputed
        /// from the other fields.
        /// </summary>
        int _licSumaKontrLic;
        int _licSumaKontrWl;

        /// <summary>
        /// Written to the table only in the INSERT branch of SaveLicToDatabase; the UPDATE branch
        /// leaves the stored value as it was.
        /// </summary>
        string _licNumerWersji;

        /// <summary>
        /// Empty until LicenceIsValid reaches machine registration and fills it from WMI or from
        /// the host name.
        /// </summary>
        string _machineid;

        /// <summary>
        /// XORed into the licence checksum, so changing it changes the value SumaKontrLic must
        /// match.
        /// </summary>
        int _licTypSzczLic;
              
        /// <summary>
        /// Link time of the calling assembly, set once in the constructor and used as the reference
        /// point for non-demo, non-limited licences.
        /// </summary>
        DateTime _appBuildDate;
        #endregion

        #region GetSet
        public int LicLiczba
        {
            get { return _licLiczba; }
            set { _licLiczba = value; }
        }
        public string LicNumer
        {
            get { return _licNumer; }
            set { _licNumer = value; }
        }
        public string LicTyp
        {
            get { return _licTyp; }
            set { _licTyp = value; }
        }
        public string LicNazwaMod
        {
            get { return _licNazwaMod; }
            set { _licNazwaMod = value; }
        }
        public string LicNazwaWlasc
        {
            get { return _licNazwaWlasc; }
            set { _licNazwaWlasc = value; }
        }
        public string LicAdresWlasc
        {
            get { return _licAdresWlasc; }
            set { _licAdresWlasc = value; }
        }
        public string LicMachineId
        {
            get { return _machineid; }
        }

        /// <summary>
        /// The getter returns the expiry rather than the issue date: type "D" adds 30 days, "L"
        /// adds 90, and any other type, including empty, adds 365. The setter writes the raw issue
        /// date, so reading back what was set gives a later date.
        /// </summary>
        public DateTime LicData
        {
            get 
            {
                switch (_licTyp)
	            {
                    case "D":
                        return _licData.AddDays(30);
                    case "L":
                        return _licData.AddDays(90);
                    default:
                        return _licData.AddDays(365);
	            }
            }
            set { _licData = value; }
        }
        public DateTime LicDataWyst
        {
            get { return _licData; }
            set { _licData = value; }
        }
        public DateTime LicAppBuildDate
        {
            get { return _appBuildDate; }
        }
        public string LicError
        {
            get { return _licError; }
        }
        public int LicTypSzczLic
        {
            get { return _licTypSzczLic; }
            set { _licTypSzczLic = value; }
        }
        /// <summary>
        /// 0 means no error, 1 no licence row, 2 owner checksum mismatch, 3 licence checksum
        /// mismatch, 4 database failure during registration, 5 all seats taken, 6 expired or build
        /// too new.
        /// </summary>
        public int LicErrorNo
        {
            get { return _licErrorNo; }
        }
        #endregion

        /// <summary>
        /// XORs the code page 1250 bytes with the repeating key, then writes each byte as two
        /// uppercase hex digits with no separators, so a three-character input yields six
        /// characters.
        /// </summary>
        public string CodeLicLine(string line2Code)
        {
            return this.Byte2HexStr(this.Code2ByteArray(line2Code));
        }

        /// <summary>
        /// Parses hex pairs back to bytes and XORs them with the same key; applying XOR with the
        /// same key byte twice restores the original byte. Odd-length input throws
        /// ArgumentException, and non-hex characters make byte.Parse throw FormatException.
        /// </summary>
        public string DecodeLicLine(string codedLine)
        {
            return this.Code2String(this.HexStr2ByteArray(codedLine));
        }

        /// <summary>
        /// Concatenates module name, whole days since the reference date, seat count, type and
        /// number, sums the code page 1250 bytes, and XORs the total with the detailed type. For
        /// example, a string whose bytes are 65 and 66 sums to 131, and XOR with 1 gives 130.
        /// </summary>
        public int SumaKontrLic()
        {
            // Only the Days component of the difference is used, so the time of day on the issue
            // date does not affect the checksum.
            DateTime refTime = new DateTime(1899, 12, 30);
            string ciag = _licNazwaMod + _licData.Subtract(refTime).Days.ToString() + _licLiczba + _licTyp + _licNumer;
            int sum = 0;
            byte[] ba = System.Text.Encoding.GetEncoding(1250).GetBytes(ciag);
            foreach (byte b in ba)
            {
                sum += b;
            }
            sum = sum ^ _licTypSzczLic;
            return sum;
        }

        /// <summary>
        /// Sums the bytes of module name, owner name and address with every space turned into '-'.
        /// For example, "A B" counts 65 + 45 + 66 = 176 instead of 65 + 32 + 66.
        /// </summary>
        public int SumaKontrWl()
        {
            string ciag = _licNazwaMod + _licNazwaWlasc + _licAdresWlasc;
            ciag = ciag.Replace(' ', '-');
            int sum = 0;
            byte[] ba = System.Text.Encoding.GetEncoding(1250).GetBytes(ciag);
            foreach (byte b in ba)
            {
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// Reads the first 2048 bytes of the calling assembly's file. Offset 60 holds the PE header
        /// offset, and the COFF header's link timestamp sits 8 bytes after that signature as
        /// seconds since the Unix epoch. If the header lies too far into the file, BitConverter
        /// throws ArgumentException.
        /// </summary>
        private DateTime RetrieveLinkerTimestamp()
        {
            string filePath = System.Reflection.Assembly.GetCallingAssembly().Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            byte[] b = new byte[2048];
            System.IO.Stream s = null;

            try
            {
                s = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                // Closing in finally releases the file handle even when Read throws.
                if (s != null) s.Close();
            }

            int i = System.BitConverter.ToInt32(b, c_PeHeaderOffset);
            int secondsSince1970 = System.BitConverter.ToInt32(b, i + c_LinkerTimestampOffset);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(secondsSince1970);
            // Adds only the whole-hour part of the local UTC offset, so a zone at +5:30 shifts the
            // result by 5 hours.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
            return dt;
        }

        /// <summary>
        /// Key position wraps to 0 after the last key byte, so with an n-byte key, input byte n
        /// reuses key byte 0. Output length equals the encoded input length.
        /// </summary>
        private byte[] Code2ByteArray(string str2Code)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(1250);
            byte[] refArr = enc.GetBytes("WsTaŃuNiE");
            byte[] toRet = enc.GetBytes(str2Code);
            int keyPos = 0;
            for (int i = 0; i < toRet.Length; i++)
            {
                toRet[i] = (byte)(refArr[keyPos] ^ toRet[i]);
                keyPos++;
                if (keyPos >= refArr.Length) keyPos = 0;
            }
            return toRet;
        }

        /// <summary>
        /// XORs the passed array in place, so the caller's buffer holds decoded bytes afterwards,
        /// then reads it as code page 1250 text.
        /// </summary>
        private string Code2String(byte[] code)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(1250);
            byte[] refArr = enc.GetBytes("WsTaŃuNiE");

            int keyPos = 0;
            for (int i = 0; i < code.Length; i++)
            {
                code[i] = (byte)(refArr[keyPos] ^ code[i]);
                keyPos++;
                if (keyPos >= refArr.Length)
                    keyPos = 0;
            }
            return enc.GetString(code);
        }
        /// <summary>
        /// BitConverter.ToString yields pairs such as "0A-FF", and removing the dashes gives
        /// "0AFF".
        /// </summary>
        private string Byte2HexStr(byte[] bInput)
        {
            return System.BitConverter.ToString(bInput).Replace("-", System.String.Empty);
        }

        private byte[] HexStr2ByteArray(string hexString)
        {
            if (hexString.Length % 2 != 0)
            {
                throw new System.ArgumentException(
                    String.Format(System.Globalization.CultureInfo.InvariantCulture,
                            "Klucz binarny nie może posiadać nieparzystą liczbę elementów: {0}",
                            hexString));
            }
            // Each pair of characters becomes one byte: "0AFF" gives 0x0A and 0xFF.
            byte[] binaryData = new byte[hexString.Length / 2];
            for (int index = 0; index < binaryData.Length; index++)
            {
                string byteValue = hexString.Substring(index * 2, 2);
                binaryData[index] =
                    byte.Parse(byteValue,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture);
            }
            return binaryData;
        }

        /// <summary>
        /// Sets every string field to empty first, so the getters return "" rather than null when
        /// the lookup fails. Any exception in the query is swallowed, which leaves _noLicence true
        /// and surfaces later as error 1.
        /// </summary>
        public Licence(string ConnString)
        {
            this._licError = "";
            this._licNazwaMod = "";
            this._licNumer = "";
            // default(DateTime) is DateTime.MinValue, already at midnight, so Date leaves it
            // unchanged.
            this._licData = default(DateTime).Date;
            this._licTyp = "";
            this._licNazwaWlasc = "";
            this._licAdresWlasc = "";
            this._licNumerWersji = "";
            this._machineid = "";

            this._appBuildDate = this.RetrieveLinkerTimestamp();

            this._noLicence = true;
            object[] arrObjs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (arrObjs.Length > 0)
            {
                this._licNazwaMod = ((AssemblyProductAttribute)arrObjs[0]).Product.ToUpper();
                // The connection string is stored only inside this branch; without a product
                // attribute it stays null for every later database call.
                this._connString = ConnString;
                SqlConnection conn = new SqlConnection(this._connString);
                try
                {
                    conn.Open();
                    SqlCommand cmdSel = new SqlCommand("select * "+
                                                       "FROM toolSysLicencja "+
                                                       "WHERE NazwaMod = @NazwaMod",
                                                       conn);
                    cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod);
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    // Only the first matching row is read.
                    if (reader.Read())
                    {
                        this._licNazwaMod = Convert.ToString(reader["NazwaMod"]);
                        this._licLiczba = Convert.ToInt32(reader["LiczbaLic"]);
                        this._licNumer = Convert.ToString(reader["NrLicencji"]);
                        this._licData = Convert.ToDateTime(reader["DataLic"]);
                        this._licTyp = Convert.ToString(reader["TypLic"]);
                        this._licNazwaWlasc = Convert.ToString(reader["NazwaWlasc"]);
                        this._licAdresWlasc = Convert.ToString(reader["AdresWlasc"]);
                        this._licSumaKontrLic = Convert.ToInt32(reader["SumaKontrolnaLic"]);
                        this._licSumaKontrWl = Convert.ToInt32(reader["SumaKontrolnaWl"]);
                        this._licNumerWersji = Convert.ToString(reader["NumerWersji"]);
                        this._licTypSzczLic = Convert.ToInt32(reader["TypLicencji"]);
                        if (this._licNazwaMod.Length > 0)
                            this._noLicence = false;
                    }
                    conn.Close();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Runs two phases. It checks the stored data first, in a fixed order: licence checksum,
        /// then owner checksum, then expiry, so error 3 is reported even when the owner checksum is
        /// also wrong. Only when no error remains does it identify the machine and claim or refresh
        /// a seat. It returns true only after a seat row is updated or inserted.
        /// </summary>
        public bool LicenceIsValid()
        {
            bool ok = false;
            this._licError = "";
            this._licErrorNo = 0;

            if (this._noLicence)
            {
                this._licError = "Brak licencji, lub problem z odczytem!!!";
                this._licErrorNo = 1;
                return ok;
            }

            
            if (this._licSumaKontrLic == this.SumaKontrLic())
            {
                if (this._licSumaKontrWl == this.SumaKontrWl())
                {
                    switch (this._licTyp)
                    {
                        case "D":
                            // The comparison is <=, so a demo issued today counts as expired on
                            // the 30th day, not after it.
                            if (this._licData.AddDays(30) <= DateTime.Today.Date)
                            {
                                this._licError = "Minął okres używania wersji demonstracyjnej";
                                this._licErrorNo = 6;
                            }
                            break;
                        case "L":
                            if (this._licData.AddDays(90) <= DateTime.Today.Date)
                            {
                                this._licError = "Minął okres używania wersji ograniczonej czasowo, zakup pełną wersję licencji";
                                this._licErrorNo = 6;
                            }
                            break;
                        default:
                            // Full licences are measured against the build time rather than today,
                            // so they stay valid indefinitely for builds linked less than 365 days
                            // after issue.
                            if (this._licData.AddDays(365) <= this._appBuildDate)
                            {
                                this._licError = "Wersja programu zbyt nowa. Zakup przedłużenie licencji";
                                this._licErrorNo = 6;
                            }
                            break;
                    }

                    if (this._licErrorNo == 0)
                        ok = true;
                }
                else
                {
                    this._licError = "Błędna suma kontrolna właściciela licencji!!!";
                    this._licErrorNo = 2;
                }
            }
            else
            {
                this._licError = "Błędna suma kontrolna licencji!!!";
                this._licErrorNo = 3;
            }

            if (this._licErrorNo == 0)
            {
                // Reset because the checksum phase set it to true; only a successful seat update
                // or insert sets it again.
                ok = false;
                string machineName = Environment.MachineName;
                // Host name is cut to at most 15 characters before it is used in queries and in
                // the fallback id.
                machineName = machineName.Substring(0, machineName.Length < 15 ? machineName.Length : 15);
                try
                {
                    System.Management.ManagementObjectCollection mbsList = null;
                    System.Management.ManagementObjectSearcher mbs = new System.Management.ManagementObjectSearcher("Select * From Win32_processor");
                    mbsList = mbs.Get();
                    this._machineid = string.Empty;
                    // When several processors are reported, the last one's ID is kept.
                    foreach (System.Management.ManagementObject mo in mbsList)
                    {
                        this._machineid = mo["ProcessorID"] as string ?? string.Empty;
                    }
                    // An ID that is empty or consists only of zeros and whitespace is treated as
                    // missing, and the board serial number is tried next.
                    if (this._machineid == string.Empty || this._machineid.Replace("0", "").Trim() == string.Empty)
                    {
                        mbs = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                        mbsList = mbs.Get();
                        foreach (System.Management.ManagementObject mo in mbsList)
                        {
                            this._machineid = mo["SerialNumber"] as string ?? string.Empty;
                        }
                        if (this._machineid == string.Empty || this._machineid.Replace("0", "").Trim() == string.Empty)
                        {
                            // Fallback id is the hex of the host name bytes: "PC" gives "5043",
                            // and PadLeft then makes "000000000005043".
                            byte[] ba = System.Text.Encoding.GetEncoding(1250).GetBytes(machineName);
                            string hex = BitConverter.ToString(ba);
                            this._machineid = hex.Replace("-", "");
                        }
                        // Padding applies only to board serials and name-based ids; a usable
                        // processor ID is kept at its own length.
                        this._machineid = this._machineid.PadLeft(15, '0');
                    }
                }
                catch
                {
                    byte[] ba = System.Text.Encoding.GetEncoding(1250).GetBytes(machineName);
                    string hex = BitConverter.ToString(ba);
                    this._machineid = hex.Replace("-", "");
                    this._machineid = this._machineid.PadLeft(15, '0');
                }

                try
                {
                    // Limits the id to 20 characters, so the query and insert use the same
                    // truncated value.
                    this._machineid = this._machineid.Substring(0, this._machineid.Length < 20 ? this._machineid.Length : 20);

                    SqlConnection conn = new SqlConnection(this._connString);
                    conn.Open();
                    SqlCommand cmdSel = new SqlCommand("select ID "+
                                                       "FROM toolSysLicencjaWyk WHERE NazwaMod = @NazwaMod AND IDMaszyny = @IDMaszyny AND HostName=@HostName", conn);
                    cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod);
                    cmdSel.Parameters.AddWithValue("@IDMaszyny", this._machineid);
                    cmdSel.Parameters.AddWithValue("@HostName", machineName);
                    // Stays -1 if ExecuteScalar throws; when no row matches, ExecuteScalar returns
                    // null and Convert.ToInt32 gives 0, so both cases take the registration
                    // branch.
                    int id = -1;
                    try
                    {
                        id = Convert.ToInt32(cmdSel.ExecuteScalar());
                    }
                    catch
                    { }

                    if (id > 0)
                    {
                        // A known machine only refreshes its last-login date, stored as a yyyyMMdd
                        // string, and does not consume another seat.
                        cmdSel = new SqlCommand("UPDATE toolSysLicencjaWyk SET "+
                                                "DataOstLog = @DataOstLog, HostName =@HostName  WHERE ID=@ID", conn);
                        cmdSel.Parameters.AddWithValue("@DataOstLog", DateTime.Today.Date.ToString("yyyyMMdd"));
                        cmdSel.Parameters.AddWithValue("@HostName", machineName);
                        cmdSel.Parameters.AddWithValue("@ID", id);
                        cmdSel.ExecuteNonQuery();
                        ok = true;
                    }
                    else
                    {
                        cmdSel = new SqlCommand("SELECT COUNT(*) FROM toolSysLicencjaWyk WHERE NazwaMod = @NazwaMod", conn);
                        cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod);
                        int ile = Convert.ToInt32(cmdSel.ExecuteScalar());
                        // Seats are the count of registered machines for the module: with
                        // LiczbaLic 3 and three rows, a fourth machine gets error 5.
                        if (ile >= this._licLiczba)
                        {
                            this._licErrorNo = 5;
                            this._licError = String.Format("Przypisano już wszystkie licencje ({0})", this._licLiczba);
                        }
                        else
                        {
                            cmdSel = new SqlCommand("INSERT INTO toolSysLicencjaWyk "+
                                                    "(NazwaMod, HostName, DataPrzypisania, DataOstLog, IDMaszyny) "+
                                                    "VALUES (@NazwaMod, @HostName, @Data, @Data, @IDMaszyny)", conn);
                            cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod);
                            cmdSel.Parameters.AddWithValue("@HostName", machineName);
                            cmdSel.Parameters.AddWithValue("@Data", DateTime.Today.Date.ToString("yyyyMMdd"));
                            cmdSel.Parameters.AddWithValue("@IDMaszyny", this._machineid);
                            cmdSel.ExecuteNonQuery();
                            ok = true;
                        }
                    }
                    conn.Close();
                }
                catch (Exception ex)
                {
                    this._licError = "Brak możliwości wykorzystania tabeli licencji, oryginalny błąd: " + ex.Message;
                    this._licErrorNo = 4;
                }
            }
            return ok;
        }


        /// <summary>
        /// Fills the fields with a one-seat type "D" licence issued today and detailed type 0, then
        /// saves it. _noLicence is cleared even when the save returns false, and the return value
        /// is the save result. An exception before the save leaves the fields partly overwritten
        /// and returns false.
        /// </summary>
        public bool CreateDemoLic()
        {
            bool ok = false;
            object[] arrObjs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (arrObjs.Length > 0)
            {
                try
                {
                    this._licNazwaMod = ((AssemblyProductAttribute)arrObjs[0]).Product.ToUpper();
                    this._licLiczba = 1;
                    this._licNumer = "DEMO";
                    this._licData = DateTime.Today.Date;
                    this._licTyp = "D";
                    this._licNazwaWlasc = "Wersja demonstracyjna";
                    this._licAdresWlasc = "Wersja posiada ograniczenia czasowe";
                    this._licNumerWersji = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    this._licTypSzczLic = 0;

                    // SaveLicToDatabase recomputes both sums again, so these assignments give the
                    // same values.
                    this._licSumaKontrLic = this.SumaKontrLic();
                    this._licSumaKontrWl = this.SumaKontrWl();

                    ok = this.SaveLicToDatabase();

                    this._licErrorNo = 0;
                    this._licError = "";
                    this._noLicence = false;
                }
                catch
                {

                }
                
            }
            
            return ok;
        }

        /// <summary>
        /// Writes the current fields as one row per module name, updating it if it exists and
        /// inserting it otherwise. Both checksums are recomputed first, so whatever the fields hold
        /// at save time is what LicenceIsValid later checks against. It returns false on any
        /// exception.
        /// </summary>
        public bool SaveLicToDatabase()
        {
            bool ok = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("IF EXISTS(select * from toolSysLicencja WHERE NazwaMod = @NazwaMod)");
            sb.AppendLine("UPDATE toolSysLicencja SET LiczbaLic = @LiczbaLic, NrLicencji = @NrLicencji, DataLic = @DataLic, TypLic = @TypLic, NazwaWlasc=@NazwaWlasc, AdresWlasc = @AdresWlasc, SumaKontrolnaLic = @SumaKontrolnaLic, SumaKontrolnaWl = @SumaKontrolnaWl, TypLicencji = @TypLicencji");
            sb.AppendLine("WHERE NazwaMod = @NazwaMod");
            sb.AppendLine("ELSE");
            sb.AppendLine("INSERT INTO toolSysLicencja (NazwaMod, LiczbaLic, NrLicencji, DataLic, TypLic, NazwaWlasc, AdresWlasc, SumaKontrolnaLic,SumaKontrolnaWl, TypLicencji, NumerWersji)");
            sb.AppendLine("VALUES (@NazwaMod,@LiczbaLic,@NrLicencji,@DataLic, @TypLic,@NazwaWlasc,@AdresWlasc, @SumaKontrolnaLic, @SumaKontrolnaWl, @TypLicencji, @NumerWersji)");

            this._licSumaKontrWl = this.SumaKontrWl();
            this._licSumaKontrLic = this.SumaKontrLic();

            try
            {
                using (SqlConnection conn = new SqlConnection(this._connString))
                {
                    conn.Open();
                    SqlCommand cmdSel = new SqlCommand(sb.ToString(), conn);
                    cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod);
                    cmdSel.Parameters.AddWithValue("@LiczbaLic", this._licLiczba);
                    cmdSel.Parameters.AddWithValue("@NrLicencji", this._licNumer);
                    // The issue date is sent as yyyyMMdd, so the time of day is dropped;
                    // SumaKontrLic already counts whole days only.
                    cmdSel.Parameters.AddWithValue("@DataLic", this._licData.ToString("yyyyMMdd"));
                    cmdSel.Parameters.AddWithValue("@TypLic", this._licTyp);
                    cmdSel.Parameters.AddWithValue("@NazwaWlasc", this._licNazwaWlasc);
                    cmdSel.Parameters.AddWithValue("@AdresWlasc", this._licAdresWlasc);
                    cmdSel.Parameters.AddWithValue("@SumaKontrolnaLic", this._licSumaKontrLic);
                    cmdSel.Parameters.AddWithValue("@SumaKontrolnaWl", this._licSumaKontrWl);
                    cmdSel.Parameters.AddWithValue("@TypLicencji", this._licTypSzczLic);
                    cmdSel.Parameters.AddWithValue("@NumerWersji", this._licNumerWersji);
                    cmdSel.ExecuteNonQuery();
                    ok = true;
                    conn.Close();
                }
            }
            catch
            {
            }
            return ok;
        }

        /// <summary>
        /// Counts access rows for this login and module with DOSTEP = 1 and returns true for one or
        /// more. A missing connection, SQL error or unexpected result type gives false.
        /// </summary>
        public bool CheckDefaultAccess(string login)
        {
            bool ok = false;
            string sql = "SELECT COUNT(*) AS Ilosc  from toolSysAppsAccess sap" +
                        " INNER JOIN toolSysUzytkownicy suz ON SUZ.ID = sap.IDLog" +
                        " INNER JOIN toolSysLicencja sli ON SLI.IDMod = sap.IDMod" +
                        " WHERE SLI.NazwaMod = @NazwaMod AND SUZ.login = @Login AND DOSTEP = 1";
          
            try
            {
                using (SqlConnection conn = new SqlConnection(this._connString))
                {
                    conn.Open();
                    SqlCommand cmdSel = new SqlCommand(sql, conn);
                    cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod ?? string.Empty);
                    cmdSel.Parameters.AddWithValue("@Login", login ?? string.Empty);
                    int iloscDostepow = (int)cmdSel.ExecuteScalar();
                    if (iloscDostepow > 0)
                        ok = true;
                    conn.Close();
                }
            }
            catch
            {

            }
            return ok;
        }

        /// <summary>
        /// ExecuteScalar returns only the first column of the first matching row, so with several
        /// rights rows just one Prawo value comes back. Convert.ToString turns a missing row or
        /// NULL into "", and any exception also leaves "".
        /// </summary>
        public string GetAppRights(string login)
        {
            string Prawo = "";
            string sql = "select Prawo from toolSysAppsRights sap" +
                         " INNER JOIN toolSysUzytkownicy suz ON SUZ.ID = sap.IDLog" +
                         " INNER JOIN toolSysLicencja sli ON SLI.IDMod = sap.IDMod" +
                         " WHERE SLI.NazwaMod = @NazwaMod AND SUZ.login = @Login AND sap.Typ = 1";

            try
            {
                using (SqlConnection conn = new SqlConnection(this._connString))
                {
                    conn.Open();
                    SqlCommand cmdSel = new SqlCommand(sql, conn);
                    cmdSel.Parameters.AddWithValue("@NazwaMod", this._licNazwaMod ?? string.Empty);
                    cmdSel.Parameters.AddWithValue("@Login", login ?? string.Empty);
                    Prawo = Convert.ToString(cmdSel.ExecuteScalar());
                    conn.Close();
                }
            }
            catch
            {

            }
            return Prawo;
        }
    }
 
}
