/*
 * Lazily builds one ISqlMapper, shared by every operator, from SqlMap.config in the working
 * directory. Before configuring, it overwrites the connection string on a node that it finds by
 * position. If the build fails, the error is logged and null is returned, and later accesses try
 * the build again.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper.Configuration;
using System.Xml;
using IBatisNet.DataMapper;
namespace DalnoTec.Dictionary.DataProvider
{
    public class Mapper
    {
        private static volatile ISqlMapper _mapper = null;

        public static ISqlMapper GetMaper
        {
            get
            {
                // The outer check skips the lock once the mapper exists. The inner check stops a
                // second thread that waited on the lock from building it again.
                if (_mapper == null)
                {
                    lock (typeof(ISqlMapper))
                    {
                        if (_mapper == null)
                        {
                            try
                            {
                                DomSqlMapBuilder builder = new DomSqlMapBuilder();

                                XmlDocument doc = new XmlDocument();
                                doc.Load("SqlMap.config");

                                // 设置connectionString(使用相对路径)
                                XmlNode xmlNodeDatabase = doc.DocumentElement.ChildNodes[2].ChildNodes[1];
                                // The target node is chosen by position only, as the second child
                                // of the root's third child, so reordering SqlMap.config changes
                                // which node gets the attribute.
                                XmlElement element = xmlNodeDatabase as XmlElement;
                                // The Data Source path is relative to the working directory. The
                                // password is inserted through String.Format.
                                element.SetAttribute("connectionString", String.Format("Data Source=Data/Dictionary.dat;Password={0};Pooling=true;FailIfMissing=true;Version=3;BinaryGUID=False;", "<database-password>"));
                                _mapper = builder.Configure(doc);
                            }
                            catch (Exception ex)
                            {
                                // On failure _mapper stays null, so this access returns null.
                                Utils.LoggingService.Error("Mapper发生错误！",ex);
                            }
                        }
                    }
                }
                return _mapper;
            }
        }
    }
}
