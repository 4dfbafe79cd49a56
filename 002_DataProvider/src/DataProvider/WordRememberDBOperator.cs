/*
 * Singleton operator for DBWordRememberEntity rows. It adds a paged list, a lookup by word and a
 * delete-all to the base operations, and forwards begin, commit and rollback to the shared mapper.
 * The transaction calls act on that shared mapper, not on this class alone. Begin must come first,
 * followed by exactly one of Commit or RollBack.
 */
using System;
using System.Collections.Generic;
using DalnoTec.Dictionary.Entity;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using DalnoTec.Dictionary.Utils;
namespace DalnoTec.Dictionary.DataProvider
{
    public class WordRememberDBOperator : DBOperatorBase<DBWordRememberEntity>
    {
        /// <summary>
        /// Created on first access under locker, with a double check so that only one instance is
        /// built.
        /// </summary>
        private static WordRememberDBOperator _wordRememberDBOperator = null;
        private static Object locker = new Object();

        public static WordRememberDBOperator Instance
        {
            get
            {
                if (_wordRememberDBOperator == null)
                {
                    lock (locker)
                    {
                        if (_wordRememberDBOperator == null)
                        {
                            _wordRememberDBOperator = new WordRememberDBOperator();
                        }
                    }
                }
                return _wordRememberDBOperator;
            }
        }

        /// <summary>
        /// 启动事务
        /// </summary>
        public void BeginTransaction()
        {
            Mapper.GetMaper.BeginTransaction();
        }
        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollBackTransaction()
        {
            Mapper.GetMaper.RollBackTransaction();
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitTransaction()
        {
            Mapper.GetMaper.CommitTransaction();
        }
        /// <summary>
        /// 获取收藏的词语
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public IList<DBWordRememberEntity> GetList(int pageSize, int page)
        {
            // page counts from 1. With pageSize 20, page 3 skips 40 rows and returns up to 20.
            return Mapper.GetMaper.QueryForList<DBWordRememberEntity>(typeof(DBWordRememberEntity).Name + ".GetList", null, (page - 1) * pageSize, pageSize);
        }
        /// <summary>
        /// 根据词语获取收藏信息
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public DBWordRememberEntity FindByWord(string word)
        {
            // The word string itself is the statement parameter, with no wrapping map.
            return Mapper.GetMaper.QueryForObject<DBWordRememberEntity>(typeof(DBWordRememberEntity).Name + ".FindByWord", word);
        }
        /// <summary>
        /// 删除所有数据
        /// </summary>
        public void DeleteAll()
        {
           
            // The mapped DeleteAll statement runs through Update with a null parameter, and the
            // affected-row count is discarded.
            Mapper.GetMaper.Update(typeof(DBWordRememberEntity).Name + ".DeleteAll", null);
        }
    }
}
