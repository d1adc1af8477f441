/*
 * Holds the display settings for one block and turns them into, and back from, a single text of
 * "key~value;" entries. The string constructor lays down default values and then overwrites those
 * whose keywords it finds. ToString writes the saved settings back in the same form, using the
 * same keyword constants, so the two work as a pair. Most properties carry grid attributes, and
 * their setters raise PropertyChanged with the keyword as the name, unless
 * FreezePropertyChangedEvent has muted notification. Clone gives an independent copy for callers
 * that must not disturb listeners on the original.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms.Design;




namespace AldaVio
{
    /// <summary>
    /// Settings object with change notification. Every grid property stores its value and then
    /// reports the change. Setters never compare the old and new value, so assigning an unchanged
    /// value still raises PropertyChanged. Listeners receive the serialization keyword constant as
    /// the property name, except for TopBulgeFactor and BottomBulgeFactor, which pass literal
    /// names.
    /// </summary>
    public class DisplayPropertyInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the grid properties. Fields that neither constructor assigns start at
        /// the language defaults: the bulge factors, vertical nudges and BodyPenWidth are 0, the
        /// tear flags, NoSignalTypeDisplay and TextOutSide are false, and the path strings are
        /// null.
        /// </summary>
        private CreationModes creationMode;
        private MechanicalViewRules mechanicalViewRule;
        /// <summary>
        /// Set only through the internal AnchorEditorForImage property. Neither constructor assigns
        /// it, ToString does not write it, and Clone copies the reference as it stands.
        /// </summary>
        private BlockAnchorEditor.AnchorEditorForImage anchorEditorForImage;
        private ImagePositions imagePosition;
        private double imageScaleFactor;
        private ImageDisplayModes imageDisplayMode;
        /// <summary>
        /// Backing store for DescriptorLocations despite its name. ToString tests this field
        /// directly for null or empty before it writes the DescriptorLocations entry.
        /// </summary>
        private string disciplineNumberLocation;
        private vdColor bodyColor;
        private double bodyWidth;
        private double pinSpacing;
        private double pinWidth;
        private bool verticallyCenterPins;
        private bool tearLeftSide;
        private bool tearRightSide;
        private bool tearBottom;
        private bool tearTop;
        private double leftBulgeFactor;
        private double rightBulgeFactor;
        private double topBulgeFactor;
        private double bottomBulgeFactor;
        private double textHeight;
        private double nudgeVerticalPinTextPosition;
        private double nudgeVerticalConnectorTextPosition;
        private double nudgeHorizontalPinTextPosition;
        private double nudgeHorizontalConnectorTextPosition;
        private double verticalPadding;
        /// <summary>
        /// Backing store for BlockReferecePath. No constructor assigns it and ToString does not
        /// write it, so it stays null until something sets the property.
        /// </summary>
        private string blockReferecePath;
        private TerminalMergeModes terminalMergeMode;
        private ShapeModes shapeMode;
        private string shapePath;
        private int stockShapeNumber;
        private double bodyPenWidth;
        private bool noSignalTypeDisplay;
        private bool textOutSide;
        /// <summary>
        /// While true, OnPropertyChanged drops every notification. Dropped changes are not queued,
        /// and turning the freeze off does not replay them.
        /// </summary>
        private bool freezePropertyChanged=false;

        /// <summary>
        /// Raised from OnPropertyChanged only, never directly from the setters, so the freeze flag
        /// and the null check both apply to every notification.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Construction
        /// <summary>
        /// Parses a text such as "BodyWidth~7;PinSpacing~1.5;" into settings. Defaults are assigned
        /// first, so any keyword missing from the text keeps its default. A null argument fails at
        /// the first Split with a NullReferenceException. Property setters called here raise
        /// nothing, because no handler can have subscribed before the constructor returns.
        /// </summary>
        public DisplayPropertyInfo(string FormattedString)
        {
            // These defaults match the ones the PresetModes constructor assigns, so both entry
            // points start from the same layout: body width 5, pin spacing 1, pin width 2, text
            // height 0.25 and vertical padding 1.
            this.ImagePosition = ImagePositions.MiddleCenter;
            this.ImageScaleFactor = 1;
            this.ImageDisplayMode = ImageDisplayModes.None;
            this.DescriptorLocations = String.Empty;
            this.BodyColor = new vdColor(vdColor.ColorType.ByLayer);
            this.BodyWidth = 5;
            this.PinSpacing = 1;
            this.pinWidth = 2;
            this.verticallyCenterPins = false;
            this.textHeight = 0.25;
            this.nudgeHorizontalPinTextPosition = 0.5;
            this.nudgeHorizontalConnectorTextPosition = 0.25;
            this.stockShapeNumber = 0;
            this.shapeMode = ShapeModes.StockShape;
            this.terminalMergeMode = TerminalMergeModes.None;
            this.creationMode = CreationModes.FunctionalBlock;
            this.mechanicalViewRule = MechanicalViewRules.CreateFromDimensionIfNotFound;
            this.verticalPadding = 1;

            // Entries are separated by ';'. ToString ends every entry with ';', so a saved text
            // always splits into one more part than it has entries, and the last part is empty.
            string[] StringParts = FormattedString.Split(new char[] { ';' });
            // A text with no ';' at all is ignored, even if it holds a valid entry. For example,
            // "BodyWidth~7" leaves BodyWidth at 5, while "BodyWidth~7;" sets it to 7. An empty
            // string also lands here and yields pure defaults.
            if (StringParts.Length == 1)
                return;

            foreach (string part in StringParts)
            {
                // Writes each raw entry, including the empty trailing one, to the console before
                // it is examined.
                Console.WriteLine(part);
                // Skips the empty part after the final ';' and any empty part left by a doubled
                // separator such as ";;".
                if (string.IsNullOrEmpty(part))
                    continue;

                // The key is everything before the first '~'. The text is split twice, once for
                // the key and once for the value.
                string key = part.Split(new char[] { '~' })[0];
                // Only the text between the first and second '~' becomes the value, so a value
                // that itself contains '~' is cut short. A non-empty part with no '~' has no index
                // 1 and throws IndexOutOfRangeException, which ends the whole parse. Values
                // therefore must contain neither ';' nor '~'.
                string value = part.Split(new char[] { '~' })[1];

                // Keys are matched exactly, case included, against the keyword constants. An
                // unrecognised key reaches the empty default case and is skipped without error.
                switch (key)
                {
                    // The colour is rebuilt on a fresh vdColor that is given a new vdPalette
                    // before FromString reads the value written by vdColor.ToString in the
                    // ToString method below.
                    case ApplicationConstants.BlockPropertyKeyWords.BodyColor:
                        vdColor color = new vdColor();
                        color.Palette = new vdPalette();
                        color.FromString(value);
                        this.BodyColor = color;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.BodyPenWidth:
                        // Numbers are read with the current culture, falling back to the invariant
                        // culture, and ToString writes them with the current culture. A string
                        // saved with a comma decimal separator may still fail under a culture
                        // whose decimal separator is a point.
                        this.BodyPenWidth = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.BodyWidth:
                        this.BodyWidth = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.BottomBulgeFactor:
                        this.BottomBulgeFactor = ParseNumber(value);
                        break;
                    // Enum values are matched by exact, case-sensitive comparison with each
                    // member's name, the same form ToString writes. "MechanicalPlanView" selects
                    // that mode, but "mechanicalplanview" matches nothing and FunctionalBlock
                    // stays. The field is assigned directly, so no change notification runs.
                    case ApplicationConstants.BlockPropertyKeyWords.CreationMode:
                        if (value == CreationModes.ConceptHighDetail.ToString())
                            this.creationMode = CreationModes.ConceptHighDetail;
                        else if (value == CreationModes.ConceptLowDetail.ToString())
                            this.creationMode = CreationModes.ConceptLowDetail;
                        else if (value == CreationModes.FunctionalBlock.ToString())
                            this.creationMode = CreationModes.FunctionalBlock;
                        else if (value == CreationModes.MechanicalFrontElevation.ToString())
                            this.creationMode = CreationModes.MechanicalFrontElevation;
                        else if (value == CreationModes.MechanicalPlanView.ToString())
                            this.creationMode = CreationModes.MechanicalPlanView;
                        else if (value == CreationModes.MechanicalSideElevation.ToString())
                            this.creationMode = CreationModes.MechanicalSideElevation;
                        break;
                    // Stored exactly as read. An empty value, which ToString writes for a null or
                    // empty field, becomes an empty string here rather than null.
                    case ApplicationConstants.BlockPropertyKeyWords.DescriptorLocations:
                        this.DescriptorLocations = value;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.ImageDisplayMode:
                        // Same exact-name matching as CreationMode. A name outside DWGIcon, Image
                        // and None leaves the default None in place.
                        if (value == ImageDisplayModes.DWGIcon.ToString())
                            this.imageDisplayMode = ImageDisplayModes.DWGIcon;
                        else if (value == ImageDisplayModes.Image.ToString())
                            this.imageDisplayMode = ImageDisplayModes.Image;
                        else if (value == ImageDisplayModes.None.ToString())
                            this.imageDisplayMode = ImageDisplayModes.None;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.ImagePosition:
                        // Any text other than the nine listed position names leaves the default
                        // MiddleCenter.
                        if (value == ImagePositions.BottomCenter.ToString())
                            this.imagePosition = ImagePositions.BottomCenter;
                        else if (value == ImagePositions.BottomLeft.ToString())
                            this.imagePosition = ImagePositions.BottomLeft;
                        else if (value == ImagePositions.BottomRight.ToString())
                            this.imagePosition = ImagePositions.BottomRight;
                        else if (value == ImagePositions.MiddleCenter.ToString())
                            this.imagePosition = ImagePositions.MiddleCenter;
                        else if (value == ImagePositions.MiddleLeft.ToString())
                            this.imagePosition = ImagePositions.MiddleLeft;
                        else if (value == ImagePositions.MiddleRight.ToString())
                            this.imagePosition = ImagePositions.MiddleRight;
                        else if (value == ImagePositions.TopCenter.ToString())
                            this.imagePosition = ImagePositions.TopCenter;
                        else if (value == ImagePositions.TopLeft.ToString())
                            this.imagePosition = ImagePositions.TopLeft;
                        else if (value == ImagePositions.TopRight.ToString())
                            this.imagePosition = ImagePositions.TopRight;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.ImageScaleFactor:
                        this.ImageScaleFactor = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.LeftBulgeFactor:
                        this.LeftBulgeFactor = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.MechanicalViewRule:
                        // An unmatched name keeps the default CreateFromDimensionIfNotFound.
                        if (value == MechanicalViewRules.CreateFromDimensionIfNotFound.ToString())
                            this.mechanicalViewRule = MechanicalViewRules.CreateFromDimensionIfNotFound;
                        else if (value == MechanicalViewRules.CreateFromDimensions.ToString())
                            this.mechanicalViewRule = MechanicalViewRules.CreateFromDimensions;
                        else if (value == MechanicalViewRules.ShowDwginPath.ToString())
                            this.mechanicalViewRule = MechanicalViewRules.ShowDwginPath;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.NudgeVerticalConnectorTextPosition:
                        this.NudgeVerticalConnectorTextPosition = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.NudgeVerticalPinTextPosition:
                        this.NudgeVerticalPinTextPosition = ParseNumber(value);
                        break;
                    // The horizontal nudges are written straight to their fields, unlike the
                    // vertical nudges above, which go through their properties. The stored value
                    // is the same either way.
                    case ApplicationConstants.BlockPropertyKeyWords.NudgeHorizontalConnectorTextPosition:
                        this.nudgeHorizontalConnectorTextPosition = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.NudgeHorizontalPinTextPosition:
                        this.nudgeHorizontalPinTextPosition = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.PinSpacing:
                        this.PinSpacing = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.PinWidth:
                        this.PinWidth = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.RightBulgeFactor:
                        this.RightBulgeFactor = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.ShapeMode:
                        // An unmatched name keeps the default StockShape.
                        if (value == ShapeModes.CustomShape.ToString())
                            this.shapeMode = ShapeModes.CustomShape;
                        else if (value == ShapeModes.MappableTerminal.ToString())
                            this.shapeMode = ShapeModes.MappableTerminal;
                        else if (value == ShapeModes.StockShape.ToString())
                            this.shapeMode = ShapeModes.StockShape;
                        break;
                    // ToString writes an empty value for a null path, so a path that was null
                    // before saving comes back as an empty string.
                    case ApplicationConstants.BlockPropertyKeyWords.ShapePath:
                        this.ShapePath = value;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.StockShapeNumber:
                        // NumberStyles.Any under the current culture also accepts thousands
                        // separators, currency symbols and decimals. A value that does not fit in
                        // an int throws FormatException or OverflowException, and that ends the
                        // parse. "0", which ToString writes for the default, reads back as 0.
                        this.StockShapeNumber = int.Parse(value, NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TearBottom:
                        // bool.Parse accepts "True" or "False" in any letter case, which is what
                        // ToString writes. Any other text, including an empty value, throws
                        // FormatException.
                        this.TearBottom = bool.Parse(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TearLeftSide:
                        this.TearLeftSide = bool.Parse(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TearRightSide:
                        this.TearRightSide = bool.Parse(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TearTop:
                        this.TearTop = bool.Parse(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TerminalMergeMode:
                        // Unlike the other enum cases, this one assigns through the property.
                        // During construction no listener exists, so the effect is the same as a
                        // direct field write.
                        if (value == TerminalMergeModes.ByName.ToString())
                            this.TerminalMergeMode = TerminalMergeModes.ByName;
                        else if (value == TerminalMergeModes.ByRow.ToString())
                            this.TerminalMergeMode = TerminalMergeModes.ByRow;
                        else if (value == TerminalMergeModes.None.ToString())
                            this.TerminalMergeMode = TerminalMergeModes.None;
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TextHeight:
                        this.TextHeight = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TextOutSide:
                        this.TextOutSide = bool.Parse(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.TopBulgeFactor:
                        this.TopBulgeFactor = ParseNumber(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.VerticallyCenterPins:
                        this.VerticallyCenterPins = bool.Parse(value);
                        break;
                    case ApplicationConstants.BlockPropertyKeyWords.VerticalPadding:
                        this.VerticalPadding = ParseNumber(value);
                        break;
                    // Unknown keys fall through to here and are ignored, which lets texts carrying
                    // extra keywords still load.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a settings object with the default layout and no text to parse. Apart from
        /// DescriptorLocations, its values match the defaults the string constructor lays down
        /// before parsing.
        /// </summary>
        public DisplayPropertyInfo(PresetModes UserPresetMode)
        {
            this.ImagePosition = ImagePositions.MiddleCenter;
            this.ImageScaleFactor = 1.0;
            this.ImageDisplayMode = ImageDisplayModes.None;

            string locations = string.Empty;
            // Compares the UI culture's decimal separator with the invariant "." and, where they
            // differ, swaps "." for the UI separator in the descriptor-location text before
            // storing it.
            string decimalSeparator = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
            if (decimalSeparator != CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)
            {
                locations = locations.Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, decimalSeparator);
            }
            this.DescriptorLocations = locations;

            // Bulge factors, tear flags, pen width and vertical nudges are not assigned here
            // either, so they start at 0 or false, as in the string constructor.
            this.BodyColor = new vdColor(vdColor.ColorType.ByLayer);
            this.BodyWidth = 5.0;
            this.PinSpacing = 1.0;
            this.pinWidth = 2.0;
            this.nudgeHorizontalPinTextPosition = 0.5;
            this.nudgeHorizontalConnectorTextPosition = 0.25;
            this.verticallyCenterPins = false;
            this.textHeight = 0.25;
            this.stockShapeNumber = 0;
            this.shapeMode = ShapeModes.StockShape;
            this.terminalMergeMode = TerminalMergeModes.None;
            this.creationMode = CreationModes.FunctionalBlock;
            this.mechanicalViewRule = MechanicalViewRules.CreateFromDimensionIfNotFound;
            this.verticalPadding = 1.0;
        }

        #endregion

        #region Properties

        #region MasterBlockProperties

        #region CreationMode

        /// <summary>
        /// Category, Description and DisplayName decide how a PropertyGrid groups, labels and
        /// explains the property. They have no effect on parsing or on ToString, which use the
        /// keyword constants.
        /// </summary>
        [Category("Basic")]
        [Description("Sets how the block will be created")]
        [DisplayName("Creation Mode")]
        public CreationModes CreationMode
        {
            get { return creationMode; }
            // This setter shows the pattern the other grid setters follow: store the value first,
            // then notify, so a handler that reads the property inside PropertyChanged already
            // sees the new value.
            set 
            {
                creationMode = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.CreationMode);
            }
        }
        #endregion

        #region MechanicalViewRule

        [Category("Basic")]
        [Description("Sets how mechanical views are created")]
        [DisplayName("Mechanical View Rule")]
        public MechanicalViewRules MechanicalViewRule
        {
            get { return mechanicalViewRule; }
            set 
            {
                mechanicalViewRule = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.MechanicalViewRule);
            }
        }

        #endregion

        #region AnchorEditorForImage

        /// <summary>
        /// Browsable(false) keeps this member off the PropertyGrid. The setter raises no
        /// PropertyChanged, unlike the grid properties.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        internal BlockAnchorEditor.AnchorEditorForImage AnchorEditorForImage
        {
            get { return anchorEditorForImage; }
            set { anchorEditorForImage = value; }
        }
        #endregion

        #region ImagePosition

        [DisplayName("Image Position")]
        [Description("Sets the position of the image or DWGIcon if the Image Display Mode allows")]
        [Category("Basic")]
        public ImagePositions ImagePosition
        {
            get { return imagePosition; }
            set 
            {
                imagePosition = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.ImagePosition);
            }
        }

        #endregion

        #region ImageScaleFactor

        [DisplayName("Image Scale Factor")]
        [Description("Sets the scale factor of an image to DWGIcon applied to the block")]
        [Category("Basic")]
        public double ImageScaleFactor
        {
            get { return imageScaleFactor; }
            set 
            {
                imageScaleFactor = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.ImageScaleFactor);
            }
        }

        #endregion

        #region ImageDisplayMode

        [DisplayName("Image Display Mode")]
        [Category("Basic")]
        [Description("Sets the visibility of an embedded image or DWG Icon in the block. Dependant on the ImagePath or IconPath fields in the detail area")]
        public ImageDisplayModes ImageDisplayMode
        {
            get { return imageDisplayMode; }
            set 
            {
                imageDisplayMode = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.ImageDisplayMode);
            }
        }

        #endregion

        #region DescriptorLocations

        [Category("Basic")]
        [Description("Display a dialog to set descriptor locations. These only apply to stock shapes and custom shape files where the descriptor attributes are undefined")]
        [DisplayName("DescriptorLocations")]
        public string DescriptorLocations
        {
            // Reads and writes the differently named disciplineNumberLocation field.
            get { return disciplineNumberLocation; }
            set 
            {
                disciplineNumberLocation = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.DescriptorLocations);
            }
        }

        #endregion

        #region BodyColor

        [Description("Sets the body color")]
        [Category("Basic")]
        [DisplayName("Body Color")]
        public vdColor BodyColor
        {
            get { return bodyColor; }
            set 
            {
                this.bodyColor = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.BodyColor);
            }
        }

        #endregion

        #region BodyWidth

        [DisplayName("Body Width")]
        [Description("Sets the width of the body in Drawing Units(D.U.)")]
        [Category("Basic")]
        public double BodyWidth
        {
            get { return bodyWidth; }
            set 
            {
                this.bodyWidth = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.BodyWidth);
            }
        }

        #endregion

        #region PinSpacing

        [Description("Sets the vertical distance between pins")]
        [DisplayName("Pin Spacing")]
        [Category("Basic")]
        public double PinSpacing
        {
            get { return pinSpacing; }
            set 
            {
                this.pinSpacing = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.PinSpacing);
            }
        }
        #endregion

        #region PinWidth

        [Description("Sets the width of the pin line")]
        [DisplayName("Pin Width")]
        [Category("Basic")]
        public double PinWidth
        {
            get { return pinWidth; }
            set 
            {
                this.pinWidth = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.PinWidth);
            }
        }

        #endregion

        #region VerticallyCenterPins

        [Category("Basic")]
        [DisplayName("Vertically Center Pins")]
        [Description("Sets wether pins are centered in the space vertically or top justified")]
        public bool VerticallyCenterPins
        {
            get { return verticallyCenterPins; }
            set 
            {
                verticallyCenterPins = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.VerticallyCenterPins);
            }
        }

        #endregion

        #region TearLeftSide

        [DisplayName("Tear Left Side")]
        [Description("Tear the block with the associated bulge factor")]
        [Category("Misc")]
        public bool TearLeftSide
        {
            get { return tearLeftSide; }
            set 
            {
                tearLeftSide = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TearLeftSide);
            }
        }

        #endregion

        #region TearRightSide

        [DisplayName("Tear Right Side")]
        [Category("Misc")]
        [Description("Tear the block with the associated bulge factor")]
        public bool TearRightSide
        {
            get { return tearRightSide; }
            set 
            {
                tearRightSide = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TearRightSide);
            }
        }

        #endregion

        #region TearBottom

        [Description("Tear the block with the associated bulge factor")]
        [Category("Misc")]
        [DisplayName("Tear Bottom")]
        public bool TearBottom
        {
            get { return tearBottom; }
            set 
            {
                tearBottom = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TearBottom);
            }
        }

        #endregion

        #region TearTop

        [DisplayName("Tear Top")]
        [Description("Tear the block with the associated bulge factor")]
        [Category("Misc")]
        public bool TearTop
        {
            get { return tearTop; }
            set 
            {
                tearTop = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TearTop);
            }
        }

        #endregion

        #region LeftBulgeFactor

        [DisplayName("Left Bulge Factor")]
        [Category("Misc")]
        [Description("Sets the bulge factor for vertices on the body. Small numbers work better")]
        public double LeftBulgeFactor
        {
            get { return leftBulgeFactor; }
            set 
            {
                leftBulgeFactor = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.LeftBulgeFactor);
            }
        }

        #endregion

        #region RightBulgeFactor

        [Description("Sets the bulge factor for vertices on the body. Small numbers work better")]
        [DisplayName("Right Bulge Factor")]
        [Category("Misc")]
        public double RightBulgeFactor
        {
            get { return rightBulgeFactor; }
            set 
            {
                rightBulgeFactor = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.RightBulgeFactor);
            }
        }

        #endregion

        #region TopBulgeFactor

        [Category("Misc")]
        [DisplayName("Top Bulge Factor")]
        [Description("Sets the bulge factor for vertices on the body. Small numbers work better")]
        public double TopBulgeFactor
        {
            get { return topBulgeFactor; }
            set 
            {
                topBulgeFactor = value;
                // Raises the literal name "TopBulgeFactor" rather than a keyword constant, so a
                // listener that filters on the keyword constant only matches if that constant
                // holds the same text.
                this.OnPropertyChanged("TopBulgeFactor");
            }
        }

        #endregion

        #region BottomBulgeFactor

        [Category("Misc")]
        [DisplayName("Bottom Bulge Factor")]
        [Description("Sets the bulge factor for vertices on the body. Small numbers work better")]
        public double BottomBulgeFactor
        {
            get { return bottomBulgeFactor; }
            set 
            {
                bottomBulgeFactor = value;
                // Raises the literal name "BottomBulgeFactor", as TopBulgeFactor does, instead of
                // passing the keyword constant used for parsing and ToString.
                this.OnPropertyChanged("BottomBulgeFactor");
            }
        }

        #endregion      

        #region TextHeight

        [Description("Sets the text height of all visible text and attributes of the functional block")]
        [DisplayName("Text Height")]
        [Category("Basic")]
        public double TextHeight
        {
            get { return textHeight; }
            set 
            {
                textHeight = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TextHeight);
            }
        }

        #endregion

        #region NudgeVerticalPinTextPosition

        [DisplayName("Nudge Vertical Pin Text Position")]
        [Description("Allows you to offset the default vertical text position for all pin text")]
        [Category("Misc")]
        public double NudgeVerticalPinTextPosition
        {
            get { return nudgeVerticalPinTextPosition; }
            set 
            {
                nudgeVerticalPinTextPosition = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.NudgeVerticalPinTextPosition);
            }
        }

        #endregion

        #region NudgeVerticalConnectorTextPosition

        [DisplayName("Nudge Vertical Connector Text Position")]
        [Description("Allows you to offset the default vertical text position for all connector text")]
        [Category("Misc")]
        public double NudgeVerticalConnectorTextPosition
        {
            get { return nudgeVerticalConnectorTextPosition; }
            set 
            {
                nudgeVerticalConnectorTextPosition = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.NudgeVerticalConnectorTextPosition);
            }
        }

        #endregion

        #region NudgeHorizontalPinTextPosition

        [Description("Allows you to offset the default horizontal text position for all pin text")]
        [DisplayName("Nudge Horizontal Pin Text Position")]
        [Category("Misc")]
        public double NudgeHorizontalPinTextPosition
        {
            get { return nudgeHorizontalPinTextPosition; }
            set 
            {
                nudgeHorizontalPinTextPosition = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.NudgeHorizontalPinTextPosition);
            }
        }

        #endregion

        #region NudgeHorizontalConnectorTextPosition

        [DisplayName("Nudge Horizontal Connector Text Position")]
        [Category("Misc")]
        [Description("Allows you to offset the default horizontal connector position for all connector text")]
        public double NudgeHorizontalConnectorTextPosition
        {
            get { return nudgeHorizontalConnectorTextPosition; }
            set 
            {
                nudgeHorizontalConnectorTextPosition = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.NudgeHorizontalConnectorTextPosition);
            }
        }

        #endregion

        #region VerticalPadding

        [Description("Distance from top of block body to first/last pin")]
        [DisplayName("Vertical Padding")]
        [Category("Basic")]
        public double VerticalPadding
        {
            get { return verticalPadding; }
            set 
            {
                verticalPadding = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.VerticalPadding);
            }
        }

        #endregion

        #region BlockReferecePath

        [DisplayName("Front Panel Path")]
        [Description("Fully qualified path the file that will be used in elevation views of this piece of equipment")]
        [Category("Basic")]
        public string BlockReferecePath
        {
            get { return blockReferecePath; }
            set 
            {
                this.blockReferecePath = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.BlockReferecePath);
            }
        }

        #endregion
        
        #region TerminalMergeMode

        [Category("Misc")]
        [DisplayName("Terminal Merge Mode")]
        [Description("Determines how data from the database is applied to terminals with both an input and an output. Merging by row applies the data from row 1 input and output to the terminal. Merging by name matches the name, if no match is found no output data will be applied to the terminal")]
        public TerminalMergeModes TerminalMergeMode
        {
            get { return terminalMergeMode; }
            set 
            {
                terminalMergeMode = value;
                OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TerminalMergeMode);
            }
        }

        #endregion
    
        #region ShapeMode

        [DisplayName("Shape Mode")]
        [Description("Sets the shape mode")]
        [Category("Basic")]
        public ShapeModes ShapeMode
        {
            get { return shapeMode; }
            set 
            {
                shapeMode = value;
                OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.ShapeMode);
            }
        }

        #endregion

        #region ShapePath

        [Category("Basic")]
        [Description("Gets the path of the shape file or mappable terminal")]
        [DisplayName("Shape Path")]
        [ReadOnly(true)]
        public string ShapePath
        {
            get { return shapePath; }
            set 
            {
                shapePath = value;
                OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.ShapePath);
            }
        }

        #endregion

        #region StockShapeNumber

        /// <summary>
        /// Read-only in the grid. The value is written by ToString and parsed back with int.Parse.
        /// </summary>
        [Category("Basic")]
        [ReadOnly(true)]
        [DisplayName]
        [Description]
        public int StockShapeNumber
        {
            get { return stockShapeNumber; }
            set 
            {
                stockShapeNumber = value;
                OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.StockShapeNumber);
            }
        }

        #endregion

        #region BodyPenWidth

        [DisplayName("Body Pen Width")]
        [Category("Basic")]
        [Description("Sets the pen width of the block's body")]
        public double BodyPenWidth
        {
            get { return bodyPenWidth; }
            set 
            {
                bodyPenWidth = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.BodyPenWidth);
            }
        }

        #endregion

        #region NoSignalTypeDisplay

        /// <summary>
        /// Hidden from the grid, never written by ToString and never parsed, so a value set here is
        /// lost in a save and reload. It still raises a change notification with its keyword.
        /// </summary>
        [Browsable(false)]
        [DisplayName]
        [Category("Basic")]
        public bool NoSignalTypeDisplay
        {
            get { return noSignalTypeDisplay; }
            set 
            {
                noSignalTypeDisplay = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.NoSignalTypeDisplay);
            }
        }

        #endregion
       
        #region TextOutSide

        /// <summary>
        /// Hidden from the grid, yet ToString writes it and the string constructor reads it back
        /// with bool.Parse, so it survives a save and reload.
        /// </summary>
        [Browsable(false)]
        [DisplayName]
        [Category("Basic")]
        public bool TextOutSide
        {
            get { return textOutSide; }
            set 
            {
                textOutSide = value;
                this.OnPropertyChanged(ApplicationConstants.BlockPropertyKeyWords.TextOutSide);
            }
        }

        #endregion

        #region Auto block layout

        /// <summary>
        /// Spacing of blocks laid out by the auto block dialog; hidden from the grid and neither
        /// serialised nor parsed.
        /// </summary>
        [Browsable(false)]
        public double HorizontalSpaceBetweenBlocks { get; set; }

        /// <summary>
        /// Like HorizontalSpaceBetweenBlocks, an auto-property with no change notification, so
        /// listeners on PropertyChanged never hear when it is set.
        /// </summary>
        [Browsable(false)]
        public double VerticalSpaceBetweenBlocks { get; set; }

        [Browsable(false)]
        public double SystemVerticalOffset { get; set; }

        #endregion

        #region Set by other pieces

        /// <summary>
        /// Values other pieces set or read on the display settings (block body and pin leaders,
        /// descriptor height, mechanical block type, snapshot layout); hidden from the grid and
        /// neither serialised nor parsed.
        /// </summary>
        [Browsable(false)]
        public double BodyHeight { get; set; }

        /// <summary>
        /// Auto-properties in this group raise no PropertyChanged and, being value fields, are
        /// copied into a clone like the rest.
        /// </summary>
        [Browsable(false)]
        public double BodyBulgeFactor { get; set; }

        [Browsable(false)]
        public double TextYOffset { get; set; }

        [Browsable(false)]
        public double LeftPinLeaderLength { get; set; }

        [Browsable(false)]
        public double RightPinLeaderLength { get; set; }

        [Browsable(false)]
        public int PinStyle { get; set; }

        [Browsable(false)]
        public double DescriptorHeight { get; set; }

        [Browsable(false)]
        public int FBColor { get; set; }

        [Browsable(false)]
        public double Rotation { get; set; }

        [Browsable(false)]
        public double VirtualWidth { get; set; }

        [Browsable(false)]
        public AldaVio.GeneralGraphicsTools.BlockTypeStatus BlockTypeStatus { get; set; }

        #endregion

        #endregion
       
        #region FreezePropertyChangedEvent

        /// <summary>
        /// Pair a call with true and a later call with false around batch updates to keep listeners
        /// quiet. A clone inherits the flag's current value.
        /// </summary>
        [Browsable(false)]
        public void FreezePropertyChangedEvent(bool freeze)
        {
            this.freezePropertyChanged = freeze;
        }

        #endregion

        #region Clone

        /// <summary>
        /// A copy of these settings that tells no one of its changes.
        /// </summary>
        public DisplayPropertyInfo Clone()
        {
            // MemberwiseClone copies field by field, which includes the compiler-generated field
            // behind the PropertyChanged event.
            DisplayPropertyInfo copy = (DisplayPropertyInfo)this.MemberwiseClone();
            // Clearing the copied delegate is needed, because otherwise the copy's setters would
            // call the original's subscribers, with the copy passed as the sender.
            copy.PropertyChanged = null;
            return copy;
        }

        #endregion

        #endregion

        #region Methods
        
        #region OnPropertyChanged

        /// <summary>
        /// Every setter funnels through here. Notification needs both a subscriber and an unfrozen
        /// state. If either check fails, the change is simply not reported.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null) return;
            if (this.freezePropertyChanged) return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Used for every double setting during parsing. The result is whatever the first culture
        /// that accepts the text yields.
        /// </summary>
        private static double ParseNumber(string value)
        {
            double result;
            // NumberStyles.Float allows surrounding white space, a leading sign, a decimal point
            // and an exponent, but no thousands separators. Under a culture whose decimal
            // separator is a comma, "1.5" therefore fails here rather than being read as a grouped
            // number. An exponent such as "1E-05", which double.ToString produces for small
            // values, is accepted.
            if (double.TryParse(value, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out result))
                return result;
            // Fallback for text the current culture rejects. "1.5" under a comma culture becomes
            // 1.5 here. Text neither culture accepts throws FormatException, and null throws
            // ArgumentNullException, and either one ends the string constructor.
            return double.Parse(value, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
        }

        #endregion
        #region ToString

        /// <summary>
        /// Writes one "key~value;" entry per saved setting. Order does not matter to the parser,
        /// because it matches on keys. Hidden members such as BlockReferecePath,
        /// AnchorEditorForImage, NoSignalTypeDisplay and the auto-properties are not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Uses vdColor's own text form, which the string constructor hands to FromString.
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.BodyColor, this.BodyColor.ToString());
            // Doubles use ToString with the current culture, so the text depends on the culture
            // active when it is saved. ParseNumber tries that same culture first when the text is
            // read back.
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.BodyPenWidth, this.BodyPenWidth.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.BodyWidth, this.BodyWidth.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.BottomBulgeFactor, this.BottomBulgeFactor.ToString());
            // Enums are written by member name, the form the parser's exact comparisons expect.
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.CreationMode, this.CreationMode.ToString());
            // Writes an empty value for a null or empty field, which is needed because Split on a
            // missing value would otherwise leave nothing at index 1.
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.DescriptorLocations, string.IsNullOrEmpty(this.disciplineNumberLocation) ? string.Empty : this.DescriptorLocations.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.ImageDisplayMode, this.ImageDisplayMode.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.ImagePosition, this.ImagePosition.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.ImageScaleFactor, this.ImageScaleFactor.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.LeftBulgeFactor, this.LeftBulgeFactor.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.MechanicalViewRule, this.MechanicalViewRule.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.NudgeVerticalConnectorTextPosition, this.NudgeVerticalConnectorTextPosition.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.NudgeVerticalPinTextPosition, this.NudgeVerticalPinTextPosition.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.PinSpacing, this.PinSpacing.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.PinWidth, this.PinWidth.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.RightBulgeFactor, this.RightBulgeFactor.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.ShapeMode, this.ShapeMode.ToString());
            // Same null guard as DescriptorLocations. The path is written verbatim, so it must not
            // contain ';' or '~', or the parser will split it.
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.ShapePath, string.IsNullOrEmpty(this.shapePath) ? string.Empty : this.ShapePath.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.StockShapeNumber, this.StockShapeNumber.ToString());
            // bool.ToString gives "True" or "False", which bool.Parse reads back in the
            // constructor.
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TearBottom, this.TearBottom.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TearLeftSide, this.TearLeftSide.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TearRightSide, this.TearRightSide.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TearTop, this.TearTop.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TerminalMergeMode, this.TerminalMergeMode.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TextHeight, this.TextHeight.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TextOutSide, this.TextOutSide.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.TopBulgeFactor, this.TopBulgeFactor.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.VerticallyCenterPins, this.VerticallyCenterPins.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.VerticalPadding, this.VerticalPadding.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.NudgeHorizontalConnectorTextPosition, this.NudgeHorizontalConnectorTextPosition.ToString());
            sb.AppendFormat("{0}~{1};", ApplicationConstants.BlockPropertyKeyWords.NudgeHorizontalPinTextPosition, this.NudgeHorizontalPinTextPosition.ToString());
            // Every entry, the last one included, ends in ';'. That guarantees at least two parts
            // on Split, so the string constructor never takes its early default-only return for a
            // saved text.
            return sb.ToString();
        }

        #endregion

        #endregion
    }
}
