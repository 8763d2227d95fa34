using System;
using System.Collections.Generic;

using MaldivesUnity.LitJson;

using Evdebex.Xml;

namespace Evdebex.StringTable
{
    /// <summary>
    /// StringTable
    /// </summary>
    public class StringTable : BaseTable<LangId, Dictionary<string, string>, StringContainer, StringTable>
    {
        /// <summary>
        /// Returned in place of text whenever a lookup fails, so callers always get a non-null
        /// string.
        /// </summary>
        public const string ErrorString = "[ERROR]";

        /// <summary>
        /// Hook that can override table text per string ID; returning null or empty falls back to
        /// the loaded text.
        /// </summary>
        public delegate string GetEditingFunc(string stringId);
        /// <summary>
        /// Static, so the override applies to every instance and every language at once.
        /// </summary>
        private static GetEditingFunc getEditingItem;

        public void SetEditingFunc(GetEditingFunc func)
        {
            getEditingItem = func;
        }

        public void ResetEditing()
        {
            getEditingItem = null;
        }

        private static LangId _language;
        public static LangId Language
        {
            get { return _language; }
            set { _language = value; }
        }

        private LangId supportLanguages = LangId.All;
        /// <summary>
        /// Takes a '|'-separated list of LangId names, e.g. "ko_KR|en_US" ORs both flags. Unknown
        /// names and None are skipped; if nothing valid remains the previous set is kept, which
        /// starts as All.
        /// </summary>
        public void UpdateSupportLanguages(string s)
        {
            if (string.IsNullOrEmpty(s))
                return;

            LangId langResult = LangId.None;
            string[] langs = s.Split('|');

            if (langs == null || langs.Length == 0)
                return;

            for (int i = 0; i < langs.Length; i++)
            {
                if (!Enum.IsDefined(typeof(LangId), langs[i]))
                    continue;

                LangId lang = (LangId)Enum.Parse(typeof(LangId), langs[i]);
                if (lang == LangId.None)
                    continue;

                langResult |= lang;
            }

            if (langResult == LangId.None)
                return;

            supportLanguages = langResult;
        }

        /// <summary>
        /// True only when every flag in lang is supported; passing None always returns true.
        /// </summary>
        public bool CheckSupportLanguage(LangId lang)
        {
            return (supportLanguages & lang) == lang;
        }

        /// <summary>
        /// XML 빌드용 Dictionary 값을 반환하는 함수
        /// </summary>
        /// <param name="message"></param>
        /// <param name="container">빌드를 할 컨테이너</param>
        /// <param name="checkValidity"></param>
        /// <returns></returns>
        protected override bool Build(ref string message, StringContainer container, bool checkValidity)
        {
            // Rebuild starts from empty so a repeated build cannot trip the duplicate check on its
            // own earlier data.
            items.Clear();

            foreach (var pair in container.Items)
            {
                if (!items.ContainsKey(pair.Key))
                {
                    items.Add(pair.Key, new Dictionary<string, string>());
                }

                for (int i = 0; i < pair.Value.Count; i++)
                {
                    var item = pair.Value[i];

                    //String ID 체크
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        message += string.Format("Build Failed : {0}\n", XmlFileName);
                        message += string.Format("  [Cause: Not Found String ID]\n");
                        return false;
                    }
                    else if (items[pair.Key].ContainsKey(item.Key))
                    {
                        message += string.Format("Build Failed : {0}\n", XmlFileName);
                        message += string.Format("  [Cause: Duplicated String ID : {0}]\n", item.Key);
                        return false;
                    }

                    // A missing text becomes the visible marker "[null]" instead of a null entry.
                    if (item.Item == null)
                    {
                        items[pair.Key].Add(item.Key, "[null]");
                    }
                    else
                    {
                        // Turns the two-character sequence backslash-n from the XML into a real
                        // newline.
                        items[pair.Key].Add(item.Key, item.Item.Replace("\\n", "\n"));
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Reads folder/&lt;Language&gt;.xml for each StringBaseContainer subclass, by its
        /// StringOption; a language whose file is absent is left out. null when none is there.
        /// </summary>
        protected override StringContainer ReadLocalized(string folder)
        {
            var container = new StringContainer();
            foreach (var type in typeof(StringBaseContainer).Assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(StringBaseContainer)))
                    continue;

                foreach (StringOptionAttribute option in type.GetCustomAttributes(typeof(StringOptionAttribute), false))
                {
                    var file = (StringBaseContainer)ReadXml(type, System.IO.Path.Combine(folder, option.Language + ".xml"));
                    if (file != null)
                        container.Items[option.Language] = file.Items;
                }
            }

            return container.Items.Count > 0 ? container : null;
        }

        /// <summary>
        /// 스트링 ID에 맞는 현재 언어의 스트링을 반환한다
        /// </summary>
        /// <param name="stringId"></param>
        /// <returns></returns>
        public string GetItem(string stringId)
        {
            return GetItem(stringId, Language);
        }

        /// <summary>
        /// 스트링 ID에 맞는 현재 언어의 스트링을 반환한다
        /// </summary>
        /// <param name="stringId"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public string GetItem(string stringId, LangId language)
        {
            // None falls back to en_US, as in IsExist.
            if (language == LangId.None)
                language = LangId.en_US;

            // The existence check runs before the override hook, so an edited string only shows
            // for IDs already present in the table.
            if (!IsExist(stringId, language))
                return ErrorString;

            if (getEditingItem != null)
            {
                var editingString = getEditingItem(stringId);
                if (!string.IsNullOrEmpty(editingString))
                {
                    return editingString;
                }
            }

            return Items[language][stringId];
        }

        /// <summary>
        /// 스트링 데이터 얻기 
        /// </summary>
        /// <param name="stringId"></param>
        /// <param name="value"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public bool TryGetItem(string stringId, out string value, LangId language = LangId.None)
        {
            if (string.IsNullOrEmpty(stringId))
            {
                value = ErrorString;
                return false;
            }

            // None means the current Language here, while IsExist maps None to en_US instead.
            if (language == LangId.None)
                language = Language;

            //언어에 맞는 스트링 딕셔너리는 존재해야한다
            Dictionary<string, string> dic = null;
            if (!Items.TryGetValue(language, out dic))
            {
                value = ErrorString;
                return false;
            }

            //언어에 맞는 스트링 딕셔너리 안에 스트링 ID에 맞는 스트링이 존재해야 한다.
            if (!dic.TryGetValue(stringId, out value))
            {
                value = ErrorString;
                return false;
            }

            //에디터 모드에 스트링 테이블 수정 모드일 경우 해당 스트링 아이디에대한 스트링이 있는지 확인하고 있으면 해당 스트링으로 반환한다
            if (getEditingItem != null)
            {
                var editingString = getEditingItem.Invoke(stringId);
                if (!string.IsNullOrEmpty(editingString))
                {
                    value = editingString;
                }
            }

            return true;
        }

        public bool IsExist(string stringId)
        {
            return IsExist(stringId, Language);
        }

        public bool IsExist(string stringId, LangId language)
        {
            if (string.IsNullOrEmpty(stringId))
                return false;

            // None falls back to en_US, not to the current Language.
            if (language == LangId.None)
                language = LangId.en_US;

            Dictionary<string, string> dic = null;
            if (!Items.TryGetValue(language, out dic))
                return false;

            return dic.ContainsKey(stringId);
        }

        /// <summary>
        /// key에 맞는 현재언어의 String을 args로 포맷의 스트링으로 만든다
        /// </summary>
        /// <param name="stringId"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string Format(string stringId, params object[] args)
        {
            return Format(stringId, Language, args);
        }

        /// <summary>
        /// key에 맞는 특정 언어의 String을 args로 포맷의 스트링으로 만든다
        /// </summary>
        /// <param name="stringId"></param>
        /// <param name="language"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public string Format(string stringId, LangId language, params object[] args)
        {
            // Missing IDs format "[ERROR]", which has no placeholders, so args are ignored rather
            // than throwing.
            return string.Format(GetItem(stringId, language), args);
        }

        public override void Release()
        {
            if (items != null)
            {
                items.Clear();
            }
        }

        /// <summary>
        /// 아이템 이름 얻기 
        /// </summary>
        /// <param name="category"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public string GetItemName(StringItemCategory category, string itemId)
        {
            // Key is the category enum name and the item ID joined by an underscore, e.g. Weapon
            // and "100" give "Weapon_100".
            string stringKey = string.Format("{0}_{1}", category, itemId);
            return GetItem(stringKey);
        }
    }
}
