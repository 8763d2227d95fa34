/*
 * Declares the containers that per-language string XML files are read into. Each concrete subclass
 * of StringBaseContainer binds one LangId twice, through its StringOption attribute and its
 * Language override, and shares the root element Items, so a file of Item elements deserializes
 * into the subclass for its language. StringTable.ReadLocalized finds these subclasses by
 * reflection, reads folder/<language>.xml with each one, and gathers the resulting lists into
 * StringContainer.Items keyed by language.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Xml;

namespace Evdebex.StringTable
{
    /// <summary>
    /// 문자열 테이블 클래스
    /// StringTable.xml 모두 리드해쓰 ㅠㅠ
    /// </summary>
    [XmlOption(UsingFlags.Client | UsingFlags.Server, true)]
    public class StringContainer
    {
        // 스트링 테이블스 얘가 가지고 있는 데이터객체
        public Dictionary<LangId, List<StringItem>> Items;

        /// <summary>
        /// 기본 컨스트럭터
        /// </summary>
        public StringContainer()
        {
            // Starts empty so ReadLocalized can add languages one at a time; a count of zero after
            // reading makes ReadLocalized return null.
            Items = new Dictionary<LangId, List<StringItem>>();
        }
    }

    /// <summary>
    /// Only concrete subclasses are read; ReadLocalized skips abstract types.
    /// </summary>
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public abstract class StringBaseContainer
    {
        /// <summary>
        /// Each Item child of the root becomes one StringItem; Build rejects an empty Key or a Key
        /// repeated within one language.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Item")]
        public List<StringItem> Items = null;
        /// <summary>
        /// Each override must return the same LangId as the class's StringOption attribute, because
        /// ReadLocalized keys by the attribute, not by this property.
        /// </summary>
        public abstract LangId Language { get; }
    }


    #region Manually Generated Containers
    /// <summary>
    /// 각 언어를 저장하는 컨테이너 클래스들
    /// 이간단한 컨테이너 클래스 역할은 기능은 LOC Launches 에서
    /// 언어키워드에 맞는 XML 파일을 Reflection 으로 컨테이너 타입으로 읽어들이기 위함
    /// </summary>
    //-------------------------------------

    [StringOption(LangId.ko_KR)]
    [XmlRoot("Items")]
    public class ko_KRContainer : StringBaseContainer
    {
        /// <summary>
        /// To add a language, add a subclass like this one with a matching StringOption, XmlRoot
        /// Items and this override.
        /// </summary>
        public override LangId Language { get { return LangId.ko_KR; } }
    }

    //-------------------------------------

    [StringOption(LangId.en_US)]
    [XmlRoot("Items")]
    public class en_USContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.en_US; } }
    }

    //-------------------------------------

    [StringOption(LangId.ja_JP)]
    [XmlRoot("Items")]
    public class ja_JPContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.ja_JP; } }
    }

    //-------------------------------------

    [StringOption(LangId.zh_CN)]
    [XmlRoot("Items")]
    public class zh_CNContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.zh_CN; } }
    }

    //-------------------------------------
    [StringOption(LangId.zh_TW)]
    [XmlRoot("Items")]
    public class zh_TWContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.zh_TW; } }
    }

    //-------------------------------------
    [StringOption(LangId.th_TH)]
    [XmlRoot("Items")]
    public class th_THContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.th_TH; } }
    }

    //-------------------------------------
    [StringOption(LangId.de_DE)]
    [XmlRoot("Items")]
    public class de_DEContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.de_DE; } }
    }

    //-------------------------------------

    [StringOption(LangId.fr_FR)]
    [XmlRoot("Items")]
    public class fr_FRContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.fr_FR; } }
    }

    //-------------------------------------

    [StringOption(LangId.it_IT)]
    [XmlRoot("Items")]
    public class it_ITContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.it_IT; } }
    }

    //-------------------------------------

    [StringOption(LangId.pt_PT)]
    [XmlRoot("Items")]
    public class pt_PTContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.pt_PT; } }
    }

    //-------------------------------------

    [StringOption(LangId.es_ES)]
    [XmlRoot("Items")]
    public class es_ESContainer : StringBaseContainer
    {
        public override LangId Language { get { return LangId.es_ES; } }
    }

    #endregion

    /// <summary>
    /// 장르오 전용 언어 옵션 속성
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class StringOptionAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructor; its enum name plus .xml gives the file name, so ko_KR reads
        /// ko_KR.xml.
        /// </summary>
        public LangId Language { get; private set; }
        /// <summary>
        /// AllowMultiple lets one container class carry several of these attributes, and
        /// ReadLocalized then reads one file per attribute with that same class.
        /// </summary>
        public StringOptionAttribute(LangId language)
        {
            Language = language;
        }
    }
}
