/*
 * Reads a device's configuration over UDP port 25385 into the form's controls and tables, and
 * builds the byte packets that write it back. A read is a chain of requests. Each reply arrives in
 * ReceiveCallback_Up, which matches the reply's header to one of four layouts and fills controls,
 * MBMap_Table, MBMasterCommandList or TCPClientList. It then decrements UdpCommandCnt and sends
 * the request that the remaining count selects, each one guarded by a fresh one-shot one-second
 * timer t. TheTimeOut_Up restarts the chain from the basic request while RetryCnt lasts.
 * Para_Load_Basic and Para_Load_MBMap write the same byte offsets that the read side parses.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Net;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Timers;

using Microsoft.Win32;
using DeltaCat.Net.Controls;

namespace TorneNia
{
    public partial class FormS_ParaConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles one datagram, then starts either the next request and receive or the finish
        /// step. A datagram that matches no layout leaves Operate_OK at 0: the counter is still
        /// decremented, no new receive starts, and t keeps running, so TheTimeOut_Up restarts the
        /// read.
        /// </summary>
        private void ReceiveCallback_Up(IAsyncResult res)
        {
            // Set to 1 only when the datagram matched one of the four layouts below; the continue
            // and finish branches at the end both require it.
            uint Operate_OK = 0;

            try
            {
                // The reply is handled on the UI thread, which owns the controls and also runs
                // TheTimeOut_Up, so the two never interleave.
                if (InvokeRequired) { BeginInvoke(new AsyncCallback(ReceiveCallback_Up), res); return; }
                // EndReceive overwrites IPE with the sender's endpoint; the initial address and
                // port are only placeholders for the ref argument, and IPE isn't read afterwards.
                IPEndPoint IPE = new IPEndPoint(IPAddress.Any, 25385);
                byte[] content = udp.EndReceive(res, ref IPE);
                // Bytes 2 and 3 hold the packet length, high byte first, and each layout requires
                // it to equal the received size. For example, 0x01 and 0x2D give 301, so a
                // 300-byte datagram is ignored.
                int Rcv_Len = content[2];
                Rcv_Len = (Rcv_Len << 8) + content[3];

                //----读取设备基本设置
                if (Rcv_Len == content.Length && content[0] == 0xff && content[1] == 0x00 && content[4] == 0x53 && content[5] == 0x00 && content[6] == 0x52 && content[7] == 0x00)
                {
                    Operate_OK = 1;
                    // Stopping t here means the timeout no longer fires for this request. If a
                    // later line throws, such as a SelectedIndex outside a combo's item range, the
                    // catch only re-enables the button and the read ends without a retry.
                    t.Enabled = false;
                    //----自动连接
                    comboBox_AutoPLC.SelectedIndex = content[8];
                    comboBox_AutoHMI.SelectedIndex = content[9];
                    numericUpDown_RetryCnt.Value = content[10];
                    comboBox_PLCType.SelectedIndex = content[11];
                    // Only the value 1 checks the box; any other byte clears it.
                    if (content[13] == 1)
                    {
                        checkBox_WebpageDisable.Checked = true;
                    }
                    else
                    {
                        checkBox_WebpageDisable.Checked = false;
                    }
                    comboBox_BusBaud.SelectedIndex = content[15];
                    comboBox_BusDataBit.SelectedIndex = content[16];
                    comboBox_BusVerify.SelectedIndex = content[17];
                    comboBox_BusStopBit.SelectedIndex = content[18];

                    //----接扩展总线
                    byte ComBaud = content[49];
                    // Translates the device's baud code into a combo position; Para_Load_Basic
                    // holds the inverse table. For example, code 5 selects index 11 and code 10
                    // selects index 0. Codes outside the listed set fall back to index 3, the same
                    // as code 0.
                    switch (ComBaud)
                    {
                        case 0: comboBox_ExterBusBaud.SelectedIndex = 3; break;
                        case 1: comboBox_ExterBusBaud.SelectedIndex = 4; break;
                        case 2: comboBox_ExterBusBaud.SelectedIndex = 5; break;
                        case 3: comboBox_ExterBusBaud.SelectedIndex = 6; break;
                        case 4: comboBox_ExterBusBaud.SelectedIndex = 7; break;
                        case 5: comboBox_ExterBusBaud.SelectedIndex = 11; break;
                        case 10: comboBox_ExterBusBaud.SelectedIndex = 0; break;
                        case 11: comboBox_ExterBusBaud.SelectedIndex = 1; break;
                        case 12: comboBox_ExterBusBaud.SelectedIndex = 2; break;
                        case 13: comboBox_ExterBusBaud.SelectedIndex = 8; break;
                        case 14: comboBox_ExterBusBaud.SelectedIndex = 9; break;
                        case 15: comboBox_ExterBusBaud.SelectedIndex = 10; break;
                        case 16: comboBox_ExterBusBaud.SelectedIndex = 12; break;
                        default: comboBox_ExterBusBaud.SelectedIndex = 3; break;
                    }

                    // Each extended-bus byte is reset to 0 when it exceeds the last index of its
                    // combo, so an out-of-range value selects the first item instead of throwing.
                    if (content[50] > 2)
                    {
                        content[50] = 0;
                    }
                    comboBox_ExterBusFuncSelect.SelectedIndex = content[50];
                    if (content[51] > 1)
                    {
                        content[51] = 0;
                    }
                    comboBox_ExterBusData.SelectedIndex = content[51];
                    if (content[52] > 2)
                    {
                        content[52] = 0;
                    }
                    comboBox_ExterBusVerify.SelectedIndex = content[52];
                    if (content[53] > 3)
                    {
                        content[53] = 0;
                    }
                    comboBox_ExterBusStop.SelectedIndex = content[53];

                    // Unlike the ports below, this field is stored low byte first: bytes 0x1E,
                    // 0x00 give 30. Values above 500 are replaced by 30.
                    uint SynTime = (uint)(content[55] << 8) | content[54];
                    if (SynTime > 500)
                    {
                        SynTime = 30;
                    }
                    numericUpDown_ExtBusSynTime.Value = SynTime;

                    // Also low byte first. Bytes 0xB8, 0x0B give 3000. Anything below 1000 or
                    // above 10000, including 0, becomes 3000.
                    uint Expand_Timeout = (uint)(content[57] << 8) | content[56];
                    if ((Expand_Timeout > 10000) || (Expand_Timeout < 1000))
                    {
                        Expand_Timeout = 3000;
                    }
                    numericUpDown_ExtBusTimeOut.Value = Expand_Timeout;

                    // Addresses are four consecutive bytes in dotted order: bytes 24 to 27 are the
                    // device IP, 28 to 31 the mask and 32 to 35 the gateway.
                    ipTextBox_IP.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[24], content[25], content[26], content[27]);
                    ipTextBox_MK.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[28], content[29], content[30], content[31]);
                    ipTextBox_GW.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[32], content[33], content[34], content[35]);

                    // Both ports are stored high byte first. For example, bytes 0x01 and 0xF6 give
                    // 502.
                    uint Server_Port = content[36];
                    Server_Port = (Server_Port << 8) + content[37];
                    uint MB_Port = content[38];
                    MB_Port = (MB_Port << 8) + content[39];
                    textBox_ServerPort.Text = Server_Port.ToString();
                    textBox_MBPort.Text = MB_Port.ToString();

                    // This marker byte decides whether the WiFi page is shown. Para_Load_Basic
                    // later checks that page's visibility to decide whether to write the WiFi
                    // fields.
                    if (content[68] == 0x57)
                    {
                        // Setting Parent adds the page back to the tab control; setting it to
                        // null, as in the else branch, removes it from view.
                        tabPage_WiFi.Parent = tabControl_EthParaConfig;

                        //----WiFi AP
                        if (content[190] == 1)
                        {
                            checkBox_APEn.Checked = true;
                            EnableWiFiAPPara(true);
                        }
                        else
                        {
                            checkBox_APEn.Checked = false;
                            EnableWiFiAPPara(false);
                        }

                        ipTextBox_APIP.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[192], content[193], content[194], content[195]);
                        ipTextBox_APMK.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[196], content[197], content[198], content[199]);

                        byte[] TextBuffer = new byte[65];
                        // The buffer is sized for the 65-byte password fields. The AP name
                        // occupies the 33 bytes at offset 200, and the AP password the 65 bytes
                        // that follow at 233.
                        Array.Copy(content, 200, TextBuffer, 0, 33);
                        textBox_APName.Text = Encoding.Default.GetString(TextBuffer);

                        Array.Copy(content, 233, TextBuffer, 0, 65);
                        textBox_APPW.Text = Encoding.Default.GetString(TextBuffer);

                        textBox_APPool0.Text = content[298].ToString();
                        textBox_APPool1.Text = content[299].ToString();

                        // Only codes 0 to 3 change the selection; any other code keeps whatever
                        // the combo showed before.
                        switch (content[300])
                        {
                            case 0: comboBox_APAES.SelectedIndex = 0; break;
                            case 1: comboBox_APAES.SelectedIndex = 1; break;
                            case 2: comboBox_APAES.SelectedIndex = 2; break;
                            case 3: comboBox_APAES.SelectedIndex = 3; break;
                            default: break;
                        }


                        //----WiFi STA
                        if (content[70] == 1)
                        {
                            checkBox_StaEn.Checked = true;
                            EnableWiFiStaPara(true);
                        }
                        else
                        {
                            checkBox_StaEn.Checked = false;
                            EnableWiFiStaPara(false);
                        }

                        // Any nonzero DHCP byte selects index 1.
                        if (content[71] == 0)
                        {
                            comboBox_StaDHCP.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox_StaDHCP.SelectedIndex = 1;
                        }

                        ipTextBox_StaIP.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[72], content[73], content[74], content[75]);
                        ipTextBox_StaMK.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[76], content[77], content[78], content[79]);
                        ipTextBox_StaGW.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[80], content[81], content[82], content[83]);

                        // TextBuffer still holds the AP password here. Decoding only the first 33
                        // bytes keeps the name from picking up its tail.
                        Array.Copy(content, 84, TextBuffer, 0, 33);
                        textBox_StaName.Text = Encoding.Default.GetString(TextBuffer, 0, 33);

                        Array.Copy(content, 117, TextBuffer, 0, 65);
                        textBox_StaPW.Text = Encoding.Default.GetString(TextBuffer);
                        
                        // Same rule as the AP encryption byte: values above 3 leave the current
                        // selection.
                        switch (content[182])
                        {
                            case 0: comboBox_StaAES.SelectedIndex = 0; break;
                            case 1: comboBox_StaAES.SelectedIndex = 1; break;
                            case 2: comboBox_StaAES.SelectedIndex = 2; break;
                            case 3: comboBox_StaAES.SelectedIndex = 3; break;
                            default: break;
                        }
                    }
                    else
                    {
                        tabPage_WiFi.Parent = null;
                    }
                }

                //----读取MODBUS映射表
                else if (Rcv_Len == content.Length && content[0] == 0xff && content[1] == 0x00 && content[4] == 0x53 && content[5] == 0x00 && content[6] == 0x52 && content[7] == 0x01)
                {
                    Operate_OK = 1;
                    t.Enabled = false;
                    
                    // Counts the entries accepted so far; the byte offset advances by 12 per entry
                    // from byte 8.
                    int MBMap_CounterOffset = 0;                    
                    int MBMap_ByteOffset = 0;
                    do
                    {
                        // The table ends at the first entry whose ID byte differs from its
                        // position or whose data-area byte, at offset 14, is 0. For example, with
                        // IDs 0, 1 and 2 followed by a fourth entry whose ID is 5, three entries
                        // are kept. If the first entry already fails, the count is 0.
                        if (content[8 + MBMap_ByteOffset] != MBMap_CounterOffset || content[14 + MBMap_ByteOffset] == 0)
                        {
                            break;
                        }

                        MBMap_Table[MBMap_CounterOffset].ID = content[8 + MBMap_ByteOffset];
                        MBMap_Table[MBMap_CounterOffset].MBType = content[9 + MBMap_ByteOffset];
                        // Start, end and DB number are two bytes each, high byte first.
                        MBMap_Table[MBMap_CounterOffset].StartAddr = (uint)(content[10 + MBMap_ByteOffset] << 8) | content[11 + MBMap_ByteOffset];
                        MBMap_Table[MBMap_CounterOffset].EndAddr = (uint)(content[12 + MBMap_ByteOffset] << 8) | content[13 + MBMap_ByteOffset];
                        MBMap_Table[MBMap_CounterOffset].PLCDataArea = content[14 + MBMap_ByteOffset];
                        MBMap_Table[MBMap_CounterOffset].DBNo = (uint)(content[15 + MBMap_ByteOffset] << 8) | content[16 + MBMap_ByteOffset];
                        // The offset takes three bytes, high first. For example, 0x01, 0x23, 0x45
                        // give 0x012345.
                        MBMap_Table[MBMap_CounterOffset].Offset = (uint)(content[17 + MBMap_ByteOffset] << 16) | (uint)(content[18 + MBMap_ByteOffset] << 8) | content[19 + MBMap_ByteOffset];
                        MBMap_CounterOffset++;
                        MBMap_ByteOffset += 12;
                    }
                    while (MBMap_CounterOffset < 32);
                    // The number of accepted entries, at most 32. Entries of MBMap_Table beyond it
                    // keep their earlier values; Para_Load_MBMap sends only the first ID_Counter
                    // of them.
                    ID_Counter = (uint)MBMap_CounterOffset;
                }

                //----读取TCP客户端
                else if (Rcv_Len == content.Length && content[0] == 0xff && content[1] == 0x00 && content[4] == 0x53 && content[5] == 0x12 && content[6] == 0x52)//TCP客户端
                {
                    Operate_OK = 1;
                    t.Enabled = false;

                    // Byte 7 is the client slot, 0 to 7, and the request side sets it. A reply
                    // with any other slot still counts as handled, and the chain moves on without
                    // storing anything.
                    if (content[7] >= 0 && content[7] <= 7)
                    {
                        uint i = content[7];
                        TCPClientList[i].TCPClient_Existence = content[8];
                        TCPClientList[i].Client_ID = content[9];
                        TCPClientList[i].Link_Type = content[10];
                        TCPClientList[i].Remote_IP = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", content[11], content[12], content[13], content[14]);
                        // Port, link timeout and both TSAP fields are built high byte first, by a
                        // shift of 8 and then adding the low byte.
                        TCPClientList[i].Remote_Port = content[15]; TCPClientList[i].Remote_Port <<= 8; TCPClientList[i].Remote_Port += content[16];
                        TCPClientList[i].Link_TimeOut = content[17]; TCPClientList[i].Link_TimeOut <<= 8; TCPClientList[i].Link_TimeOut += content[18];
                        TCPClientList[i].Local_TSAP = content[19]; TCPClientList[i].Local_TSAP <<= 8; TCPClientList[i].Local_TSAP += content[20];
                        TCPClientList[i].Remote_TSAP = content[21]; TCPClientList[i].Remote_TSAP <<= 8; TCPClientList[i].Remote_TSAP += content[22];

                        // A command count above 24 is stored as 0. All 24 command records below
                        // are parsed regardless of this count.
                        if (content[23] > 24)
                        {
                            content[23] = 0;
                        }
                        TCPClientList[i].Command_Counter = content[23];
                        TCPClientList[i].ProtoType = content[24];
                        // The stored protocol type is reduced to a flag: 1 for the byte 0x4d, 0
                        // for anything else.
                        if (content[24] == 0x4d)
                        {
                            TCPClientList[i].ProtoType = 1;
                        }
                        else
                        {
                            TCPClientList[i].ProtoType = 0;
                        }
                        TCPClientList[i].LocalNetif = content[25];

                        TCPClientList[i].Reserved[0] = content[26];
                        TCPClientList[i].Reserved[1] = content[27];


                        // Each command record is 20 bytes starting at byte 28. The last one ends
                        // at byte 507, so a client reply must be at least 508 bytes long, or the
                        // index throws into the catch.
                        int j = 0, k = 0;
                        do
                        {
                            TCPClientList[i].CommandList[j].Command_ID = content[28 + k];
                            TCPClientList[i].CommandList[j].Direction = content[29 + k];
                            TCPClientList[i].CommandList[j].Transfer_Cnt = content[30 + k];
                            TCPClientList[i].CommandList[j].Transfer_Type = content[31 + k];
                            TCPClientList[i].CommandList[j].Transfer_TimeOut = content[32 + k]; TCPClientList[i].CommandList[j].Transfer_TimeOut <<= 8; TCPClientList[i].CommandList[j].Transfer_TimeOut += content[33 + k];
                            TCPClientList[i].CommandList[j].Local_PLCAddr = content[34 + k];
                            TCPClientList[i].CommandList[j].Local_DataArea = content[35 + k];
                            TCPClientList[i].CommandList[j].Local_DBNo = content[36 + k]; TCPClientList[i].CommandList[j].Local_DBNo <<= 8; TCPClientList[i].CommandList[j].Local_DBNo += content[37 + k];
                            TCPClientList[i].CommandList[j].Local_ByteOffset = content[38 + k]; TCPClientList[i].CommandList[j].Local_ByteOffset <<= 8; TCPClientList[i].CommandList[j].Local_ByteOffset += content[39 + k];
                            TCPClientList[i].CommandList[j].Local_BitOffset = content[40 + k];
                            TCPClientList[i].CommandList[j].Remote_PLCAddr = content[41 + k];
                            TCPClientList[i].CommandList[j].Remote_DataArea = content[42 + k];
                            TCPClientList[i].CommandList[j].Remote_DBNo = content[43 + k]; TCPClientList[i].CommandList[j].Remote_DBNo <<= 8; TCPClientList[i].CommandList[j].Remote_DBNo += content[44 + k];
                            TCPClientList[i].CommandList[j].Remote_ByteOffset = content[45 + k]; TCPClientList[i].CommandList[j].Remote_ByteOffset <<= 8; TCPClientList[i].CommandList[j].Remote_ByteOffset += content[46 + k];
                            TCPClientList[i].CommandList[j].Remote_BitOffset = content[47 + k];
                            j++;
                            k += 20;
                        }
                        while (j < 24);
                    }
                }

                //----读取MODBUS MASTER命令
                else if (Rcv_Len == content.Length && content[0] == 0xff && content[1] == 0x00 && content[4] == 0x53 && content[5] == 0x13 && content[6] == 0x52)
                {
                    Operate_OK = 1;
                    t.Enabled = false;

                    // The count is stored as received, without a range check, while all 72 records
                    // are parsed.
                    MBCommand_Counter = content[7];

                    // Records are 17 bytes each from byte 8. The last one ends at byte 1231, so
                    // this reply must hold at least 1232 bytes.
                    int j = 0, k = 0;
                    do
                    {
                        MBMasterCommandList[j].Command_ID = content[8 + k];
                        MBMasterCommandList[j].Direction = content[9 + k];
                        MBMasterCommandList[j].Transfer_Cnt = content[10 + k];
                        MBMasterCommandList[j].Transfer_Type = content[11 + k];
                        MBMasterCommandList[j].Transfer_TimeOut = content[12 + k]; MBMasterCommandList[j].Transfer_TimeOut <<= 8; MBMasterCommandList[j].Transfer_TimeOut += content[13 + k];
                        MBMasterCommandList[j].S7_PLCAddr = content[14 + k];
                        MBMasterCommandList[j].S7_DataArea = content[15 + k];
                        MBMasterCommandList[j].S7_DBNo = content[16 + k]; MBMasterCommandList[j].S7_DBNo <<= 8; MBMasterCommandList[j].S7_DBNo += content[17 + k];
                        MBMasterCommandList[j].S7_ByteOffset = content[18 + k]; MBMasterCommandList[j].S7_ByteOffset <<= 8; MBMasterCommandList[j].S7_ByteOffset += content[19 + k];
                        MBMasterCommandList[j].S7_BitOffset = content[20 + k];
                        MBMasterCommandList[j].MB_StaAddr = content[21 + k];
                        MBMasterCommandList[j].MB_DataArea = content[22 + k];
                        MBMasterCommandList[j].MB_Offset = content[23 + k]; MBMasterCommandList[j].MB_Offset <<= 8; MBMasterCommandList[j].MB_Offset += content[24 + k];
                        j++;
                        k += 17;
                    }
                    while (j < 72);
                }

                // The counter falls by one per handled datagram, matched or not, and a 0 stays 0.
                if (UdpCommandCnt > 0)
                {
                    UdpCommandCnt--;
                }
                // The counter's new value selects the next request: 10 is the map, 9 the Modbus
                // master list, and 8 down to 1 the eight TCP client slots. A reply at 1 drops the
                // counter to 0 and ends the chain. With PLUS_Flag 0 the chain stops after the
                // basic settings.
                if ((UdpCommandCnt > 0) && (Operate_OK == 1) && PLUS_Flag != 0)//持续发送读参数命令
                {
                    IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
                    // Each request gets its own timer. Replacing t makes TheTimeOut_Up ignore an
                    // older timer that may still fire.
                    t = new System.Timers.Timer(1000);
                    t.Elapsed += new ElapsedEventHandler(TheTimeOut_Up);
                    t.AutoReset = false;
                    t.Enabled = true;
                    switch (UdpCommandCnt)
                    {
                        case 10://----发送MODBUS到S7映射表读取命令
                            {
                                if (PLUS_Flag == 1)
                                {
                                    // With PLUS_Flag 1 the map is the last request. With the
                                    // counter at 0, the map's reply skips the decrement and goes
                                    // to the finish branch.
                                    UdpCommandCnt = 0;
                                }
                                udp.Send(UpParaConfig_ModbusMap_Command, UpParaConfig_ModbusMap_Command.Length, ipe);
                            }
                            break;
                        case 11://----发送基本配置命令
                            {
                                udp.Send(UpParaConfig_Basic_Command, UpParaConfig_Basic_Command.Length, ipe);
                            }
                            break;
                        case 9://----发送MODBUS MASTER读取命令
                            {
                                udp.Send(UpParaConfig_MBMaster_Command, UpParaConfig_MBMaster_Command.Length, ipe);
                            }
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            {
                                // Converts the counter into the client slot. A counter of 8 asks
                                // for slot 0 and a counter of 1 for slot 7, so the slots are read
                                // in ascending order.
                                UpParaConfig_TCPClient_Command[7] = (byte)(8 - UdpCommandCnt);
                                udp.Send(UpParaConfig_TCPClient_Command, UpParaConfig_TCPClient_Command.Length, ipe);
                            }
                            break;
                        default: break;
                    }

                    // The receive is started after the send, and its reply comes back into this
                    // method.
                    udp.BeginReceive(new AsyncCallback(ReceiveCallback_Up), null);
                }
                else if (Operate_OK == 1)
                {
                    if (PLUS_Flag == 0)
                    {
                        // Removing index 2 three times drops the three nodes that followed the
                        // first two; after each removal the next one shifts into position 2.
                        treeView1.Nodes[2].Remove();
                        treeView1.Nodes[2].Remove();
                        treeView1.Nodes[2].Remove();
                    }
                    else
                    {
                        // Set only when the read went beyond the basic settings.
                        RefershClientFlag = 1;
                    }
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    button_ParaUp.Enabled = true;
                }

            }
            catch (Exception)
            {
                // Any failure, such as a packet shorter than its layout or a disposed socket, just
                // re-enables the button. No new receive is started here.
                button_ParaUp.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Fires when a reply did not arrive within one second. While retries remain, the whole
        /// read restarts from the basic settings request, with the counter reset to 11. When
        /// retries run out, the WiFi page is hidden and an error is shown. It runs on the UI
        /// thread, and a timer that is no longer t timed a request whose reply has been handled.
        /// </summary>
        private void TheTimeOut_Up(Object source, ElapsedEventArgs e)
        {
            if (InvokeRequired) { BeginInvoke(new ElapsedEventHandler(TheTimeOut_Up), source, e); return; }
            if (source != t) return;
            try
            {
                // The count is decremented before the test. A RetryCnt of 3 gives two restarts,
                // and the third timeout reports failure.
                RetryCnt--;
                if (RetryCnt > 0)
                {
                    // Set to 11 so the basic reply decrements it to 10 and the chain proceeds as
                    // from the start.
                    UdpCommandCnt = 11;
                    IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
                    t = new System.Timers.Timer(1000);
                    t.Elapsed += new ElapsedEventHandler(TheTimeOut_Up);
                    t.AutoReset = false;
                    t.Enabled = true;
                    udp.Send(UpParaConfig_Basic_Command, UpParaConfig_Basic_Command.Length, ipe);
                    udp.BeginReceive(new AsyncCallback(ReceiveCallback_Up), null);
                }
                else
                {
                    button_ParaUp.Enabled = true;
                    UdpCommandCnt = 0;
                    // Hiding the page also means a later Para_Load_Basic writes no WiFi fields.
                    tabPage_WiFi.Parent = null;
                    MessageBox.Show("读取设备配置参数失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception E)
            {
                // t here is the timer created in the try block, if one was created before the
                // exception, so it can't fire again.
                t.Enabled = false;
                button_ParaUp.Enabled = true;
                MessageBox.Show(E.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //----生成下载命令包#1
        private void Para_Load_Basic()
        {
            // Fixed eight-byte header for the basic-settings write. The buffer isn't cleared, so
            // bytes this method doesn't set keep whatever the array held before, such as 12, 14,
            // 19 to 23, and every WiFi byte when the page is hidden.
            Array.Copy(new byte[8] { 0x00, 0xff, 0x01, 0x4c, 0x53, 0x00, 0x53, 0x00 }, DownParaConfig_Basic_Command, 8);
            DownParaConfig_Basic_Command[8] = (byte)comboBox_AutoPLC.SelectedIndex;
            DownParaConfig_Basic_Command[9] = (byte)comboBox_AutoHMI.SelectedIndex;
            // The same offsets as the read side; a combo with nothing selected has SelectedIndex
            // -1, which the byte cast turns into 0xFF.
            DownParaConfig_Basic_Command[10] = (byte)numericUpDown_RetryCnt.Value;
            DownParaConfig_Basic_Command[11] = (byte)comboBox_PLCType.SelectedIndex;
            if (checkBox_WebpageDisable.Checked)
            {
                DownParaConfig_Basic_Command[13] = 1;
            }
            else
            {
                DownParaConfig_Basic_Command[13] = 0;
            }

            //----接总线
            DownParaConfig_Basic_Command[15] = (byte)(comboBox_BusBaud.SelectedIndex);
            DownParaConfig_Basic_Command[16] = (byte)(comboBox_BusDataBit.SelectedIndex);
            DownParaConfig_Basic_Command[17] = (byte)(comboBox_BusVerify.SelectedIndex);
            DownParaConfig_Basic_Command[18] = (byte)(comboBox_BusStopBit.SelectedIndex);

            //----扩展总线参数
            int ComBaud = comboBox_ExterBusBaud.SelectedIndex;
            // The inverse of the read-side table: index 11 writes code 5 and index 0 writes code
            // 10. An index outside 0 to 12 leaves byte 49 unchanged.
            switch (ComBaud)
            {
                case 0: DownParaConfig_Basic_Command[49] = 10; break;
                case 1: DownParaConfig_Basic_Command[49] = 11; break;
                case 2: DownParaConfig_Basic_Command[49] = 12; break;
                case 3: DownParaConfig_Basic_Command[49] = 0; break;
                case 4: DownParaConfig_Basic_Command[49] = 1; break;
                case 5: DownParaConfig_Basic_Command[49] = 2; break;
                case 6: DownParaConfig_Basic_Command[49] = 3; break;
                case 7: DownParaConfig_Basic_Command[49] = 4; break;
                case 8: DownParaConfig_Basic_Command[49] = 13; break;
                case 9: DownParaConfig_Basic_Command[49] = 14; break;
                case 10: DownParaConfig_Basic_Command[49] = 15; break;
                case 11: DownParaConfig_Basic_Command[49] = 5; break;
                case 12: DownParaConfig_Basic_Command[49] = 16; break;
            }

            DownParaConfig_Basic_Command[50] = (byte)(comboBox_ExterBusFuncSelect.SelectedIndex);
            DownParaConfig_Basic_Command[51] = (byte)(comboBox_ExterBusData.SelectedIndex);
            DownParaConfig_Basic_Command[52] = (byte)(comboBox_ExterBusVerify.SelectedIndex);
            DownParaConfig_Basic_Command[53] = (byte)(comboBox_ExterBusStop.SelectedIndex);

            // Low byte first, matching the read side. For example, 30 writes 0x1E at byte 54 and 0
            // at byte 55.
            uint SynTime = (ushort)numericUpDown_ExtBusSynTime.Value;
            DownParaConfig_Basic_Command[54] = (byte)(SynTime & 0xff); DownParaConfig_Basic_Command[55] = (byte)((SynTime & 0xff00) >> 8);

            uint Ext_TimeOut = (ushort)numericUpDown_ExtBusTimeOut.Value;
            DownParaConfig_Basic_Command[56] = (byte)(Ext_TimeOut & 0xff); DownParaConfig_Basic_Command[57] = (byte)((Ext_TimeOut & 0xff00) >> 8);

            // IPAddress.Parse throws FormatException for text that isn't an address. Nothing here
            // catches it, so the caller sees it with the packet partly built.
            byte[] IP = IPAddress.Parse(ipTextBox_IP.Value).GetAddressBytes();
            DownParaConfig_Basic_Command[24] = IP[0]; DownParaConfig_Basic_Command[25] = IP[1]; DownParaConfig_Basic_Command[26] = IP[2]; DownParaConfig_Basic_Command[27] = IP[3];
            IP = IPAddress.Parse(ipTextBox_MK.Value).GetAddressBytes();
            DownParaConfig_Basic_Command[28] = IP[0]; DownParaConfig_Basic_Command[29] = IP[1]; DownParaConfig_Basic_Command[30] = IP[2]; DownParaConfig_Basic_Command[31] = IP[3];
            IP = IPAddress.Parse(ipTextBox_GW.Value).GetAddressBytes();
            DownParaConfig_Basic_Command[32] = IP[0]; DownParaConfig_Basic_Command[33] = IP[1]; DownParaConfig_Basic_Command[34] = IP[2]; DownParaConfig_Basic_Command[35] = IP[3];
            // Ports are written high byte first and limited to 16 bits. For example, 502 writes
            // 0x01 and 0xF6. Convert.ToUInt32 throws on empty, non-numeric or negative text.
            uint port = Convert.ToUInt32(textBox_ServerPort.Text);
            DownParaConfig_Basic_Command[36] = (byte)((port & 0xff00) >> 8); DownParaConfig_Basic_Command[37] = (byte)(port & 0xff);
            port = Convert.ToUInt32(textBox_MBPort.Text);
            DownParaConfig_Basic_Command[38] = (byte)((port & 0xff00) >> 8); DownParaConfig_Basic_Command[39] = (byte)(port & 0xff);


            //----WiFi转换器
            if (tabPage_WiFi.Parent == tabControl_EthParaConfig)
            {
                // The marker is written only while the WiFi page is visible, mirroring the read
                // side.
                DownParaConfig_Basic_Command[68] = 0x57;

                //----WiFi站点
                if (checkBox_StaEn.Checked)
                {
                    DownParaConfig_Basic_Command[70] = 0x01;
                }
                else
                {
                    DownParaConfig_Basic_Command[70] = 0x00;
                }
                DownParaConfig_Basic_Command[71] = (byte)(comboBox_StaDHCP.SelectedIndex);

                IP = IPAddress.Parse(ipTextBox_StaIP.Value).GetAddressBytes();
                Array.Copy(IP, 0, DownParaConfig_Basic_Command, 72, 4);
                IP = IPAddress.Parse(ipTextBox_StaMK.Value).GetAddressBytes();
                Array.Copy(IP, 0, DownParaConfig_Basic_Command, 76, 4);
                IP = IPAddress.Parse(ipTextBox_StaGW.Value).GetAddressBytes();
                Array.Copy(IP, 0, DownParaConfig_Basic_Command, 80, 4);

                byte[] TextBytes = Encoding.Default.GetBytes(textBox_StaName.Text);
                // Encoded names and passwords are copied at their full byte length into the field
                // offsets used by the reader: 84 and 117 for the station, 200 and 233 for the AP.
                Array.Copy(TextBytes, 0, DownParaConfig_Basic_Command, 84, TextBytes.Length);

                TextBytes = Encoding.Default.GetBytes(textBox_StaPW.Text);
                Array.Copy(TextBytes, 0, DownParaConfig_Basic_Command, 117, TextBytes.Length);

                DownParaConfig_Basic_Command[182] = (byte)comboBox_StaAES.SelectedIndex;


                //----WiFi热点
                if (checkBox_APEn.Checked)
                {
                    DownParaConfig_Basic_Command[190] = 0x01;
                }
                else
                {
                    DownParaConfig_Basic_Command[190] = 0x00;
                }

                IP = IPAddress.Parse(ipTextBox_APIP.Value).GetAddressBytes();
                Array.Copy(IP, 0, DownParaConfig_Basic_Command, 192, 4);
                IP = IPAddress.Parse(ipTextBox_APMK.Value).GetAddressBytes();
                Array.Copy(IP, 0, DownParaConfig_Basic_Command, 196, 4);

                TextBytes = Encoding.Default.GetBytes(textBox_APName.Text);
                Array.Copy(TextBytes, 0, DownParaConfig_Basic_Command, 200, TextBytes.Length);

                TextBytes = Encoding.Default.GetBytes(textBox_APPW.Text);
                Array.Copy(TextBytes, 0, DownParaConfig_Basic_Command, 233, TextBytes.Length);

                // Only the low byte of each pool value is kept. For example, 300 is written as 44.
                uint Pool_Value = Convert.ToUInt32(textBox_APPool0.Text);
                DownParaConfig_Basic_Command[298] = (byte)(Pool_Value & 0xff);
                Pool_Value = Convert.ToUInt32(textBox_APPool1.Text);
                DownParaConfig_Basic_Command[299] = (byte)(Pool_Value & 0xff);

                DownParaConfig_Basic_Command[300] = (byte)comboBox_APAES.SelectedIndex;
            }
        }

        //----生成下载命令包#12
        private void Para_Load_MBMap()
        {
            // Header for the map write; the last header byte is what distinguishes this packet
            // from the basic one.
            Array.Copy(new byte[8] { 0x00, 0xff, 0x01, 0x4c, 0x53, 0x00, 0x53, 0x01 }, DownParaConfig_ModbusMap_Command, 8);
            // Everything after the header is zeroed. An unwritten entry therefore has a zero
            // data-area byte, the same condition that ends the entry loop in ReceiveCallback_Up.
            Array.Clear(DownParaConfig_ModbusMap_Command, 8, DownParaConfig_ModbusMap_Command.Length - 8);

            int j = 0;
            int k = 0;
            // Writes exactly ID_Counter entries, the rest stays clear. For example, with 3 entries,
            // bytes 8 to 43 are filled.
            while (j < ID_Counter)
            {
                // Entries are 12 bytes from byte 8, the layout the read side parses. Each field is
                // cut to its byte width.
                DownParaConfig_ModbusMap_Command[8 + k] = (byte)MBMap_Table[j].ID;
                DownParaConfig_ModbusMap_Command[9 + k] = (byte)MBMap_Table[j].MBType;
                DownParaConfig_ModbusMap_Command[10 + k] = (byte)((MBMap_Table[j].StartAddr & 0xff00) >> 8); DownParaConfig_ModbusMap_Command[11 + k] = (byte)(MBMap_Table[j].StartAddr & 0xff);
                DownParaConfig_ModbusMap_Command[12 + k] = (byte)((MBMap_Table[j].EndAddr & 0xff00) >> 8); DownParaConfig_ModbusMap_Command[13 + k] = (byte)(MBMap_Table[j].EndAddr & 0xff);
                DownParaConfig_ModbusMap_Command[14 + k] = (byte)MBMap_Table[j].PLCDataArea;
                DownParaConfig_ModbusMap_Command[15 + k] = (byte)((MBMap_Table[j].DBNo & 0xff00) >> 8); DownParaConfig_ModbusMap_Command[16 + k] = (byte)(MBMap_Table[j].DBNo & 0xff);
                // Three bytes, high first. For example, 0x012345 writes 0x01, 0x23, 0x45; bits
                // above 24 are dropped.
                DownParaConfig_ModbusMap_Command[17 + k] = (byte)((MBMap_Table[j].Offset & 0xff0000) >> 16); DownParaConfig_ModbusMap_Command[18 + k] = (byte)((MBMap_Table[j].Offset & 0xff00) >> 8); DownParaConfig_ModbusMap_Command[19 + k] = (byte)(MBMap_Table[j].Offset & 0xff);
                j++;
                k += 12;
            }
        }
    }
}
