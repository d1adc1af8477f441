/*
 * Holds one project's metadata as private fields, each read and written through a Get/Set method
 * pair, and is marked serializable. Both constructors first call
 * RuntimeProtection.Bootstrap.Initialize, then seed _status from StringProtection.StringTable,
 * then make the base-constructor call. The public constructor then stores the id and owner and
 * sets four text fields to empty strings. The two date fields are linked: SetCreatedDate writes
 * both of them, and SetModifiedDate only moves the modified date forward, using IsLater.
 */
using System;
using System.Runtime.CompilerServices;
namespace NorviLix.Model;
[Serializable]
internal partial class ProjectInfo
{
    private int _id;

    private int _index;

    private string _name;

    private string _description;

    private DateTime _createdDate;

    private DateTime _modifiedDate;

    private string _createdBy;

    private string _status;

    private string _comments;

    private int _ownerId;

    private int _sortOrder;

    private bool _isLocked;

    private string _notes;

    private string _reference;

    private string _location;

    private string _keywords;

    private int _revision;

    private int _pageCount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ProjectInfo()
    {
        RuntimeProtection.Bootstrap.Initialize();
        _status = StringProtection.StringTable.Get(736686);
        CallObjectConstructor(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ProjectInfo(int id, int ownerId)
    {
        // InitializeRuntime wraps the same Bootstrap call as the private constructor, so both
        // paths initialize before any field is set.
        InitializeRuntime();
        // The table key differs from the one the private constructor uses, so the two constructors
        // can start with different status text.
        _status = StringProtection.StringTable.Get(737038);
        CallObjectConstructor(this);
        SetId(id);
        SetOwnerId(ownerId);
        // Location, Reference, Notes and Keywords start as empty strings rather than null. Name,
        // Description, CreatedBy and Comments are not set here and stay null.
        SetLocation("");
        SetReference("");
        SetNotes("");
        SetKeywords("");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetId()
    {
        return _id;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetId(int value)
    {
        _id = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetIndex()
    {
        return _index;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetIndex(int value)
    {
        _index = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetName()
    {
        return _name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetName(string value)
    {
        _name = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetDescription()
    {
        return _description;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetDescription(string value)
    {
        _description = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public DateTime GetCreatedDate()
    {
        return _createdDate;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetCreatedDate(DateTime value)
    {
        // Setting the created date also overwrites the modified date, even with an earlier value.
        // This makes the two dates equal, and it is the only way to move the modified date
        // backwards.
        _modifiedDate = value;
        _createdDate = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public DateTime GetModifiedDate()
    {
        return _modifiedDate;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetModifiedDate(DateTime value)
    {
        // The modified date only advances. With _modifiedDate at 500 ticks, a value of 400 or 500
        // is ignored and 600 is stored. On a new object _modifiedDate is DateTime.MinValue, so the
        // first value above MinValue is accepted.
        if (IsLater(value, _modifiedDate))
        {
            _modifiedDate = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetCreatedBy()
    {
        return _createdBy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetCreatedBy(string value)
    {
        _createdBy = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetStatus()
    {
        return _status;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetStatus(string value)
    {
        // Replaces the constructor's table-derived status with no check, and null is accepted.
        _status = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetComments()
    {
        return _comments;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetComments(string value)
    {
        _comments = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetOwnerId()
    {
        return _ownerId;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetOwnerId(int value)
    {
        _ownerId = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetSortOrder()
    {
        return _sortOrder;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetSortOrder(int value)
    {
        _sortOrder = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public bool GetIsLocked()
    {
        return _isLocked;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetIsLocked(bool value)
    {
        // No setter in this class reads _isLocked, so a locked object can still be changed through
        // every Set method.
        _isLocked = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetNotes()
    {
        return _notes;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetNotes(string value)
    {
        _notes = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetReference()
    {
        return _reference;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetReference(string value)
    {
        _reference = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetLocation()
    {
        return _location;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetLocation(string value)
    {
        _location = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public string GetKeywords()
    {
        return _keywords;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetKeywords(string value)
    {
        _keywords = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetRevision()
    {
        return _revision;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetRevision(int value)
    {
        // The revision is not incremented by any other setter here; callers must maintain it
        // themselves.
        _revision = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public int GetPageCount()
    {
        return _pageCount;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public void SetPageCount(int value)
    {
        // No range check is made, so zero and negative counts are stored as given.
        _pageCount = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
        RuntimeProtection.Bootstrap.Initialize();
    }

    /// <summary>
    /// Proxy of the base (object) constructor call the constructors make after their field
    /// defaults; object's constructor does no work.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CallObjectConstructor(object b)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsLater(DateTime first, DateTime second)
    {
        // Uses a strict comparison, so equal values return false. DateTime comparison uses ticks
        // only and ignores Kind, so a local value and a UTC value with the same ticks count as
        // equal.
        return first > second;
    }
}
