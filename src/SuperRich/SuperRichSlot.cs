/*
 * Tracks the item equipped in each of three slots, filled from a database row or JSON. Callers can
 * copy, query and set the slots.
 */
namespace Evdebex.SuperRich
{
	using Evdebex.Database;
	using MaldivesUnity.LitJson;
	using System.Xml.Serialization;

	using Evdebex.Xml;

	[DatabaseResult]
	public class SuperRichSlot 
	{
		/// <summary>
		/// The house, vehicle and staff items are read from columns 1, 2 and 3. -1 means nothing is equipped in that slot.
		/// </summary>
		[DatabaseColumn(1)]
		[JsonAttrib(Name = "equipped_house_item_id")]
		public int equipped_house_item_id = -1;

		[DatabaseColumn(2)]
		[JsonAttrib(Name = "equipped_vehicle_item_id")]
		public int equipped_vehicle_item_id = -1;
		
		[DatabaseColumn(3)]
		[JsonAttrib(Name = "equipped_staff_item_id")]
		public int equipped_staff_item_id = -1;

		/// <summary>
		/// Overwrites all three slots of param; this instance is not changed.
		/// </summary>
		public void copyTo( SuperRichSlot param )
		{
			param.equipped_house_item_id = this.equipped_house_item_id;
			param.equipped_staff_item_id = this.equipped_staff_item_id;
			param.equipped_vehicle_item_id = this.equipped_vehicle_item_id;
		}

		/// <summary>
		/// True when idx matches any slot. A fresh slot holds -1 everywhere, so
		/// IsEquipSuperRich(-1) returns true.
		/// </summary>
		public bool IsEquipSuperRich( int idx )
		{
			if( this.equipped_house_item_id == idx ||
				this.equipped_staff_item_id == idx ||
				this.equipped_vehicle_item_id == idx )
				return true;
			return false;
		}

		/// <summary>
		/// Chooses the slot by data.Category. Any other category returns false and leaves every
		/// slot unchanged.
		/// </summary>
		public bool SetItem( SuperRichData data )
		{
			if( data.Category == eSuperRichType.HOUSE )
			{
				this.equipped_house_item_id = data.Id;
				return true;
            }
			else if( data.Category == eSuperRichType.VEHICLE )
			{
				this.equipped_vehicle_item_id = data.Id;
				return true;
            }
			else if( data.Category == eSuperRichType.STAFF )
			{
				this.equipped_staff_item_id = data.Id;
				return true;
			}
			return false;
        }
	}
	
}
