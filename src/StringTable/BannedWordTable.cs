/*
 * Loads banned words from BannedWordTable.xml into a set. It reports whether a text contains any
 * of them, and it masks each occurrence with a repeated character. Both checks use an ordinal,
 * case-insensitive substring search over the words from the latest Build, and Release empties the
 * set.
 */
namespace Evdebex.StringTable
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Serialization;

    using Evdebex.Xml;

    public class BannedWordTable : BaseTable<string, string, BannedWordContainer, BannedWordTable>
    {
        /// <summary>
        /// Distinct words only, so exact duplicates in the XML collapse and Count can be lower than
        /// the row count.
        /// </summary>
        private HashSet<string> words = new HashSet<string>();

        public override string XmlFileName
        {
            get
            {
                return "BannedWordTable.xml";
            }
        }

        public override int Count
        {
            get
            {
                return words.Count;
            }
        }

        protected override bool Build(ref string message, BannedWordContainer container, bool checkValidity)
        {
            try
            {
                // A fresh set replaces the old one rather than adding to it. If the constructor
                // throws, the old set stays and the exception text goes into message.
                words = new HashSet<string>(container.Items);
                return true;
            }
            catch (Exception e)
            {
                message += e.Message;
                return false;
            }
        }

        public override void Release()
        {
            words.Clear();
        }

        public bool ContainsBannedWord(string s)
        {
            foreach (string word in words)
            {
                // Returns at the first word found anywhere in s, so word order does not change the
                // result.
                if (s.IndexOf(word, 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static string MakeString(char ch, int count)
        {
            var sb = new StringBuilder();
            sb.Append(ch, count);

            return sb.ToString();
        }

        public string Replace(string src, char replacement = '*')
        {
            if (string.IsNullOrEmpty(src) || this.words == null || this.words.Count == 0)
            {
                return src;
            }

            // 문자열 치환시 제치환된 값은 대상에 포함되지 않게... ex) f -> **, *** 치환에서 '*'는 치환되지 않음.
            var newString = src;
            foreach (var word in this.words)
            {
                var start = 0;
                do
                {
                    // With the word "bad" in "BadBad", i=0 gives "***Bad" and start=3. The next
                    // search finds i=3, giving "******", and start=6 ends the loop. The mask keeps
                    // the word's length, so later indexes stay valid.
                    var i = newString.IndexOf(word, start, StringComparison.OrdinalIgnoreCase);
                    if (i < 0) { break; }

                    var replace = MakeString(replacement, word.Length);

                    newString = newString.Remove(i, word.Length);
                    newString = newString.Insert(i, replace);

                    start = i + word.Length;
                }
                while (start < newString.Length);
            }
            return newString;
        }
    }

    [XmlRoot("BannedWordTable")]
    [XmlOption(UsingFlags.Server | UsingFlags.Optional)]
    public class BannedWordContainer
    {
        [XmlArray("Items")]
        [XmlArrayItem("Data", typeof(string))]
        public List<string> Items;
    }
}
