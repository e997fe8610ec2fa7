/*
 * Holds one SqlTransaction together with its connection, beginning a new transaction on
 * construction unless an existing SqlTransaction is wrapped. While a transaction is live the
 * connection is taken from it; otherwise one is created on first use from the connection string
 * shared with StoredProcedure. Commit and Rollback finish the transaction and then dispose both
 * objects, so each instance serves a single transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public class Transaction : IDisposable
{
    private SqlConnection _Conn;
    private SqlTransaction _tran;

    public Transaction(SqlTransaction tran)
    {
        // The wrapped transaction's connection is kept so that Dispose releases it too, even after
        // the transaction has ended.
        _Conn = tran.Connection;
        _tran = tran;
    }

    public Transaction()
    {
        BeginTran();
    }

    //Экземпляр SqlTransaction ассоциированный с транзакцией
    public SqlTransaction SqlTran
    {
        get { return _tran; }
    }

    //Соединение ассоциированно с транзакцией
    public SqlConnection Connection
    {
        get
        {
            if (_tran != null)
            {
                return _tran.Connection;
            }
            if (_Conn == null)
            {
                _Conn = new SqlConnection(StoredProcedure.ConnectionString);
            }
            return _Conn;
        }
        set
        {
            _Conn = value;
        }
    }

    //True - если идёт транзакция    
    public bool InTransaction
    {
        get { return !(_tran == null); }
    }

    //Освобождение ресурсов    
    public void Dispose()
    {
        if (_tran != null)
        {
            _tran.Dispose();
        }
        _tran = null;
        if (_Conn != null)
        {
            _Conn.Dispose();
        }
        _Conn = null;
    }

    //Начало транзации    
    public SqlTransaction BeginTran()
    {
        // Opens the connection only when it is not already open, so a connection the caller
        // supplied can be reused.
        if (Connection.State != ConnectionState.Open)
        {
            Connection.Open();
        }
        _tran = Connection.BeginTransaction();
        return _tran;
    }

    //Запись изменений в базе данных в текущей транзакции
    public void Commit()
    {
        if (_tran != null)
        {
            _tran.Commit();
        }
        // The connection is disposed along with the transaction, so the instance cannot begin
        // another one.
        Dispose();
    }

    // Откат всех изменений в базе данных в текущей транзакции
    public void Rollback()
    {
        if (_tran != null)
        {
            _tran.Rollback();
        }
        Dispose();
    }

    //открывает транзакцию(статический метод)    
    public static Transaction BeginTransaction()
    {
        return new Transaction();
    }
}
