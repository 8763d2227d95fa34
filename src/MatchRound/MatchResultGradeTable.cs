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
    public class MatchResultGradeTable : BaseTable<int, MatchResultGradeData, MatchResultGradeContainer, MatchResultGradeTable>
    {
        protected override bool Build(ref string message, MatchResultGradeContainer container, bool checkValidity)
        {
            foreach (var data in container.items)
            {
                if (items.ContainsKey((int)data.Grade))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Grade:{0} is Duplicate!]\n", data.Grade);
                    return false;
                }
                items.Add((int)data.Grade, data);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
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
