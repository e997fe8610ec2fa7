/*
 * Wraps one SqlCommand that calls a stored procedure by name, with every instance reading a single
 * static connection string. Setting ProcedureName builds a fresh command bound to the current
 * connection and, when one is live, the current transaction. Each Execute method first runs
 * DeriveParameters, which asks the server for the procedure's parameter list and sets type, size,
 * direction and precision on the parameters reached through the indexer. Without a transaction,
 * ExecuteDataTable, ExecuteNonQuery and ExecuteScalar open the connection and close it again in a
 * finally block. Inside a transaction the connection is left as the transaction holds it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Data.OleDb;
using DatabasePlugin;

public class StoredProcedure
{
    public StoredProcedure()
        : this("", null)
    {
    }

    public StoredProcedure(SqlTransaction transaction)
        : this("", transaction)
    {
    }

    public StoredProcedure(string procedurename)
        : this(procedurename, null)
    {
    }

    /// <summary>
    /// The transaction is stored before ProcedureName is set because the ProcedureName setter reads
    /// Transaction to decide whether to bind the new command to it; in the other order the command
    /// would be created without the transaction.
    /// </summary>
    public StoredProcedure(string procedurename, SqlTransaction transaction)
    {
        m_Transaction = transaction;
        ProcedureName = procedurename;
    }

    /// <summary>
    /// Replaced each time ProcedureName is set, so parameters added before a rename are dropped
    /// with the old command.
    /// </summary>
    private SqlCommand m_Cmd;

    private SqlConnection m_Conn;

    //Объект текущей транзакции
    private SqlTransaction m_Transaction;

    /// <summary>
    /// Being true, it makes every Execute method call DeriveParameters before running the command.
    /// </summary>
    public static readonly bool PreinitParamenters = true;

    //Строка подключения к SQL-серверу, как статический член
    public static string ConnectionString;

    //Свойство, предоставляющее доступ к объекту m_Cmd.Connection
    public SqlConnection Connection
    {
        get
        {
            // While a transaction is live its own connection is returned and m_Conn is ignored, so
            // a connection assigned through the setter has no effect until the transaction ends.
            if (Transaction != null)
            {
                return Transaction.Connection;
            }
            else
            {
                if (m_Conn == null)
                {
                    // Created on first use from the static ConnectionString as it is at that
                    // moment; a later change to ConnectionString does not reach a connection that
                    // already exists.
                    m_Conn = new SqlConnection(ConnectionString);
                }
                return m_Conn;
            }
        }
        set { m_Conn = value; }
    }

    //Индексируемое свойство для доступа к коллекции m_Cmd.Parameters
    public SqlParameter this[string ParamName]
    {
        get
        {
            // Reading a name that is not yet in the collection adds it with DBNull.Value. Example:
            // this["@OutMessage"] on a new command adds @OutMessage, and DeriveParameters later
            // fills in its type and direction.
            if (!m_Cmd.Parameters.Contains(ParamName))
            {
                m_Cmd.Parameters.Add(new SqlParameter(ParamName, DBNull.Value));
            }
            return m_Cmd.Parameters[ParamName];
        }
    }

    //Свойство, предоставляющее доступ к текущей транзакции
    public SqlTransaction Transaction
    {
        get
        {
            if (m_Transaction != null)
            {
                // A finished SqlTransaction, committed or rolled back, reports a null Connection,
                // so it is disposed and cleared here and the instance goes back to using its own
                // connection.
                if (m_Transaction.Connection == null)
                {
                    m_Transaction.Dispose();
                    m_Transaction = null;
                }
            }
            return m_Transaction;
        }
    }

    //Имя хранимой процедуры
    public string ProcedureName
    {
        get { return m_Cmd.CommandText; }
        set
        {
            // The command is rebuilt with the transaction attached, since SqlCommand refuses to
            // run on a connection with a pending transaction unless that transaction is set on the
            // command.
            if (Transaction != null)
            {
                m_Cmd = new SqlCommand(value, this.Connection, this.Transaction);
            }
            else
            {
                m_Cmd = new SqlCommand(value, this.Connection);
            }
            // With this command type the CommandText is sent as a procedure name rather than as
            // SQL text.
            m_Cmd.CommandType = CommandType.StoredProcedure;
        }
    }

    // Открывает соединение
    public void OpenConnection()
    {
        //Если нет трзнакции и соединение закрыто, открываем его
        if (Transaction == null)
        {
            // Opens only a closed connection; with a transaction it does nothing, as the
            // transaction's connection is already open.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
        }
    }

    // Начинает транзакцию и возвращает объект транзакции     
    public SqlTransaction BeginTransaction()
    {
        //Сохраняем имя хранимой процедуры
        string procedureName = this.ProcedureName;

        //Если соединение закрыто, открываем
        if (Connection.State != ConnectionState.Open)
            Connection.Open();
        //Начинаем транзакцию
        m_Transaction = Connection.BeginTransaction();

        //Воссоздаем объект команды
        ProcedureName = procedureName;

        //Выдаем транзакцию
        return Transaction;
    }

    //Выполняет хранимую процедуру и возвращает объект DataTable         
    public DataTable ExecuteDataTable()
    {
        return ExecuteDataTable("");
    }

    //Выполняет хранимую процедуру и возвращает объект DataTable
    //указывая имя возвращаемой таблицы    
    public DataTable ExecuteDataTable(string TableName)
    {
        if (PreinitParamenters)
        {
            DeriveParameters(ProcedureName);
        }

        DataTable dt = new DataTable(TableName);
        // DeriveParameters has just closed the connection in its finally block when there is no
        // transaction, so this Open finds it closed; opening an already open SqlConnection would
        // throw.
        if (Transaction == null)
            Connection.Open();
        try
        {
            //Создаем адаптер данных и помещ. результам запроса                
            SqlDataAdapter da = new SqlDataAdapter(m_Cmd);
            da.Fill(dt);
        }
        finally
        {
            // The connection is closed only when this instance opened it; a transaction's
            // connection stays open for the commands that follow.
            if (Transaction == null)
            {
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
            }
        }
        return dt;
    }

    //Выполняет хранимую процедуру и возвращает её результат
    public int ExecuteNonQuery()
    {
        if (PreinitParamenters)
        {
            DeriveParameters(ProcedureName);
        }
        if (Transaction == null)
            Connection.Open();
        try
        {
            // Returns what SqlCommand.ExecuteNonQuery reports. Output parameters such as
            // @OutMessage can be read through the indexer once this call has returned.
            return m_Cmd.ExecuteNonQuery();
        }
        finally
        {
            if (Transaction == null)
            {
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
            }
        }
    }

    //Выполняет хранимую процедуру и возвращает результирующий
    //набор
    public DataReader ExecuteReader()
    {
        if (PreinitParamenters)
        {
            DeriveParameters(ProcedureName);
        }

        if (Transaction == null)
            Connection.Open();
        // The connection opened above stays open after this method returns; this method never
        // closes it.
        return new DataReader(m_Cmd);
    }

    //Выполняет хранимую процедуру и возвращает 1ый столбец
    //1ой строки результирующего набора
    public object ExecuteScalar()
    {
        if (PreinitParamenters)
        {
            DeriveParameters(ProcedureName);
        }

        if (Transaction == null)
            Connection.Open();
        try
        {
            return m_Cmd.ExecuteScalar();
        }
        finally
        {
            if (Transaction == null)
            {
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
            }
        }
    }

    //Замена всех пустых и нулевых значений на NULL    
    public void CheckNull()
    {
        // Zero is the numeric value treated as empty.
        CheckNull(0);
    }

    //Замена всех пустых, нулевых и заданных значений на NULL    
    public void CheckNull(int intNullValue)
    {
        // Parameter types come from the procedure, so the switch below chooses its case by the
        // server's declared type rather than by the value's CLR type.
        DeriveParameters(ProcedureName);

        foreach (SqlParameter p in m_Cmd.Parameters)
        {
            // The return value is reported by the server and not sent, so it is left as it is.
            if (p.ParameterName == "@RETURN_VALUE")
                continue;
            if (p.Value == DBNull.Value)
                continue;

            switch (p.SqlDbType)
            {
                case SqlDbType.Decimal:
                case SqlDbType.Int:
                    // Converted to decimal, which holds both an int and a decimal value exactly.
                    if (Convert.ToDecimal(p.Value) == intNullValue)
                    {
                        p.Value = DBNull.Value;
                    }
                    break;
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.VarChar:
                    // Example: an NVarChar parameter holding "" becomes DBNull, while one holding
                    // " " is kept.
                    if ((p.Value == null) || ((string)p.Value == string.Empty))
                    {
                        p.Value = DBNull.Value;
                    }
                    break;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime:
                    // DateTime.MinValue stands for an unset date. Example: a DateTime parameter
                    // left at default(DateTime) is sent as NULL.
                    if ((DateTime)p.Value == DateTime.MinValue)
                    {
                        p.Value = DBNull.Value;
                    }
                    break;
                case SqlDbType.UniqueIdentifier:
                    if ((p.Value == null) || ((Guid)p.Value == Guid.Empty))
                    {
                        p.Value = DBNull.Value;
                    }
                    break;
                default:
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                    break;
            }
        }
    }

    //Открывает новую транзакцию(статический метод)    
    public static SqlTransaction BeginTran()
    {
        // The helper instance has an empty procedure name and is discarded. The caller uses the
        // returned transaction by passing it to new StoredProcedure(name, transaction), so that
        // each command shares its connection.
        StoredProcedure sp = new StoredProcedure();
        return sp.BeginTransaction();
    }

    #region Функции для автоматического создания и заполнения параметров хранимой процедуры
    private SqlDbType GetSqlDbType(string TypeName)
    {
        // Matches the server's type name against the SqlDbType names, ignoring case. Example:
        // "nvarchar" gives NVarChar, "numeric" gives Decimal, because SqlDbType has no Numeric
        // member, and a name with no match such as "sysname" gives Variant.
        string[] names = Enum.GetNames(typeof(SqlDbType));
        foreach (string name in names)
        {
            if (TypeName.ToUpper() == "NUMERIC")
            {
                return SqlDbType.Decimal;
            }
            else if (name.ToUpper() == TypeName.ToUpper())
            {
                return (SqlDbType)Enum.Parse(typeof(SqlDbType), name);
            }
        }
        return SqlDbType.Variant;
    }


    /// <summary>
    /// Maps an OLE DB type code to a SqlDbType. Where one code covers both a fixed and a variable
    /// form, the lowercase type name chooses between them. Example: OleDbType.Char with "char"
    /// gives Char, and with "varchar" gives VarChar.
    /// </summary>
    private SqlDbType GetSqlDbTypeFromOleDbType(short p_iType, string p_sTypeName)
    {
        OleDbType oleType = (OleDbType)p_iType;

        switch (oleType)
        {
            case OleDbType.Empty:
            case OleDbType.IDispatch:
            case OleDbType.IUnknown:
            case OleDbType.PropVariant:
            case OleDbType.VarNumeric:
            case OleDbType.Variant:
            case OleDbType.UnsignedInt:
            case OleDbType.UnsignedBigInt:
                return SqlDbType.Variant;
            case OleDbType.BigInt:
                return SqlDbType.BigInt;
            case OleDbType.Boolean:
                return SqlDbType.Bit;
            case OleDbType.Char:         // D_CHAR            
            case OleDbType.VarChar:
                // The comparison is case-sensitive against the lowercase enum name, so "CHAR" in
                // capitals falls through to VarChar.
                if (p_sTypeName == SqlDbType.Char.ToString().ToLower())
                {
                    return SqlDbType.Char;
                }
                return SqlDbType.VarChar;
            case OleDbType.LongVarChar:
                return SqlDbType.Text;
            case OleDbType.VarWChar:     // D_CHARVAR  
            case OleDbType.WChar:
            case OleDbType.BSTR:
                if (p_sTypeName == SqlDbType.NChar.ToString().ToLower())
                {
                    return SqlDbType.NChar;
                }
                return SqlDbType.NVarChar;
            case OleDbType.LongVarWChar:
                return SqlDbType.NText;
            case OleDbType.Currency:
                if (p_sTypeName == SqlDbType.Money.ToString().ToLower())
                {
                    return SqlDbType.Money;
                }
                return SqlDbType.SmallMoney;
            case OleDbType.Date:
            case OleDbType.DBDate:
            case OleDbType.DBTime:
            case OleDbType.DBTimeStamp:
                if (p_sTypeName == SqlDbType.DateTime.ToString().ToLower())
                {
                    return SqlDbType.DateTime;
                }
                return SqlDbType.SmallDateTime;
            case OleDbType.Decimal:
            case OleDbType.Numeric:
                return SqlDbType.Decimal;
            case OleDbType.Double:
                return SqlDbType.Float;
            case OleDbType.Single:
                return SqlDbType.Real;
            case OleDbType.Integer:
                return SqlDbType.Int;
            case OleDbType.SmallInt:
                return SqlDbType.SmallInt;
            case OleDbType.TinyInt:
            case OleDbType.UnsignedTinyInt:
                return SqlDbType.TinyInt;
            case OleDbType.UnsignedSmallInt:
                return SqlDbType.SmallInt;
            case OleDbType.Filetime:
                if (p_sTypeName == SqlDbType.DateTime.ToString().ToLower())
                {
                    return SqlDbType.DateTime;
                }
                else
                {
                    return SqlDbType.SmallDateTime;
                }
            case OleDbType.Guid:
                return SqlDbType.UniqueIdentifier;
            case OleDbType.Binary:        // D_BINARY 
            case OleDbType.VarBinary:
                if (p_sTypeName == SqlDbType.Binary.ToString().ToLower())
                {
                    return SqlDbType.Binary;
                }
                return SqlDbType.VarBinary;

            case OleDbType.LongVarBinary:
                return SqlDbType.Image;
            case OleDbType.Error:
            default:
                return SqlDbType.Variant;
        }

    }

    /// <summary>
    /// Maps the OLE DB parameter-type codes: 2 gives InputOutput, 3 gives Output and 4 gives
    /// ReturnValue. Any other code, 1 included, gives Input.
    /// </summary>
    private ParameterDirection GetParameterDirection(short p_iOLEDBDirection)
    {
        switch (p_iOLEDBDirection)
        {
            case 2:
                return ParameterDirection.InputOutput;
            case 3:
                return ParameterDirection.Output;
            case 4:
                return ParameterDirection.ReturnValue;
            default:
                return ParameterDirection.Input;
        }
    }

    private void DeriveParameters(string p_sNewName)
    {
        // A schema-qualified name is looked up by its schema and name, each without brackets.
        // Example: "[dbo].[sp_X]" becomes the schema "dbo" and the name "sp_X".
        string[] nameParts = p_sNewName.Split('.');
        p_sNewName = nameParts[nameParts.Length - 1].TrimStart('[').TrimEnd(']');

        SqlCommand objCommandBuilder;
        // The lookup command is bound to the transaction when one is live, since the shared
        // connection then rejects commands without it.
        if (Transaction == null)
            objCommandBuilder = new SqlCommand("sp_procedure_params_rowset", Connection);
        else
            objCommandBuilder = new SqlCommand("sp_procedure_params_rowset", Connection, Transaction);

        objCommandBuilder.CommandType = CommandType.StoredProcedure;
        objCommandBuilder.Parameters.Add(new SqlParameter("@procedure_name", SqlDbType.NVarChar, 255));
        objCommandBuilder.Parameters[0].Value = p_sNewName;
        // The schema is passed only for a qualified name; an unqualified name is looked up in
        // every schema.
        if (nameParts.Length > 1)
            objCommandBuilder.Parameters.Add(new SqlParameter("@procedure_schema", SqlDbType.NVarChar, 255)).Value = nameParts[nameParts.Length - 2].TrimStart('[').TrimEnd(']');

        ArrayList alNewParameters = new ArrayList();

        // Opens the connection when there is no transaction and it is closed. The finally block
        // below closes it again, so every Execute method opens it afresh.
        OpenConnection();
        SqlDataReader objReader = null;
        try
        {
            objReader = objCommandBuilder.ExecuteReader();
            while (objReader.Read())
            {
                // Each row of the parameter list goes through the indexer. Values the caller set
                // before execution are kept, and parameters the caller never named are added with
                // DBNull.
                SqlParameter prmParameter = this[(string)objReader["PARAMETER_NAME"]];
                prmParameter.SqlDbType = GetSqlDbType((string)objReader["TYPE_NAME"]);
                object oLen = objReader["CHARACTER_MAXIMUM_LENGTH"];
                // The size is applied only for types that report a length. Example: nvarchar(50)
                // gives Size 50, and int reports DBNull and keeps the default size.
                if ((oLen != DBNull.Value) && ((int)oLen != 0))
                {
                    prmParameter.Size = (int)oLen;
                }
                prmParameter.Direction = GetParameterDirection((Int16)objReader["PARAMETER_TYPE"]);
                if (prmParameter.SqlDbType == SqlDbType.Decimal)
                {
                    // The server sends scale and precision as Int16, and masking with 255 keeps
                    // the low byte for the byte properties. Example: decimal(18,2) gives Precision
                    // 18 and Scale 2.
                    prmParameter.Scale = (byte)(((Int16)objReader["NUMERIC_SCALE"]) & 255);
                    prmParameter.Precision = (byte)(((Int16)objReader["NUMERIC_PRECISION"]) & 255);
                }
                alNewParameters.Add(prmParameter);
            }
        }
        finally
        {
            if (objReader != null)
                objReader.Close();
            if (Transaction == null)
            {
                if (Connection.State != ConnectionState.Closed)
                {
                    Connection.Close();
                }
            }

        }

        // Zero rows means the server knows no procedure by that name and schema. The message
        // carries the bare name, without schema or brackets.
        if (alNewParameters.Count == 0)
            throw new Exception("Stored procedure \"" + p_sNewName + "\" not found");
    }
    #endregion
}
