/*
 * Holds one cable's drawing settings (bubble shape and size, text placement, many-connection
 * spacing, terminals and end points) and turns them into and back from a flat "Name:value;" text.
 * ToString reads every public property by reflection and writes its name and value. The string
 * constructor splits that text and assigns each key it knows, in the order the keys appear. Most
 * setters clamp their input, skip unchanged values and raise PropertyChanged unless
 * FreezePropertyChangedEvent(true) is in force. Some setters reach into others: CableRelationship,
 * ReplaceWithPointers and ManualDraw can force DatabaseEntryMode, which can turn ShowBubbles off,
 * which in turn moves the cable and aux text locations.
 */
using System;
using System.Text;
using System.Globalization;
using System.Reflection;
using VectorDraw.Geometry ;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using System.ComponentModel;
using System.Xml.Serialization ;
using AldaVio.Interfaces ;

namespace AldaVio
{
    /// <summary>
    /// Serializable marks the class for binary serialization. StartPoint and EndPoint carry
    /// XmlIgnore, so XML serialization skips them, but ToString still writes them because it reads
    /// public properties without looking at attributes.
    /// </summary>
    [Serializable]
    public class DrawCableInfo : INotifyPropertyChanged,ICableDrawingInfo
    {

        /// <summary>
        /// Backing fields for the properties below. The text constructor writes some of them
        /// directly (_Width, the Y point offsets and indices, _AuxTextFormat, _DrawBackwards,
        /// _SignalType, _ManualDraw, _AvoidOtherCables, _AuxTextString). That skips those setters'
        /// clamps, side effects and events.
        /// </summary>
        YpointPositions _YPointPosition ;
        bool _AvoidOtherCables ;
        bool _DisplayJumps ;
        double _Width ;
        double _Height ;
        double _Hoffset ;
        double _Shift ; //The distance in drawing units of the angled sides of the bubble
        double _Bulge ;
        double _SrcYPointOffset ;
        double _DestYPointOffset ;
        int _SrcCount ;
        int _DestCount ;
        double _SrcVSpacing ;
        double _DestVSpacing ;
        double _BussFlagXDist ;
        double _BussFlagYDist;
        bool _ShowBubbles ;
        double _CableTextHeight ;
        CableTextLocations _CableTextLocation ;
        DatabaseEntryModes _DatabaseEntryMode ;
        CableBubbleDrawModes _CableBubbleDrawMode ;
        CableRelationships _CableRelationship ;
        gPoint _StartPoint ;
        gPoint _EndPoint ;
        int _Multiplier ;
        AuxTextVariables _AuxTextVar ;
        string _Handle ;
        bool _DisplayAuxText;
        string _AuxTextString;
        CableTextLocations _AuxTextLocation;
        double _AuxTextHeight;
        bool _ShowBussFlag;
        string _Version;
        /// <summary>
        /// Both start at 0 and change only through the text constructor or their plain setters,
        /// with no range check and no event.
        /// </summary>
        int _SrcYPointIndex = 0;
        int _DestYPointIndex = 0;
        bool _ReplaceWithPointers ;
        double _SrcTerminalOffset;
        double _DestTerminalOffset;
        string _SrcTerminal;
        string _DestTerminal;
        string _DefaultPointerStyle;
        double _ARXoffset;
        double _ARYoffset;

        string _AuxTextFormat;
        bool _DrawBackwards;


        bool _ManualDraw;
        string _SignalType;
        /// <summary>
        /// When true, every setter that raises PropertyChanged still stores its value and runs its
        /// side effects but stays silent. It changes only through FreezePropertyChangedEvent.
        /// </summary>
        bool _FreezePropertyChangedEvent;

        /// <summary>
        /// Raised with the property name as a string. Each setter checks it for null first, so with
        /// no subscribers nothing is called.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        //Enumerated Datatypes

        /// <summary>
        /// Make sure that this enumeration always has a value of 0 and 1 for these settings.
        /// This allows it to be compared with bool and is critical behind the scenes.
        /// </summary>
        public enum DatabaseEntryModes { SingleEntry = 0, MultiEntry = 1, RegisteredToDatabase = 2, RegisteredToDBWithUIHook = 3, NotRegisterToDatabase = 4 };

        /// <summary>
        /// In the CableRelationship setter, OneToOne, OneToTerminal and TerminalToOne force
        /// SingleEntry. OneToMany, ManyToOne and ManyToMany are the kinds for which SingleEntry
        /// hides bubbles in the DatabaseEntryMode setter. The text constructor does not recognise
        /// ElectronicModule.
        /// </summary>
        public enum CableRelationships { OneToOne = 0,OneToMany = 1,ManyToOne = 2,ManyToMany = 3,OneToTerminal = 4, TerminalToOne = 5, ElectronicModule = 6};

        /// <summary>
        /// Bubble is accepted by CableTextLocation and AuxTextLocation only while ShowBubbles is
        /// true. Otherwise those setters store Over and Under respectively.
        /// </summary>
        public enum CableTextLocations { Over = 0, Under = 1, Bubble = 2 };
        /// <summary>
        /// CableBubbleDrawMode stores this and raises its event, but neither the text constructor
        /// nor ApplyDefaultStyle sets it.
        /// </summary>
        public enum CableBubbleDrawModes { Normal = 0, Rubberband = 1, MultipleCableBubbleSize = 2 };

        /// <summary>
        /// Names of the dialog groups that hold the title-block items, one per bubble size.
        /// </summary>
        public static class CableBubbleDrawModesNames
        {
            public const string SingleCableBubbleSize = "SingleCableBubbleSize";
            public const string MultipleCableBubbleSize = "MultipleCableBubbleSize";
        }

        /// <summary>
        /// Each of these enums has a single member with value 0, which is also what the BranchType
        /// and Error auto-properties hold until they are assigned.
        /// </summary>
        public enum BranchTypes { YPoint = 0 };
        public enum CableErrors { None = 0 };

        /// <summary>
        /// The text constructor maps all four names, Auto included. The parameterless constructor
        /// and every ApplyDefaultStyle branch choose Middle.
        /// </summary>
        public enum YpointPositions { Top = 0, Middle = 1, Bottom = 2 ,Auto =3};


        public enum CableEntryPositions { LeftHandSide =0 ,RightHandSide =1 ,TopSide =2 ,BottomSide=3};
        /// <summary>
        /// The text constructor matches all seven names exactly. An unknown name leaves AuxTextVar
        /// as it was.
        /// </summary>
        public enum AuxTextVariables { CircuitNumber = 0, IPAddress = 1, Length = 2, User1=3,User2=4,User3=5,User4=6 };
        /// <summary>
        /// In ApplyDefaultStyle, Bubble, AngleBox and Rectangle differ only in Shift and Bulge.
        /// None zeroes the shape and hides bubbles.
        /// </summary>
        public enum CableBubbleStyles { Bubble = 0, Rectangle = 1, AngleBox = 2, None = 3 };

        /// <summary>
        /// Result of PointHandSide. A point exactly halfway between the two edges counts as the
        /// right side.
        /// </summary>
        public enum PointOnSide { LefthandSide = 0, RighthandSide = 1 };



        /// <summary>
        /// No event can fire here because nothing has subscribed yet. Some of these assignments do
        /// nothing. Width = 0 and Shift = 0 equal the fresh zero fields, so their setters return
        /// early. CableRelationship = OneToOne equals the zero default, so DatabaseEntryMode is
        /// never touched and stays SingleEntry (0). ShowBubbles is not set and stays false.
        /// </summary>
        public DrawCableInfo()
        {
            //These properties have a default value in the DataBase
            this.Width = 0;
            // _Hoffset and _DestVSpacing are written directly. The values chosen here are the same
            // as the setters would store, because Hoffset allows 0 and DestVSpacing has a floor of
            // 1.
            this._Hoffset = 0;
            this.Shift = 0;
            this.Bulge = 0.25;
            this.SrcYPointOffset = 1.0;
            this.DestYPointOffset = 1.0;
            this.SrcCount = 1;
            this.DestCount = 1;
            // The SrcVSpacing setter raises anything at or below 1 to 1, so 1.0 is the smallest
            // spacing the property can hold.
            this.SrcVSpacing = 1.0;
            this._DestVSpacing = 1.0;
            // 0.75 matches the height that the Bubble, AngleBox and Rectangle styles in
            // ApplyDefaultStyle use.
            this.Height = 0.75;
            this.YPointPosition = YpointPositions.Middle;
            this.BussFlagXDist = 0.25;
            this.BussFlagYDist = 0.25;
            this._Version = string.Empty;
            this.ARXoffset = 1.5;
            this.ARYoffset = 1.0;
            this.SrcTerminalOffset = 4.0;
            this.DestTerminalOffset = 4.0;
            this.CableTextHeight = 0.25;
            this.CableRelationship = CableRelationships.OneToOne;
            this._AuxTextFormat = string.Empty;
            this._DrawBackwards = false;
        }


        /// <summary>
        /// Rebuilds settings from text in the ToString format. It does not chain to the
        /// parameterless constructor. Every key missing from the text leaves its field at the CLR
        /// default (0, false, null or the first enum member), not at the defaults set above. For
        /// example, text without "SrcCount" leaves SrcCount at 0, although its setter never stores
        /// less than 1.
        /// </summary>
        public DrawCableInfo(string fromString)
        {
            // Null or empty text gets the None style: no bubble shape, bubbles hidden, 0.25 text
            // heights, Multiplier 1, bus flag on and empty terminals.
            if (string.IsNullOrEmpty(fromString))
            {
                this.ApplyDefaultStyle(CableBubbleStyles.None);
                return;
            }

            // Holds one entry split on ':'. Only info[1], the text between the first and second
            // colon, is used as the value. Any case that reads info[1] needs at least one colon in
            // the entry.
            string[] info;

            // Example: "Width:4;Height:0.75;" splits into "Width:4", "Height:0.75" and a trailing
            // empty entry. The empty entry gives info[0] equal to "" and falls to the default
            // case.
            string[] strngInfo = fromString.Split(new char[] { ';' });

            //Paarse each entry
            foreach (string s in strngInfo)
            {
                //Split on the : as this show property:value
                info = s.Split(new char[] { ':' });

                // Keys are applied in text order, and setters with side effects run as they go, so
                // a later key can undo an earlier one. "ShowBubbles:True;CableTextLocation:Over;"
                // ends with the text Over. The reverse order ends with Bubble, because turning
                // bubbles on resets CableTextLocation to Bubble.
                switch (info[0])
                {
                    // Only SingleEntry and MultiEntry are recognised; the three other mode names
                    // leave DatabaseEntryMode unchanged. Through the setter, a change to
                    // SingleEntry also hides bubbles if the relationship read so far is a many
                    // kind.
                    case "DatabaseEntryMode":
                        if (info[1] == "SingleEntry") this.DatabaseEntryMode = DatabaseEntryModes.SingleEntry;
                        if (info[1] == "MultiEntry") this.DatabaseEntryMode = DatabaseEntryModes.MultiEntry;
                        break;
                    // Going through the setter, OneToOne, OneToTerminal and TerminalToOne also
                    // force DatabaseEntryMode to SingleEntry. A many kind read while the mode is
                    // SingleEntry turns ShowBubbles off.
                    case "CableRelationship":
                        //Added Terminal option to ensure 1 to Many relartionships of 1 work
                        if (info[1] == "OneToOne") this.CableRelationship = CableRelationships.OneToOne;
                        if (info[1] == "OneToMany") this.CableRelationship = CableRelationships.OneToMany;
                        if (info[1] == "ManyToOne") this.CableRelationship = CableRelationships.ManyToOne;
                        if (info[1] == "ManyToMany") this.CableRelationship = CableRelationships.ManyToMany;
                        if (info[1] == "OneToTerminal") this.CableRelationship = CableRelationships.OneToTerminal;
                        if (info[1] == "TerminalToOne") this.CableRelationship = CableRelationships.TerminalToOne;
                        break;
                    case "StartPoint":
                        // The value is split on commas into x, y and z, each parsed with the
                        // current culture. For example, "10,5,0" gives x 10, y 5, z 0. An empty
                        // value leaves StartPoint unchanged.
                        if (info[1] != "") this.StartPoint = new gPoint(Double.Parse(info[1].Split(new char[] { ',' })[0], NumberStyles.Any, NumberFormatInfo.CurrentInfo), Double.Parse(info[1].Split(new char[] { ',' })[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo), Double.Parse(info[1].Split(new char[] { ',' })[2], NumberStyles.Any, NumberFormatInfo.CurrentInfo));
                        break;
                    case "EndPoint":
                        // Same three-part, current-culture parse as StartPoint.
                        if (info[1] != "") this.EndPoint = new gPoint(Double.Parse(info[1].Split(new char[] { ',' })[0], NumberStyles.Any, NumberFormatInfo.CurrentInfo), Double.Parse(info[1].Split(new char[] { ',' })[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo), Double.Parse(info[1].Split(new char[] { ',' })[2], NumberStyles.Any, NumberFormatInfo.CurrentInfo));
                        break;
                    case "Multiplier":
                        // The setter has no check, so any integer, including 0 or a negative one,
                        // is kept.
                        this.Multiplier = Convert.ToInt32(info[1]);
                        break;
                    case "AuxTextVar":

                        // Names are matched exactly and case-sensitively. Any other name leaves
                        // AuxTextVar as it was.
                        switch (info[1])
                        {
                            case "CircuitNumber": this.AuxTextVar = AuxTextVariables.CircuitNumber;
                                break;
                            case "IPAddress": this.AuxTextVar = AuxTextVariables.IPAddress;
                                break;
                            case "Length": this.AuxTextVar = AuxTextVariables.Length;
                                break;
                            case "User1": this.AuxTextVar = AuxTextVariables.User1;
                                break;
                            case "User2": this.AuxTextVar = AuxTextVariables.User2;
                                break;
                            case "User3": this.AuxTextVar = AuxTextVariables.User3;
                                break;
                            case "User4": this.AuxTextVar = AuxTextVariables.User4;
                                break;

                        }

                        break;

                    // The Handle value in the text is discarded, so Handle stays null after this
                    // constructor.
                    case "Handle":
                        //Should never be anything but empty
                        break;
                    // Convert.ToBoolean accepts "True" and "False" in any case, which covers what
                    // bool.ToString writes. Other text throws FormatException.
                    case "DisplayAuxText":
                        //Add the Convert to make it backwards compatible with older versions.
                        this.DisplayAuxText = Convert.ToBoolean(info[1]);
                        break;
                    case "AuxTextLocation":
                        // Goes through AuxTextLocation, so "Bubble" is stored as Under if
                        // ShowBubbles has not been set true by an earlier key.
                        if (info[1] == "Over") this.AuxTextLocation = CableTextLocations.Over;
                        if (info[1] == "Under") this.AuxTextLocation = CableTextLocations.Under;
                        if (info[1] == "Bubble") this.AuxTextLocation = CableTextLocations.Bubble;
                        break;
                    case "AuxTextHeight":
                        this.AuxTextHeight = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "ShowBussFlag":
                        this.ShowBussFlag = Convert.ToBoolean(info[1]);
                        break;
                    case "Version":
                        //Version Info
                        this._Version = info[1];
                        break;
                    case "YPointPosition":
                        if (info[1] == "Middle") this.YPointPosition = YpointPositions.Middle;
                        if (info[1] == "Bottom") this.YPointPosition = YpointPositions.Bottom;
                        if (info[1] == "Top") this.YPointPosition = YpointPositions.Top;
                        if (info[1] == "Auto") this.YPointPosition = YpointPositions.Auto;
                        break;
                    case "DisplayJumps":
                        //Convert to bool
                        this.DisplayJumps = Convert.ToBoolean(info[1]);
                        break;
                    case "Width":
                        // Written to the field, so the setter's zero floor, its 2×Shift minimum
                        // and its event are all skipped. "Width:1" with Shift 1 stays 1 here,
                        // though the setter would raise it to 2.
                        this._Width = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "Height":
                        // Through the setter, so a negative height in the text is stored as 0.
                        this.Height = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "Hoffset":
                        this.Hoffset = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "SrcCount":
                        // Through the setter, so "SrcCount:0" or a negative count stores 1.
                        this.SrcCount = Convert.ToInt32(info[1]);
                        break;
                    case "DestCount":
                        this.DestCount = Convert.ToInt32(info[1]);
                        break;
                    case "SrcVSpacing":
                        // Through the setter, so "SrcVSpacing:0.5" stores 1.
                        this.SrcVSpacing = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "DestVSpacing":
                        this.DestVSpacing = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "BussFlagXDist":
                        this.BussFlagXDist = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "BussFlagYDist":
                        this.BussFlagYDist = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "ShowBubbles":
                        // Turning bubbles on here resets CableTextLocation to Bubble. Turning them
                        // off moves aux text Under and cable text Over, replacing whatever earlier
                        // keys set.
                        this.ShowBubbles = Convert.ToBoolean(info[1]);
                        break;
                    case "CableTextHeight":

                        this.CableTextHeight = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "CableTextLocation":

                        // "Bubble" becomes Over if ShowBubbles has not yet been set true by an
                        // earlier key.
                        if (info[1] == "Over") this.CableTextLocation = CableTextLocations.Over;
                        if (info[1] == "Under") this.CableTextLocation = CableTextLocations.Under;
                        if (info[1] == "Bubble") this.CableTextLocation = CableTextLocations.Bubble;
                        break;
                    case "Bulge":
                        this.Bulge = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "SrcTerminalOffset":
                        this.SrcTerminalOffset = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo); ;
                        break;
                    case "DestTerminalOffset":
                        this.DestTerminalOffset = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo); ;
                        break;
                    case "Shift":
                        this.Shift = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "SrcYPointIndex":
                        // The indices and the Y point offsets are written to fields. The offsets
                        // therefore skip their setters' zero floor, and a negative value in the
                        // text is kept.
                        this._SrcYPointIndex = Convert.ToInt32(info[1]);
                        break;
                    case "DestYPointIndex":
                        this._DestYPointIndex = Convert.ToInt32(info[1]);
                        break;
                    case "SrcYPointOffset":
                        this._SrcYPointOffset = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "DestYPointOffset":
                        this._DestYPointOffset = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "SrcTerminal":
                        // An empty value, which ToString writes for a null terminal, stores ""
                        // rather than null.
                        this.SrcTerminal = info[1];
                        break;
                    case "DestTerminal":
                        this.DestTerminal = info[1];
                        break;
                    case "ReplaceWithPointers":
                        // True here also forces DatabaseEntryMode to SingleEntry through that
                        // setter, which can hide bubbles for a many relationship.
                        this.ReplaceWithPointers = Convert.ToBoolean(info[1]);
                        break;
                    case "DefaultPointerStyle":
                        DefaultPointerStyle  = info[1];
                        break;
                    case "ARXoffset":
                        this.ARXoffset = Double.Parse(info[1], NumberStyles.Any, System.Globalization.NumberFormatInfo.CurrentInfo);
                        break;
                    case "ARYoffset":
                        this.ARYoffset = Double.Parse(info[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo);
                        break;
                    case "AuxTextFormat":
                        this._AuxTextFormat = info[1];
                        break;
                    case "DrawBackwards":
                        bool temp;
                        // TryParse leaves temp false on any text it cannot read, so a bad value
                        // becomes false instead of throwing.
                        bool.TryParse(info[1], out temp);
                        this._DrawBackwards = temp;
                        break;
                    case "Id":
                        // Id and PageCount are the only auto-properties read back. The other
                        // auto-properties that ToString writes fall to the default case.
                        this.Id = Convert.ToInt32(info[1]);
                        break;
                    case "PageCount":
                        this.PageCount = Convert.ToInt32(info[1]);
                        break;
                    case "SignalType":
                        this._SignalType = info[1];
                        break;
                    case "ManualDraw":
                        // Written to the field, so unlike the ManualDraw setter this does not
                        // force SingleEntry.
                        this._ManualDraw = Convert.ToBoolean(info[1]);
                        break;
                    case "AvoidOtherCables":
                        this._AvoidOtherCables = Convert.ToBoolean(info[1]);
                        break;
                    case "AuxTextString":
                        this._AuxTextString = info[1];
                        break;
                    // Ignored keys include everything ToString writes without a case above, such
                    // as CableBubbleDrawMode, CableGUID, BranchType and the title-block strings.
                    default:
                        break ;

                }

            }
        }
        /// <summary>
        /// Method that allows a user to quickly set bubble styles with a Combobox
        /// This is now the functional way of setting the values.
        /// </summary>
        /// <param name="style"></param>
        public void ApplyDefaultStyle(CableBubbleStyles style)
        {
            // This shared part runs for every style, None included, and resets text heights, aux
            // text, multiplier, bus flag, terminals and drawing direction. At most one of the
            // style blocks below then applies.
            this.CableTextHeight = 0.25;
            this.AuxTextHeight = 0.25;
            // Over is accepted whatever ShowBubbles holds; the AuxTextLocation setter rewrites
            // only Bubble.
            this.AuxTextLocation = CableTextLocations.Over;
            this.AuxTextString = string.Empty;
            this.Multiplier = 1;
            this.ShowBussFlag = true;
            this.SrcTerminal = string.Empty;
            this.DestTerminal = string.Empty;
            // Written to the field, so no DrawBackwards event is raised.
            this._DrawBackwards = false;

            if (style == CableBubbleStyles.Bubble)
            {
                // Width is set before Shift, so its 2×Shift minimum uses the Shift from before
                // this call. Example: an earlier Shift of 3 raises the new width from 4 to 6.
                // Setting Shift to 1 afterwards leaves the width at 6.
                this.Width = 4;
                // _Hoffset is written directly, so no Hoffset event is raised for the style
                // change.
                this._Hoffset = 1;
                this.Shift = 1;
                this.Bulge = 0.25;
                this.Height = 0.75;
                this.YPointPosition = YpointPositions.Middle;
                // If bubbles were off, turning them on here also moves the cable text to Bubble.
                this.ShowBubbles = true;
            }

            if (style == CableBubbleStyles.AngleBox)
            {
                this.Width = 4;
                this._Hoffset = 1;
                this.Shift = 1;
                // AngleBox keeps the angled sides (Shift 1) but has no rounding.
                this.Bulge = 0;
                this.Height = 0.75;
                this.YPointPosition = YpointPositions.Middle;
                this.ShowBubbles = true;
            }

            if (style == CableBubbleStyles.Rectangle)
            {
                this.Width = 4;
                this._Hoffset = 1;
                // Rectangle has no angled sides and no rounding.
                this.Shift = 0;
                this.Bulge = 0;
                this.Height = 0.75;
                this.YPointPosition = YpointPositions.Middle;
                this.ShowBubbles = true;
            }

            if (style == CableBubbleStyles.None)
            {
                // Width 0 passes the setter's 2×Shift check before Shift is zeroed. With an
                // earlier Shift of 1 and a width of 4, the width ends at 2, not 0.
                this.Width = 0;
                this._Hoffset = 0;
                this.Shift = 0;
                this.Bulge = 0;
                this.Height = 0;
                this.YPointPosition = YpointPositions.Middle;
                // Setting false moves aux text Under and cable text Over, overriding the
                // AuxTextLocation of Over set at the top of this method.
                this.ShowBubbles = false;
            }

        }

        [Category("Many Relation Settings")]
        [DisplayName("Y Point Position")]
        [Description("The point at which a many relationship cable converges")]
        public YpointPositions YPointPosition
        {
            get { return _YPointPosition; }

            set
            {
                // The event fires only on a real change.
                if (_YPointPosition != value)
                {
                    _YPointPosition = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("YPointPosition"));
                    }
                }
            }
        }

        [Browsable(false)]
        public bool AvoidOtherCables
        {
            get { return _AvoidOtherCables; }
            set
            {
                // Unlike most setters here, this one raises the event on every assignment, even
                // when the value is unchanged.
                _AvoidOtherCables = value;
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("AvoidOtherCables"));
                }
            }
        }

        public bool DisplayJumps
        {
            get { return _DisplayJumps; }
           
           set
           {
               // Raises the event on every assignment, changed or not.
               _DisplayJumps = value;
               if (PropertyChanged != null && !_FreezePropertyChangedEvent)
               {
                   //Trigger the Copy of all properties that belong to wire
                   PropertyChanged(this, new PropertyChangedEventArgs("DisplayJumps"));
               }
           }
        }

        [Category("Bubble Settings")]
        [DisplayName("Bubble Width")]
        [Description("Bubble width in drawing units")]
        public double Width
        {
            get { return _Width; }
            set
            {

                // The change check compares the raw input with the stored width before either
                // clamp, so assigning the current width does nothing.
                if (_Width != value)
                {

                    //Do not let width go to a negative number
                    if (value <= 0)
                    {
                        value = 0;
                    }

                    // Handlers run after this store and before the 2×Shift minimum below, so a
                    // handler reading Width sees the value before that minimum is applied.
                    this._Width = value;

                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("Width"));
                    }

                    // Stop the wideth from going smaller than is physically possible for the height and shift values.
                    if (value < (_Shift  * 2.0))
                    {
                        // Example: with Shift 1, setting Width to 1.5 stores 1.5, raises the
                        // event, then raises the stored width to 2. Later changes to Shift do not
                        // revisit this minimum.
                        this._Width = _Shift * 2.0;
                    }
                    else
                    {
                        this._Width = value;
                    }
                }
            }
        }

        [Category("Bubble Settings")]
        [DisplayName("Bubble Height")]
        [Description("The height of the bubble in drawing units")]
        public double Height
        {
            get { return _Height; }
            set
            {
                //Do not let the height go to a negative number
                if (value <= 0)
                {
                    value = 0;
                }

                // The clamp runs before the change check, so assigning -1 to a zero height does
                // nothing and raises no event.
                if (_Height != value)
                {

                    _Height = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("Height"));
                    }
                }
            }
        }

        [Category("Bubble Settings")]
        [DisplayName("Horizontal Offset")]
        [Description("The distance in drawing units from the connection point to the bubble")]
        public double Hoffset
        {
            get { return _Hoffset; }
            set
            {
                //This is to keep the if check simpler
                if (value <= 0)
                {
                    value = 0;
                }

                if (_Hoffset != value)
                {
                    _Hoffset = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("Hoffset"));
                    }
                }
            }
        }


        [Category("Bubble Settings")]
        [DisplayName("Angle Offset")]
        [Description("The distance in drawing units of the angled sides of the bubble")]
        public double Shift
        {
            get { return _Shift; }
            set
            {
                // No range check and no link back to Width. A negative Shift is kept, and a larger
                // Shift does not widen an existing bubble.
                if (_Shift != value)
                {
                    _Shift = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("Shift"));
                    }
                }
            }
        }

        [Category("Bubble Settings")]
        [DisplayName("Bubble Bulge")]
        [Description("Round the edges of the bubble")]
        public double Bulge
        {
            get { return _Bulge; }
            set
            {
                // Stored as given. ApplyDefaultStyle uses 0.25 for Bubble and 0 for the other
                // styles.
                if (_Bulge != value)
                {
                    _Bulge = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("Bulge"));
                    }
                }
            }
        }

        [Category("Source Side")]
        [DisplayName("Source Y Point Offset")]
        [Description("Distance to the Y Point")]
        public double SrcYPointOffset
        {
            get { return _SrcYPointOffset; }
            set
            {
                // Negative input is stored as 0. The text constructor writes the field and
                // bypasses this.
                if (value <= 0)
                {
                    value = 0;
                }

                if (_SrcYPointOffset != value)
                {
                    _SrcYPointOffset = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("SrcYPointOffset"));
                    }
                }
            }
        }

        [Category("Destination Side")]
        [DisplayName("Destination Y Point Offset")]
        [Description("Distance to the Y Point")]
        public double DestYPointOffset
        {
            get { return _DestYPointOffset; }
            set
            {
                if (value <= 0)
                {
                    value = 0;
                }

                if (_DestYPointOffset != value)
                {
                    _DestYPointOffset = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("DestYPointOffset"));
                    }
                }
            }
        }

        [Category("Source Side")]
        [DisplayName("Source Side Connector Count")]
        [Description("The number of connectors on the source side")]
        public int SrcCount
        {
            get { return _SrcCount; }
            set
            {
                // Counts below 1 become 1, so the property holds at least one connector once set
                // through here.
                if (value <= 0)
                {
                    value = 1;
                }


                if (_SrcCount != value)
                {
                    _SrcCount = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("SrcCount"));
                    }
                }
            }
        }

        [Category("Destination Side")]
        [DisplayName("Destination Side Connector Count")]
        [Description("The number of connectors on the destination side")]
        public int DestCount
        {
            get { return _DestCount; }
            set
            {
                // Same floor of 1 as SrcCount.
                if (value <= 0)
                {
                    value = 1;
                }

                if (_DestCount != value)
                {
                    _DestCount = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("DestCount"));
                    }
                }
            }
        }

        [Category("Source Side")]
        [DisplayName("Source Side Connector Spacing")]
        [Description("Vertical spacing on the source side")]
        public double SrcVSpacing
        {
            get { return _SrcVSpacing; }
            set
            {
                // The floor here is 1, not 0: 0.5 and -2 both store 1.
                if (value <= 1)
                {
                    value = 1;
                }


                if (_SrcVSpacing != value)
                {
                    _SrcVSpacing = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("SrcVSpacing"));
                    }
                }
            }
        }

        [Category("Destination Side")]
        [DisplayName("Destination Side Connector Spacing")]
        [Description("Vertical spacing on the destination side")]
        public double DestVSpacing
        {
            get { return _DestVSpacing; }
            set
            {
                if (value <= 1)
                {
                    value = 1;
                }


                if (_DestVSpacing != value)
                {
                    _DestVSpacing = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("DestVSpacing"));
                    }
                }
            }
        }

        [Category("Many Relation Settings")]
        [DisplayName("Buss Flag X Distance")]
        [Description("Buss flag horizontal distance")]
        public double BussFlagXDist
        {
            get { return _BussFlagXDist; }
            set
            {
                // Negative distances are stored as 0. BussFlagYDist below follows the same rule.
                if (value <= 0)
                {
                    value = 0;
                }

                if (_BussFlagXDist != value)
                {
                    _BussFlagXDist = value;
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("BussFlagXDist"));
                    }
                }
            }
        }

        [DisplayName("Buss Flag Y Distance")]
        [Category("Many Relation Settings")]
        [Description("Buss flag vertical distance")]
        public double BussFlagYDist
        {
            get { return _BussFlagYDist; }
            set
            {
                // Check to see if the value is valid
                if (value <= 0)
                {
                    value = 0;
                }

                // If the value sent into "BussFlagYDist" is different from the current one, 
                // set _BussFlagYDist to value
                if (_BussFlagYDist != value)
                {
                    _BussFlagYDist = value;

                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("BussFlagYDist"));
                    }
                }
            }
        }

        [Category("Bubble Settings")]
        [DisplayName("Show Cable Bubbles")]
        [Description("Show cable bubble")]
        public bool ShowBubbles
        {
            get { return _ShowBubbles; }
            set
            {
                //ugly hack to try and adjust cable label height when bubbles are turned off.
                if (value == false)
                {
                    // Runs on every assignment of false, even when bubbles are already off, so it
                    // always overwrites both text locations.
                    this.AuxTextLocation = CableTextLocations.Under;
                    this.CableTextLocation = CableTextLocations.Over;
                }


                if (_ShowBubbles != value)
                {
                    _ShowBubbles = value;
                    // Runs only on a real change. With bubbles now on, the cable text moves to
                    // Bubble. With them now off, CableTextLocation turns Bubble into Over, so the
                    // text ends at Over either way. The ShowBubbles event below is raised on every
                    // assignment, changed or not.
                    this.CableTextLocation = CableTextLocations.Bubble;
                }

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("ShowBubbles"));
                }


            }
        }

        [Category("Cable Number Text")]
        [DisplayName("Cable Number Text Height")]
        [Description("Sets the height of the Cable Number Text in drawing units")]
        public double CableTextHeight
        {
            get { return _CableTextHeight; }
            set
            {
                if (_CableTextHeight == value)
                    return;

                _CableTextHeight = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("CableTextHeight"));
                }
            }
        }

        [Category("Cable Number Text")]
        [DisplayName("Cable Text Location")]
        [Description("Sets the location of the cable number text")]
        public CableTextLocations CableTextLocation
        {
            get { return _CableTextLocation; }
            set
            {
                // Bubble is refused while bubbles are off: Over is stored, and the event fires
                // even if Over was already there. This reads the ShowBubbles property, so the
                // ShowBubbles setter must store its new value before it calls here.
                if (value == CableTextLocations.Bubble ) 
                { 
                    if (ShowBubbles == false)
                    {
                        _CableTextLocation = CableTextLocations.Over;

                        if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                        {
                            PropertyChanged(this, new PropertyChangedEventArgs("CableTextLocation"));
                        }
                        return; 
                    }
                }

                if (_CableTextLocation == value )
                    return ;

                _CableTextLocation = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("CableTextLocation"));
                }
            }
        }


        [DisplayName("Database Entry Mode")]
        [Category("Many Relation Settings")]
        [Description("A many relation cable can have either a single entry in the database or many")]
        public DatabaseEntryModes DatabaseEntryMode
        {
            get { return _DatabaseEntryMode; }
            set
            {
                //This is provided so that there aren't errors in the text box representation.
                if (_DatabaseEntryMode == value)
                    return;

                // The field is stored before the check below, so a ShowBubbles handler raised from
                // there already sees the new mode.
                _DatabaseEntryMode = value;
                // True for OneToMany, ManyToOne and ManyToMany. | evaluates all three comparisons
                // and gives the same result as || would.
                bool testing = (_CableRelationship == CableRelationships.ManyToMany | _CableRelationship == CableRelationships.ManyToOne | _CableRelationship == CableRelationships.OneToMany);

                // SingleEntry with a many relationship hides bubbles. MultiEntry and the
                // registration modes leave ShowBubbles alone, and nothing here turns bubbles back
                // on.
                if ((int)_DatabaseEntryMode == (int)(DrawCableInfo.DatabaseEntryModes.SingleEntry) && testing)
                {
                    this.ShowBubbles = false;
                }

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("DatabaseEntryMode"));
                }
            }
        }

        [Browsable (false)]
        public CableBubbleDrawModes CableBubbleDrawMode
        {
            get { return _CableBubbleDrawMode; }
            set
            {
                if (_CableBubbleDrawMode != value)
                {
                    _CableBubbleDrawMode = value;
                    
                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("CableBubbleDrawMode"));
                    }
                }
                
       
            }
        }

        public CableRelationships CableRelationship
        {
            get { return _CableRelationship; }
            set
            {
                if (_CableRelationship == value)
                    return;

                // Stored before the calls below, because the DatabaseEntryMode setter reads
                // _CableRelationship to decide whether to hide bubbles.
                _CableRelationship = value;

                // Single-connection kinds force SingleEntry. Any other kind, ElectronicModule
                // included, hides bubbles when the mode is already SingleEntry; with MultiEntry
                // nothing else changes.
                if ((int)value == (int)CableRelationships.OneToOne || (int)value == (int)CableRelationships.OneToTerminal || (int)value == (int)CableRelationships.TerminalToOne)
                {
                    // Reaches the DatabaseEntryMode setter's logic only if the mode was different.
                    // That setter then finds a single kind in _CableRelationship and leaves
                    // bubbles as they are.
                    this.DatabaseEntryMode = DatabaseEntryModes.SingleEntry;
                }
                else if ((int)DatabaseEntryMode == (int)(DrawCableInfo.DatabaseEntryModes.SingleEntry))
                {
                    /*
                     * Set the other properties that are reliant on the database entry mode. Keep in mind that the DB value
                     * for databaseEntryMode will be altered in the forms properties
                     */
                    this.ShowBubbles = false;
                }

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("CableRelationship"));
                }
            }
        }

        /// <summary>
        /// Left out of XML serialization. The string constructor reads it back from a
        /// comma-separated x,y,z value in the text.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public gPoint StartPoint
        {
            get { return _StartPoint; }
            set
            {
                if (_StartPoint == value)
                    return;

                _StartPoint = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("StartPoint"));
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public gPoint EndPoint
        {
            get { return _EndPoint; }
            set
            {
                if (_EndPoint == value)
                    return;

                _EndPoint = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("EndPoint"));
                }
            }
        }

        /// <summary>
        /// Uses none of this object's settings. Both distances are measured to points on the same y
        /// as the point, so d1 is the horizontal gap to the bounding box's left edge and d2 the gap
        /// to its right edge. Example: a box from x 0 to 10 and a point at x 3 give 3 and 7, so
        /// LefthandSide; x 5 ties and returns RighthandSide.
        /// </summary>
        public PointOnSide PointHandSide(vdFigure Fig,gPoint PtToCheck)
        {
            Box mybox = Fig.BoundingBox;

            double d1 = PtToCheck.Distance2D(new gPoint(mybox.UpperLeft.x, PtToCheck.y));
            double d2 = PtToCheck.Distance2D(new gPoint(mybox.LowerRight.x, PtToCheck.y));
            if (d1 < d2) return DrawCableInfo.PointOnSide.LefthandSide;
            else return DrawCableInfo.PointOnSide.RighthandSide;
        }

        [Browsable(false)]
        public int Multiplier
        {
            get
            {
                return _Multiplier;
            }
            set
            {
                // No event and no range check. ApplyDefaultStyle sets it to 1.
                this._Multiplier = value;
            }

        }

        [DisplayName("Auxillary Text Variable")]
        [Description("Sets the variable that feed the auxillary text if displayed")]
        [Category("Auxillary Text")]
        public AuxTextVariables AuxTextVar
        {
            get
            {
                return _AuxTextVar;
            }
            set
            {
                // No event is raised when this changes.
                this._AuxTextVar = value;
            }
        }

        [Browsable(false)]
        public string Handle
        {
            get { return _Handle; }
            // Plain storage with no event. ToString writes it, but the text constructor discards
            // it.
            set { _Handle = value; }
        }


        [DisplayName("Display Aux Text")]
        [Description("Display Auxillary Text")]
        [Category("Auxillary Text")]
        public bool DisplayAuxText
        {
            get { return _DisplayAuxText; }
            set
            {
                if (_DisplayAuxText != value)
                {
                    _DisplayAuxText = value;

                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("DisplayAuxText"));
                    }
                }

               
            }
        
        }

        [Browsable(false)]
        public string AuxTextString
        {
            get { return _AuxTextString; }
            set
            {
                // ApplyDefaultStyle resets this to empty through the setter. The text constructor
                // writes the field and raises no event.
                if (value == _AuxTextString)
                    return;
                //Set the value
                _AuxTextString = value;

                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("AuxTextString"));
                }


            }
        }

        [Description("Sets the location of the auxillary text")]
        [DisplayName("Aux Text Location")]
        [Category("Auxillary Text")]
        public CableTextLocations AuxTextLocation
        {
            get { return _AuxTextLocation; }
            set
            {
                //User can't set a value that would be wrong. 
                if (value == CableTextLocations.Bubble && ShowBubbles == false)
                {
                    // Under is stored, and the event raised, even if Under was already stored.
                    _AuxTextLocation = CableTextLocations.Under;

                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("AuxTextLocation"));
                    }
                    return;
                }

                if (value == _AuxTextLocation)
                    return;

                _AuxTextLocation = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("AuxTextLocation"));
                }
            }
        }

        [DisplayName("Aux Text Height")]
        [Description("Sets the height of the auxillary text in drawing units")]
        [Category("Auxillary Text")]
        public double AuxTextHeight
        {
            get { return _AuxTextHeight; }
            set
            {
                if (_AuxTextHeight != value)
                {
                    _AuxTextHeight = value;

                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("AuxTextHeight"));
                    }
                    
                }
            }
        }

        [Description("Show a directional flag")]
        [DisplayName("Show Buss Flag")]
        [Category("Many Relation Settings")]
        public bool ShowBussFlag
        {
            get { return _ShowBussFlag; }
            set
            {
                if (ShowBussFlag == value)
                    return;

                _ShowBussFlag = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("ShowBussFlag"));
                }
            }
        }

        /// <summary>
        /// Read-only, so ToString writes it but only the text constructor's Version key can set it.
        /// </summary>
        public string Version
        {
            get { return _Version; }
        }

        /// <summary>
        /// Produces the text the string constructor reads: one "Name:value;" entry per public
        /// property, in the order reflection returns them. Example: Width 4 and a null Handle give
        /// "Width:4;" and "Handle:;". Numbers use the current culture's ToString, matching the
        /// current-culture parse on the way back.
        /// </summary>
        public override string ToString()
        {

            Type objType = this.GetType();
            // GetProperties with no flags returns public properties only. Backing fields and the
            // freeze flag are not written, while read-only properties such as Version and the
            // auto-properties are.
            PropertyInfo[] info = objType.GetProperties();

            object value;
            string TempString = string.Empty;

            StringBuilder ReturnString = new StringBuilder();


            foreach (PropertyInfo prop in info)
            {
                value = prop.GetValue(this, null);
                if (value == null)
                {
                    TempString = string.Empty;
                }
                else
                {
                    TempString = value.ToString();
                }

                try
                {
                    ReturnString.Append(string.Concat(prop.Name, ":", TempString, ";"));
                }
                catch { }


            }
            return ReturnString.ToString();

        }

        public int SrcYPointIndex
        {
            get { return _SrcYPointIndex; }
            // No range check and no event, for this index and DestYPointIndex below.
            set { _SrcYPointIndex = value; }
        }

        public int DestYPointIndex
        {
            get { return _DestYPointIndex; }
            set { _DestYPointIndex = value; }
        }

        public bool ReplaceWithPointers
        {
            get { return _ReplaceWithPointers; }
            set 
            {
                if (_ReplaceWithPointers == value)
                    return;

                _ReplaceWithPointers = value;
                //Checks for a control feature
                // Made required on 2/28/13 to fix looping issue. 
                if (value == true)
                {
                    // Through the setter, so if the mode was not already SingleEntry and the
                    // relationship is a many kind, bubbles are hidden as well.
                    this.DatabaseEntryMode = DatabaseEntryModes.SingleEntry;
                }

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("ReplaceWithPointers"));
                }
            }
        }

        [Category("Source Side")]
        public double SrcTerminalOffset
        {
            get { return _SrcTerminalOffset; }
            set
            {
                if (_SrcTerminalOffset == value)
                    return;

                _SrcTerminalOffset = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("SrcTerminalOffset"));
                }

            }
        }

        [Category("Destination Side")]
        public double DestTerminalOffset
        {
            get { return _DestTerminalOffset; }
            set
            {
                if (_DestTerminalOffset == value)
                    return;

                _DestTerminalOffset = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("DestTerminalOffset"));
                }

            }
        }

        [Category("Source Side")]
        public string SrcTerminal
        {
            get { return _SrcTerminal; }
            set
            {
                if (_SrcTerminal == value)
                    return;

                _SrcTerminal = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("SrcTerminal"));
                }
            }
        }

        [Category("Destination Side")]
        public string DestTerminal
        {
            get { return _DestTerminal; }
            set
            {
                if (_DestTerminal == value)
                    return;

                _DestTerminal = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("DestTerminal"));
                }
            }
        }

        public string DefaultPointerStyle
        {
            get { return _DefaultPointerStyle; }
            set 
            { 
                if (_DefaultPointerStyle == value)
                    return;

                _DefaultPointerStyle = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("DefaultPointerStyle"));
                }
            }
        }

        /// <summary>
        /// Freezing only silences the event. Values, clamps and side effects on other properties
        /// still apply, and nothing is replayed on unfreezing. The flag stays set until a later
        /// call with false.
        /// </summary>
        [Browsable(false)]
        public void FreezePropertyChangedEvent(bool freeze)
        {
            _FreezePropertyChangedEvent = freeze;
        }


        public string SignalType
        {
            get { return _SignalType; }
            set
            {
                if (_SignalType == value)
                    return;

                _SignalType = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("SignalType"));
                }
            }
        }

        public bool ManualDraw
        {
            get { return _ManualDraw; }
            set
            {
                if (_ManualDraw == value)
                    return;

                // Switching on forces SingleEntry, as ReplaceWithPointers does. Switching off
                // leaves the mode as it is.
                _ManualDraw = value ;
                
                //Need to keep things inline
                if (value == true)
                    this.DatabaseEntryMode = DatabaseEntryModes.SingleEntry;

                    //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("ManualDraw"));
                }
            }
        }

        public double ARXoffset
        {
            get { return _ARXoffset; }
            set
            {
                // No range check. The parameterless constructor starts it at 1.5 and ARYoffset at
                // 1.0.
                if (_ARXoffset != value)
                {
                    _ARXoffset = value;

                    //Ensures event is not null
                    if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                    {
                        //Trigger the Copy of all properties that belong to wire
                        PropertyChanged(this, new PropertyChangedEventArgs("ARXoffset"));
                    }

                }
            }
        }

        public double ARYoffset
        {
            get { return _ARYoffset; }
            set
            {
                if (_ARYoffset == value)
                    return;

                _ARYoffset = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("ARYoffset"));
                }
            }
        }

        public string AuxTextFormat
        {
            get { return _AuxTextFormat; }
            set
            {
                if (_AuxTextFormat == value)
                    return;

                _AuxTextFormat = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("AuxTextFormat"));
                }

            }

        }

        public bool DrawBackwards
        {
            get { return _DrawBackwards; }
            set
            {
                
                // The text constructor and ApplyDefaultStyle write the field directly, so only
                // assignments through this property raise the event.
                if (_DrawBackwards == value)
                    return;

                _DrawBackwards = value;

                //Ensures event is not null
                if (PropertyChanged != null && !_FreezePropertyChangedEvent)
                {
                    //Trigger the Copy of all properties that belong to wire
                    PropertyChanged(this, new PropertyChangedEventArgs("DrawBackwards"));
                }
            }
        }


        // Settings other pieces of the program read and write on the cable. They raise no event.
        // Id and PageCount are read back by the text constructor, as the vertex and page
        // functions store them in the cable text and read them again.
        [Browsable(false)] public int Id { get; set; }
        /// <summary>
        /// Same as assigning Id; no event is raised.
        /// </summary>
        public void SetId(int id) { Id = id; }
        [Browsable(false)] public int PageCount { get; set; }
        /// <summary>
        /// Nullable, so ToString writes an empty value until a Guid is assigned.
        /// </summary>
        [Browsable(false)] public Guid? CableGUID { get; set; }
        [Browsable(false)] public BranchTypes BranchType { get; set; }
        [Browsable(false)] public CableErrors Error { get; set; }
        [Browsable(false)] public bool NoEndOffset { get; set; }
        [Browsable(false)] public double SpacingAuxCableText { get; set; }
        [Browsable(false)] public double LeftRightAfterPending { get; set; }
        [Browsable(false)] public double ContactInsertWidthAdjustNotHV { get; set; }
        [Browsable(false)] public double YDelta { get; set; }
        [Browsable(false)] public double EndOffset { get; set; }
        [Browsable(false)] public bool ShowCableLines { get; set; }
        /// <summary>
        /// These title-block strings start null, and ToString writes them as empty values. The text
        /// constructor does not read them back.
        /// </summary>
        [Browsable(false)] public string TitleOverride { get; set; }
        [Browsable(false)] public string DrawingNumberOverride { get; set; }
        [Browsable(false)] public string DrawingRev { get; set; }
        [Browsable(false)] public string DrawnBy { get; set; }
        [Browsable(false)] public string DrawnDate { get; set; }
        [Browsable(false)] public string CheckedBy { get; set; }
        [Browsable(false)] public string CheckedDate { get; set; }
        [Browsable(false)] public string EngineeringApprovedBy { get; set; }
        [Browsable(false)] public string EngineeringApprovedDate { get; set; }

    }
}
