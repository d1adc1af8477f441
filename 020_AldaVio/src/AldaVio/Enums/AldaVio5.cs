namespace AldaVio.Enums
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public enum AvailableShowModes
	{
		ShowAll,
		ExistingAvailAble,
		AllExistingInSequence,
		FillGaps
	}
	
	public enum AvailableStatus
	{		Available,
		ExistingInUse,
		New,
		GapInSequence,
		UserAdded
	}
	
	public enum CableErrorProceedModes
	{
		Cancel,
		LookUp,
		NewNumber,
		AllowDuplicate
	}
	
	public enum CableErrors
	{
		None,
		SourceExists,
		DestExists,
		Both
	}
	
	
	public enum FormatModes
	{
		Cables,
		SysNames
	}
	
	/// <summary>
	/// Bit values, so states can be combined with bitwise OR, though the enum has no Flags
	/// attribute.
	/// </summary>
	public enum MenuStates
	{		ProjectEnabled = 0x01,
		DrawingEnabled = 0x02,
		DataGridEnabled = 0x04,
		ReportsEnabled = 0x08
	}
	
	/// <summary>
	/// Members are ordered from -50 to +50 in steps of ten, so Zero has the underlying value 5, not
	/// 0.
	/// </summary>
	public enum MouseWheelZoomScaleFactors
	{		Minus50,
		Minus40,
		Minus30,
		Minus20,
		Minus10,
		Zero,
		Plus10,
		Plus20,
		Plus30,
		Plus40,
		Plus50
	}
	
	public enum Sides
	{		Left,
		Right,
		Both
	}
	
	/// <summary>
	/// Decides which side wins when system names conflict, or whether to ask before deleting.
	/// </summary>
	public enum SysNameConflictResolutionModes
	{		AskBeforeDelete,
		IWin,
		TheyWin
	}
	
	/// <summary>
	/// Valid values when the user right clicks and chooses from the Context Menu a System Name
	/// this value is sent back to the caller to determine which SysName Code to display
	/// </summary>
	[TypeConverter(typeof(AldaVio.Controls.UpperCaseEnumConverter))]
	public enum SysNameFlags
	{		Rack,
		JackField,
		Furniture,
		Card,
		Frame
	}
	
}
