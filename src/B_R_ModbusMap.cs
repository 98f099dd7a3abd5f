/*
 * Shows a window listing how each entry in the brmap list of a brmodbusmapitem is laid out over
 * consecutive Modbus registers. The map object is passed in through the constructor and only read
 * when the form loads. The Load handler then fills a three-column list with one row per 16-bit
 * register. Each row holds the Modbus and register addresses that the map object produces, plus
 * the entry's memory address in hexadecimal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PriveLix
{
    public class B_R_ModbusMap : System.Windows.Forms.Form
    {
        private brmodbusmapitem _s7map = null;
        public B_R_ModbusMap(brmodbusmapitem _map)
        {
            _s7map = _map;
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form without adding rows when no map was given or the map has no entries.
        /// </summary>
        private void B_R_ModbusMap_Load(object sender, System.EventArgs e)
        {
            if (_s7map == null)
            {
                Close();
                return;
            }

            if (_s7map.brmap.Count < 1)
            {
                Close();
                return;
            }
            String[] spar = new string[3];
            int i = 0;
            UInt16 mbaddr = 0;
            bool isbase = false;
            Color backcolor = Color.White;
            for (i = 0; i < _s7map.brmap.Count; i++)
            {
                isbase = false;
                // The low four bits of type plus one give the entry's byte size (1-16). The size
                // is rounded up to an even count so each pair of bytes becomes one register row,
                // and isbase marks entries whose size was odd. For example, low bits 2 give 3
                // bytes, rounded to 4, so two rows; low bits 1 give 2 bytes, so one row.
                byte size = (byte)(( _s7map.brmap[i].type &0xF) +1 );
                if (size%2 != 0)
                {
                    size++;
                    isbase = true;
                }

                for (int k = 0; k < size / 2; k++)
                {
                    _s7map.ToPLCAddr(mbaddr);
                    spar[0] = _s7map.ToPLCAddr(mbaddr);
                    spar[1] = _s7map.ToRegAddr(mbaddr);
                    // For an odd-sized entry the first row shows addr and later rows show addr +
                    // 2k - 1, so a 3-byte entry at 0x100 lists 000100 and 000101. Even-sized
                    // entries step by two, so a 4-byte entry at 0x100 lists 000100 and 000102.
                    if (isbase)
                    {
                        if (k > 0)
                        {
                            spar[2] = (_s7map.brmap[i].addr + 2*k - 1).ToString("X6");
                        }
                        else {
                            spar[2] = _s7map.brmap[i].addr.ToString("X6");
                        }
                    }
                    else {
                        spar[2] = (_s7map.brmap[i].addr + 2*k).ToString("X6");
                    }
                   

                    ListViewItem item = new ListViewItem(spar);
                    item.BackColor = backcolor;
                    listView1.Items.Add(item);
                    // mbaddr starts at zero and runs across all entries, so each entry's registers
                    // directly follow those of the previous entry.
                    mbaddr++;
                }

                // Shading alternates per entry, not per row, so all rows of one entry share a
                // colour.
                if (backcolor == Color.White)
                {
                    backcolor = Color.WhiteSmoke;
                }
                else
                {
                    backcolor = Color.White;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(B_R_ModbusMap));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(481, 373);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Modbus地址";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "寄存器地址";
            this.columnHeader2.Width = 190;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "B&R内存地址";
            this.columnHeader3.Width = 158;
            // 
            // B_R_ModbusMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 373);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "B_R_ModbusMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "B&R PLC Modbus 映射表";
            this.Load += new System.EventHandler(this.B_R_ModbusMap_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
