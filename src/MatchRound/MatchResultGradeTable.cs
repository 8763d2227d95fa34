using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.MatchRound
{
    /// <summary>
    /// The grade of a match result, read by member name: S, A and B for a win in round 1, 2 and 3
    /// or later, C for a loss on points, D for a loss by KO.
    /// </summary>
    public enum MatchResultGrade
    {
        S,
        A,
        B,
        C,
        D,
    }

    [XmlRoot("MatchResultGradeTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class MatchResultGradeContainer
    {
        [XmlArray("Grades"), XmlArrayItem("Grade", typeof(MatchResultGradeData))]
        public List<MatchResultGradeData> items { get; set; }
    }

    public class MatchResultGradeData
    {
        [XmlAttribute("Grade")]
        public MatchResultGrade Grade;

        [XmlAttribute("Score")]
        public double Score;
    }

    /// <summary>
    /// The score of each grade, keyed by the grade's number.
    /// </summary>
    public class MatchResultGradeTable : KeyedTable<int, MatchResultGradeData, MatchResultGradeContainer, MatchResultGradeTable>
    {
        protected override bool Build(ref string message, MatchResultGradeContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, data => (int)data.Grade, "Grade");
        }

        /// <summary>
        /// 0 for a grade with no row.
        /// </summary>
        public double GetScore(MatchResultGrade grade)
        {
            MatchResultGradeData data = Get((int)grade);
            return data != null ? data.Score : 0;
        }
    }
}
