// Stand-in for the iBATIS.NET DataMapper's SqlMapper: runs the sqlMap statements on System.Data.SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
namespace IBatisNet.DataMapper
{
    public class SqlMapper : ISqlMapper
    {
        private readonly string _connectionString;
        private readonly IDictionary<string, XmlElement> _statements;
        private SQLiteConnection _connection;
        private SQLiteTransaction _transaction;

        public SqlMapper(string connectionString, IDictionary<string, XmlElement> statements)
        {
            _connectionString = connectionString;
            _statements = statements;
        }

        public object Insert(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, command =>
            {
                command.ExecuteNonQuery();
                // This stub only runs the selectKey after the insert, converts the key to int and
                // returns it, whereas iBATIS.NET also supports a pre type and sets the key on the
                // parameter object's property.
                XmlNode selectKey = _statements[statementName]["selectKey"];
                if (selectKey == null)
                {
                    return null;
                }
                command.CommandText = selectKey.InnerText;
                command.Parameters.Clear();
                return (object)Convert.ToInt32(command.ExecuteScalar());
            });
        }

        public int Update(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, command => command.ExecuteNonQuery());
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Update(statementName, parameterObject);
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            IList<T> list = QueryForList<T>(statementName, parameterObject, 0, 1);
            return list.Count == 0 ? default(T) : list[0];
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults)
        {
            return Run(statementName, parameterObject, command =>
            {
                List<T> list = new List<T>();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    for (int row = 0; list.Count < maxResults && reader.Read(); row++)
                    {
                        if (row < skipResults)
                        {
                            continue;
                        }
                        T item = Activator.CreateInstance<T>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                            if (property != null && !reader.IsDBNull(i))
                            {
                                property.SetValue(item, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                            }
                        }
                        list.Add(item);
                    }
                }
                return (IList<T>)list;
            });
        }

        public void BeginTransaction()
        {
            // This stub holds one transaction for the whole mapper, whereas iBATIS.NET keeps a
            // session per thread.
            _connection = Open();
            _transaction = _connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            _transaction.Commit();
            EndTransaction();
        }

        public void RollBackTransaction()
        {
            _transaction.Rollback();
            EndTransaction();
        }

        private void EndTransaction()
        {
            _connection.Dispose();
            _connection = null;
            _transaction = null;
        }

        private SQLiteConnection Open()
        {
            SQLiteConnection connection = new SQLiteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        /// Runs a statement on the transaction's connection, or on one of its own; #Name# binds a parameter.
        private TResult Run<TResult>(string statementName, object parameterObject, Func<SQLiteCommand, TResult> execute)
        {
            SQLiteConnection connection = _connection ?? Open();
            try
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    command.Transaction = _transaction;
                    string sql = "";
                    foreach (XmlNode node in _statements[statementName].ChildNodes)
                    {
                        // Only text and CDATA children make up the SQL here, so dynamic elements
                        // such as isNotNull are dropped, whereas iBATIS.NET evaluates them against
                        // the parameter.
                        sql += node is XmlText || node is XmlCDataSection ? node.Value : "";
                    }
                    command.CommandText = Regex.Replace(sql, "#(\\w+)#", match =>
                    {
                        string name = "@p" + command.Parameters.Count;
                        command.Parameters.AddWithValue(name, Value(parameterObject, match.Groups[1].Value));
                        return name;
                    });
                    return execute(command);
                }
            }
            finally
            {
                if (connection != _connection)
                {
                    connection.Dispose();
                }
            }
        }

        private static object Value(object parameterObject, string name)
        {
            if (parameterObject is IDictionary dictionary)
            {
                return dictionary[name];
            }
            if (parameterObject is IConvertible)
            {
                return parameterObject;
            }
            return parameterObject.GetType().GetProperty(name).GetValue(parameterObject);
        }
    }
}
