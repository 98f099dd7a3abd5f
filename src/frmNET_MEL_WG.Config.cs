/*
 * Copies state that other code fills in into the form's controls on each timer tick: scanned Wi‑Fi
 * access points, queued log lines, Modbus test counters, diagnostic bytes, device status, device
 * info and the read configuration. It also converts the configuration lists to and from the byte
 * layout exchanged with the module. SaveConfigToArray writes the slave map at offset 1024 with the
 * MQTT items after it, and the tick handler reads them back from mReadMapConfig in the same order.
 * mWifiAps and mMessage are emptied under a lock after each pass, so each entry is handled once.
 * Button handlers start reads, writes, resets and the Modbus test, and the read and write buttons
 * are refused while a Wi‑Fi scan runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace PriveLix
{
    public partial class frmNET_MEL_WG : PriveLix.MainBaseEx
    {
        /// <summary>
        /// Each pass runs its sections in a fixed order. The configuration section comes last
        /// because, while the configuration is unread, the method returns early and skips it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The scan button caption follows IsScanWifi ("scanning" or "scan"). The text is
            // compared before it is assigned, so a caption that already matches is not set again.
            if(IsScanWifi)
            {
                if(btnScan.Text!="扫描中")
                {
                    btnScan.Text="扫描中";
                }
            }
            else
            {
                if(btnScan.Text!="扫描")
                {
                    btnScan.Text="扫描";
                }
            }

            // Each queued entry holds one or more access-point blocks separated by blank lines.
            // Only blocks that start with "SSID:" and have at least seven lines become list rows.
            if(mWifiAps.Count>0)
            {
                lock(mWifiAps)
                {
                    for(int i=0;i<mWifiAps.Count;i++)
                    {
                        String[] pp=System.Text.RegularExpressions.Regex.Split(mWifiAps[i],"\r\n\r\n");

                        for(int j=0;j<pp.Length;j++)
                        {
                            if(pp[j].Length>0&&pp[j].StartsWith("SSID:"))
                            {
                                string[] sp=System.Text.RegularExpressions.Regex.Split(pp[j],"\r\n");

                                if(sp.Length>=7)
                                {
                                    ListViewItem item=null;
                                    bool added=false;
                                    string ssid="";
                                    string mac="";

                                    for(int k=0;k<sp.Length;k++)
                                    {
                                        // Each line is a key:value pair split on every colon, so a
                                        // value that contains colons arrives in several pieces.
                                        String[] tags=sp[k].Split(new char[]{':'});
                                        if(tags.Length>=2)
                                        {
                                            // The SSID line must come before the MAC line in the
                                            // block, because the row is created at the MAC line
                                            // using the SSID seen so far.
                                            if(tags[0]=="SSID")
                                            {
                                                ssid=tags[1];

                                            }
                                            if(tags[0]=="MAC")
                                            {
                                                // MAC values contain colons, so the pieces after the
                                                // key are joined back together:
                                                // "MAC:AA:BB:CC:DD:EE:FF" gives "AA:BB:CC:DD:EE:FF".
                                                for(int m=1;m<tags.Length;m++)
                                                {
                                                    if(m>1)
                                                    {
                                                        mac+=":";
                                                    }
                                                    mac+=tags[m];
                                                }

                                                // Rows are keyed by the MAC in column 4. If the
                                                // address is already listed, reading of this block
                                                // stops, so its remaining lines are not applied to
                                                // any row.
                                                for(int m=0;m<listView1.Items.Count;m++)
                                                {
                                                    if(listView1.Items[m].SubItems[4].Text==mac)
                                                    {
                                                        added=true;
                                                        break;
                                                    }
                                                }

                                                if(added==true)
                                                    break;
                                                // The new row has the SSID and MAC filled in.
                                                // Columns 1 to 3 (security, signal and CNN) start
                                                // empty and are filled by later lines of the same
                                                // block.
                                                item=new ListViewItem(new string[]{ssid,null,null,null,mac});
                                                listView1.Items.Add(item);
                                            }
                                            if(tags[0]=="CNN")
                                            {
                                                item.SubItems[3].Text=tags[1];
                                            }
                                            // Security codes 0 to 3 map to none, WEP, WPA and
                                            // WPA2. Any other code shows as unknown.
                                            if(tags[0]=="Security")
                                            {
                                                if(item!=null)
                                                {
                                                    if(tags[1]=="0")
                                                    {
                                                        item.SubItems[1].Text="无";
                                                    }
                                                    else if(tags[1]=="1")
                                                    {
                                                        item.SubItems[1].Text="WEP";
                                                    }
                                                    else if(tags[1]=="2")
                                                    {
                                                        item.SubItems[1].Text="WPA";
                                                    }
                                                    else if(tags[1]=="3")
                                                    {
                                                        item.SubItems[1].Text="WPA2";
                                                    }
                                                    else
                                                    {
                                                        item.SubItems[1].Text="未知";
                                                    }
                                                }
                                            }
                                            // A minus sign is put in front of the reported value,
                                            // so "RSSI:65" shows as "-65dbm".
                                            if(tags[0]=="RSSI")
                                            {
                                                if(item!=null)
                                                {
                                                    item.SubItems[2].Text="-"+tags[1]+"dbm";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every processed entry is cleared inside the lock, so each scan result is
                    // listed only once.
                    mWifiAps.Clear();
                }
            }

            // Queued log lines are moved into the text box, one per line, and the queue is emptied
            // while mMessageLock is held.
            lock(mMessageLock)
            {
                foreach(String str in mMessage)
                {
                    textBox1.AppendText(str);
                    textBox1.AppendText("\r\n");
                }
                mMessage.Clear();
            }

            // Diagnostics are requested only while the tab page that UpdateDiacrisisToUI fills can
            // take focus.
            if(tabPage2.CanFocus)
            {
                GetDiacrisis();
            }

            if(mTest!=null)
            {
                if(mTest.mRun)
                {
                    // While the test runs, the function code, start, count and slave address are
                    // re-read from the controls on every tick. A number that fails to convert
                    // leaves the previous value in place, because the conversion error is
                    // swallowed.
                    if(comboBox1.SelectedIndex==0)
                    {
                        mTest.mFC=0x01;
                    }
                    else if(comboBox1.SelectedIndex==1)
                    {
                        mTest.mFC=0x03;
                    }
                    // The IP box is locked while the test runs and unlocked again once it stops.
                    textBox2.Enabled=false;
                    try
                    {
                        mTest.mStart=Convert.ToUInt16(textBox4.Text);
                        mTest.mCount=Convert.ToUInt16(textBox5.Text);
                        mTest.mAddr=Convert.ToByte(textBox3.Text);
                    }
                    catch
                    {

                    }
                    // During a run, start is disabled and stop is enabled. The continue-send
                    // button is enabled only while mStartSend is zero.
                    button9.Enabled=false;
                    button10.Enabled=true;
                    if(mTest.mStartSend>0)
                    {
                        button11.Enabled=false;
                    }
                    else
                    {
                        button11.Enabled=true;
                    }

                }
                else
                {
                    // When the test is stopped, start is enabled and stop and continue-send are
                    // disabled.
                    button9.Enabled=true;
                    button10.Enabled=false;
                    textBox2.Enabled=true;
                    button11.Enabled=false;
                }
                // The register count is capped at 110 and the box is rewritten with the capped
                // value; button9_Click applies the same cap before starting.
                if(mTest.mCount>110)
                {
                    mTest.mCount=110;
                    textBox5.Text=mTest.mCount.ToString();
                }

                test_cutoff.Text=mTest.Cutoff.ToString()+"ms";
                test_sendcount.Text=mTest.SendCount.ToString();
                test_recvcount.Text=mTest.RecvCount.ToString();
                test_recvokcount.Text=mTest.RecvOkCount.ToString();
                test_timeoutcount.Text=mTest.TimeroutTotalCnt.ToString();
                test_reconnectcount.Text=mTest.ReconnectCount.ToString();

                textBox6.Text=mTest.SendMessageStr;
                textBox7.Text=mTest.RecvMessageStr;
            }

            //诊断数据
            if(GetDiacrisisFlag)
            {
                // This block runs on every tick for as long as GetDiacrisisFlag stays set,
                // refreshing the diagnostic page from mDiacrisisInfo.
                UpdateDiacrisisToUI(tabPage2);

                // Each serial-settings text indexes the lookup tables with raw diagnostic bytes. A
                // byte outside a table's range throws, which is caught, so the label keeps its
                // previous text. Byte 29 (byte 34 for X2) equal to 1 shows automatic; any other
                // value shows manual.
                try
                {
                    dia_X1Settings.Text=String.Format("{0} {1},{2},{3},{4}",
                                                      mDiacrisisInfo[29]==1?"自动 ":"手动 "
                                                      ,strRate[mDiacrisisInfo[30]]
                                                      ,strData[mDiacrisisInfo[31]],
                                                      strPairty[mDiacrisisInfo[32]],
                                                      strStop[(int)mDiacrisisInfo[33]]);
                }
                catch
                {

                }
                try
                {
                    dia_X2Settings.Text=String.Format("{0} {1},{2},{3},{4}",
                                                        mDiacrisisInfo[34]==1?"自动 ":"手动 "
                                                        ,strRate[mDiacrisisInfo[35]],
                                                        strData[mDiacrisisInfo[36]],
                                                        strPairty[(int)mDiacrisisInfo[37]],
                                                        strStop[(int)mDiacrisisInfo[38]]);
                }
                catch
                {

                }
                // Two rows of nine bytes, starting at 140 and at 149, are shown as pairs
                // "second/first". For slot 1 the last figure is the first value minus bytes 158,
                // 150 and 159: 20 - 3 - 5 - 2 gives 10.
                int start=140,start2=149;

                dia_memp_0.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2],mDiacrisisInfo[start]);
                dia_memp_1.Text=String.Format("{0:00}/{1:00} active {2:00} tw {3:00}  leak {4:00}",
                                              mDiacrisisInfo[start2+1],mDiacrisisInfo[start+1],mDiacrisisInfo[158],mDiacrisisInfo[159],
                                              mDiacrisisInfo[start+1]-mDiacrisisInfo[158]-mDiacrisisInfo[start2+1]-mDiacrisisInfo[159]);
                dia_memp_2.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+2],mDiacrisisInfo[start+2]);
                dia_memp_3.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+3],mDiacrisisInfo[start+3]);
                dia_memp_4.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+4],mDiacrisisInfo[start+4]);
                dia_memp_5.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+5],mDiacrisisInfo[start+5]);
                dia_memp_6.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+6],mDiacrisisInfo[start+6]);
                dia_memp_7.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+7],mDiacrisisInfo[start+7]);
                dia_memp_8.Text=String.Format("{0:00}/{1:00}",mDiacrisisInfo[start2+8],mDiacrisisInfo[start+8]);

                dia_tcp_back.Text=String.Format("{0:00}",mDiacrisisInfo[160]);
                // The module MAC is built from bytes 224 to 229 with dashes and the station MAC
                // from bytes 488 to 493 with colons, each byte as two hex digits.
                dia_wifi_mac.Text=String.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                                mDiacrisisInfo[224],mDiacrisisInfo[225],mDiacrisisInfo[226],mDiacrisisInfo[227],mDiacrisisInfo[228],mDiacrisisInfo[229]);
                dia_wifi_sta_mac.Text=String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                                                    mDiacrisisInfo[488],mDiacrisisInfo[489],mDiacrisisInfo[490],mDiacrisisInfo[491],mDiacrisisInfo[492],mDiacrisisInfo[493]);
                // Bytes 96 to 99 hold the running time in seconds, read by BitConverter in the
                // machine's byte order.
                uint ius=System.BitConverter.ToUInt32(mDiacrisisInfo,96);
                int days=(int)(ius/24/3600);
                uint left=ius%(24*3600);
                int hours=(int)(left/(3600));
                int minute=(int)((left%3600)/60);
                int seconds=(int)(left%60);
                // Leading zero units are left out, but once a unit is shown every smaller unit is
                // shown too. 90061 s gives 1天1小时1分钟1秒, 65 s gives 1分钟5秒 and 86400 s gives
                // 1天0小时0分钟0秒.
                bool show=true;
                String tipString="已运行: ";
                if(show==false || days!=0)
                {
                    tipString+=days.ToString()+"天";
                    show=false;
                }
                if(show==false || hours!=0)
                {
                    tipString+=hours.ToString()+"小时";
                    show=false;
                }
                if(show==false || minute!=0)
                {
                    tipString+=minute.ToString()+"分钟";
                    show=false;
                }
                tipString+=seconds.ToString()+"秒";

                dia_Runningtime.Text=tipString;
            }

            // Only the Close, Open and Opening states set the status text; any other state leaves
            // the label as it was.
            if(mDeviceStatus==DeviceStatus.Close)
            {
                toolStripStatusLabel2.Text="关闭";
            }
            else if (mDeviceStatus==DeviceStatus.Open)
            {
                toolStripStatusLabel2.Text="已打开";
            }
            else if (mDeviceStatus==DeviceStatus.Opening)
            {
                toolStripStatusLabel2.Text="正在打开";
            }

            // Until general info has been read, the device info group stays disabled. After that,
            // the labels, the test IP box and the window title are filled from mDeviceInfo
            // whenever DeviceInfoFlag is set.
            if(IsReadGernal==false)
            {
                groupBox1.Enabled=false;
            }
            else
            {
                groupBox1.Enabled=true;

                if(DeviceInfoFlag==true)
                {
                    // A null result from ParseFromArray leaves every label and the title as they
                    // were.
                    devinfo=DeviceInfo.ParseFromArray(mDeviceInfo);
                    if(devinfo!=null)
                    {
                        labelSN.Text=devinfo.SerialNumber;
                        labelIP.Text=devinfo.IP_ADDRESS;
                        labelGate.Text=devinfo.GATEWAY_ADDRESS;
                        labelMac.Text=devinfo.mMACAddr;
                        labelType.Text=devinfo.DeviceTypeName;
                        labelVersion.Text=devinfo.VersionString;
                        labelName.Text=devinfo.DeviceName;
                        labelMark.Text=devinfo.NETMASK_ADDRESS;
                        textBox2.Text=devinfo.IP_ADDRESS;
                        // The window title becomes the header followed by "[name] - IP".
                        this.Text=mHeader+"["+devinfo.DeviceName+"]"+" - "+devinfo.IP_ADDRESS;
                    }
                }
            }

            if(WriteConfigFlag==true)
            {
            }

            // Until the configuration has been read, the whole tab control stays disabled and the
            // method returns here, so nothing below runs.
            if(IsReadConfig==false)
            {
                tabControl1.Enabled=false;
                return;
            }

            tabControl1.Enabled=true;
            // All point and slave lists are cleared before parsing, so a repeated read replaces
            // their contents instead of appending to them. This block runs on every tick while
            // ReadConfigFlag stays true.
            if((ReadConfigFlag==true))
            {
                try
                {
                    UpdateConfigToUI(tabControl1);
                    mModbusMqttItems.Clear();
                    listPoints.Items.Clear();

                    mModbusMqttItems2.Clear();
                    listPoints2.Items.Clear();

                    mModbusSlaveMap.Clear();
                    listPoints3.Items.Clear();

                    mS7MqttItems.Clear();

                    // Map data exists only past offset 1024. The slave map is parsed from there
                    // and the MQTT items from where it ended, which matches the order
                    // SaveConfigToArray writes them.
                    if(mReadMapConfigLen>1024)
                    {
                        int endOffset=S7ModbusItem.FromArraySlave(mReadMapConfig,1024,ref mModbusSlaveMap,14);
                        updateSlaveList();
                        ModbusMqttItem.FromArray(mReadMapConfig,endOffset,ref mModbusMqttItems,ref mModbusMqttItems2,ref mS7MqttItems);
                    }

                    // Modbus points get five-column rows and S7 points get four-column rows; the
                    // Update helpers fill each row using the item's list index.
                    for(int i=0;i<mModbusMqttItems.Count;i++)
                    {
                        ListViewItem item=new ListViewItem(new string[5]);
                        UpdatePointList(i,item,mModbusMqttItems[i]);
                        listPoints.Items.Add(item);
                    }

                    for(int i=0;i<mS7MqttItems.Count;i++)
                    {
                        ListViewItem item=new ListViewItem(new string[4]);
                        UpdatePointListS7(i,item,mS7MqttItems[i]);
                        listPoints3.Items.Add(item);
                    }
                }
                catch
                {
                    // A parse failure leaves the lists filled only as far as parsing got, and logs
                    // a message advising a factory reset.
                    SendMessage("参数解析错误，建议恢复出厂设置");
                }

                try
                {
                    // TagConfigList is emptied after each configuration parse. A failure here logs
                    // the same factory-reset advice.
                    TagConfigList.Clear();
                }
                catch
                {
                    SendMessage("参数解析错误，建议恢复出厂设置");
                }

            }
        }


        /// <summary>
        /// Rebuilds the slave list from mModbusSlaveMap with row numbers starting at 1. Each row's
        /// Tag holds its S7ModbusItem, so a selected row leads back to its item.
        /// </summary>
        private void updateSlaveList()
        {
            listViewSlave.Items.Clear();

            for(int i=0;i<mModbusSlaveMap.Count;i++)
            {
                S7ModbusItem item=mModbusSlaveMap[i];
                ListViewItem listitem=new ListViewItem(new string[]{(i+1).ToString(),item.GetMELSlave(),item.GetModbusSlave(),item.ModbusCount.ToString()});
                listitem.Tag=item;
                listViewSlave.Items.Add(listitem);
            }
        }

        /// <summary>
        /// Reads 8-byte records from offset until end and returns the offset just past the last
        /// record read. A 0xCE record starts a map entry: register kind in byte 1, little-endian
        /// address in bytes 4 and 5, count in byte 7. Each following 0xA0 record is a child of the
        /// latest entry, with type in byte 1 and a 24-bit big-endian address in bytes 2 to 4. Any
        /// other first byte stops reading, so a 0xFF fill ends the list.
        /// </summary>
        int ModbusMapFromBytes(byte[] data,int offset,int end,ref List<brmodbusmapitem> maplist)
        {
            int i=0;
            brmodbusmapitem modmapitem=null;

            while(i<256 && offset<end)
            {
                if(data[offset]==0xCE)
                {
                    modmapitem=new brmodbusmapitem();
                    modmapitem.reg=(modbusReg)data[offset+1];
                    modmapitem.addr=(ushort)(data[offset+4]|(data[offset+5]<<8));
                    modmapitem.count=(byte)data[offset+7];
                    offset+=8;
                    maplist.Add(modmapitem);
                }
                else if(data[offset]==0xA0)
                {
                    // A child record that comes before any 0xCE entry has no parent and is
                    // skipped, but its eight bytes are still consumed.
                    if(modmapitem!=null)
                    {
                        brmapitem item=new brmapitem();
                        item.type=(byte)data[offset+1];
                        item.addr=(uint)(data[offset+2]<<16|data[offset+3]<<8|data[offset+4]);
                        item.parent=modmapitem;
                        modmapitem.brmap.Add(item);
                    }
                    offset+=8;
                }
                else
                {
                    break;
                }
            }
            return offset;
        }


        /// <summary>
        /// Writes the layout that ModbusMapFromBytes reads: one 0xCE record per entry, followed by
        /// one 0xA0 record per child, with unused bytes zero. It returns the offset just past the
        /// last record. CheckCount runs first so the count byte reflects the entry at write time.
        /// The caller must size data for 8 bytes per entry and per child. Address 0x0102 is written
        /// as 02 01, and a child address 0x012345 as 01 23 45.
        /// </summary>
        int ModbusMapToBytes(byte[] data,int offset,List<brmodbusmapitem> maplist)
        {
            for(int i=0;i<maplist.Count;i++)
            {
                maplist[i].CheckCount();
                data[offset]=0xCE;
                data[offset+1]=(byte)maplist[i].reg;
                data[offset+2]=0;
                data[offset+3]=0;
                data[offset+4]=(byte)maplist[i].addr;
                data[offset+5]=(byte)(maplist[i].addr>>8);
                data[offset+6]=0;
                data[offset+7]=maplist[i].count;
                offset+=8;
                for(int j=0;j<maplist[i].brmap.Count;j++)
                {
                    data[offset]=0xA0;
                    data[offset+1]=maplist[i].brmap[j].type;
                    data[offset+2]=(byte)(maplist[i].brmap[j].addr>>16);
                    data[offset+3]=(byte)(maplist[i].brmap[j].addr>>8);
                    data[offset+4]=(byte)(maplist[i].brmap[j].addr);
                    data[offset+5]=0;
                    data[offset+6]=0;
                    data[offset+7]=0;

                    offset+=8;
                }
            }
            return offset;
        }

        /// <summary>
        /// Works out a holding-register offset for each tag, where each tag starts where the
        /// previous tags' word counts end. Tags of 2 and 1 words get offsets 0 and 2, and a third
        /// tag starts at 3. A type with zero words is marked red and adds nothing to the offset.
        /// Tag types are passed as tagType-1 to the data-type helpers.
        /// </summary>
        private void updateConfiglist()
        {
            int reg=0;
            for(int i=0;i<TagConfigList.Count;i++)
            {
                string[] sz=new string[5];

                sz[0]=(i+1).ToString();
                sz[1]=TagConfigList[i].tagName;
                sz[2]=br_data_type.toDataTypeString((byte)(TagConfigList[i].tagType-1));

                sz[3]="[03]HoldingRegister "+reg.ToString();
                sz[4]="";

                byte words=br_data_type.toDataTypeWords((byte)(TagConfigList[i].tagType-1));
                ListViewItem item=new ListViewItem(sz);

                if(words==0)
                {
                    item.BackColor=System.Drawing.Color.Red;
                }
                else
                {
                    reg+=words;
                }
            }
        }

        /// <summary>
        /// Compares TagList with TagConfigList position by position. A row whose name or type
        /// differs is coloured red, and a tag beyond the configured count is coloured yellow.
        /// </summary>
        private void updatelist()
        {
            for(int i=0;i<TagList.Count;i++)
            {
                ListViewItem item=new ListViewItem(new string[]{(i+1).ToString(),
                        TagList[i].tagName,
                        br_data_type.toDataTypeString((byte)(TagList[i].tagType-1))});
                if(i<TagConfigList.Count)
                {
                    if(TagConfigList[i].tagName!=TagList[i].tagName ||
                       TagConfigList[i].tagType!=TagList[i].tagType)
                    {
                        item.BackColor=System.Drawing.Color.Red;
                    }
                }
                else
                {
                    item.BackColor=System.Drawing.Color.Yellow;
                }


            }
        }


        /// <summary>
        /// Builds the address-range text for an S7 mapping. For word parents (Mdb_D) the range
        /// covers two bytes per Modbus register, one fewer when oddByte is set: DB1 at addr 10 with
        /// 3 registers gives DB1.DBB10-15. For bit parents (Mdb_M) each register is one bit and the
        /// end bit is addr*8+bit+count-1: addr 2, bit 3 and 10 bits gives 28, shown as 3.4. A bit
        /// above 8 drops the bit suffix.
        /// </summary>
        private String S7ToReg(s7mapitem item)
        {
            bool oddByte=item.oddByte;
            switch(item.reg)
            {
                case s7Reg.S7_DB:
                    {
                        if(item.parent.reg==(byte)modbusReg.Mdb_D)
                        {
                            return String.Format("DB{0}.DBB{1}-{2}",item.regnum
                                                 ,item.addr
                                                 ,item.addr+item.modbusregcount*2-1-(oddByte==true?1:0));
                        }
                        else if(item.parent.reg==modbusReg.Mdb_M)
                        {
                            if(item.modbusregcount==1)
                            {
                                return String.Format("DB{0}.DBB{1}{2}",item.regnum
                                                     ,item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("DB{0}.DBB{1}{2}-{3}.{4}",
                                                     item.regnum
                                                     ,item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString()
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)/8
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)%8);
                            }
                        }
                    }
                    break;
                case s7Reg.S7_MB:
                    {
                        if(item.parent.reg==(byte)modbusReg.Mdb_D)
                        {
                            return String.Format("MB{0}-{1}",item.addr
                                                 ,item.addr+item.modbusregcount*2-1-(oddByte==true?1:0));
                        }
                        else if(item.parent.reg==modbusReg.Mdb_M)
                        {
                            if(item.modbusregcount==1)
                            {
                                return String.Format("MB{0}{1}",item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("MB{0}{1}-{2}.{3}",
                                                     item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString()
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)/8
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)%8);
                            }
                        }

                    }
                    break;
                // Inputs and outputs are described only for bit parents; word parents fall through
                // to the unrecognised text.
                case s7Reg.S7_I:
                    {
                        if(item.parent.reg==modbusReg.Mdb_M)
                        {
                            if(item.modbusregcount==1)
                            {
                                return String.Format("I{0}{1}",item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("I{0}{1}-{2}.{3}",
                                                     item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString()
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)/8
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)%8);
                            }
                        }
                    }
                    break;
                case s7Reg.S7_Q:
                    {
                        if(item.parent.reg==modbusReg.Mdb_M)
                        {
                            if(item.modbusregcount==1)
                            {
                                return String.Format("Q{0}{1}",item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString());
                            }
                            else
                            {
                                return String.Format("Q{0}{1}-{2}.{3}",
                                                     item.addr
                                                     ,item.bit>8?"":"."+item.bit.ToString()
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)/8
                                                     ,(item.addr*8+item.bit+item.modbusregcount-1)%8);
                            }
                        }
                    }
                    break;
                default:
                    return "未识别";
            }
            return "未识别";
        }

        /// <summary>
        /// Maps the two register kinds to a label with the Modbus function code in brackets; any
        /// other kind gives unknown.
        /// </summary>
        private String ModbusToReg(modbusReg reg)
        {
            switch(reg)
            {
                case modbusReg.Mdb_D:
                    return "D[03]";
                case modbusReg.Mdb_M:
                    return "M[01]";
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 获取基本信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender,EventArgs e)
        {
            // The general-info read, like the config read and the download, is refused with a
            // message while a Wi‑Fi scan is running.
            if(IsScanWifi==true)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGeranlInfo();
        }

        private void button3_Click(object sender,EventArgs e)
        {
            if(IsScanWifi==true)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }
            GetGonfig();
        }

        private void button1_Click(object sender,EventArgs e)
        {
            // Opens the firmware download window pointed at the current device address. Show is
            // modeless, so this form stays usable.
            DownloadFireward v=new DownloadFireward();
            v.mIPAddress=mIPAddress;
            v.Show();
        }

        /// <summary>
        /// 下载配置前保存配置到参数数组
        /// </summary>
        /// <returns></returns>
        private bool SaveConfigToArray()
        {
            // The second MQTT list is emptied before the count check, so only the first list and
            // the S7 list count toward the 1000 limit.
            mModbusMqttItems2.Clear();

            if(mModbusMqttItems.Count+mModbusMqttItems2.Count+mS7MqttItems.Count>1000)
            {
                MessageBox.Show("便签数量超过1000");
                return false;
            }
            try
            {
                // Control values are copied into the parameter array first. An exception there
                // shows its message and cancels the save.
                UpdateConfigToArray(tabControl1);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }

            try
            {
                // Every byte is reset to 0xFF first, so bytes past the newly written data read as
                // 0xFF instead of keeping data from an earlier save.
                for(int i=0;i<mMapConfig.Length;i++)
                {
                    mMapConfig[i]=0xFF;
                }
                // The slave map is written from offset 1024 and the MQTT items follow where it
                // ended. mMapConfigLen is the offset just past the last item.
                int totalLen=S7ModbusItem.ToArraySlave(mMapConfig,1024,mModbusSlaveMap,14);
                mMapConfigLen=ModbusMqttItem.ToArray(mMapConfig,totalLen,mModbusMqttItems,mModbusMqttItems2,mS7MqttItems);
                
                // Only when data was written past 1024 does the header get a fixed four-byte
                // marker plus the length in bytes 4 to 7, low byte first: 1300 (0x514) is stored
                // as 14 05 00 00. Otherwise bytes 0 to 7 stay 0xFF.
                if(mMapConfigLen>1024)
                {
                    //从1024开始设置extern的参数
                    mMapConfig[0]=0xDE;
                    mMapConfig[1]=0x12;
                    mMapConfig[2]=0x39;
                    mMapConfig[3]=0xEA;
                    mMapConfig[4]=(byte)(mMapConfigLen);
                    mMapConfig[5]=(byte)(mMapConfigLen>>8);
                    mMapConfig[6]=(byte)(mMapConfigLen>>16);
                    mMapConfig[7]=(byte)(mMapConfigLen>>24);
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }

            try
            {
                // The last four bytes of mConfigBytes are set to 0xCE. An array shorter than four
                // bytes throws and is reported like the other failures.
                mConfigBytes[mConfigBytes.Length-1]=0xCE;
                mConfigBytes[mConfigBytes.Length-2]=0xCE;
                mConfigBytes[mConfigBytes.Length-3]=0xCE;
                mConfigBytes[mConfigBytes.Length-4]=0xCE;
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The download runs in three steps: refuse during a scan, build the arrays and stop on any
        /// failure, then ask for confirmation before WriteConfig. The arrays are rebuilt even if
        /// the user then answers No.
        /// </summary>
        private void button2_Click(object sender,EventArgs e)
        {
            if(IsScanWifi==true)
            {
                MessageBox.Show("正在扫描热点，请稍候再试");
                return;
            }

            if(SaveConfigToArray()==false)
            {
                return;
            }
            if(MessageBox.Show("确定要下载配置?","下载配置确认",MessageBoxButtons.YesNo)==DialogResult.Yes)
            {
                WriteConfig();
            }
        }

        /// <summary>
        /// Fills columns 1 to 4 with the slave, the two-digit function code, the register address
        /// and the PLC address; column 0 is left to the caller.
        /// </summary>
        private void ModbusItemToView(ListViewItem item,ModbusItem mitem)
        {
            item.SubItems[1].Text=mitem.salve.ToString();
            item.SubItems[2].Text=mitem.code.ToString("00");
            item.SubItems[3].Text=mitem.toRegAddr();
            item.SubItems[4].Text=mitem.toPlcAddr();
        }

        private void ModbusItemsToView(List<ModbusItem> modbusitems)
        {
        }

        /// <summary>
        /// Clears the list, then reads up to 32 slots of 8 bytes, stopping at the first slot whose
        /// first byte is not 0x5A. Each slot holds the function code, little-endian address and
        /// count, bit width and slave, so bytes 34 12 in the address field give 0x1234.
        /// </summary>
        private void ToModbusItems(byte[] buffer,List<ModbusItem> modbusitems)
        {
            modbusitems.Clear();
            for(int i=0;i<32;i++)
            {
                if(buffer[i*8]!=0x5A)
                {
                    break;
                }
                ModbusItem item=new ModbusItem();
                item.code=buffer[i*8+1];
                item.addr=(ushort)(buffer[i*8+2]|(buffer[i*8+3]<<8));
                item.count=(ushort)(buffer[i*8+4]|(buffer[i*8+5]<<8));
                item.bits=buffer[i*8+6];
                item.salve=buffer[i*8+7];
                modbusitems.Add(item);
            }
        }

        /// <summary>
        /// Writes all 32 slots in the layout ToModbusItems reads. Used slots start with 0x5A; the
        /// rest get only a 0xFF first byte, which ends the list when read back. The bit width is
        /// derived from the function code (16 for codes 3 and 4, otherwise 1) and is also stored
        /// back into the item.
        /// </summary>
        private void ToModbusBuffer(byte[] buffer,List<ModbusItem> modbusitems)
        {
            for(int i=0;i<32;i++)
            {
                if(i<modbusitems.Count)
                {
                    buffer[i*8]=0x5A;
                    buffer[i*8+1]=modbusitems[i].code;
                    buffer[i*8+2]=(byte)modbusitems[i].addr;
                    buffer[i*8+3]=(byte)(modbusitems[i].addr>>8);
                    buffer[i*8+4]=(byte)modbusitems[i].count;
                    buffer[i*8+5]=(byte)(modbusitems[i].count>>8);
                    if(modbusitems[i].code==0x04||
                       modbusitems[i].code==0x03)
                    {
                        modbusitems[i].bits=16;
                    }
                    else
                    {
                        modbusitems[i].bits=1;
                    }
                    buffer[i*8+6]=modbusitems[i].bits;
                    buffer[i*8+7]=modbusitems[i].salve;
                }
                else
                {
                    buffer[i*8]=0xFF;
                }
            }
        }

        private void button4_Click(object sender,EventArgs e)
        {
            textBox1.Clear();
        }

        private void button5_Click(object sender,EventArgs e)
        {
            // The module restart is sent only after the user confirms.
            if(MessageBox.Show("确定要重启模块?","重启确认",MessageBoxButtons.YesNo)==DialogResult.Yes)
            {
                Reset();
            }
        }

        private void button7_Click(object sender,EventArgs e)
        {
            // DiacrisisReset is sent without asking for confirmation, unlike the module restart.
            DiacrisisReset();
        }

        private void tabPage1_Click(object sender,EventArgs e)
        {

        }

        private void cfg_X1Brate_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void label61_Click(object sender,EventArgs e)
        {

        }

        private void cfg_FX_TypeAuto_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void cfg_FX_TypeHand_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void dia_Modbuscounts_Click(object sender,EventArgs e)
        {

        }

        private void dia_X1Respose_Click(object sender,EventArgs e)
        {

        }

        private void label13_Click(object sender,EventArgs e)
        {

        }

        private void cfg_FX_X1BrateHand_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void label17_Click(object sender,EventArgs e)
        {

        }

        private void label15_Click(object sender,EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void label25_Click(object sender,EventArgs e)
        {

        }

        private void label22_Click(object sender,EventArgs e)
        {

        }

        private void cfg_CP_X1Databit_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void label21_Click(object sender,EventArgs e)
        {

        }

        private void cfg_CP_X1Paritybit_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void label66_Click(object sender,EventArgs e)
        {

        }

        private void dia_X1_delta_Click(object sender,EventArgs e)
        {

        }

        private void tabPage2_Click(object sender,EventArgs e)
        {

        }

        private void dia_Tcpcounts_Click(object sender,EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender,EventArgs e)
        {

        }

        /// <summary>
        /// Starts the Modbus test. Combo index 0 selects function code 0x01 and index 1 selects
        /// 0x03; any other choice stops before the test is touched. A box that fails to convert
        /// throws before Start, so the test does not start and an input error is shown, but values
        /// converted before the failure stay in mTest.
        /// </summary>
        private void button9_Click(object sender,EventArgs e)
        {
            if(comboBox1.SelectedIndex==0)
            {
                mTest.mFC=0x01;
            }
            else if(comboBox1.SelectedIndex==1)
            {
                mTest.mFC=0x03;
            }
            else
            {
                MessageBox.Show("功能码无效");
                return;
            }
            try
            {
                mTest.mIPAddress=textBox2.Text;
                mTest.mStart=Convert.ToUInt16(textBox4.Text);
                mTest.mCount=Convert.ToUInt16(textBox5.Text);
                mTest.mAddr=Convert.ToByte(textBox3.Text);
                if(mTest.mCount>110)
                {
                    mTest.mCount=110;
                    textBox5.Text=mTest.mCount.ToString();
                }
                mTest.Start();
            }
            catch
            {
                MessageBox.Show("输入参数错误");
            }
        }

        /// <summary>
        /// Stop, continue-send and reset are passed straight to the test object; the tick handler
        /// then updates the buttons from mRun and mStartSend.
        /// </summary>
        private void button10_Click(object sender,EventArgs e)
        {
            mTest.Stop();
        }

        private void button11_Click(object sender,EventArgs e)
        {
            mTest.SendContinue();
        }

        private void button8_Click(object sender,EventArgs e)
        {
            mTest.Reset();
        }

        private void label39_Click(object sender,EventArgs e)
        {

        }

        private void cfg_mode_SelectedIndexChanged(object sender,EventArgs e)
        {

        }

        private void editToolStripMenuItem_Click(object sender,EventArgs e)
        {
        }

        private void insertToolStripMenuItem_Click(object sender,EventArgs e)
        {
        }

        private void deleteToolStripMenuItem_Click(object sender,EventArgs e)
        {
        }

        private void button12_Click(object sender,EventArgs e)
        {
        }

        private void button13_Click(object sender,EventArgs e)
        {
        }

    }
}
