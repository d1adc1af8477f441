namespace AldaVio
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Permission values are seperated to bit-fields.
	/// </summary>
	[Flags]
	public enum PermissionsValues
	{		AllowNone = 0x00,
		/// <summary>
		/// CRUD
		/// </summary>
		AllowNew = 0x01,
		AllowDelete = 0x02,
		AllowEdit = 0x04,
		/// <summary>
		/// Execute
		/// </summary>
		AllowExecute = 0x08,
		/// <summary>
		/// AllowAll is its own bit (0x10), not the union of the other bits; New|Delete|Edit|Execute
		/// is 0x0F, and a check for AllowEdit does not match a value holding only AllowAll.
		/// </summary>
		AllowAll = 0x10
	}
}
