// Stand-in for VistaDB 3 (embedded database): the enumerations, values and the exception the callers use.
// The engine itself is in DDA.cs (on SQLite through Mono.Data.Sqlite), the ADO.NET classes in Provider.cs.
using System;

namespace VistaDB
{
    /// <summary>Open modes, in this order (DataBuilder indexes arrays by the value).</summary>
    public enum VistaDBDatabaseOpenMode
    {
        ExclusiveReadWrite,
        ExclusiveReadOnly,
        NonexclusiveReadWrite,
        NonexclusiveReadOnly,
        SharedReadOnly
    }

    public enum VistaDBType
    {
        Unknown, Char, NChar, VarChar, NVarChar, Text, NText, TinyInt, SmallInt, Int, BigInt, Real, Float,
        Decimal, Money, SmallMoney, Bit, DateTime, SmallDateTime, Image, VarBinary, UniqueIdentifier, Timestamp, Table
    }

    /// <summary>A column value of the current row.</summary>
    public interface IVistaDBValue
    {
        object Value { get; }
        bool IsNull { get; }
    }

    internal class VistaDBValue : IVistaDBValue
    {
        readonly object value;
        internal VistaDBValue(object value) { this.value = value is DBNull ? null : value; }
        public object Value { get { return value; } }
        public bool IsNull { get { return value == null; } }
        public override string ToString() { return value == null ? string.Empty : value.ToString(); }
    }
}

namespace VistaDB.Diagnostic
{
    /// <summary>
    /// Every engine failure. ErrorId 116: wrong or missing password; 50: the file has an older format
    /// (no side table yet) and must be packed; other SQLite failures carry SQLite's result code.
    /// </summary>
    public class VistaDBException : Exception
    {
        public const int WrongPassword = 116;
        public const int OldFormat = 50;
        readonly int errorId;

        public VistaDBException(int errorId, string message) : this(errorId, message, null) { }
        public VistaDBException(int errorId, string message, Exception inner) : base(message, inner) { this.errorId = errorId; }

        public int ErrorId { get { return errorId; } }
        public string ErrorText { get { return Message; } }

        /// <summary>True when this error or one it wraps has the given number.</summary>
        public bool Contains(long errorId)
        {
            for (Exception e = this; e != null; e = e.InnerException)
                if (e is VistaDBException && ((VistaDBException)e).errorId == errorId)
                    return true;
            return false;
        }
    }
}
