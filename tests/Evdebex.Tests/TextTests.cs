/*
 * Checks StringTable lookups per language, formatting, the editing hook and the set of supported
 * languages, along with masking in BannedWordTable. StringTable.Language is static and shared, and
 * calls that take no LangId fall back to it. So each test sets it before relying on it.
 */
using System.Collections.Generic;
using Evdebex.StringTable;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class TextTests
    {
        private static StringTable.StringTable LoadStrings()
        {
            return Tables.Load<StringTable.StringTable, LangId, Dictionary<string, string>, StringContainer>();
        }

        [Fact]
        public void LocalizedTextIsLookedUpPerLanguage()
        {
            var table = LoadStrings();
            // Calls below without a LangId now read Korean.
            StringTable.StringTable.Language = LangId.ko_KR;
            Assert.Equal("기본 글러브", table.GetItemName(StringItemCategory.Item, "1001"));
            // Format puts the argument into the current language's template, and the overload with
            // a LangId picks the language itself.
            Assert.Equal("홍님, 환영합니다!", table.Format("Common_Welcome", "홍"));
            Assert.Equal("Welcome, Kim!", table.Format("Common_Welcome", LangId.en_US, "Kim"));
            Assert.Equal("first\nsecond", table.GetItem("Common_TwoLines", LangId.en_US));

            string value;
            Assert.True(table.TryGetItem("Common_Ok", out value));
            Assert.Equal("확인", value);
            // Common_TwoLines exists in English only. Looking it up in Korean gives false with
            // ErrorString, and a missing id also yields ErrorString.
            Assert.False(table.TryGetItem("Common_TwoLines", out value));
            Assert.Equal(StringTable.StringTable.ErrorString, value);
            Assert.Equal(StringTable.StringTable.ErrorString, table.GetItem("Missing"));
        }

        [Fact]
        public void NoneMeansEnglishForIsExistAndGetItemButTheCurrentLanguageForTryGetItem()
        {
            var table = LoadStrings();
            StringTable.StringTable.Language = LangId.ko_KR;
            // LangId.None reads English here, but TryGetItem treats None as the current language,
            // Korean, where the id is absent.
            Assert.True(table.IsExist("Common_TwoLines", LangId.None));
            Assert.Equal("first\nsecond", table.GetItem("Common_TwoLines", LangId.None));
            string value;
            Assert.False(table.TryGetItem("Common_TwoLines", out value, LangId.None));
        }

        [Fact]
        public void TheEditingHookOverridesOnlyExistingIds()
        {
            var table = LoadStrings();
            // The hook returns "edited" for two ids and null for the rest; null leaves the stored
            // text. "Missing" still gives ErrorString because the hook is applied only to ids that
            // exist.
            table.SetEditingFunc(id => id == "Common_Ok" || id == "Missing" ? "edited" : null);
            // The hook is reset in finally so that it does not leak into other tests through the
            // shared table.
            try
            {
                Assert.Equal("edited", table.GetItem("Common_Ok", LangId.en_US));
                Assert.Equal("first\nsecond", table.GetItem("Common_TwoLines", LangId.en_US));
                Assert.Equal(StringTable.StringTable.ErrorString, table.GetItem("Missing", LangId.en_US));
            }
            finally
            {
                table.ResetEditing();
            }
        }

        [Fact]
        public void SupportedLanguagesKeepThePreviousSetWhenNothingValidIsGiven()
        {
            // A fresh instance already supports Thai.
            var table = new StringTable.StringTable();
            Assert.True(table.CheckSupportLanguage(LangId.th_TH));
            // The unknown name xx_XX is skipped, and the set becomes Korean and English.
            table.UpdateSupportLanguages("ko_KR|en_US|xx_XX");
            Assert.True(table.CheckSupportLanguage(LangId.ko_KR | LangId.en_US));
            Assert.False(table.CheckSupportLanguage(LangId.th_TH));
            // No valid language is given, so the previous set is kept.
            table.UpdateSupportLanguages("None|xx_XX");
            Assert.True(table.CheckSupportLanguage(LangId.en_US));
            Assert.True(table.CheckSupportLanguage(LangId.None));
        }

        [Fact]
        public void BannedWordsAreFoundAndMaskedIgnoringCase()
        {
            var table = Tables.Load<BannedWordTable, string, string, BannedWordContainer>();
            Assert.True(table.ContainsBannedWord("What a FOOL"));
            Assert.False(table.ContainsBannedWord("good game"));
            // Each character of a banned word is replaced by the mask, whatever its case. "Fool"
            // becomes four marks and "idiot" five.
            Assert.Equal("a ####, an #####!", table.Replace("a Fool, an idiot!", '#'));
            // With no mask given, '*' is used, and the banned word is masked inside "foolish" too.
            Assert.Equal("****ish ****", table.Replace("foolish fool"));
            Assert.Equal(string.Empty, table.Replace(string.Empty));
        }
    }
}
