/*
 * Checks how tables load from a folder. TableLoader.LoadAll builds every table for the given side
 * flags, while a single table's Load returns a bool and adds "Build Success" or "Build Failed"
 * lines to the ref message. The tests cover which side flag selects a table, what an absent or
 * malformed file does, and how StringTable reads one file per language.
 */
using System.IO;
using Evdebex.Coach;
using Evdebex.StringTable;
using Evdebex.Storytelling;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class LoaderTests
    {
        [Fact]
        public void LoadAllBuildsEveryTableOfBothSides()
        {
            // All singletons are released first, so LoadAll starts from empty tables rather than
            // ones other tests left loaded.
            Tables.ReleaseAll();
            string message = string.Empty;
            // Client and Server are combined so that the tables of either side are built.
            Assert.True(TableLoader.LoadAll(Tables.DataFolder, UsingFlags.Client | UsingFlags.Server, ref message, true), message);
            Assert.DoesNotContain("Build Failed", message);
            // The success line gives the file name and the row count, here the two coaches in
            // data/.
            Assert.Contains("Build Success : CoachTable.xml, 2 items", message);
            Assert.Contains("Build Success : StorytellingTable.xml", message);
            Assert.Equal("OK", StringTable.StringTable.Instance.GetItem("Common_Ok", LangId.en_US));
        }

        [Fact]
        public void ATableOfTheOtherSideIsNotLoaded()
        {
            StorytellingTable.Instance.Release();
            string message = string.Empty;
            // Storytelling builds under Client|Server in the test above. Loaded with Server alone,
            // it returns true, writes nothing to the message and leaves the table empty.
            Assert.True(StorytellingTable.Instance.Load(Tables.DataFolder, UsingFlags.Server, ref message, true));
            Assert.Equal(string.Empty, message);
            Assert.Null(StorytellingTable.Instance.GetStorytellingNodeList(7));
        }

        [Fact]
        public void AnAbsentFileFailsUnlessItsContainerIsOptional()
        {
            // The folder holds only an unrelated file, so every table's own file is absent.
            string empty = Tables.FolderWith("unused.xml", "<x/>");
            string message = string.Empty;
            // BannedWordTable accepts its absent file without any message, while CoachTable and
            // StringTable fail.
            Assert.True(BannedWordTable.Instance.Load(empty, UsingFlags.Server, ref message, true));
            Assert.Equal(string.Empty, message);

            Assert.False(CoachTable.Instance.Load(empty, UsingFlags.Server, ref message, true));
            Assert.StartsWith("Build Failed : CoachTable.xml", message);

            message = string.Empty;
            Assert.False(StringTable.StringTable.Instance.Load(empty, UsingFlags.Client, ref message, true));
            Assert.StartsWith("Build Failed : StringTable.xml", message);
        }

        [Fact]
        public void MalformedXmlFailsTheLoad()
        {
            string folder = Tables.FolderWith("CoachTable.xml", "<CoachTable><CoachData>");
            string message = string.Empty;
            // Unclosed XML makes Load return false with a Build Failed line rather than throw.
            Assert.False(CoachTable.Instance.Load(folder, UsingFlags.Server, ref message, true));
            Assert.StartsWith("Build Failed : CoachTable.xml", message);
        }

        [Fact]
        public void StringsAreReadFromOneFilePerLanguage()
        {
            // StringTable is keyed by language, and each entry is a dictionary from string id to
            // text.
            var table = Tables.Load<StringTable.StringTable, LangId, System.Collections.Generic.Dictionary<string, string>, StringContainer>();
            Assert.Equal("확인", table.GetItem("Common_Ok", LangId.ko_KR));
            Assert.Equal("OK", table.GetItem("Common_Ok", LangId.en_US));
            // Common_Ok has no Japanese entry.
            Assert.False(table.IsExist("Common_Ok", LangId.ja_JP));

            // en_US.xml defines id A twice, which fails the load.
            string folder = Tables.FolderWith("en_US.xml", "<Items><Item ID=\"A\" Item=\"a\"/><Item ID=\"A\" Item=\"b\"/></Items>");
            string message = string.Empty;
            Assert.False(table.Load(folder, UsingFlags.Client, ref message, true));
            Assert.Contains("Duplicated String ID : A", message);

            table.Release();
            // The same folder is reused with a single id A.
            File.WriteAllText(Path.Combine(folder, "en_US.xml"), "<Items><Item ID=\"A\" Item=\"a\"/></Items>");
            message = string.Empty;
            Assert.True(table.Load(folder, UsingFlags.Client, ref message, true), message);
            // Only en_US is keyed after the load, so languages with no file in the folder get no
            // entry.
            Assert.Equal(new[] { LangId.en_US }, StringTable.StringTable.Items.Keys);
        }
    }
}
