/*
 * Data holder for a dictionary entry, pairing a word with its meaning.
 */
namespace DalnoTec.Dictionary.Entity
{
    /// <summary>
    /// 词语
    /// </summary>
    public class DBWordsEntity
    {
        public int Id { get; set; }
        public string Word { get; set; }
        public string Meaning { get; set; }
    }
}
