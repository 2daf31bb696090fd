// Zastępczy SQL Server (stand-in) dla programu VeltaZo, nie prawdziwy serwer.
// Słucha na 127.0.0.1 (port z settings.json) i mówi tą częścią protokołu TDS, której używa
// System.Data.SqlClient z Mono: PRELOGIN bez szyfrowania, LOGIN7, paczki SQL i RPC sp_executesql.
// Każde polecenie przekłada z T-SQL programu na SQL PostgreSQL-a i wykonuje je w bazie PostgreSQL
// o nazwie z Initial Catalog; wyniki i błędy odsyła jako tokeny TDS.
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

class Program
{
    static void Main()
    {
        var settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json"))).RootElement;
        int port = settings.GetProperty("Port").GetInt32();
        string postgres = settings.GetProperty("Postgres").GetString();
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port} -> {postgres}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, postgres).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>Wynik jednego polecenia: zbiór wierszy albo liczba zmienionych wierszy.</summary>
class Part
{
    public string[] Names;
    public Type[] Types;
    public List<object[]> Rows;
    public int Affected;
}

class Session
{
    const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
    // Polish_CI_AS: LCID 0x0415
    static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x34 };

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly string postgres;
    NpgsqlConnection pg;
    int packetSize = 4096;

    public Session(TcpClient client, string postgres)
    {
        this.client = client;
        this.stream = client.GetStream();
        this.postgres = postgres;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte type;
                byte[] msg = ReadMessage(out type);
                if (msg == null) break;
                switch (type)
                {
                    // PRELOGIN is answered with fixed options whatever the client sent, and
                    // encryption is always reported as not supported. SQL Server can negotiate TLS
                    // at this step.
                    case PreLogin: Send(PreLoginReply()); break;
                    case Login7: Send(Login(msg)); break;
                    case SqlBatch: Send(Batch(msg)); break;
                    case Rpc: Send(RpcCall(msg)); break;
                    // Attention is answered at once with a DONE that carries the attention flag.
                    // Nothing is cancelled, because each message is processed to completion before
                    // the next one is read. SQL Server stops the running request instead.
                    case Attention: Send(Done(0xFD, 0x0020, 0)); break;
                    default: Send(Error($"Nieobsługiwany pakiet TDS 0x{type:X2}", 0xFD)); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    #region Pakiety

    byte[] ReadMessage(out byte type)
    {
        type = 0;
        var body = new MemoryStream();
        byte[] header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return null;
            type = header[0];
            byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(payload)) return null;
            body.Write(payload);
            if ((header[1] & 0x01) != 0) return body.ToArray();
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    void Send(byte[] tokens)
    {
        int max = packetSize - 8, offset = 0;
        byte id = 1;
        do
        {
            int len = Math.Min(max, tokens.Length - offset);
            bool last = offset + len >= tokens.Length;
            byte[] packet = new byte[len + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((len + 8) >> 8);
            packet[3] = (byte)(len + 8);
            packet[6] = id++;
            Array.Copy(tokens, offset, packet, 8, len);
            stream.Write(packet);
            offset += len;
        } while (offset < tokens.Length);
    }

    #endregion

    #region Logowanie

    static byte[] PreLoginReply()
    {
        // opcje: VERSION, ENCRYPTION (0x02: szyfrowanie nieobsługiwane), INSTOPT, THREADID, MARS
        byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var w = new BinaryWriter(new MemoryStream());
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.Write((byte)i);
            w.Write((byte)(offset >> 8)); w.Write((byte)offset);
            w.Write((byte)(data[i].Length >> 8)); w.Write((byte)data[i].Length);
            offset += data[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] d in data) w.Write(d);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    byte[] Login(byte[] msg)
    {
        // Any user name and password are accepted because the LOGIN7 credentials are never read,
        // unlike SQL Server, which rejects unknown logins. Only the packet size and the database
        // name are taken, and the packet size is used as requested with no bounds check.
        packetSize = BitConverter.ToInt32(msg, 8);
        string database = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2);
        try
        {
            // jedno połączenie PostgreSQL na sesję; pulę połączeń prowadzi już SqlClient
            pg = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(postgres) { Database = database.ToLowerInvariant(), Pooling = false }.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            return Error($"Nie można otworzyć bazy \"{database}\": {e.Message}", 0xFD, 4060);
        }
        var w = new BinaryWriter(new MemoryStream());
        EnvChange(w, 1, BVarchar(database), BVarchar("master"));
        EnvChange(w, 7, new[] { (byte)Collation.Length }.Concat(Collation).ToArray(), new byte[] { 0 });
        EnvChange(w, 4, BVarchar(packetSize.ToString()), BVarchar("4096"));
        byte[] ack = new byte[] { 1, 0x74, 0x00, 0x00, 0x04 }.Concat(BVarchar("Microsoft SQL Server")).Concat(new byte[] { 15, 0, 0x07, 0xD0 }).ToArray();
        w.Write((byte)0xAD); w.Write((ushort)ack.Length); w.Write(ack);
        w.Write(Done(0xFD, 0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type); w.Write(newValue); w.Write(oldValue);
    }

    #endregion

    #region Polecenia

    byte[] Batch(byte[] msg)
    {
        int start = BitConverter.ToInt32(msg, 0);   // ALL_HEADERS
        string sql = Encoding.Unicode.GetString(msg, start, msg.Length - start);
        return Execute(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), false);
    }

    byte[] RpcCall(byte[] msg)
    {
        var r = new BinaryReader(new MemoryStream(msg));
        r.ReadBytes(r.ReadInt32() - 4);            // ALL_HEADERS
        ushort nameLength = r.ReadUInt16();
        ushort procId = nameLength == 0xFFFF ? r.ReadUInt16() : (ushort)0;
        if (nameLength != 0xFFFF) r.ReadBytes(nameLength * 2);
        r.ReadUInt16();                            // opcje
        // Only sp_executesql, sent as procedure id 10, is run. A procedure sent by name gets
        // procId 0 and, like any other id, receives an error, while SQL Server would run it.
        if (procId != 10)
            return Error("Zastępczy serwer wykonuje tylko sp_executesql", 0xFE);

        var values = new List<KeyValuePair<string, object>>();
        try
        {
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();                      // status
                values.Add(new KeyValuePair<string, object>(name.TrimStart('@'), ReadValue(r)));
            }
        }
        catch (NotSupportedException e)
        {
            return Error(e.Message, 0xFE);
        }
        // @stmt, @params (deklaracje, niepotrzebne PostgreSQL-owi), potem wartości parametrów
        var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in values.Skip(2)) pars[p.Key] = p.Value;
        return Execute((string)values[0].Value, pars, true);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        // Only INTN and NVARCHAR/NCHAR parameters are read, and any other TDS type fails the whole
        // call. SQL Server accepts every parameter type.
        switch (type)
        {
            case 0x26: // INTN
                {
                    r.ReadByte();
                    byte len = r.ReadByte();
                    switch (len)
                    {
                        case 0: return null;
                        case 1: return (short)r.ReadByte();
                        case 2: return r.ReadInt16();
                        case 4: return r.ReadInt32();
                        default: return r.ReadInt64();
                    }
                }
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
                {
                    ushort max = r.ReadUInt16();
                    r.ReadBytes(5);
                    if (max != 0xFFFF)
                    {
                        ushort len = r.ReadUInt16();
                        return len == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(len));
                    }
                    // PLP: długość całkowita, potem kawałki zakończone kawałkiem o długości 0
                    if (r.ReadUInt64() == ulong.MaxValue) return null;
                    var text = new MemoryStream();
                    for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
                        text.Write(r.ReadBytes((int)chunk));
                    return Encoding.Unicode.GetString(text.ToArray());
                }
            default:
                throw new NotSupportedException($"Nieobsługiwany typ parametru TDS 0x{type:X2}");
        }
    }

    byte[] Execute(string sql, Dictionary<string, object> pars, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        List<Part> parts;
        try
        {
            parts = Run(sql, pars);
        }
        catch (Exception e) when (e is PostgresException || e is NpgsqlException || e is InvalidOperationException || e is KeyNotFoundException)
        {
            Console.WriteLine($"  error: {e.Message}");
            return Error(e.Message, rpc ? (byte)0xFE : (byte)0xFD);
        }

        var w = new BinaryWriter(new MemoryStream());
        for (int i = 0; i < parts.Count; i++)
        {
            Part p = parts[i];
            ushort more = (ushort)(rpc || i < parts.Count - 1 ? 0x0001 : 0);
            if (p.Names == null)
            {
                w.Write(Done(done, (ushort)(0x0010 | more), p.Affected));
                continue;
            }
            WriteResult(w, p);
            w.Write(Done(done, (ushort)(0x0010 | more), p.Rows.Count));
        }
        if (rpc)
        {
            w.Write((byte)0x79); w.Write(0);       // RETURNSTATUS
            w.Write(Done(0xFE, 0, 0));
        }
        else if (parts.Count == 0)
            w.Write(Done(0xFD, 0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    #endregion

    #region Przekład T-SQL na PostgreSQL

    static readonly Regex SetOption = new(@"\bSET\s+\w+\s+(ON|OFF)\b\s*;?", RegexOptions.IgnoreCase);
    static readonly Regex IfExists = new(@"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", RegexOptions.IgnoreCase);
    static readonly Regex Exec = new(@"^\s*EXEC(UTE)?\s+([\w.]+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex Else = new(@"\bELSE\b", RegexOptions.IgnoreCase);
    static readonly Regex Identifier = new(@"[A-Za-z_][A-Za-z0-9_]*");

    List<Part> Run(string sql, Dictionary<string, object> pars)
    {
        Console.WriteLine(sql);
        // nazwy kolumn wyniku w pisowni zapytania (PostgreSQL zamienia je na małe litery)
        var names = new Dictionary<string, string>();
        foreach (Match m in Identifier.Matches(sql))
            names.TryAdd(m.Value.ToLowerInvariant(), m.Value);

        // Only a leading IF [NOT] EXISTS and a single EXEC are rewritten, besides dropping
        // brackets and SET ... ON/OFF. All other T-SQL is passed to PostgreSQL after the Command
        // rewrites, so statements that SQL Server accepts can fail here.
        sql = SetOption.Replace(Regex.Replace(sql, @"\[([^\]]*)\]", "$1"), "").Trim();
        var parts = new List<Part>();

        Match ifExists = IfExists.Match(sql);
        if (ifExists.Success)
        {
            int close = MatchingParenthesis(sql, ifExists.Length - 1);
            string rest = sql.Substring(close + 1);
            int otherwise = TopLevel(rest, Else);
            bool exists;
            using (NpgsqlCommand test = Command("SELECT EXISTS(" + sql.Substring(ifExists.Length, close - ifExists.Length) + ")", pars))
                exists = (bool)test.ExecuteScalar();
            if (exists != ifExists.Groups[1].Success)
                sql = otherwise < 0 ? rest : rest.Substring(0, otherwise);
            else
                sql = otherwise < 0 ? "" : rest.Substring(otherwise + 4);
            sql = sql.Trim();
        }
        if (sql.Length == 0)
            return parts;

        Match exec = Exec.Match(sql);
        if (exec.Success)
            sql = "SELECT * FROM " + exec.Groups[2].Value + "(" + exec.Groups[3].Value + ")";

        using NpgsqlCommand cmd = Command(sql, pars);
        using NpgsqlDataReader reader = cmd.ExecuteReader();
        do
        {
            if (reader.FieldCount == 0) continue;
            var part = new Part { Names = new string[reader.FieldCount], Types = new Type[reader.FieldCount], Rows = new List<object[]>() };
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                part.Names[i] = name == name.ToLowerInvariant() && names.ContainsKey(name) ? names[name] : name;
                part.Types[i] = reader.GetFieldType(i);
            }
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                part.Rows.Add(row);
            }
            parts.Add(part);
        } while (reader.NextResult());
        if (parts.Count == 0)
            parts.Add(new Part { Affected = Math.Max(reader.RecordsAffected, 0) });
        return parts;
    }

    /// <summary>
    /// Polecenie PostgreSQL: @parametry na $n, GETDATE(), LEN(), COUNT(*) jako int, + przy napisie na ||.
    /// Napisy zostają nietypowane, tak jak w SQL Server '20261214' trafia do kolumny daty.
    /// </summary>
    NpgsqlCommand Command(string sql, Dictionary<string, object> pars)
    {
        var text = new StringBuilder();
        var used = new List<string>();
        for (int i = 0; i < sql.Length;)
        {
            char c = sql[i];
            if (c == '\'')
            {
                int j = i + 1;
                while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\'')))
                    j += sql[j] == '\'' ? 2 : 1;
                text.Append(sql, i, Math.Min(j + 1, sql.Length) - i);
                i = j + 1;
            }
            else if (c == '@' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
            {
                int j = i + 1;
                while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                string name = sql.Substring(i + 1, j - i - 1);
                int n = used.FindIndex(u => u.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (n < 0) { used.Add(name); n = used.Count - 1; }
                text.Append('$').Append(n + 1);
                i = j;
            }
            else if (c == '+' && (text.ToString().TrimEnd().EndsWith('\'') || sql.Substring(i + 1).TrimStart().StartsWith('\'')))
            {
                text.Append("||");
                i++;
            }
            else
            {
                text.Append(c);
                i++;
            }
        }
        string pgSql = Regex.Replace(text.ToString(), @"\bGETDATE\(\)", "LOCALTIMESTAMP", RegexOptions.IgnoreCase);
        pgSql = Regex.Replace(pgSql, @"\bCOUNT\(\*\)", "CAST(COUNT(*) AS int)", RegexOptions.IgnoreCase);
        pgSql = Regex.Replace(pgSql, @"\bLEN\(", "LENGTH(", RegexOptions.IgnoreCase);

        var cmd = new NpgsqlCommand(pgSql, pg);
        foreach (string name in used)
        {
            if (!pars.TryGetValue(name, out object value))
                throw new KeyNotFoundException($"Must declare the scalar variable \"@{name}\".");
            var p = new NpgsqlParameter { Value = value ?? DBNull.Value };
            if (value == null || value is string) p.NpgsqlDbType = NpgsqlDbType.Unknown;
            cmd.Parameters.Add(p);
        }
        return cmd;
    }

    static int MatchingParenthesis(string sql, int open)
    {
        int depth = 0;
        bool quoted = false;
        for (int i = open; i < sql.Length; i++)
        {
            if (sql[i] == '\'') quoted = !quoted;
            else if (!quoted && sql[i] == '(') depth++;
            else if (!quoted && sql[i] == ')' && --depth == 0) return i;
        }
        throw new InvalidOperationException("Incorrect syntax near 'EXISTS': brak zamykającego nawiasu.");
    }

    /// <summary>Pierwsze wystąpienie słowa poza napisami i nawiasami, albo -1.</summary>
    static int TopLevel(string sql, Regex word)
    {
        foreach (Match m in word.Matches(sql))
        {
            string before = sql.Substring(0, m.Index);
            if (before.Count(ch => ch == '\'') % 2 == 0 && before.Count(ch => ch == '(') == before.Count(ch => ch == ')'))
                return m.Index;
        }
        return -1;
    }

    #endregion

    #region Tokeny odpowiedzi

    static byte[] Done(byte token, ushort status, long count)
    {
        var w = new BinaryWriter(new MemoryStream());
        w.Write(token); w.Write(status); w.Write((ushort)0xC1); w.Write(count);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    /// <summary>
    /// Every error is sent with severity 16 and number 50000 unless a number is passed, which is
    /// 4060 for a database that cannot be opened. SQL Server sends the real error number and class.
    /// </summary>
    static byte[] Error(string message, byte done, int number = 50000)
    {
        var w = new BinaryWriter(new MemoryStream());
        byte[] body = BitConverter.GetBytes(number).Concat(new byte[] { 1, 16 })
            .Concat(BitConverter.GetBytes((ushort)message.Length)).Concat(Encoding.Unicode.GetBytes(message))
            .Concat(BVarchar("VeltaZo")).Concat(BVarchar("")).Concat(BitConverter.GetBytes(1)).ToArray();
        w.Write((byte)0xAA); w.Write((ushort)body.Length); w.Write(body);
        w.Write(Done(done, 0x0002, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static byte[] BVarchar(string s)
    {
        return new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
    }

    static void WriteResult(BinaryWriter w, Part p)
    {
        int n = p.Names.Length;
        byte[] scale = new byte[n];
        bool[] plp = new bool[n];
        for (int i = 0; i < n; i++)
            foreach (object[] row in p.Rows)
            {
                if (row[i] is decimal d) scale[i] = Math.Max(scale[i], d.Scale);
                else if (row[i] is string s && s.Length > 4000) plp[i] = true;
            }

        w.Write((byte)0x81); w.Write((ushort)n);   // COLMETADATA
        for (int i = 0; i < n; i++)
        {
            w.Write(0); w.Write((ushort)0x0001);    // UserType, Flags: nullable
            Type t = p.Types[i];
            // Column metadata is derived from the .NET types of the PostgreSQL result rather than
            // from declared column types. Decimals always get precision 38 and the largest scale
            // seen in the rows, every other type becomes NVARCHAR(4000) or NVARCHAR(MAX), and
            // dates become DATETIME. SQL Server describes each column by its declared type.
            if (t == typeof(short) || t == typeof(int) || t == typeof(long)) { w.Write((byte)0x26); w.Write((byte)IntSize(t)); }
            else if (t == typeof(decimal)) { w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write(scale[i]); }
            else if (t == typeof(double) || t == typeof(float)) { w.Write((byte)0x6D); w.Write((byte)8); }
            else if (t == typeof(bool)) { w.Write((byte)0x68); w.Write((byte)1); }
            else if (t == typeof(DateTime) || t == typeof(DateOnly)) { w.Write((byte)0x6F); w.Write((byte)8); }
            else { w.Write((byte)0xE7); w.Write(plp[i] ? (ushort)0xFFFF : (ushort)8000); w.Write(Collation); }
            w.Write(BVarchar(p.Names[i]));
        }

        foreach (object[] row in p.Rows)
        {
            w.Write((byte)0xD1);                   // ROW
            for (int i = 0; i < n; i++)
            {
                object v = row[i] == DBNull.Value ? null : row[i];
                Type t = p.Types[i];
                if (t == typeof(short) || t == typeof(int) || t == typeof(long))
                {
                    if (v == null) { w.Write((byte)0); continue; }
                    w.Write((byte)IntSize(t));
                    if (t == typeof(short)) w.Write((short)v); else if (t == typeof(int)) w.Write((int)v); else w.Write((long)v);
                }
                else if (t == typeof(decimal))
                {
                    if (v == null) { w.Write((byte)0); continue; }
                    decimal d = (decimal)v;
                    int[] bits = decimal.GetBits(d);
                    BigInteger m = ((new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0])
                        * BigInteger.Pow(10, scale[i] - d.Scale);
                    byte[] bytes = new byte[16];
                    m.ToByteArray().Take(16).ToArray().CopyTo(bytes, 0);
                    w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(bytes);
                }
                else if (t == typeof(double) || t == typeof(float))
                {
                    if (v == null) { w.Write((byte)0); continue; }
                    w.Write((byte)8); w.Write(Convert.ToDouble(v));
                }
                else if (t == typeof(bool))
                {
                    if (v == null) { w.Write((byte)0); continue; }
                    w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0);
                }
                else if (t == typeof(DateTime) || t == typeof(DateOnly))
                {
                    if (v == null) { w.Write((byte)0); continue; }
                    DateTime dt = v is DateOnly date ? date.ToDateTime(TimeOnly.MinValue) : (DateTime)v;
                    w.Write((byte)8);
                    w.Write((dt.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                }
                else
                {
                    byte[] text = v == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (!plp[i])
                    {
                        w.Write(text == null ? (ushort)0xFFFF : (ushort)text.Length);
                        if (text != null) w.Write(text);
                    }
                    else if (text == null)
                        w.Write(ulong.MaxValue);
                    else
                    {
                        w.Write((ulong)text.Length); w.Write((uint)text.Length); w.Write(text); w.Write(0u);
                    }
                }
            }
        }
    }

    static int IntSize(Type t)
    {
        return t == typeof(short) ? 2 : t == typeof(int) ? 4 : 8;
    }

    #endregion
}
