namespace AldaVio
{
	public enum AppModes
	{				XL,
		XLT,
		PRO,
		ENTERPRISE,
		TRIAL,
		DEMO,
		Master,
		Schematics,
		User,
		Viewer,
		MultipleUser,
		None,
		Professional,
		Lite
	}//AppModes
	/// <summary>
	/// Selects which kind of block representation a create-block call builds.
	/// </summary>
	public enum CreationModes
	{		FunctionalBlock,
		ConceptHighDetail,
		ConceptLowDetail,
		MechanicalFrontElevation,
		MechanicalSideElevation,
		MechanicalPlanView
	}
	
	/// <summary>
	/// How an image is sized in its area: not drawn, scaled to fit, or stretched to fill.
	/// </summary>
	public enum FitModes
	{		NoDisplay,
		Fit,
		Stretch
	}
	
	/// <summary>
	/// Selects which end of an item gets a grip; Both means start and end.
	/// </summary>
	public enum GripsToInclude
	{		StartGrip,
		EndGrip,
		Both
	}
	
	public enum ImageDisplayModes
	{		None,
		Image,
		DWGIcon
	}
	
	/// <summary>
	/// Nine anchor positions in a three-by-three grid, row by row from the top.
	/// </summary>
	public enum ImagePositions
	{		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
	
	/// <summary>
	/// Controls whether a mechanical view uses the drawing in its path, builds from dimensions, or
	/// falls back to dimensions only when the drawing is missing.
	/// </summary>
	public enum MechanicalViewRules{		ShowDwginPath,
		CreateFromDimensions,
		CreateFromDimensionIfNotFound
	}
	
	public enum PointOnSide
	{		LefthandSide,
		RighthandSide
	}
	
	public enum PresetModes
	{		DefaultValues,
		UserValues,
		Custom
	}
	
	/// <summary>
	/// The scope at which settings are stored, from application-wide down to per-user.
	/// </summary>
	public enum SettingsPaths
	{		Application,
		Project,
		Drawing,
		User
	}

	public enum ShapeModes
	{
		StockShape,
		MappableTerminal,
		CustomShape
	}
	
	/// <summary>
	/// Shares its name and members with AldaVio.Enums.Sides, so a file that imports both namespaces
	/// must qualify the name.
	/// </summary>
	public enum Sides
	{		Left,
		Right,
		Both
	}
	
	public enum SignalLayers
	{		BaseLayer,
		CableNO,
		Pin
	}
	
	public enum TerminalMergeModes
	{		None,
		ByName,
		ByRow
	}

	/// <summary>
	/// Member order fixes the underlying values, so inserting a version in the middle would change
	/// stored values.
	/// </summary>
	public enum AldaVioVersionNumber
	{
		AldaVio5,
		NorviLix
	}
	


}
  
namespace AldaVio
{
	/// <summary>
	/// The Logic for creating Mechancial Blocks/Front Side Elevation is encapuslated in this interface.
	/// </summary>
	public interface ICreateBlock
	{		/// <summary>
		/// Build up the next block number thats availalbe in the library for a given item.
		/// If the information cannot be found then it is set to 0.
		/// The numbers is the number that comes before the format 3C. So the block name for number
		/// 0 will be 3C
		/// </summary>
		string GetNextBlockVersionNumber(GlobalDataAccess.Equipment equip);
		
		bool LibEditMode {get; set;}
		
		bool AskAboutSysName {get; set;}
		
		string PreviewMessage {get; set;}
		
		VectorDraw.Professional.vdObjects.vdDocument VD {get;set;}
		
		/// <summary>
		/// IsRackBuilder relates to CreateScreenRack form. 
		/// It is used to turn off the autogenerate front/side elevation features/preview messages.
		/// </summary>
		bool IsRackBuilder {get; set;}
		
		/// <summary>
		/// NoReDefine is passed to decide whether an existing block definition may be replaced.
		/// </summary>
		bool CreateMechBlockInDWG(string BlockPath, 
			VectorDraw.Geometry.gPoint AtPoint, bool NoReDefine, 
			DisplayPropertyInfo pi, 
			AldaVio.ProjectFile.DAL.Systems sysInfo, 
			AldaVio.GlobalDataAccess.Equipment equip);
		VectorDraw.Professional.vdFigures.vdInsert CreateBlockInDrawing(
			bool UseDefaultBlockNames, VectorDraw.Geometry.gPoint AtPt,
			string sBlockName, bool Silent, DisplayPropertyInfo pi,
			AldaVio.ProjectFile.DAL.Systems SysInfo,
			AldaVio.GlobalDataAccess.Equipment equip);
		void ResetDefaults();
	}

	/// <summary>
	/// The settings needed to insert a CreateBlock.
	/// </summary>
	public interface IDisplayPropertyInfo
	{		CreationModes CreationMode {get; set;}
		MechanicalViewRules MechanicalViewRule {get; set;}
		ImagePositions ImagePosition {get; set;}
		double ImageScaleFactor {get; set;}	
		ImageDisplayModes ImageDisplayMode {get; set;}	
		string DescriptorLocations {get; set;}
		/// <summary>
		/// If a color is specified then if will override one of three values.
		/// The Cable NO color, the Copper NO color or the Fiber NO color
		/// </summary>
		VectorDraw.Professional.vdObjects.vdColor BodyColor {get; set;}
		double BodyWidth {get; set;}
		/// <summary>
		/// The space between pins on the left and the right
		/// </summary>
		double PinSpacing {get; set;}
		/// <summary>
		/// What the width of the pin is in the display
		/// </summary>
		double PinWidth {get; set;}
		/// <summary>
		/// If the pins are bigger or smaller than the height of the text.
		/// </summary>
		bool VerticallyCenterPins {get; set;}
		bool TearLeftSide {get; set;}
		bool TearRightSide {get; set;}
		bool TearBottom {get; set;}
		bool TearTop {get; set;}
		double LeftBulgeFactor {get; set;}
		double RightBulgeFactor {get; set;}
		double TopBulgeFactor {get; set;}
		double BottomBulgeFactor {get; set;}
		double TextHeight {get; set;}
		/// <summary>
		/// Vertical adjustment (Up and Down from the original position.
		/// </summary>
		double NudgeVerticalPinTextPosition {get; set;}
		/// <summary>
		/// Vertical Adjustment (Up and Down);
		/// </summary>
		double NudgeVerticalConnectorTextPosition {get; set;}
		/// <summary>
		/// basically adjust the height
		/// </summary>
		double VerticalPadding {get; set;}
		string BlockReferecePath {get; set;}
		TerminalMergeModes TerminalMergeMode {get; set;}
		ShapeModes ShapeMode {get; set;}
		string ShapePath {get; set;}
		int StockShapeNumber {get; set;}
		double BodyPenWidth {get; set;}
		bool NoSignalTypeDisplay {get; set;}
		bool TextOutSide {get; set;}
		
		/// <summary>
		/// Passing true should suppress property change events until called again with false, for
		/// example during a batch of updates.
		/// </summary>
		void FreezePropertyChangedEvent(bool freeze);
		string ToString();
	}
	
	public interface INeedsRefresh
	{
		void NeedsRefresh();
	}
	
	  
	public interface ISettingsUtilities
	{		void ResetProjectSettings();
		void ResetDrawingSettings();
		void ResetApplicationSettings();
	}	
	public delegate void ProgressHandler(object sender, ProgressEventArgs e);
}
