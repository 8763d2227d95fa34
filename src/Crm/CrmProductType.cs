/*
 * Defines CRM product kinds as integer-backed enum values.
 */
namespace Evdebex.Crm
{
	public enum CrmProductType
	{
		/// <summary>
		/// Zero, so uninitialized fields of this type read as None.
		/// </summary>
		None = 0,
		CRM = 1,
		SUBSCRIPTION = 2,
	}
}
