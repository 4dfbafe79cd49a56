/*
 * Command-line host that drives the data layer end to end. For each argument it may store a word
 * with its meaning, then looks the word up, logs the search, remembers the word at most once and
 * prints the next search sequence number. Afterwards it prints the first page of remembered words
 * and of search logs. Last, it runs the update plugin with the raw arguments and prints whether it
 * succeeded.
 */
using System;
using DalnoTec.AutoUpdate.Interface;
using DalnoTec.Dictionary.DataProvider;
using DalnoTec.Dictionary.Entity;
namespace DictionaryExample
{
    /// <summary>
    /// 宿主：查词，记录查询，收藏词语，再调用更新插件
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: DictionaryExample word[=meaning] ...");
                return;
            }
            foreach (string arg in args)
            {
                // A split limit of 2 keeps any further '=' inside the meaning, so "a=b=c" gives
                // word "a" and meaning "b=c"; an argument without '=' is only looked up.
                string[] parts = arg.Split(new[] { '=' }, 2);
                string word = parts[0];
                if (parts.Length == 2)
                {
                    WordsDBOperator.Instance.Insert(new DBWordsEntity { Word = word, Meaning = parts[1] });
                }
                DBWordsEntity entry = WordsDBOperator.Instance.FindByWord(word);
                Console.WriteLine(entry == null ? word + ": not found" : word + ": " + entry.Meaning);
                WordSearachLogsDBOperator.Instance.Insert(new DBWordSearachLogsEntity { Word = word, CreateTime = DateTime.Now });
                // Looking the word up before inserting keeps a word that is searched twice from
                // being remembered twice.
                if (WordRememberDBOperator.Instance.FindByWord(word) == null)
                {
                    WordRememberDBOperator.Instance.Insert(new DBWordRememberEntity { Word = word, CreateTime = DateTime.Now });
                }
                Console.WriteLine("Search No. " + SeqNoDBOperator.Instance.GetSeqNo("Search", 6));
            }
            foreach (DBWordRememberEntity remembered in WordRememberDBOperator.Instance.GetList(10, 1))
            {
                Console.WriteLine("Remembered: " + remembered.Word);
            }
            foreach (DBWordSearachLogsEntity log in WordSearachLogsDBOperator.Instance.GetList(10, 1))
            {
                Console.WriteLine("Searched: " + log.Word + " at " + log.CreateTime);
            }
            IUpdate update = new DalnoTec.AutoUpdate.UpdateDLL.UpdateDLL();
            Console.WriteLine("DoUpdate: " + update.DoUpdate(args));
        }
    }
}
