// Stand-in for the Gurux.DLMS.Enums enumerations, with only the members the program names.
using System;

namespace Gurux.DLMS.Enums
{
    public enum Standard { DLMS = 0 }

    /// <summary>Bit 6 of the invoke-id-and-priority byte.</summary>
    public enum ServiceClass { Unconfirmed = 0, Confirmed = 1 }

    /// <summary>Bit 7 of the invoke-id-and-priority byte.</summary>
    public enum Priority { Normal = 0, High = 1 }

    public enum InterfaceType { HDLC = 0 }

    public enum Authentication { None = 0, Low = 1 }

    /// <summary>
    /// The 24-bit conformance block read as a big-endian number, so DLMS bit n is 1 &lt;&lt; (23 - n).
    /// </summary>
    [Flags]
    public enum Conformance
    {
        None = 0,
        BlockTransferWithGetOrRead = 1 << (23 - 11),
        BlockTransferWithSetOrWrite = 1 << (23 - 12),
        BlockTransferWithAction = 1 << (23 - 13),
        Get = 1 << (23 - 19),
        Set = 1 << (23 - 20),
        SelectiveAccess = 1 << (23 - 21),
        Action = 1 << (23 - 23)
    }

    /// <summary>The DLMS data type tags.</summary>
    public enum DataType { None = 0, UInt8 = 17 }

    /// <summary>The DLMS interface class ids.</summary>
    public enum ObjectType { None = 0, Data = 1 }

    public enum ErrorCode { Ok = 0 }

    public enum RequestTypes { None = 0 }
}
