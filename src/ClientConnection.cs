using System.Collections.Generic;

namespace PriveLix
{
    //客户端连接（S7TcpConnection、ModbusClientConnection的基类）
    public abstract class ClientConnection
    {
        public byte[] IP = new byte[4];
        public ushort Port;
        public byte Timeout;      //超时
        public ushort Interval;   //通讯间隔
        public byte NetSel;       //网口选择
        public int DebugOffset;   //诊断数据中的序号
        public List<ClientItem> Items = new List<ClientItem>();

        public string IPToString()
        {
            return string.Format("{0}.{1}.{2}.{3}:{4}", IP[0], IP[1], IP[2], IP[3], Port);
        }
    }
}
