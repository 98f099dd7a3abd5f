/*
 * S7 TCP client connection settings: port 102, local TSAP zero and remote TSAP 0x03 0x00 by
 * default. A copy method takes settings from another connection.
 */
namespace PriveLix
{
    public class S7TcpConnection : ClientConnection
    {
        public byte[] LocalTSAP = new byte[2];
        public byte[] RemoteTSAP = new byte[] { 0x03, 0x00 };
        public S7TcpConnection()
        {
            Port = 102;
        }
        /// <summary>
        /// Copies values into this object's own IP and TSAP arrays instead of sharing the source's
        /// arrays; Items is left untouched.
        /// </summary>
        public void CopyFrom(S7TcpConnection src)
        {
            IP[0] = src.IP[0];
            IP[1] = src.IP[1];
            IP[2] = src.IP[2];
            IP[3] = src.IP[3];
            Port = src.Port;
            Timeout = src.Timeout;
            LocalTSAP[0] = src.LocalTSAP[0];
            LocalTSAP[1] = src.LocalTSAP[1];
            RemoteTSAP[0] = src.RemoteTSAP[0];
            RemoteTSAP[1] = src.RemoteTSAP[1];
            Interval = src.Interval;
            NetSel = src.NetSel;
        }
    }
}
