/*
 * Hands out numbers from named sequences stored as DBSeqNoEntity rows, through one lazily created
 * shared instance. Each call reads the row by name. If no row exists, it inserts one with SeqNo 1
 * and returns 1. Otherwise it runs the Update statement with the row as read and returns the read
 * value plus one. The string overload zero-pads the number, and the int overload returns it plain.
 * Failure yields "" or 0.
 */
using System;
using System.Collections.Generic;
using DalnoTec.Dictionary.Entity;
using System.Data.SqlClient;
using System.Collections;

namespace DalnoTec.Dictionary.DataProvider
{
    public class SeqNoDBOperator : DBOperatorBase<DBSeqNoEntity>
    {
        private static SeqNoDBOperator _seqNoData = null;
        private static Object locker = new Object();

        public static SeqNoDBOperator Instance
        {
            get
            {
                if (_seqNoData == null)
                {
                    lock (locker)
                    {
                        if (_seqNoData == null)
                        {
                          _seqNoData = new SeqNoDBOperator();
                        }
                    }
                }
                return _seqNoData;
            }
        }
        private DBSeqNoEntity FindBySeqName(string seqName)
        {
            // The name goes in under the key "SeqName", so the mapped FindBySeqName statement must
            // read that key.
            Hashtable ht = new Hashtable();
            ht.Add("SeqName", seqName);
            return Mapper.GetMaper.QueryForObject<DBSeqNoEntity>(typeof(DBSeqNoEntity).Name + ".FindBySeqName", ht);
        }
        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <param name="seqName"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string GetSeqNo(string seqName, int length)
        {
            DBSeqNoEntity seqNo = FindBySeqName(seqName);
            if (seqNo == null)
            {
                DBSeqNoEntity seq = new DBSeqNoEntity();
                seq.CreateTime = DateTime.Now;
                seq.SeqId = Guid.NewGuid();
                seq.SeqLength = length;
                seq.SeqName = seqName;
                seq.SeqNo = 1;
                // The base Insert returns -1 when the mapper's result is null or not an int, and
                // that case takes the "" branch.
                if (Insert(seq) > 0)
                {
                    if (length > 0)
                    {
                        // With length 4 the first number is "0001". A length of 0 or less gives
                        // "1".
                        return "1".PadLeft(length, '0');
                    }
                    else
                    {
                        return "1";
                    }
                }
                else
                { return ""; }
            }
            else
            {
                // Update receives the entity before the in-memory increment below, so it carries
                // the stored SeqNo, not the returned one.
                if (Update(seqNo) > 0)
                {
                    seqNo.SeqNo++;
                    // Padding uses the stored SeqLength, not the length argument, so the argument
                    // only matters when the row is created. For example, stored 7 with SeqLength 3
                    // gives "008". PadLeft never truncates, so 1234 with SeqLength 3 gives "1234".
                    if (seqNo.SeqLength > 0)
                    {
                        return seqNo.SeqNo.ToString().PadLeft(seqNo.SeqLength, '0');
                    }
                    else
                    {
                        return seqNo.SeqNo.ToString();
                    }
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <param name="seqName"></param>
        /// <returns></returns>
        public int GetSeqNo(string seqName)
        {
            DBSeqNoEntity seqNo = FindBySeqName(seqName);
            if (seqNo == null)
            {
                DBSeqNoEntity seq = new DBSeqNoEntity();
                seq.CreateTime = DateTime.Now;
                seq.SeqId = Guid.NewGuid();
                // A SeqLength of 0 makes later calls to the string overload return the number
                // unpadded.
                seq.SeqLength = 0;
                seq.SeqName = seqName;
                seq.SeqNo = 1;
                if (Insert(seq) > 0)
                {
                   return 1;
                }
                else
                { return 0; }
            }
            else
            {
                if (Update(seqNo) > 0)
                {
                    // The result is the read value plus one, computed locally. Stored 7 returns 8.
                    return seqNo.SeqNo+1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
