// Stand-in for the Gurux.DLMS data holders GXByteBuffer, GXReplyData, GXDLMSSettings and
// GXDLMSLimits.
using Gurux.DLMS.Enums;

namespace Gurux.DLMS
{
    public class GXByteBuffer
    {
        public byte[] Data { get; set; } = new byte[0];

        public void Clear()
        {
            Data = new byte[0];
        }
    }

    public class GXReplyData
    {
        /// <summary>The information field of the last frame, without the LLC header.</summary>
        public GXByteBuffer Data { get; } = new GXByteBuffer();

        /// <summary>0 when the reply is good.</summary>
        public short Error { get; set; }

        /// <summary>Always None: block transfer is not supported.</summary>
        public RequestTypes MoreData { get; set; }

        public bool IsMoreData => MoreData != RequestTypes.None;

        public bool IsStreaming()
        {
            return false;
        }

        public void Clear()
        {
            Data.Clear();
            Error = 0;
            MoreData = RequestTypes.None;
        }
    }

    public class GXDLMSSettings
    {
        public GXDLMSLimits Limits { get; } = new GXDLMSLimits();
    }

    /// <summary>The HDLC window sizes and information field lengths proposed in SNRM.</summary>
    public class GXDLMSLimits
    {
        public int WindowSizeRX { get; set; } = 1;
        public int WindowSizeTX { get; set; } = 1;
        public int MaxInfoRX { get; set; } = 128;
        public int MaxInfoTX { get; set; } = 128;
    }
}
