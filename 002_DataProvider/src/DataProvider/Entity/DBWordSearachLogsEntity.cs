/*
 * Data holder for one search log row; the host writes one per looked-up word, stamped with local
 * time.
 */
using System;
namespace DalnoTec.Dictionary.Entity
{
    /// <summary>
    /// 查询记录
    /// </summary>
    public class DBWordSearachLogsEntity
    {
        public int Id { get; set; }
        public string Word { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
