/*
 * Singleton operator for DBWordSearachLogsEntity rows. It adds a paged listing and a lookup by
 * word to the inherited insert, update, delete and FindById. Every query goes through the shared
 * mapper, using statement ids built from the entity type name.
 */
using System;
using System.Collections.Generic;
using DalnoTec.Dictionary.Entity;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using DalnoTec.Dictionary.Utils;
namespace DalnoTec.Dictionary.DataProvider
{
    public class WordSearachLogsDBOperator : DBOperatorBase<DBWordSearachLogsEntity>
    {
        /// <summary>
        /// Created on first access under locker, and checked again inside the lock so that only one
        /// instance is built.
        /// </summary>
        private static WordSearachLogsDBOperator _wordSearachLogsDBOperator = null;
        private static Object locker = new Object();

        public static WordSearachLogsDBOperator Instance
        {
            get
            {
                if (_wordSearachLogsDBOperator == null)
                {
                    lock (locker)
                    {
                        if (_wordSearachLogsDBOperator == null)
                        {
                            _wordSearachLogsDBOperator = new WordSearachLogsDBOperator();
                        }
                    }
                }
                return _wordSearachLogsDBOperator;
            }
        }
        /// <summary>
        /// 分页获取查询记录
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public IList<DBWordSearachLogsEntity> GetList(int pageSize, int page)
        {
            // page starts at 1. For example, page 2 with pageSize 10 skips 10 rows and returns up
            // to 10. The mapped GetList statement takes no parameter.
            return Mapper.GetMaper.QueryForList<DBWordSearachLogsEntity>(typeof(DBWordSearachLogsEntity).Name + ".GetList", null, (page - 1) * pageSize, pageSize);
        }
        /// <summary>
        /// 根据状词语获取词语信息
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public DBWordSearachLogsEntity FindByWord(string word)
        {
            // The raw word string is passed as the parameter of the mapped FindByWord statement.
            return Mapper.GetMaper.QueryForObject<DBWordSearachLogsEntity>(typeof(DBWordSearachLogsEntity).Name + ".FindByWord", word);
        }
    }
}
