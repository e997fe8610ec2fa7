/*
 * Wraps a SqlCommand and the SqlDataReader it opens at construction, exposing row advance, column
 * indexers and typed getters that turn DBNull into default values. The command's connection must
 * already be open when the constructor runs. Close ends the reader and may close the connection,
 * while Dispose releases the reader and command but leaves the connection alone.
 */
using System;

using System.Data.SqlClient;

namespace DatabasePlugin
{
    public class DataReader : IDisposable
    {
        private SqlCommand m_Cmd   = null;
        private SqlDataReader m_Reader = null;

        public DataReader(SqlCommand command)
        {
            m_Cmd = command;
            // The query runs here, so any execution error is thrown from the constructor and no
            // instance is created.
            m_Reader = m_Cmd.ExecuteReader();
        }

        #region 属性

        public SqlDataReader AffectedReader
        {
            get { return m_Reader; }
        }

        public SqlCommand Command
        {
            get { return m_Cmd; }
        }

        public object this[int i]
        {
            get { return m_Reader[i]; }
        }

        public object this[string name]
        {
            get { return m_Reader[name]; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// The command is disposed only when a reader still exists, so a second call does nothing.
        /// Close must come before Dispose, because Dispose sets both fields to null.
        /// </summary>
        public void Dispose()
        {
            if (m_Reader != null)
            {
                m_Reader.Dispose();
                m_Reader = null;

                if (m_Cmd != null)
                {
                    m_Cmd.Dispose();
                }
                m_Cmd = null;
            }
        }

        public void Close()
        {
            m_Reader.Close();

            // A connection enlisted in a transaction is left open so the transaction can still be
            // committed or rolled back.
            if ((m_Cmd.Transaction == null) && (m_Cmd.Connection.State != System.Data.ConnectionState.Closed))
            {
                m_Cmd.Connection.Close();
            }
        }
        #endregion

        #region 读数据
        /// <summary>
        /// Returns false past the last row. The getters below need a prior true from this call.
        /// </summary>
        public bool Read()
        {
            return m_Reader.Read();
        }

        /// <summary>
        /// A DBNull field becomes a default picked by the CLR type name: blank text,
        /// DateTime.MinValue, false, Guid.Empty, or a boxed int 0 for any other type.
        /// </summary>
        public object GetValueByType(string name, Type type)
        {
            if (this[name] == System.DBNull.Value)
            {
                switch (type.Name)
                {
                    case "String":
                        {
                            return "";
                        }
                    case "DateTime":
                        {
                            return DateTime.MinValue;
                        }
                    case "Boolean":
                        {
                            return false;
                        }
                    case "Guid":
                        {
                            return Guid.Empty;
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            else
            {
                return this[name];
            }
        }

        public bool GetBool(string name)
        {
            // Non-null values are unboxed with a direct cast, so the column must hold exactly this
            // CLR type.
            return (bool)GetValueByType(name, typeof(bool));
        }

        public int GetInt32(string name)
        {
            return (int)GetValueByType(name, typeof(int));
        }

        public string GetString(string name)
        {
            return (string)GetValueByType(name, typeof(string));
        }

        public DateTime GetDateTime(string name)
        {
            return (DateTime)GetValueByType(name, typeof(DateTime));
        }

        public double GetDouble(string name)
        {
            // A DBNull here yields a boxed int 0. Convert turns that into 0.0, whereas a direct
            // (double) unboxing cast would throw.
            return Convert.ToDouble(GetValueByType(name, typeof(double)));
        }

        public float GetFloat(string name)
        {
            return Convert.ToSingle(GetValueByType(name, typeof(float)));
        }

        public decimal GetDecimal(string name)
        {
            return Convert.ToDecimal(GetValueByType(name, typeof(decimal)));
        }

        public Guid GetGuid(string name)
        {
            return (Guid)GetValueByType(name, typeof(Guid));
        }

        #endregion
    }
}
