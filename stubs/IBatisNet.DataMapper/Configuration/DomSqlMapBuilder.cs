// Stand-in for IBatisNet.DataMapper.Configuration.DomSqlMapBuilder (iBATIS.NET DataMapper):
// reads the dataSource and the statements of each sqlMap of a SqlMap.config.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Xml;
namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        static DomSqlMapBuilder()
        {
            // System.Data.SQLite calls e_sqlite3; SQLite3 Multiple Ciphers serves it with encryption (Password).
            NativeLibrary.SetDllImportResolver(typeof(SQLiteConnection).Assembly, (name, assembly, path) =>
                name == "e_sqlite3" ? NativeLibrary.Load("sqlite3mc", assembly, path) : IntPtr.Zero);
        }

        /// <summary>
        /// Of the config, this stub reads only the dataSource connection string and the sqlMap
        /// statements, whereas iBATIS.NET also reads providers, settings, type aliases and result
        /// maps.
        /// </summary>
        public ISqlMapper Configure(XmlDocument document)
        {
            XmlElement dataSource = (XmlElement)document.GetElementsByTagName("dataSource")[0];
            Dictionary<string, XmlElement> statements = new Dictionary<string, XmlElement>();
            foreach (XmlElement sqlMap in document.GetElementsByTagName("sqlMap"))
            {
                XmlDocument map = new XmlDocument();
                map.Load(sqlMap.GetAttribute("resource"));
                foreach (XmlNode node in map.GetElementsByTagName("statements")[0].ChildNodes)
                {
                    if (node is XmlElement statement)
                    {
                        statements.Add(map.DocumentElement.GetAttribute("namespace") + "." + statement.GetAttribute("id"), statement);
                    }
                }
            }
            return new SqlMapper(dataSource.GetAttribute("connectionString"), statements);
        }
    }
}
