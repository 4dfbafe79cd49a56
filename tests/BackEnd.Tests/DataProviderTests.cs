/*
 * Integration tests for the singleton database operators. Each test makes its rows distinct with
 * GUID-based words, so rows left by earlier runs don't collide. The tests cover insert, lookup,
 * update and delete, newest-first paging, commit and rollback, and sequence numbering with and
 * without zero padding.
 */
using System;
using System.Linq;
using DalnoTec.Dictionary.DataProvider;
using DalnoTec.Dictionary.Entity;
using Xunit;

// The operators share one database file and one mapper: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class DataProviderTests
    {
        private static string NewWord()
        {
            // Format "N" gives 32 hex digits without hyphens, so each call yields a fresh
            // 33-character word that reruns against the same database file won't reuse.
            return "w" + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void WordsAreInsertedFoundUpdatedAndDeleted()
        {
            WordsDBOperator words = WordsDBOperator.Instance;
            DBWordsEntity entry = new DBWordsEntity { Word = NewWord(), Meaning = "fruit" };
            // The test keeps Insert's return value as the row id, and the later FindById lookup
            // depends on it.
            entry.Id = words.Insert(entry);
            Assert.True(entry.Id > 0);
            Assert.Equal("fruit", words.FindByWord(entry.Word).Meaning);
            Assert.Equal(entry.Word, words.FindById(entry.Id).Word);
            entry.Meaning = "apple";
            // Update and Delete return the affected row count, so 1 means exactly this row
            // changed.
            Assert.Equal(1, words.Update(entry));
            Assert.Equal("apple", words.FindById(entry.Id).Meaning);
            Assert.Equal(1, words.Delete(entry));
            Assert.Null(words.FindByWord(entry.Word));
        }

        [Fact]
        public void RememberedWordsArePagedNewestFirstAndDeletedAll()
        {
            WordRememberDBOperator remember = WordRememberDBOperator.Instance;
            string word = NewWord();
            for (int i = 0; i < 3; i++)
            {
                remember.Insert(new DBWordRememberEntity { Word = word + i, CreateTime = DateTime.Now });
            }
            // Read as GetList(size, page) with page 1 first: rows inserted as 0, 1, 2 give page 1
            // = [2, 1] and page 2 starting with 0 when the newest come first.
            Assert.Equal(new[] { word + 2, word + 1 }, remember.GetList(2, 1).Select(w => w.Word));
            Assert.Equal(word + 0, remember.GetList(2, 2)[0].Word);
            Assert.Equal(word + 1, remember.FindByWord(word + 1).Word);
            // DeleteAll clears every remembered word, not only this test's, which is why the first
            // page is empty afterwards.
            remember.DeleteAll();
            Assert.Empty(remember.GetList(10, 1));
        }

        [Fact]
        public void RememberedWordsKeepOnlyCommittedTransactions()
        {
            WordRememberDBOperator remember = WordRememberDBOperator.Instance;
            string rolledBack = NewWord(), committed = NewWord();
            // Rollback and commit each end the transaction, so a second BeginTransaction is needed
            // before the insert that is committed.
            remember.BeginTransaction();
            remember.Insert(new DBWordRememberEntity { Word = rolledBack, CreateTime = DateTime.Now });
            remember.RollBackTransaction();
            remember.BeginTransaction();
            remember.Insert(new DBWordRememberEntity { Word = committed, CreateTime = DateTime.Now });
            remember.CommitTransaction();
            Assert.Null(remember.FindByWord(rolledBack));
            Assert.NotNull(remember.FindByWord(committed));
        }

        [Fact]
        public void SearchLogsArePagedNewestFirst()
        {
            WordSearachLogsDBOperator logs = WordSearachLogsDBOperator.Instance;
            string word = NewWord();
            for (int i = 0; i < 3; i++)
            {
                Assert.True(logs.Insert(new DBWordSearachLogsEntity { Word = word + i, CreateTime = DateTime.Now }) > 0);
            }
            Assert.Equal(new[] { word + 2, word + 1 }, logs.GetList(2, 1).Select(w => w.Word));
            Assert.Equal(word + 0, logs.GetList(2, 2)[0].Word);
            Assert.Equal(word + 1, logs.FindByWord(word + 1).Word);
        }

        [Fact]
        public void SequenceNumbersCountUp()
        {
            SeqNoDBOperator seq = SeqNoDBOperator.Instance;
            string padded = NewWord(), unpadded = NewWord(), number = NewWord();
            // Width 4 pads with leading zeros, width 0 leaves the number bare, and the
            // one-argument overload returns an int; each new name starts at 1.
            Assert.Equal("0001", seq.GetSeqNo(padded, 4));
            Assert.Equal("0002", seq.GetSeqNo(padded, 4));
            Assert.Equal("1", seq.GetSeqNo(unpadded, 0));
            Assert.Equal("2", seq.GetSeqNo(unpadded, 0));
            Assert.Equal(1, seq.GetSeqNo(number));
            Assert.Equal(2, seq.GetSeqNo(number));
        }
    }
}
