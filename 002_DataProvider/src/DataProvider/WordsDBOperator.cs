/*
 * Singleton operator for DBWordsEntity rows that adds a lookup by word to the inherited CRUD
 * methods. It creates its instance lazily under a lock and runs every statement through the shared
 * mapper.
 */
using System;
using System.Collections.Generic;
using DalnoTec.Dictionary.Entity;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using DalnoTec.Dictionary.Utils;
namespace DalnoTec.Dictionary.DataProvider
{
    public class WordsDBOperator : DBOperatorBase<DBWordsEntity>
    {
        private static WordsDBOperator _wordsDBOperator = null;
        private static Object locker = new Object();

        public static WordsDBOperator Instance
        {
            get
            {
                if (_wordsDBOperator == null)
                {
                    lock (locker)
                    {
                        if (_wordsDBOperator == null)
                        {
                            _wordsDBOperator = new WordsDBOperator();
                        }
                    }
                }
                return _wordsDBOperator;
            }
        }
        /// <summary>
        /// 根据状词语获取词语信息
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public DBWordsEntity FindByWord(string word)
        {
            // The word is passed as the parameter, and the result is what the
            // DBWordsEntity.FindByWord statement maps to.
            return Mapper.GetMaper.QueryForObject<DBWordsEntity>(typeof(DBWordsEntity).Name + ".FindByWord", word);
        }
    }
}
