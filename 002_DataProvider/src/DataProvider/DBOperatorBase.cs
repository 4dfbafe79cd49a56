/*
 * Generic base class that gives each entity operator insert, update, delete and lookup by id
 * through the shared mapper. Each mapped statement id is the entity type's name plus an operation
 * suffix, so for DBSeqNoEntity, Insert runs "DBSeqNoEntity.Insert". That name must therefore match
 * a statement in the SQL map files.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using DalnoTec.Dictionary.Utils;
namespace DalnoTec.Dictionary.DataProvider
{
    /// <summary>
    /// 基类
    /// </summary>
    public class DBOperatorBase<T>
    {
        /// <summary>
        /// 获取当前记录的日志记录
        /// </summary>
        public LoggingProvider Log
        {
            get
            {
                // Log returns the shared logging provider on each access and holds no state of its
                // own.
                return LoggingService.Provider;
            }
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int Insert(T item)
        {
            object result = Mapper.GetMaper.Insert(typeof(T).Name + ".Insert", item);
            try
            {
                // If the mapper returns null, the result is -1. If the result is anything other
                // than a boxed int, such as a long, the cast throws and the catch also gives -1.
                return result == null ? -1 : (int)result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int Update(T item)
        {
            // Update returns the mapper's affected-row count unchanged.
            return Mapper.GetMaper.Update(typeof(T).Name + ".Update", item);
        }
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int Delete(T item)
        {
            return Mapper.GetMaper.Delete(typeof(T).Name + ".Delete", item);
        }
        /// <summary>
        /// 根据主键Id获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T FindById(int id)
        {
            // The id is passed directly as the statement parameter, and the result is whatever
            // single object the mapped FindById statement yields.
            return Mapper.GetMaper.QueryForObject<T>(typeof(T).Name + ".FindById", id);
        }
    }
}
