/*
 * Loads one XML file that holds two lists. Staff entries are keyed by ID in the base items
 * dictionary. Missions are grouped by ParentID and also indexed by their own ID. Build stops with
 * a message at the first repeated staff ID, before any mission is read, and it never rejects a
 * mission. Lookups return null or an empty list on a miss. Release clears all three maps, which
 * Build does not do itself.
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


	public class SuperRichMission
	{
		/// <summary>
		/// ID
		/// </summary>
		[XmlAttribute("ID")]
		public int Id { get; set; }

		/// <summary>
		/// ParentID (미션이 속한 그룹의 ID)
		/// </summary>
		[XmlAttribute("ParentID")]
		public int ParentID { get; set; }

		/// <summary>
		/// Order
		/// </summary>
		[XmlAttribute("Order")]
		public int Order { get; set; }

		/// <summary>
		/// MissionKind
		/// </summary>
		[XmlAttribute("MissionKind")]
		public eSuperRichMissionKind MissionKind { get; set; }

		/// <summary>
		/// MissionValue (mission value)
		/// </summary>
		[XmlAttribute("MissionValue")]
		public int MissionValue { get; set; }
		
		/// <summary>
		/// MissionName : 미션이름
		/// </summary>
		[XmlAttribute("MissionName")]
		public string MissionName { get; set; }

		/// <summary>
		/// RewardType
		/// </summary>
		[XmlAttribute("RewardType")]
		public string RewardType { get; set; }

		/// <summary>
		/// Reward (미션 성공시 지급되는 보상)
		/// </summary>
		[XmlAttribute("Reward")]
		public int Reward { get; set; }

		/// <summary>
		/// BetType
		/// </summary>
		[XmlAttribute("BetType")]
		public string BetType { get; set; }

		/// <summary>
		/// BetValue (베팅되는 값)
		/// </summary>
		[XmlAttribute("BetValue")]
		public int BetValue { get; set; }

	}


	[XmlRoot("SuperRichMissionTable")]
	[XmlOption(UsingFlags.Client | UsingFlags.Server)]
	public class SuperRichMissionContainer
	{
		/// <summary>
		/// Staff entries, which Build keys by Id; every Id must be unique.
		/// </summary>
		[XmlArray("SuperRichStaffList")]
		[XmlArrayItem("Data", typeof(SuperRichMissionData))]
		public List<SuperRichMissionData> items { get; set; }


		[XmlArray("SuperRichMissionList")]

		[XmlArrayItem("Data", typeof(SuperRichMission))]
		public List<SuperRichMission> mitems { get; set; }
	}

	/// <summary>
	/// Staff entry whose attributes are read from one Data element of SuperRichStaffList.
	/// </summary>
	public class SuperRichMissionData
	{
		private SuperRichMission[] groups;

		/// <summary>
		/// ID
		/// </summary>
		[XmlAttribute("ID")]
		public int Id { get; set; }
		
		/// <summary>
		/// Condition_SuperRichID
		/// </summary>
		[XmlAttribute("Condition_SuperRichID")]
		public int Condition_SuperRichID { get; set; }
		
		/// <summary>
		/// Condition_LimitStarPoint_Min
		/// </summary>
		[XmlAttribute("Condition_LimitStarPoint_Min")]
		public int Condition_LimitStarPoint_Min { get; set; }
				
		/// <summary>
		/// Condition_LimitStarPoint_Max
		/// </summary>
		[XmlAttribute("Condition_LimitStarPoint_Max")]
		public int Condition_LimitStarPoint_Max { get; set; }
		
		/// <summary>
		/// Condition_ChanceWeight
		/// </summary>
		[XmlAttribute("Condition_ChanceWeight")]
		public int Condition_ChanceWeight { get; set; }
		
		/// <summary>
		/// StorytellingID
		/// </summary>
		[XmlAttribute("StorytellingID")]
		public int StorytellingID { get; set; }
	}

	public class SuperRichMissionTable : BaseTable<int, SuperRichMissionData, SuperRichMissionContainer, SuperRichMissionTable>
	{
		/// <summary>
		/// Maps ParentID to its missions in file order. For example, missions 1 and 2 with ParentID
		/// 10 produce {10: [1, 2]}.
		/// </summary>
		private Dictionary<int, List<SuperRichMission>> _superrichmission = new Dictionary<int, List<SuperRichMission>>();
		protected override bool Build(ref string message, SuperRichMissionContainer container, bool checkValidity)
		{		

			foreach (SuperRichMissionData item in container.items)
			{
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


			// Reached only after every staff entry was added, so a staff duplicate leaves both
			// mission maps untouched.
			foreach (SuperRichMission item in container.mitems)
			{
				List<SuperRichMission> list = null;
                
				// The first mission of a ParentID creates its list, and later ones append to it,
				// which keeps file order.
				if ( !_superrichmission.TryGetValue(item.ParentID, out list) )
				{
					list = new List<SuperRichMission> ();
					list.Add(item);
					_superrichmission.Add( item.ParentID, list );
				}
				else
					list.Add(item);

				// For a repeated mission Id, this index keeps the first row, while the later row
				// still joins its group list.
				if ( !_superrichmissionlist.ContainsKey(item.Id))
				{
					_superrichmissionlist.Add( item.Id, item);
				}
			}

			// The count covers staff entries only; missions are not included.
			message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			
			return true;
		}

		/// <summary>
		/// Copies the staff entries into a new list, so changing that list does not change the
		/// table.
		/// </summary>
		public List<SuperRichMissionData> GetSuperRichMissionData()
		{
			List<SuperRichMissionData> list = new List<SuperRichMissionData> ();
			foreach (var item in items) {
				list.Add(item.Value);
			}
			return list;
		}

		/// <summary>
		/// This overload returns a mission from the Id index, or null when the Id is absent.
		/// </summary>
		public SuperRichMission GetSuperRichMissionData(int id)
		{
			SuperRichMission data = null;
			
			if (_superrichmissionlist != null)
            	_superrichmissionlist.TryGetValue (id, out data);
			
			return data;
		}

		public SuperRichMissionData GetSuperRichStaffData(int id)
		{
			
			SuperRichMissionData data = null;
			if (items != null)
				items.TryGetValue(id, out data );			
			return data;
		}

		/// <summary>
		/// Returns the stored group list itself, so edits by the caller change the table. An
		/// unknown ParentID gets a new empty list.
		/// </summary>
		public List<SuperRichMission> GetSuperRichMissionList(int ParentID)
		{
			List<SuperRichMission> list = null;
			

			if (_superrichmission == null || !_superrichmission.TryGetValue(ParentID, out list))
				list = new List<SuperRichMission>();

			return list;
		}
		public override void Release()
		{
			items.Clear();
			if (_superrichmission != null )
			_superrichmission.Clear();

			if( _superrichmissionlist != null )
			_superrichmissionlist.Clear();
		}

		/// <summary>
		/// Maps mission Id to mission, keeping the first row seen for each Id.
		/// </summary>
		private Dictionary<int, SuperRichMission> _superrichmissionlist = new Dictionary<int, SuperRichMission>();

	}
}
