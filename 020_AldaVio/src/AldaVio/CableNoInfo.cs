/*
 * Holds one cable's record: its cable number, the source and destination system and port it links,
 * an availability status and a cable error status. Each constructor fills the number and endpoints
 * but sets only one of the two statuses, leaving the other at its enum default until a setter
 * changes it. Equality and hashing both rest on the cable number alone, compared in lower case, so
 * records numbered "C-1" and "c-1" match in collections whatever their endpoints or statuses.
 */
using System;
using AldaVio.Enums;
using System.Runtime.CompilerServices;

namespace AldaVio
{
    /// <summary>
    /// Represents a System Cable object.
    /// </summary>
    public class CableNoInfo
    {
        private string _CableNo;

        private string _SrcSys;

        private string _SrcPort;

        private string _DstSys;

        private string _DstPort;

        private AvailableStatus _Status;

        /// <summary>
        /// Public key field that neither constructor sets, so code creating a record must assign
        /// it. It plays no part in Equals or GetHashCode.
        /// </summary>
        public Guid pk;

        private CableErrors _CableErrorStatus;

        /// <summary>
        /// Builds a cable that has an availability status; CableErrorStatus keeps its enum default.
        /// Note the parameter order: dstSys comes before srcPort.
        /// </summary>
        public CableNoInfo(string cableNo, string srcSys, string dstSys, string srcPort, string dstPort, AvailableStatus status)
        {
            _CableNo = cableNo;
            _SrcSys = srcSys;
            _DstSys = dstSys;
            _SrcPort = srcPort;
            _DstPort = dstPort;
            _Status = status;
        }

        /// <summary>
        /// Builds a cable that carries an error status; Status keeps its enum default, so code
        /// reading Status cannot tell it was never set. It takes the same parameter order as the
        /// other constructor.
        /// </summary>
        public CableNoInfo(string cableNo, string srcSys, string dstSys, string srcPort, string dstPort, CableErrors errorStatus)
        {
            _CableNo = cableNo;
            _SrcSys = srcSys;
            _DstSys = dstSys;
            _SrcPort = srcPort;
            _DstPort = dstPort;
            _CableErrorStatus = errorStatus;
        }

        /// <summary>
        /// Changing CableNo changes the record's equality and hash code. A record stored in a hash
        /// set or used as a dictionary key must not be renumbered while it is stored there.
        /// </summary>
        public string CableNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CableNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _CableNo = value;
            }
        }

        public string SrcSys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _SrcSys;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SrcSys = value;
            }
        }

        public string SrcPort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _SrcPort;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SrcPort = value;
            }
        }

        public string DstSys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _DstSys;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DstSys = value;
            }
        }

        public string DstPort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _DstPort;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _DstPort = value;
            }
        }

        public AvailableStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Status = value;
            }
        }

        public CableErrors CableErrorStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _CableErrorStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _CableErrorStatus = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            CableNoInfo cableNoInfo = (CableNoInfo)obj;
            // Both numbers are lowered before the compare, so "AB12" equals "ab12"; endpoints and
            // statuses are never compared.
            if (cableNoInfo.CableNo.ToLower() == CableNo.ToLower())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hash code follows Equals: it rests on the cable number alone, ignoring case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return CableNo == null ? 0 : CableNo.ToLower().GetHashCode();
        }
    }
}
