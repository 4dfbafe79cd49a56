/*
 * Plain data holder for one named sequence counter row: its id, name, current number, a length and
 * creation time.
 */
using System;
namespace DalnoTec.Dictionary.Entity
{
    /// <summary>
    /// 序列号
    /// </summary>
    public class DBSeqNoEntity
    {
        public Guid SeqId { get; set; }
        public string SeqName { get; set; }
        public int SeqNo { get; set; }
        public int SeqLength { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
