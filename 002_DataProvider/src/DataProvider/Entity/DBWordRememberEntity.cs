/*
 * Data holder for one remembered word row; the host adds each looked-up word at most once.
 */
using System;
namespace DalnoTec.Dictionary.Entity
{
    /// <summary>
    /// 收藏的词语
    /// </summary>
    public class DBWordRememberEntity
    {
        public int Id { get; set; }
        public string Word { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
