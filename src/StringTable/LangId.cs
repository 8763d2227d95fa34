using System;

namespace Evdebex.StringTable
{
    /// <summary>
    /// The languages of the string table, one bit each; All is their union.
    /// </summary>
    [Flags]
    public enum LangId
    {
        None = 0,
        ko_KR = 1 << 0,
        en_US = 1 << 1,
        ja_JP = 1 << 2,
        zh_CN = 1 << 3,
        zh_TW = 1 << 4,
        th_TH = 1 << 5,
        de_DE = 1 << 6,
        fr_FR = 1 << 7,
        it_IT = 1 << 8,
        pt_PT = 1 << 9,
        es_ES = 1 << 10,
        All = ko_KR | en_US | ja_JP | zh_CN | zh_TW | th_TH | de_DE | fr_FR | it_IT | pt_PT | es_ES,
    }
}
