/*
 * Shows one register block as a table in which each row is one 16-bit word, shown as a byte pair
 * and, starting at that word, as 2-, 4- and 8-byte values in a chosen byte order and number base.
 * SetRegDef hands the block over before the form loads. frmDetail_Load then builds one row per
 * word and paints once, and timer1 repaints whenever the block's updatecount moves. Each selection
 * handler stores its choice in a field and zeroes updatecount, which forces the next tick to
 * repaint. Values inside the range set by button1 are painted gold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriveLix
{
    public partial class frmDetail : Form
    {
        /// <summary>
        /// The block being displayed; its code, reglen, regsdata and updatecount are read directly
        /// from the caller's object, so changes made by the caller are seen here.
        /// </summary>
        private HaitianReg regDef;
        /// <summary>
        /// Snapshot of regsdata taken by timer1_Tick; while updates are off it stays frozen, so
        /// format changes still redraw the last captured values.
        /// </summary>
        private ushort[] regDefData;
        private UInt32[] regDefDataAddr;
        /// <summary>
        /// Selected index of OneByteJinzhi as used by UpdateList: 0 binary, 1 octal, 2 and 4
        /// decimal bytes, 3 hex word. The other *shijinzhi fields follow their combo box item
        /// order, where 5 is the float entry for the 4- and 8-byte columns; the *fmt fields are
        /// byte-order item indexes.
        /// </summary>
        byte onebyteshijinzhi = 3;
        byte twobytesfmt = 1;
        byte twobytesshijinzhi = 2;
        byte fourbytesfmt = 0;
        byte fourbytesshijinzhi = 5;
        byte eightbytesfmt = 0;
        byte eightbytesshijinzhi = 5;
        /// <summary>
        /// Inclusive highlight range; UpdateList tests every decimal, signed or float value against
        /// it.
        /// </summary>
        Double limit0 = 0;
        Double limit1 = 100;
        bool update_enable = true;
        /// <summary>
        /// Last regDef.updatecount that was handled; setting it to 0 makes the next tick see a
        /// change and repaint.
        /// </summary>
        UInt32 updatecount = 0;
        /// <summary>
        /// Row stride for the multi-byte columns: only rows whose index is a multiple of it get 2-,
        /// 4- and 8-byte values.
        /// </summary>
        byte getdata_coef = 1;
        public frmDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown; if regDef is still null when Load runs, the
        /// form closes itself.
        /// </summary>
        public void SetRegDef(HaitianReg reg)
        {
            regDef = reg;
        }
        /// <summary>
        /// Setting SelectedIndex here raises each combo box's SelectedIndexChanged handler, which
        /// copies the same defaults back into the fields; index 0 of cb_getdata_coef yields a
        /// stride of 1.
        /// </summary>
        private void frmDetail_Load(object sender, EventArgs e)
        {
            TwoBytesFmt.SelectedIndex = twobytesfmt;
            FourBytesFmt.SelectedIndex = fourbytesfmt;
            EightBytesFmt.SelectedIndex = eightbytesfmt;

            OneByteJinzhi.SelectedIndex = onebyteshijinzhi;
            TwoByteJinzhi.SelectedIndex = twobytesshijinzhi;
            FourByteJinzhi.SelectedIndex = fourbytesshijinzhi;
            EightByteJinzhi.SelectedIndex = eightbytesshijinzhi;
            cb_update_enable.Checked = update_enable;
            cb_getdata_coef.SelectedIndex = 0;
            if (regDef == null)
            {
                this.Close();
                return;
            }
            // Caption is the block's code as eight hex digits.
            this.Text = regDef.code.ToString("X8");
            timer1.Enabled = true;
            if (regDef.reglen > 0)
            {
                // Six entries give each row one cell per column, so UpdateList can address
                // SubItems[2] to [5]; only the 1-based row number and the 0-based word index are
                // filled here.
                String[] lst = new String[6];
                regDefDataAddr = new UInt32[regDef.reglen]; 
                for (int i=0;i<regDef.reglen;i++)
                {
                    lst[0] = (i + 1).ToString();
                    lst[1] =  (i ).ToString();
                    ListViewItem item = new ListViewItem(lst);
                    listView1.Items.Add(item);
                }
                // The first paint uses regsdata directly; later paints use the snapshot from
                // timer1_Tick.
                UpdateList(regDef.regsdata, regDef.reglen);
            }
        }
        /// <summary>
        /// Left-pads str with '0' until it is len characters long; a longer string is left
        /// unchanged, e.g. "101" with len 8 becomes "00000101".
        /// </summary>
        private void Fill0(ref String str,int len)
        {
            int kk = str.Length;
            for (int i=kk;i<len;i++)
            {
                str = "0" + str;
            }
        }
        /// <summary>
        /// Rewrites the four value cells of the first len rows, so data must hold at least len
        /// words and the list at least len rows. For each cell, vs and vsok carry the numeric
        /// value, when the chosen base has one, into the gold-highlight test, and vsok is cleared
        /// before the next cell.
        /// </summary>
        private void UpdateList(ushort[] data,int len)
        {
            for(int i=0;i<len;i++)
            {
           
                String s="";
                Double vs = 0;
                bool  vsok = false; 
                UInt16 x = data[i];
                // Modes 0, 1, 2 and 4 print the high and low byte separated by a comma. Fill0 pads
                // the whole joined string, so 0x0102 in binary, "1,10", becomes "00001,10". Modes
                // 2 and 4 test the full 16-bit word against the range, not either byte.
                if (onebyteshijinzhi == 0)
                {
                    s = Convert.ToString((byte)(x >> 8), 2);
                    s = s + "," + Convert.ToString((byte)x, 2);
                    Fill0(ref s,8);
                }
                else if (onebyteshijinzhi == 1)
                {
                    s = Convert.ToString((byte)(x >> 8), 8);
                    s = s + "," + Convert.ToString((byte)x, 8);
                    Fill0(ref s, 3);
                }
                else if (onebyteshijinzhi == 2)
                {
                    s = Convert.ToString((byte)(x >> 8), 10);
                    s = s + "," + Convert.ToString((byte)x, 10);
                    vs = x;
                    vsok = true;
                }
                else if (onebyteshijinzhi == 3)
                {
                    // Hex mode shows the whole word rather than two bytes, and X4 already yields
                    // four digits.
                    s = x.ToString("X4");
                    Fill0(ref s, 4);
                }
                else if (onebyteshijinzhi == 4)
                {
                    s = Convert.ToString((byte)(x >> 8));
                    s = s + "," + Convert.ToString((byte)x);
                    vs = x;
                    vsok = true;
                }
                listView1.Items[i].SubItems[2].Text = s;
                // A sub-item's BackColor only shows when the item style is not applied to
                // sub-items, so this is switched off once per row.
                if(listView1.Items[i].UseItemStyleForSubItems )
                {
                    listView1.Items[i].UseItemStyleForSubItems = false;
                }
                if (vsok)
                {
                    if ((limit0 <= vs) && (vs <= limit1))
                    {
                        listView1.Items[i].SubItems[2].BackColor = System.Drawing.Color.Gold;
                    }
                    else
                    {
                        listView1.Items[i].SubItems[2].BackColor = this.listView1.BackColor;
                    }
                }
                else
                {
                    listView1.Items[i].SubItems[2].BackColor = this.listView1.BackColor;
                }
                vsok = false;

                // The 2-, 4- and 8-byte cells need 1, 2 and 4 words from index i onward, and they
                // appear only on rows that are multiples of getdata_coef; all other rows are
                // blanked.
                if ((i < data.Length) && (i % getdata_coef == 0))
                {
                    Byte[] b = new Byte[2];
                    // BitConverter reads in the machine's byte order. On a little-endian machine
                    // format 1 ("21") gives the word itself, while format 0 ("12") swaps its
                    // bytes, so 0x1234 reads as 0x3412.
                    if (twobytesfmt == 0)
                    {
                        b[0] = (Byte)(x >> 8);
                        b[1] = (Byte)x;
                    }
                    else
                    {
                        b[1] = (Byte)(x >> 8);
                        b[0] = (Byte)x;
                    }
                    if (twobytesshijinzhi == 0)
                    {
                        s = Convert.ToString(BitConverter.ToUInt16(b, 0), 2);
                        Fill0(ref s, 16);
                    }
                    else if (twobytesshijinzhi == 1)
                    {
                        s = Convert.ToString(BitConverter.ToUInt16(b, 0), 8);
                        Fill0(ref s, 6);
                    }
                    else if (twobytesshijinzhi == 2)
                    {
                        s = BitConverter.ToUInt16(b, 0).ToString();
                        vs = BitConverter.ToUInt16(b, 0);
                        vsok = true;      
                    }
                    else if (twobytesshijinzhi == 3)
                    {
                        s = Convert.ToString(BitConverter.ToUInt16(b, 0), 16).ToUpper();
                        Fill0(ref s, 4);
                    }
                    else if (twobytesshijinzhi == 4)
                    {
                        s = Convert.ToString(BitConverter.ToInt16(b, 0));
                        vs = BitConverter.ToInt16(b, 0);
                        vsok = true;      
                    }
                    listView1.Items[i].SubItems[3].Text = s;
                }
                else
                {
                    listView1.Items[i].SubItems[3].Text = "";
                }
                if (vsok)
                {
                    if ((limit0 <= vs) && (vs <= limit1))
                    {
                        listView1.Items[i].SubItems[3].BackColor = System.Drawing.Color.Gold;
                    }
                    else
                    {
                        listView1.Items[i].SubItems[3].BackColor = this.listView1.BackColor;
                    }
                }
                else
                {
                    listView1.Items[i].SubItems[3].BackColor = this.listView1.BackColor;
                }
                vsok = false;
                // With data[i]=0x1234 and data[i+1]=0x5678 on a little-endian machine, formats 0
                // to 3 produce 0x34127856, 0x12345678, 0x78563412 and 0x56781234; any index above
                // 2 takes the last branch.
                if ((i < data.Length-1) && (i % getdata_coef == 0))
                {
                    byte[] b = new byte[4];
                    if (fourbytesfmt == 0)
                    {
                        b[0] = (byte)(data[i + 1] >> 8);
                        b[1] = (byte)data[i + 1];
                        b[2] = (byte)(data[i] >> 8);
                        b[3] = (byte)data[i];
                    }
                    else if (fourbytesfmt == 1)
                    {
                        b[0] = (byte)data[i + 1];
                        b[1] = (byte)(data[i + 1] >> 8);
                        b[2] = (byte)data[i];
                        b[3] = (byte)(data[i] >> 8);
                    }
                    else if (fourbytesfmt == 2)
                    {
                        b[0] = (byte)(data[i ] >> 8);
                        b[1] = (byte)data[i];
                        b[2] = (byte)(data[i + 1] >> 8);
                        b[3] = (byte)data[i + 1];
                    }
                    else
                    {
                        b[0] = (byte)data[i ];
                        b[1] = (byte)(data[i ] >> 8);
                        b[2] = (byte)data[i + 1];
                        b[3] = (byte)(data[i + 1] >> 8);
                    }

                    // Mode 5, and any higher index, reads the four bytes as a single-precision
                    // float.
                    if (fourbytesshijinzhi == 0)
                    {
                        s = Convert.ToString(BitConverter.ToUInt32(b, 0), 2);
                        Fill0(ref s, 32);
                    }
                    else if (fourbytesshijinzhi == 1)
                    {
                        s = Convert.ToString(BitConverter.ToUInt32(b, 0), 8);
                        Fill0(ref s, 11);
                    }
                    else if (fourbytesshijinzhi == 2)
                    {
                        s = BitConverter.ToUInt32(b, 0).ToString();
                        vs = BitConverter.ToUInt32(b, 0);
                        vsok = true;       
                    }
                    else if (fourbytesshijinzhi == 3)
                    {
                        s = Convert.ToString(BitConverter.ToUInt32(b, 0), 16).ToUpper();
                        Fill0(ref s, 8);
                    }
                    else if (fourbytesshijinzhi == 4)
                    {
                        s = BitConverter.ToInt32(b, 0).ToString();
                        vs = BitConverter.ToInt32(b, 0);
                        vsok = true;     
                    }
                    else 
                    {
                        s = BitConverter.ToSingle(b, 0).ToString();
                        vs = BitConverter.ToSingle(b, 0);
                        vsok = true;     
                    }
                    listView1.Items[i].SubItems[4].Text = s;

                }
                else
                {
                    listView1.Items[i].SubItems[4].Text = "";
                }

                if (vsok)
                {
                    if ((limit0 <= vs) && (vs <= limit1))
                    {
                        listView1.Items[i].SubItems[4].BackColor = System.Drawing.Color.Gold;
                    }
                    else
                    {
                        listView1.Items[i].SubItems[4].BackColor = this.listView1.BackColor;
                    }
                }
                else
                {
                    listView1.Items[i].SubItems[4].BackColor = this.listView1.BackColor;
                }
                vsok = false;
                // cc holds the four words low byte first, and each format rearranges it. With
                // words 0x1122, 0x3344, 0x5566, 0x7788 on a little-endian machine, formats 0 to 3
                // give 0x2211443366558877, 0x1122334455667788, 0x8877665544332211 and
                // 0x7788556633441122.
                if ((i < data.Length - 3) && (i % getdata_coef == 0))
                {
                    byte[] b = new byte[8];
                    byte[] cc = new byte[8];
                    cc[0] = (byte)data[i];
                    cc[1] = (byte)(data[i] >> 8);
                    cc[2] = (byte)data[i + 1];
                    cc[3] = (byte)(data[i + 1] >> 8);
                    cc[4] = (byte)data[i + 2];
                    cc[5] = (byte)(data[i + 2] >> 8);
                    cc[6] = (byte)data[i + 3];
                    cc[7] = (byte)(data[i + 3] >> 8);
                    if (eightbytesfmt == 0)
                    {
                        b[0] = cc[7];
                        b[1] = cc[6];
                        b[2] = cc[5];
                        b[3] = cc[4];
                        b[4] = cc[3];
                        b[5] = cc[2];
                        b[6] = cc[1];
                        b[7] = cc[0];
                    }
                    else if (eightbytesfmt == 1)
                    {
                        b[0] = cc[6];
                        b[1] = cc[7];
                        b[2] = cc[4];
                        b[3] = cc[5];
                        b[4] = cc[2];
                        b[5] = cc[3];
                        b[6] = cc[0];
                        b[7] = cc[1];
                    }
                    else if (eightbytesfmt == 2)
                    {
                        b[0] = cc[1];
                        b[1] = cc[0];
                        b[2] = cc[3];
                        b[3] = cc[2];
                        b[4] = cc[5];
                        b[5] = cc[4];
                        b[6] = cc[7];
                        b[7] = cc[6];
                    }
                    else
                    {
                        Array.Copy(cc, 0, b, 0, 8);
                    }

                    if (eightbytesshijinzhi == 0)
                    {
                        // Built from the high and low 32-bit halves; the low half is padded to 32
                        // digits so its leading zeros survive between the two parts.
                        s = Convert.ToString(BitConverter.ToUInt32(b, 4), 2)
                            + Convert.ToString(BitConverter.ToUInt32(b, 0), 2).PadLeft(32, '0');
                        Fill0(ref s, 64);
                    }
                    else if (eightbytesshijinzhi == 1)
                    {
                        // Reads the value as signed, so a negative value comes out in
                        // Convert.ToString's two's-complement octal form.
                        s = Convert.ToString(BitConverter.ToInt64(b, 0), 8);
                        Fill0(ref s, 22);
                    }
                    else if (eightbytesshijinzhi == 2)
                    {
                        s = BitConverter.ToUInt64(b, 0).ToString();
                        // The comparison value is a Double, so unsigned values above 2^53 are
                        // rounded before the range test.
                        vs = BitConverter.ToUInt64(b, 0);
                        vsok = true;       
                    }
                    else if (eightbytesshijinzhi == 3)
                    {
                        s = Convert.ToString(BitConverter.ToUInt32(b, 4), 16).ToUpper() 
                            + Convert.ToString(BitConverter.ToUInt32(b, 0), 16).ToUpper().PadLeft(8, '0');
                        Fill0(ref s, 16);
                    }
                    else if (eightbytesshijinzhi == 4)
                    {
                        s = BitConverter.ToInt64(b, 0).ToString();
                        vs = BitConverter.ToInt64(b, 0);
                        vsok = true;       
                    }
                    else 
                    {
                        s = BitConverter.ToDouble(b, 0).ToString();
                        vs = BitConverter.ToDouble(b, 0);
                        vsok = true;       
                    }
                    listView1.Items[i].SubItems[5].Text = s;                    

                }
                else
                {
                        listView1.Items[i].SubItems[5].Text = "";  
                }

                if (vsok)
                {
                    if ((limit0 <= vs) && (vs <= limit1))
                    {
                        listView1.Items[i].SubItems[5].BackColor = System.Drawing.Color.Gold;
                    }
                    else
                    {
                        listView1.Items[i].SubItems[5].BackColor = this.listView1.BackColor;
                    }
                }
                else
                {
                    listView1.Items[i].SubItems[5].BackColor = this.listView1.BackColor;
                }
                vsok = false;
            }
        }

        /// <summary>
        /// Runs on timer1's default interval, since the designer sets none, and acts only when
        /// regDef.updatecount differs from the last handled count. With updates on, it refreshes
        /// the snapshot and repaints. With updates off, it only takes a first snapshot if none
        /// exists, and repaints only after a settings change has reset updatecount to 0. If the
        /// block's own count is 0, such a reset causes no repaint.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(updatecount!=regDef.updatecount)
            {
                if (update_enable || regDefData == null)
                {
                    if (regDefData == null)
                    {
                        regDefData = new ushort[regDef.reglen];
                    }
                    Array.Copy(regDef.regsdata, regDefData, regDef.reglen);
                }
                if (update_enable||updatecount==0)
                {
                    UpdateList(regDefData, (int)regDef.reglen);
                }
                // Recorded even when nothing was painted, so a paused view skips this count and
                // redraws only after a later setting change resets updatecount.
                updatecount = (UInt32)regDef.updatecount;
            }
        }
             

        /// <summary>
        /// Each selection handler stores the new index and zeroes updatecount so the next tick
        /// redraws with it.
        /// </summary>
        private void OneByteJinzhi_SelectedIndexChanged(object sender, EventArgs e)
        {
            onebyteshijinzhi = (byte)OneByteJinzhi.SelectedIndex;
            updatecount = 0;
        }

        private void TwoByteJinzhi_SelectedIndexChanged(object sender, EventArgs e)
        {
            twobytesshijinzhi = (byte)TwoByteJinzhi.SelectedIndex;
            updatecount = 0;
        }

        private void FourByteJinzhi_SelectedIndexChanged(object sender, EventArgs e)
        {
            fourbytesshijinzhi = (byte)FourByteJinzhi.SelectedIndex;
            updatecount = 0;
        }

        private void EightByteJinzhi_SelectedIndexChanged(object sender, EventArgs e)
        {
            eightbytesshijinzhi = (byte)EightByteJinzhi.SelectedIndex;
            updatecount = 0;
        }

        /// <summary>
        /// Does not reset updatecount, so turning updates back on takes effect at the next change
        /// of regDef.updatecount.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            update_enable=cb_update_enable.Checked;
        }

        private void TwoBytesFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            twobytesfmt = (byte)TwoBytesFmt.SelectedIndex;
            updatecount = 0;
        }

        private void FourBytesFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            fourbytesfmt = (byte)FourBytesFmt.SelectedIndex;
            updatecount = 0;
        }

        private void EightBytesFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            eightbytesfmt = (byte)EightBytesFmt.SelectedIndex;
            updatecount = 0;
        }

        /// <summary>
        /// The items are "1", "2", "4" and "8", so the text parses directly to the stride.
        /// </summary>
        private void cb_getdata_coef_SelectedIndexChanged(object sender, EventArgs e)
        {
            getdata_coef = Convert.ToByte(cb_getdata_coef.Text);
            updatecount = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            updatecount = 0;
            try
            {
                limit0 = Convert.ToDouble(txt_limit0.Text );
                limit1 = Convert.ToDouble(txt_limit1.Text);
                if (limit1 < limit0)
                {
                    Double vx = limit0;
                    limit0 = limit1;
                    limit1 = vx;
                }
            }
            catch
            {
                if (limit1 < limit0)
                {
                    Double vx = limit0;
                    limit0 = limit1;
                    limit1 = vx;
                }
                txt_limit0.Text = limit0.ToString();
                txt_limit1.Text = limit1.ToString();
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            
        }
 
    }
}
