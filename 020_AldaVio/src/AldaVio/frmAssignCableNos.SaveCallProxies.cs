/*
 * Provides the form with static one-step helpers, each taking its targets typed as object, casting
 * them to a concrete type, then reading or writing one property or calling one method, and passing
 * any result back as object. They cover cable, sysname, drawing-link and conductor entity fields,
 * EntitySpaces collections and queries, DevExpress editor buttons and the error provider,
 * VectorDraw documents and figures, and a few string, regex and list calls. No helper holds state,
 * so any required order, such as editing entities before saving their collection, comes from the
 * caller. A wrong argument type fails with InvalidCastException at the helper, and a null target
 * throws NullReferenceException.
 */
namespace AldaVio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Geometry;
    using VectorDraw.Actions;
    using VectorDraw.Serialize;
    using AldaVio.Interfaces;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.ProjectFileFunctions;
    using EntitySpaces.Core;
    using AldaVio.Delegates;
    using AldaVio.GlobalDataAccess;

    public partial class frmAssignCableNos : XtraForm
    {
        /// <summary>
        /// The value c is cast with (string), so a null c stores null, while a boxed value of any
        /// other type throws InvalidCastException before the setter runs. Each setter below that
        /// casts c to string keeps this rule. NoInlining keeps every helper as its own frame in
        /// stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDstAlias(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).DSTAlias = (string)c;

        /// <summary>
        /// The property comes back boxed as object, so callers must cast it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNamedPath(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).NamedPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNamedPath(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).NamedPath = (string)c;

        /// <summary>
        /// Reads the same ProjectRevision field that SetProjectRevision below writes, so a read
        /// after that set on the same entity returns the value just stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectRevision(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).ProjectRevision;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProjectRevision(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).ProjectRevision = (string)c;

        /// <summary>
        /// Sheet is written here and read back through GetSheet further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheet(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).Sheet = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSrcLoc(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).SRCLoc = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSrcPin(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).SRCPin = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSrcSys(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).SRCSys = (string)c;

        /// <summary>
        /// User1 to User4 are separate string fields on the same cable entity. Each getter returns
        /// its own field and does not fall back to the others when empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser1(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).User1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser2(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).User2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser3(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).User3;

        /// <summary>
        /// User3 and User4 have setters here as well as getters, so they can be read, changed and
        /// written back through this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUser3(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).User3 = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser4(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).User4;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUser4(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).User4 = (string)c;

        /// <summary>
        /// Casts to the EntitySpaces base esEntity rather than esCables, so any entity type can be
        /// passed in, not only cables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndEntityEdit(object b) => ((EntitySpaces.Core.esEntity)b).EndEdit();

        /// <summary>
        /// The style arrives already typed as TextEditStyles, so only the repository item b is
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object b, DevExpress.XtraEditors.Controls.TextEditStyles c) => ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).TextEditStyle = c;

        /// <summary>
        /// Together with GetEditorButton and SetButtonEnabled this forms a chain: repository item,
        /// then its Buttons collection, then one button by index, then its Enabled flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtons(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).Buttons;

        /// <summary>
        /// The index c goes to the collection indexer unchanged, so an index outside the collection
        /// fails there and not in this helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButton(object b, int c) => ((DevExpress.XtraEditors.Controls.EditorButtonCollection)b)[c];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonEnabled(object b, bool c) => ((DevExpress.XtraEditors.Controls.EditorButton)b).Enabled = c;

        /// <summary>
        /// Searches the concrete CablesCollection by the cable number string c. The result is
        /// returned as object, whatever FindByCableNumber yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindCableByNumber(object b, object c) => ((AldaVio.ProjectFile.DAL.CablesCollection)b).FindByCableNumber((string)c);

        /// <summary>
        /// Casts to the base esCablesCollection, so a derived CablesCollection can also be passed
        /// in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableAt(object b, int c) => ((AldaVio.ProjectFile.DAL.esCablesCollection)b)[c];

        /// <summary>
        /// Works on any WinForms Control, DevExpress editors included, because it casts to the
        /// Control base. GetLightGray at the end of the class supplies one colour for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object b, System.Drawing.Color c) => ((System.Windows.Forms.Control)b).BackColor = c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatField(object b) => ((AldaVio.ProjectFile.DAL.esCableNoFormatDetail)b).Field;

        /// <summary>
        /// string.ToLower with no arguments uses the current culture, so results can differ by
        /// machine locale. In a Turkish culture, for example, "I" does not become "i".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object b) => ((string)b).ToLower();

        /// <summary>
        /// ToUpper also uses the current culture. A null b throws NullReferenceException and does
        /// not return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object b) => ((string)b).ToUpper();

        /// <summary>
        /// GetGroupNames includes "0" for the whole match ahead of any named groups. For the
        /// pattern (?&lt;num&gt;\d+) it returns "0" and "num".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegexGroupNames(object b) => ((System.Text.RegularExpressions.Regex)b).GetGroupNames();

        /// <summary>
        /// The action enum is passed typed, so only the event args b is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNextNumberAction(object b, AldaVio.Delegates.QueryNextNumberEventArgs.NextNumberAction c) => ((AldaVio.Delegates.QueryNextNumberEventArgs)b).Action = c;

        /// <summary>
        /// SetValidated and IsValidated write and read the same Validated flag, so on one args
        /// object IsValidated returns whatever was last set through SetValidated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValidated(object b, bool c) => ((AldaVio.Delegates.QueryNextNumberEventArgs)b).Validated = c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidated(object b) => ((AldaVio.Delegates.QueryNextNumberEventArgs)b).Validated;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object b) => ((System.Windows.Forms.Control)b).Hide();

        /// <summary>
        /// BindingSource.EndEdit applies the pending edit of the current item to the underlying
        /// data source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndBindingEdit(object b) => ((System.Windows.Forms.BindingSource)b).EndEdit();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCableMask(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).CableMask = (string)c;

        /// <summary>
        /// The index c goes straight to the esProjectInfoCollection indexer, and
        /// GetCurrentProjectRevision then reads from the entity this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectInfoAt(object b, int c) => ((AldaVio.ProjectFile.DAL.esProjectInfoCollection)b)[c];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProjectRevision(object b) => ((AldaVio.ProjectFile.DAL.esProjectInfo)b).CurrentProjectRevision;

        /// <summary>
        /// Returns the control's Text as object. For an empty editor this is an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object b) => ((System.Windows.Forms.Control)b).Text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSignalType(object b, object c) => ((AldaVio.ProjectFile.DAL.esCables)b).SignalType = (string)c;

        /// <summary>
        /// c must be the concrete Cables type, not the base esCables, for the cast before
        /// AttachEntity to succeed. The attached result is returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AttachCable(object b, object c) => ((AldaVio.ProjectFile.DAL.esCablesCollection)b).AttachEntity((AldaVio.ProjectFile.DAL.Cables)c);

        /// <summary>
        /// Save is called on the EntitySpaces base collection, so any entity collection can be
        /// committed here, including one prepared by MarkAllDeleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveCollection(object b) => ((EntitySpaces.Core.esEntityCollection)b).Save();

        /// <summary>
        /// Forwards seven arguments to UpdateCableTextAt in the same order. The drawing objects and
        /// the text m are cast, and the integers srcindex and destIndex pass through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateCableText(object b, object c, object e, object f, object m, int srcindex, int destIndex) => ((DrawCableFunctions)b).UpdateCableTextAt((VectorDraw.Professional.vdObjects.vdDocument)c, (VectorDraw.Professional.vdFigures.vdPolyline)e, (DrawCableInfo)f, (string)m, srcindex, destIndex);

        /// <summary>
        /// GetActiveDrawing and SetActiveDrawing read and write the same Workspace property. The
        /// setter casts its value to vdDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDrawing(object b) => ((Workspace)b).ActiveDrawing;

        /// <summary>
        /// Same argument shape and order as UpdateCableText, but it calls UpdateAuxCableTextAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateAuxCableText(object b, object c, object e, object f, object m, int srcindex, int destIndex) => ((DrawCableFunctions)b).UpdateAuxCableTextAt((VectorDraw.Professional.vdObjects.vdDocument)c, (VectorDraw.Professional.vdFigures.vdPolyline)e, (DrawCableInfo)f, (string)m, srcindex, destIndex);

        /// <summary>
        /// The order here differs from the two text updaters: figure, cable info, then document,
        /// then the layer enum. In UpdateCableText the document comes first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SignalizeFigure(object b, object c, object e, object f, SignalLayers onWhichLayer) => ((DrawCableFunctions)b).SignalizeItem((VectorDraw.Professional.vdPrimaries.vdFigure)c, (DrawCableInfo)e, (VectorDraw.Professional.vdObjects.vdDocument)f, onWhichLayer);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActionControl(object b) => ((VectorDraw.Professional.vdObjects.vdDocument)b).ActionControl;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingsItem(object b) => ((frmDraw)b).DrawingsItem;

        /// <summary>
        /// Vertexes.Count comes back as a plain int, with no boxing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetVertexCount(object b) => ((VectorDraw.Geometry.Vertexes)b).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveDrawing(object b, object c) => ((Workspace)b).ActiveDrawing = (VectorDraw.Professional.vdObjects.vdDocument)c;

        /// <summary>
        /// GetUnassignedCablesQuery yields the query, and GetFkDrawingColumn and GetHandleColumn
        /// then read its FKDrawing and Handle columns. So the query must be fetched first and
        /// passed in as b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnassignedCablesQuery(object b) => ((AldaVio.ProjectFile.DAL.UnassignedCablesCollection)b).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFkDrawingColumn(object b) => ((AldaVio.ProjectFile.DAL.esUnassignedCablesQuery)b).FKDrawing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandleColumn(object b) => ((AldaVio.ProjectFile.DAL.esUnassignedCablesQuery)b).Handle;

        /// <summary>
        /// Casts to the VectorDraw base vdObject, so any drawing object's Handle can be read.
        /// HandleToString then turns that handle into its string form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFigureHandle(object b) => ((VectorDraw.Professional.vdObjects.vdObject)b).Handle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object HandleToString(object b) => ((VectorDraw.Professional.vdObjects.vdHandle)b).ToStringValue();

        /// <summary>
        /// MarkAllAsDeleted only marks the entities in the collection. Committing that change is a
        /// separate Save, as in SaveCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkAllDeleted(object b) => ((EntitySpaces.Core.esEntityCollection)b).MarkAllAsDeleted();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataAccess(object b) => ((Workspace)b).DataAccess;

        /// <summary>
        /// QueryReset acts on the collection, while the Sysname column is taken from its Query
        /// object through GetSystemsQuery and GetSysnameColumn. Resetting first keeps earlier query
        /// settings out of the next query built on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSystemsQuery(object b) => ((AldaVio.ProjectFile.DAL.SystemsCollection)b).QueryReset();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemsQuery(object b) => ((AldaVio.ProjectFile.DAL.SystemsCollection)b).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSysnameColumn(object b) => ((AldaVio.ProjectFile.DAL.esSystemsQuery)b).Sysname;

        /// <summary>
        /// Reads Sysname from a loaded esSystems entity, not the query column of the same name
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSysname(object b) => ((AldaVio.ProjectFile.DAL.esSystems)b).Sysname;

        /// <summary>
        /// Writes to standard output. A null string b writes an empty line rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteConsoleLine(object b)
        {
            Console.WriteLine((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemAt(object b, int c) => ((AldaVio.ProjectFile.DAL.esSystemsCollection)b)[c];

        /// <summary>
        /// Requires the concrete Cables type, since the related collection property is read from it
        /// rather than from esCables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableSysnames(object b) => ((AldaVio.ProjectFile.DAL.Cables)b).SysnamesCablesSysnamesCollectionByCableID;

        /// <summary>
        /// The following setters fill one esSysnamesCablesSysnames row field by field. Each casts c
        /// with (string), as in SetDstAlias.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameDestPin(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).DestPin = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameDestSys(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).DestSys = (string)c;

        /// <summary>
        /// Reads the same Sheet field that SetSheet writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheet(object b) => ((AldaVio.ProjectFile.DAL.esCables)b).Sheet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameDrawingName(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).DrawingName = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameFigureHandle(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).FigureHandle = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameSrcPin(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).SrcPin = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameSrcSys(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).SrcSys = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysnameCableNumber(object b, object c) => ((AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).CableNumber = (string)c;

        /// <summary>
        /// Returns the collection the entity belongs to, typed only as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityCollection(object b) => ((EntitySpaces.Core.esEntity)b).Collection;

        /// <summary>
        /// These setters write CableNo and the source and destination pin and system fields of an
        /// esCablesDrawingsCables row. Each value is cast to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingCableNo(object b, object c) => ((AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).CableNo = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingDestPin(object b, object c) => ((AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).DestPin = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingDestSys(object b, object c) => ((AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).DestSys = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingSrcPin(object b, object c) => ((AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).SrcPin = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingSrcSys(object b, object c) => ((AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).SrcSys = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConductorsQuery(object b) => ((AldaVio.ProjectFile.DAL.CableConductorsCollection)b).Query;

        /// <summary>
        /// AddNew creates a conductor entity in the CableConductorsCollection and returns it. The
        /// SetConductor... helpers below then take that returned entity as b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewConductor(object b) => ((AldaVio.ProjectFile.DAL.CableConductorsCollection)b).AddNew();

        /// <summary>
        /// The GetProfile... readers take an esPinOutProfiles entity, and the SetConductor...
        /// writers take an esCableConductors entity. A value moves from profile to conductor by
        /// passing one reader's result as the matching writer's c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileCableManu(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).CableManu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorCableManu(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).CableManu = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileColorCode(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).ColorCode;

        /// <summary>
        /// ColorCode read from a profile can be passed straight in here. A non-string field value
        /// would fail the string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorColorCode(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).ColorCode = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorName(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).Conductor = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileConn1(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Conn1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileConn1JumperedTo(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Conn1JumperedTo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileConn2(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Conn2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileConn2JumperedTo(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Conn2JumperedTo;

        /// <summary>
        /// Writes the conductor's CurrentProjectRevision, not a field named ProjectRevision as on
        /// cables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorRevision(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).CurrentProjectRevision = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileFunction1(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Function1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorFunction1(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).Function1 = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileFunction2(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Function2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorFunction2(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).Function2 = (string)c;

        /// <summary>
        /// Gauge and the Conn... readers return the profile fields as object, so callers must cast
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileGauge(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Gauge;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfileNotes(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Notes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorNotes(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).Notes = (string)c;

        /// <summary>
        /// PairColorCode and PairNumber are set from whatever string the caller passes in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorPairColorCode(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).PairColorCode = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorPairNumber(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).PairNumber = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfilePin1(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Pin1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorPin1(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).Pin1 = (string)c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProfilePin2(object b) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)b).Pin2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConductorPin2(object b, object c) => ((AldaVio.ProjectFile.DAL.esCableConductors)b).Pin2 = (string)c;

        /// <summary>
        /// Calls OnAfterCableAssigned on the workspace with c cast to CableAddedEventArgs, so c
        /// must be that exact args type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseAfterCableAssigned(object b, object c) => ((Workspace)b).OnAfterCableAssigned((AldaVio.Delegates.CableAddedEventArgs)c);

        /// <summary>
        /// On a form shown modally, setting DialogResult to anything other than None closes it.
        /// CloseForm below calls Close directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object b, System.Windows.Forms.DialogResult c) => ((System.Windows.Forms.Form)b).DialogResult = c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object b) => ((System.Windows.Forms.Form)b).Close();

        /// <summary>
        /// GetPressedButton takes the button from the event args, and GetButtonKind reads its
        /// ButtonPredefines kind, so a caller can tell which predefined button was pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPressedButton(object b) => ((DevExpress.XtraEditors.Controls.ButtonPressedEventArgs)b).Button;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DevExpress.XtraEditors.Controls.ButtonPredefines GetButtonKind(object b) => ((DevExpress.XtraEditors.Controls.EditorButton)b).Kind;

        /// <summary>
        /// Trim removes leading and trailing white space, so "  A1 " becomes "A1". Passed to
        /// GetTextLength, that gives 2. A null string throws in both helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object b) => ((string)b).Trim();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object b) => ((string)b).Length;

        /// <summary>
        /// The two SetError helpers differ only in whether an ErrorType is passed. Both cast c to
        /// Control and e to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetErrorWithType(object b, object c, object e, DevExpress.XtraEditors.DXErrorProvider.ErrorType f) => ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)b).SetError((System.Windows.Forms.Control)c, (string)e, f);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlError(object b, object c, object e) => ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)b).SetError((System.Windows.Forms.Control)c, (string)e);

        /// <summary>
        /// Reads the mask editor's EditMask pattern string. MatchRegex can then use it as its
        /// pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditMask(object b) => ((DevExpress.XtraEditors.Mask.MaskProperties)b).EditMask;

        /// <summary>
        /// The argument order is input then pattern: b is the text tested and c is the regex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MatchRegex(object b, object c)
        {
            // Regex.Match returns a Match object even when nothing matches, so callers check
            // Success rather than null.
            return System.Text.RegularExpressions.Regex.Match((string)b, (string)c);
        }

        /// <summary>
        /// Returns the Count of a List of ProjectLocatorConnectionElement as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetConnectionElementCount(object b) => ((System.Collections.Generic.List<AldaVio.ProjectFileFunctions.ProjectLocatorConnectionElement>)b).Count;

        /// <summary>
        /// ClearStrings and GetStringCount act on the same List of string, so a count taken after a
        /// clear returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearStrings(object b) => ((System.Collections.Generic.List<string>)b).Clear();

        /// <summary>
        /// ProjectName and Description are read from a ProjectLocatorFile and returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocatorProjectName(object b) => ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)b).ProjectName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocatorDescription(object b) => ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)b).Description;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringCount(object b) => ((System.Collections.Generic.List<string>)b).Count;

        /// <summary>
        /// StringBuilder.AppendLine returns the same builder, so the result can be fed back in as b
        /// for the next line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendTextLine(object b, object c) => ((System.Text.StringBuilder)b).AppendLine((string)c);

        /// <summary>
        /// GetEntityEs reads the entity's es member, while GetEntityConnection casts to the IEntity
        /// interface to read Connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityEs(object b) => ((EntitySpaces.Core.esEntity)b).es;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityConnection(object b) => ((EntitySpaces.Core.IEntity)b).Connection;

        /// <summary>
        /// Reads the workspace data access object's global manufacturers collection.
        /// ResetManufacturersQuery then resets that collection's query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGlobalManufacturers(object b) => ((DataAccess)b).GlobalManufacturersCollection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetManufacturersQuery(object b) => ((AldaVio.GlobalDataAccess.ManufacturersCollection)b).QueryReset();

        /// <summary>
        /// Takes no arguments and does no cast. It only returns Color.LightGray for use with
        /// SetBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLightGray()
        {
            return System.Drawing.Color.LightGray;
        }
    }
}
