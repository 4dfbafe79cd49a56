// Stand-in for IBatisNet.DataMapper.ISqlMapper (iBATIS.NET DataMapper), with the members DataProvider calls.
using System.Collections.Generic;
namespace IBatisNet.DataMapper
{
    public interface ISqlMapper
    {
        object Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        IList<T> QueryForList<T>(string statementName, object parameterObject, int skipResults, int maxResults);
        void BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();
    }
}
