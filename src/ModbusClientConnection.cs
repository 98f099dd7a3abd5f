/*
 * Modbus client connection settings, defaulting to port 502, plus a method that copies them from
 * another connection.
 */
namespace PriveLix
{
    public class ModbusClientConnection : ClientConnection
    {
        public ModbusClientConnection()
        {
            Port = 502;            
        }
        /// <summary>
        /// Copies into this object's own IP array element by element; Items is left untouched.
        /// </summary>
        public void CopyFrom(ModbusClientConnection src)
        {
            IP[0] = src.IP[0];
            IP[1] = src.IP[1];
            IP[2] = src.IP[2];
            IP[3] = src.IP[3];
            Port = src.Port;
            Timeout = src.Timeout;
            Interval = src.Interval;
            NetSel = src.NetSel;
        }
    }
}
