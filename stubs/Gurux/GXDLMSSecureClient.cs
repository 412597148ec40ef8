// Stand-in for Gurux.DLMS.Secure.GXDLMSSecureClient: a DLMS client over HDLC with logical name
// referencing and no or Low authentication, without ciphering, segmentation or block transfer.
using System;
using System.Collections.Generic;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS.Secure
{
    /// <summary>
    /// Builds and checks HDLC frames for one DLMS session and keeps the HDLC sequence counters
    /// between calls. The order is SNRMRequest, ParseUAResponse, AARQRequest, ParseAAREResponse,
    /// then Write and DisconnectRequest. SNRMRequest resets both counters. AARQRequest and Write
    /// wrap their PDUs through InformationFrame and Frame, which add the addresses, the control
    /// byte and the CRCs. GetData passes each reply to ParseFrame, which keeps the control byte for
    /// ParseUAResponse and moves the receive counter that the next I-frame and ReceiverReady carry.
    /// </summary>
    public class GXDLMSSecureClient
    {
        private const byte Flag = 0x7E;
        private const byte UA = 0x73;
        private const short FrameError = -1;
        private const short ServiceError = -2;
        private int sendSequence;
        private int receiveSequence;
        private byte lastControl;

        public bool UseLogicalNameReferencing { get; set; }
        public Standard Standard { get; set; }
        public ServiceClass ServiceClass { get; set; }
        public Priority Priority { get; set; }
        public int ClientAddress { get; set; }
        public int ServerAddress { get; set; }
        public byte[] Password { get; set; } = new byte[0];
        public InterfaceType InterfaceType { get; set; }
        public GXDLMSSettings Settings { get; } = new GXDLMSSettings();
        public ushort MaxReceivePDUSize { get; set; } = 0xFFFF;
        public Conformance ProposedConformance { get; set; }
        public Authentication Authentication { get; set; }

        public bool IsAuthenticationRequired => Authentication > Authentication.Low;

        /// <summary>Packs the upper (logical) and lower (physical) HDLC addresses into one number.</summary>
        public static int GetServerAddress(int logicalAddress, int physicalAddress, int addressSize)
        {
            return addressSize == 4 ? logicalAddress << 14 | physicalAddress
                : addressSize == 2 ? logicalAddress << 7 | physicalAddress : logicalAddress;
        }

        /// <summary>SNRM frame proposing the HDLC limits; resets the sequence numbers.</summary>
        public byte[] SNRMRequest()
        {
            sendSequence = receiveSequence = 0;
            GXDLMSLimits limits = Settings.Limits;
            List<byte> info = new List<byte> { 0x81, 0x80, 0 };
            AddParameter(info, 5, limits.MaxInfoTX, limits.MaxInfoTX < 0x100 ? 1 : 2);
            AddParameter(info, 6, limits.MaxInfoRX, limits.MaxInfoRX < 0x100 ? 1 : 2);
            AddParameter(info, 7, limits.WindowSizeTX, 4);
            AddParameter(info, 8, limits.WindowSizeRX, 4);
            info[2] = (byte)(info.Count - 3);
            return Frame(0x93, info.ToArray());
        }

        public void ParseUAResponse(GXByteBuffer data)
        {
            if (lastControl != UA || (data.Data.Length != 0 && data.Data[0] != 0x81))
            {
                throw new Exception("The meter did not answer with UA.");
            }
        }

        public byte[][] AARQRequest()
        {
            // Gurux also builds the AARQ for short name referencing, but this stub always throws
            // when UseLogicalNameReferencing is false.
            if (!UseLogicalNameReferencing)
            {
                throw new NotSupportedException("Only logical name referencing is supported.");
            }
            // Application context name: logical name referencing, no ciphering.
            List<byte> aarq = new List<byte> { 0xA1, 0x09, 0x06, 0x07, 0x60, 0x85, 0x74, 0x05, 0x08, 0x01, 0x01 };
            if (Authentication == Authentication.Low)
            {
                // ACSE requirements (authentication), mechanism name Low, calling authentication value.
                aarq.AddRange(new byte[] { 0x8A, 0x02, 0x07, 0x80, 0x8B, 0x07, 0x60, 0x85, 0x74, 0x05, 0x08, 0x02, 0x01 });
                aarq.AddRange(new byte[] { 0xAC, (byte)(Password.Length + 2), 0x80, (byte)Password.Length });
                aarq.AddRange(Password);
            }
            // User information: xDLMS InitiateRequest, DLMS version 6.
            int conformance = (int)ProposedConformance;
            aarq.AddRange(new byte[] { 0xBE, 0x10, 0x04, 0x0E, 0x01, 0x00, 0x00, 0x00, 0x06, 0x5F, 0x1F, 0x04, 0x00,
                (byte)(conformance >> 16), (byte)(conformance >> 8), (byte)conformance,
                (byte)(MaxReceivePDUSize >> 8), (byte)MaxReceivePDUSize });
            aarq.InsertRange(0, new byte[] { 0x60, (byte)aarq.Count });
            return new byte[][] { InformationFrame(aarq) };
        }

        /// <summary>Accepts an AARE whose association result is accepted (0).</summary>
        public void ParseAAREResponse(GXByteBuffer data)
        {
            byte[] aare = data.Data;
            if (aare.Length < 2 || aare[0] != 0x61 || aare[1] + 2 > aare.Length)
            {
                throw new Exception("The meter did not answer with AARE.");
            }
            for (int pos = 2; pos + 1 < aare[1] + 2; pos += 2 + aare[pos + 1])
            {
                if (aare[pos] == 0xA2)
                {
                    if (aare[pos + 1] == 3 && aare[pos + 2] == 2 && aare[pos + 3] == 1 && aare[pos + 4] == 0)
                    {
                        return;
                    }
                    break;
                }
            }
            throw new Exception("The meter rejected the association.");
        }

        public byte[][] GetApplicationAssociationRequest()
        {
            // Gurux builds the high-level authentication reply here, but this stub always throws.
            // ParseApplicationAssociationResponse below does the same.
            throw new NotSupportedException("Only no or Low authentication is supported.");
        }

        public void ParseApplicationAssociationResponse(GXByteBuffer data)
        {
            throw new NotSupportedException("Only no or Low authentication is supported.");
        }

        public byte[] DisconnectRequest(bool force)
        {
            return Frame(0x53, null);
        }

        public byte[] ReceiverReady(RequestTypes type)
        {
            return Frame((byte)(receiveSequence << 5 | 0x11), null);
        }

        /// <summary>Set-Request-Normal of attribute index of the object with the OBIS code name.</summary>
        public byte[][] Write(object name, object value, DataType type, ObjectType objectType, int index)
        {
            string[] obis = ((string)name).Split('.');
            if (obis.Length != 6)
            {
                throw new ArgumentException("The logical name needs six numbers.");
            }
            // Gurux encodes a value of any DataType, but this stub refuses every type but UInt8
            // and writes the value as one byte.
            if (type != DataType.UInt8)
            {
                throw new NotSupportedException("Only UInt8 values are supported.");
            }
            byte invokeIdAndPriority = (byte)((Priority == Priority.High ? 0x80 : 0) | (ServiceClass == ServiceClass.Confirmed ? 0x40 : 0) | 1);
            List<byte> pdu = new List<byte> { 0xC1, 0x01, invokeIdAndPriority, (byte)((int)objectType >> 8), (byte)objectType };
            foreach (string it in obis)
            {
                pdu.Add(byte.Parse(it));
            }
            pdu.AddRange(new byte[] { (byte)index, 0x00, (byte)type, Convert.ToByte(value) });
            return new byte[][] { InformationFrame(pdu) };
        }

        /// <summary>
        /// Checks a received frame and puts its information field into reply.Data; a bad frame or a
        /// failed Set-Response sets reply.Error.
        /// </summary>
        public void GetData(byte[] frame, GXReplyData reply, GXReplyData notify)
        {
            reply.MoreData = RequestTypes.None;
            byte[] info = ParseFrame(frame);
            if (info == null)
            {
                reply.Error = FrameError;
                return;
            }
            reply.Data.Data = info;
            if (info.Length >= 4 && info[0] == 0xC5 && info[1] == 0x01 && info[3] != 0)
            {
                reply.Error = info[3];
            }
            else if (info.Length > 0 && (info[0] == 0xD8 || info[0] == 0x0E))
            {
                // Exception response or confirmed service error.
                reply.Error = ServiceError;
            }
        }

        /// <summary>Returns the information field without the LLC header, or null for a bad frame.</summary>
        private byte[] ParseFrame(byte[] frame)
        {
            lastControl = 0;
            if (frame == null || frame.Length < 9 || frame[0] != Flag || frame[frame.Length - 1] != Flag
                || (frame[1] & 0xF8) != 0xA0 || ((frame[1] & 7) << 8 | frame[2]) + 2 != frame.Length
                || Crc(frame, 1, frame.Length - 4) != (frame[frame.Length - 3] | frame[frame.Length - 2] << 8))
            {
                return null;
            }
            int pos = 3;
            if (DecodeAddress(frame, ref pos) != ClientAddress || DecodeAddress(frame, ref pos) != ServerAddress)
            {
                return null;
            }
            byte control = frame[pos++];
            int end = frame.Length - 3;
            byte[] info = new byte[0];
            if (pos < end)
            {
                if (end - pos < 2 || Crc(frame, 1, pos - 1) != (frame[pos] | frame[pos + 1] << 8))
                {
                    return null;
                }
                pos += 2;
                int llc = end - pos >= 3 && frame[pos] == 0xE6 && frame[pos + 1] == 0xE7 && frame[pos + 2] == 0 ? 3 : 0;
                info = new byte[end - pos - llc];
                Array.Copy(frame, pos + llc, info, 0, info.Length);
            }
            lastControl = control;
            if ((control & 1) == 0)
            {
                receiveSequence = (control >> 1) + 1 & 7;
            }
            return info;
        }

        /// <summary>I-frame with the LLC header, the sequence numbers and the poll bit.</summary>
        private byte[] InformationFrame(List<byte> pdu)
        {
            pdu.InsertRange(0, new byte[] { 0xE6, 0xE6, 0x00 });
            if (pdu.Count > Settings.Limits.MaxInfoTX)
            {
                throw new NotSupportedException("Segmented frames are not supported.");
            }
            byte control = (byte)(receiveSequence << 5 | 0x10 | sendSequence << 1);
            sendSequence = (sendSequence + 1) & 7;
            return Frame(control, pdu.ToArray());
        }

        /// <summary>HDLC frame type 3 from the client to the server; info may be null.</summary>
        private byte[] Frame(byte control, byte[] info)
        {
            List<byte> frame = new List<byte> { Flag, 0, 0 };
            frame.AddRange(EncodeAddress(ServerAddress));
            frame.AddRange(EncodeAddress(ClientAddress));
            frame.Add(control);
            int length = frame.Count + 1 + (info == null ? 0 : info.Length + 2);
            frame[1] = (byte)(0xA0 | length >> 8);
            frame[2] = (byte)length;
            if (info != null)
            {
                AddCrc(frame);
                frame.AddRange(info);
            }
            AddCrc(frame);
            frame.Add(Flag);
            return frame.ToArray();
        }

        private static void AddParameter(List<byte> info, byte id, int value, int size)
        {
            info.Add(id);
            info.Add((byte)size);
            for (int i = size - 1; i >= 0; i--)
            {
                info.Add((byte)(value >> 8 * i));
            }
        }

        /// <summary>7 bits per byte, most significant first, bit 0 set on the last byte.</summary>
        private static byte[] EncodeAddress(int value)
        {
            int size = value < 0x80 ? 1 : value < 0x4000 ? 2 : 4;
            byte[] bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                bytes[i] = (byte)((value >> 7 * (size - 1 - i) & 0x7F) << 1);
            }
            bytes[size - 1] |= 1;
            return bytes;
        }

        private static int DecodeAddress(byte[] frame, ref int pos)
        {
            int value = 0;
            for (int i = 0; i < 4 && pos < frame.Length - 3; i++)
            {
                byte b = frame[pos++];
                value = value << 7 | b >> 1;
                if ((b & 1) != 0)
                {
                    return value;
                }
            }
            return -1;
        }

        private static void AddCrc(List<byte> frame)
        {
            ushort crc = Crc(frame, 1, frame.Count - 1);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
        }

        /// <summary>CRC-16/X.25 of count bytes from offset.</summary>
        private static ushort Crc(IList<byte> data, int offset, int count)
        {
            int crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0x8408 : crc >> 1;
                }
            }
            return (ushort)~crc;
        }
    }
}
