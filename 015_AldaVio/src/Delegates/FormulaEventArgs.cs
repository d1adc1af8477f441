/*
 * Event argument classes that pair with the delegates in AldaVio.Delegates, each carrying the data
 * one kind of notification passes from the raiser to its handlers. Most set their members in
 * constructors. Several also expose writable flags or results, such as Handled, Cancel, Consumed,
 * Validated and ListOfErrorCables. Each args object is a class instance, so every handler of one
 * raise gets the same object, and anything a handler writes is still there for the raiser after
 * the call returns.
 */
using System;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.Delegates
{
    /// <summary>
    /// Raised through WCCurrentProjectChangedDelegate, which IWorkspace uses for both
    /// NewProjectCreated and CurrentProjectConnectionChanged.
    /// </summary>
    public class WCCurrentProjectChangedEventArgs : EventArgs
    {
        public WCCurrentProjectChangedEventArgs( EntitySpaces.Interfaces.esConnectionElement conn )
        {
            this.ProjectConnection = conn;
        }

        private EntitySpaces.Interfaces.esConnectionElement ProjectConnection { set; get; }
    }
    /// <summary>
    /// Carries the same drawing name that IWorkspace.OnActiveDrawingChanged takes as its only
    /// parameter.
    /// </summary>
    public class WCActiveDrawingChangedEventArgs : EventArgs
    {
        public WCActiveDrawingChangedEventArgs( string drawingName )
        {
            this.DrawingName = drawingName;
        }

        public string DrawingName { get; set; }
    }
    /// <summary>
    /// Holds the locator file from before and after a project change, and IWorkspace raises
    /// ProjectOpened and ProjectClosed with this type. The constructor stores both arguments as
    /// given, with no null check.
    /// </summary>
    public class WCProjectChangingEventArgs : EventArgs
    {
        public WCProjectChangingEventArgs( AldaVio.ProjectFileFunctions.ProjectLocatorFile oldPLF, AldaVio.ProjectFileFunctions.ProjectLocatorFile NewPLF )
        {
            OldProjectLocatorFile = oldPLF;
            NewProjectLocatorFile = NewPLF;
        }
        public AldaVio.ProjectFileFunctions.ProjectLocatorFile OldProjectLocatorFile { get; set; }
        public AldaVio.ProjectFileFunctions.ProjectLocatorFile NewProjectLocatorFile { get; set; }
    }
    /// <summary>
    /// The root node and workspace are public fields set by the constructor. TreeListNode is a
    /// reference type, so a handler works on the live node, not a copy.
    /// </summary>
    public class QueryProjectExplorerNodes : EventArgs
    {
        public DevExpress.XtraTreeList.Nodes.TreeListNode rootNode;
        public AldaVio.Workspace workSpace;
        public QueryProjectExplorerNodes( DevExpress.XtraTreeList.Nodes.TreeListNode rootnode, AldaVio.Workspace ws )
        {
            rootNode = rootnode;
            workSpace = ws;
        }
    }
    /// <summary>
    /// The constructor takes the workspace first and the new cable second. Both are stored in
    /// public, writable fields.
    /// </summary>
    public class CableAddedEventArgs : EventArgs
    {
        public Cables AddedCable;
        public AldaVio.Workspace workSpace;
        public CableAddedEventArgs( AldaVio.Workspace ws, Cables addedCAble )
        {
            AddedCable = addedCAble;
            workSpace = ws;
        }
    }
    public class SysNameAddedEventArgs : EventArgs
    {
        public Systems AddedSystem;
        public AldaVio.Workspace workSpace;
        public SysNameAddedEventArgs( AldaVio.Workspace ws, Systems addedSytem )
        {
            AddedSystem = addedSytem;
            workSpace = ws;
        }
    }
    /// <summary>
    /// General-purpose args carrying a string Key and either a string Value or an object Tag, plus
    /// a cancel pair. Cancelable tells handlers whether setting Cancel has any meaning. Cancel
    /// starts false in every constructor.
    /// </summary>
    public class WCGenericEventArgs : EventArgs
    {
        /// <summary>
        /// Key of the progress/status messages a long job sends while it runs.
        /// </summary>
        public const string DELEGATEGENERICMID = "DELEGATEGENERICMID";
        private string key;
        private string value;
        private bool cancelable;
        private bool cancel;
        private object tag;
        /// <summary>
        /// Key and Value start as empty strings, Tag stays null and the event is not cancelable.
        /// </summary>
        public WCGenericEventArgs() 
        {
            key = "";
            value = "";
            Cancelable = false;
            Cancel = false;
        }

        public WCGenericEventArgs( string key, string value )
        {
            this.key = key;
            this.value = value;
            Cancelable = false;
            Cancel = false;
        }
        public WCGenericEventArgs(string key, string value, bool isCancelable)
        {
            this.key = key;
            this.value = value;
            this.Cancelable = isCancelable;
            this.Cancel = false;
        }
        /// <summary>
        /// Overload resolution decides which constructor runs. A call such as new
        /// WCGenericEventArgs("k", "text", true) binds to the string overload above, so this one
        /// runs only when the second argument's static type is not string. Here Value is left null,
        /// unlike in the other constructors.
        /// </summary>
        public WCGenericEventArgs(string key, object tag, bool isCancelable)
        {
            this.key = key;
            this.Tag = tag;
            this.Cancelable = isCancelable;
            this.Cancel = false;
        }
        public String Key
        {
            get
            {
                return key;
            }
            set {
                key = value;
            }
        }

        public String Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public bool Cancelable
        {
            get
            {
                return cancelable;
            }

            set
            {
                cancelable = value;
            }
        }

        public bool Cancel
        {
            get
            {
                return cancel;
            }

            set
            {
                cancel = value;
            }
        }

        public object Tag
        {
            get
            {
                return tag;
            }

            set
            {
                tag = value;
            }
        }
    }
    /// <summary>
    /// The parameterless constructor leaves WorkSpace and CommandInfo null and Consumed false. All
    /// three stay writable for handlers.
    /// </summary>
    public class WCProjectExplorerNodeClickEventArgs:EventArgs
    {
        private AldaVio.Workspace workSpace;
        private CommandInfo commandInfo;
        private bool consumed;
        public WCProjectExplorerNodeClickEventArgs( ) { }

        public WCProjectExplorerNodeClickEventArgs(AldaVio.Workspace ws, CommandInfo ci, bool consume)
        {
            workSpace = ws;
            commandInfo = ci;
            consumed = consume;
        }

        public CommandInfo CommandInfo
        {
            set { commandInfo = value; }
            get { return commandInfo; }
        }

        public bool Consumed
        {
            set { consumed = value; }
            get { return consumed; }
        }

        public AldaVio.Workspace WorkSpace
        {
            get { return workSpace; }
            set { workSpace = value; }
        }

    }
    /// <summary>
    /// Carries either a cable or a system, with Mode recording which. Every constructor creates
    /// ListOfErrorCables empty, so handlers can add to it without a null check.
    /// </summary>
    public class QueryNextNumberEventArgs : EventArgs
    {
        /// <summary>
        /// Mode is not assigned here, so it takes the enum default Cable, the first member.
        /// AddedCable and AddedSystem stay null.
        /// </summary>
        public QueryNextNumberEventArgs()
        {
            ListOfErrorCables = new List<CableNoInfo>();
            Action = QueryNextNumberEventArgs.NextNumberAction.Default;
            Handled = false;
        }

        public QueryNextNumberEventArgs(Cables addedCAble)
        {
            AddedCable = addedCAble;
            ListOfErrorCables = new List<CableNoInfo>();
            AddedSystem = null;
            Handled = false;
            Mode = NextNumberModes.Cable;
            Action = NextNumberAction.Default;
        }

        /// <summary>
        /// After either typed constructor, exactly one of AddedCable and AddedSystem is set,
        /// provided the argument itself is non-null.
        /// </summary>
        public QueryNextNumberEventArgs(Systems addedSystem)
        {
            AddedCable = null;
            AddedSystem = addedSystem;
            ListOfErrorCables = new List<CableNoInfo>();
            Mode = NextNumberModes.System;
            Handled = false;
            Action = NextNumberAction.Default;
        }
        public Cables AddedCable { get; set; }

        public Systems AddedSystem { get; set; }
        public List<CableNoInfo> ListOfErrorCables { get; set; }
        /// <summary>
        /// No constructor sets this, so it holds the enum's zero value until a handler assigns it.
        /// </summary>
        public Enums.CableErrors CableError { get; set; }
        public NextNumberModes Mode { get; set; }
        public bool Handled { get; set; }
        public NextNumberAction Action { get; set; }
        /// <summary>
        /// Also never set by a constructor, so it starts false.
        /// </summary>
        public bool Validated { get; set; }

        public enum NextNumberModes
        {
            Cable,
            System
        }
        public enum NextNumberAction
        {
            Default,
            UserPressed,
            Validating
        }
    }

    /// <summary>
    /// Carries the source and destination port descriptions. Handled starts false in both
    /// constructors.
    /// </summary>
    public class AfterUserAddedCableEventArgs : EventArgs
    {
        public AfterUserAddedCableEventArgs()
        {
            Handled = false;
        }
        public AfterUserAddedCableEventArgs(PortDescriptionInfo srcPortInfo, PortDescriptionInfo dstPortInfo)
        {
            SrcPortInfo = srcPortInfo;
            DstPortInfo = dstPortInfo;
            Handled = false;
        }
        public bool Handled { get; set; }
        public PortDescriptionInfo SrcPortInfo { get; set; }
        public PortDescriptionInfo DstPortInfo { get; set; }
    }

    /// <summary>
    /// Pairs a data member name with an EntitySpaces collection. The parameterless constructor
    /// leaves both null, and since the properties are writable, a handler can assign them on the
    /// shared instance.
    /// </summary>
    public class QueryReportDataSourceEventArgs : EventArgs
    {
        public QueryReportDataSourceEventArgs()
        {
            Handled = false;
        }

        public QueryReportDataSourceEventArgs( string dataMember, EntitySpaces.Core.esEntityCollection collection )
        {
            DataMember = dataMember;
            Collection = collection;
            Handled = false;
        }

        public EntitySpaces.Core.esEntityCollection Collection { get; set; }
        public bool Handled { get; set; }
        public string DataMember { get; set; }
        
    }
}
