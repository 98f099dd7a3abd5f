/*
 * Holds one register block: a code, an update counter, a count of valid 16-bit words and their
 * buffer. Copy copies the buffer's contents and reallocates it only when the lengths differ,
 * leaving listviewitem alone. ToDataString joins the first reglen words as four-digit hex, so 0x1A
 * becomes "001A".
 */
using System;

namespace PriveLix
{
    public class HaitianReg
    {
        public uint code;
        public short reglen;
        public ushort[] regsdata;
        public uint updatecount;
        public object listviewitem;
        public void Copy(HaitianReg src)
        {
            this.code = src.code;
            this.reglen = src.reglen;
            this.updatecount = src.updatecount;
            if (this.regsdata == null || this.regsdata.Length != src.regsdata.Length)
            {
                this.regsdata = new ushort[src.regsdata.Length];
            }
            Array.Copy(src.regsdata, this.regsdata, src.regsdata.Length);
        }
        public string ToDataString()
        {
            string str = "";
            for (int i = 0; i < this.reglen; i++)
                str = str + this.regsdata[i].ToString("X4");
            return str;
        }
    }
}
