/*
 * Loads item definitions from the SuperRichTable XML into the base items dictionary, keyed by ID,
 * and offers lookup by ID or by category. Build rejects the file at the first repeated ID and
 * leaves the rows added before it in place. Release empties the dictionary.
 */
namespace Evdebex.SuperRich
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Serialization;
	
	using MaldivesUnity.LitJson;
	
	using Evdebex;
	using Evdebex.Database;
	using Evdebex.Xml;

	/// <summary>
	/// Root of the XML file; each Data element under SuperRich becomes one SuperRichData.
	/// </summary>
	[XmlRoot("SuperRichTable")]
	[XmlOption(UsingFlags.Server | UsingFlags.Client)]
	public class SuperRichContainer
	{
		[XmlArray("SuperRich")]
		[XmlArrayItem("Data", typeof(SuperRichData))]
		public List<SuperRichData> items { get; set; }
	}

	public class SuperRichData
	{
		[XmlAttribute("ID")]
		public int Id { get; set; }
		
		[XmlAttribute("Category")]
		public eSuperRichType Category { get; set; }
		
		[XmlAttribute("Name")]
		public string Name { get; set; }

		[XmlAttribute("Desc")]
		public string Desc { get; set; }

		[XmlAttribute("PriceType")]
		public string PriceType { get; set; }

		[XmlAttribute("PriceValue")]
		public int PriceValue { get; set; }

		[XmlAttribute("Resource")]
		public string Resource { get; set; }

		[XmlAttribute("Image")]
		public string Image { get; set; }

		[XmlAttribute("Icon")]
		public string Icon { get; set; }
		
		[XmlAttribute("Order")]
		public int Order { get; set; }

		[XmlAttribute("SceneHouse")]
		public string SceneHouse { get; set; }

		[XmlAttribute("RewardValue")]
		public int RewardValue { get; set; }

		[XmlAttribute("MailSubType")]
		public int MailSubType { get; set; }
	}

	public class SuperRichTable : BaseTable<int, SuperRichData, SuperRichContainer, SuperRichTable>
	{
		protected override bool Build(ref string message, SuperRichContainer container, bool checkValidity)
		{
			foreach (SuperRichData item in container.items)
			{
				// Checked before Add so that a repeated ID yields a readable cause naming the ID
				// instead of Add's exception.
				if (items.ContainsKey(item.Id))
				{
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format("  [Cause: id:{0} is Duplicate!]\n", item.Id);
					return false;
				}
				try
				{
					items.Add(item.Id, item);
				}
				catch (Exception e)
				{
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format("  [Cause: {0}]\n", e);
					return false;
				}
			}
			// Reports items.Count, which includes any rows already present before this Build.
			message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
		}

		/// <summary>
		/// Returns null when the ID is absent.
		/// </summary>
		public SuperRichData GetSuperRichData(int id)
		{
			SuperRichData data = null;
			if (items != null)
				items.TryGetValue( id, out data);
			return data;
		}

		/// <summary>
		/// Scans every entry and returns a new list of those whose Category equals type. A type
		/// with no match gives an empty list, not null.
		/// </summary>
		public List<SuperRichData> GetSuperRichData(eSuperRichType type)
		{
			List<SuperRichData> list = new List<SuperRichData>();
			foreach (SuperRichData item in items.Values)
			{
				if (item.Category == type)
					list.Add(item);
			}
			return list;
		}

		public override void Release()
		{
			items.Clear();
		}
	}
}
