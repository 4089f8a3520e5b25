/*
 * Reads and writes binary parameter files for the configuration form, moving bytes between fixed
 * offsets in a file and the form's controls and tables. The full import checks an eight-byte
 * header at each of its sections. These are common parameters at 0, the Modbus map at 332, eight
 * 508-byte TCP client blocks from 724 and the Modbus master command block at 4788. A section loads
 * only when its header matches, and the last two also need PLUS_Flag to be 1 or 2. The section
 * imports read the same layouts from offset 0 of a separate file, and each export calls a
 * Para_Load_ method and then writes the matching DownParaConfig_ buffer. Every import asks for
 * confirmation, fills MBMap_Table, TCPClientList or MBMasterCommandList, then refreshes a display,
 * and any exception is shown in a message box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TorneNia
{
    public partial class FormS_ParaConfig : Form
    {
        /// <summary>
        /// Imports a whole configuration file into the form. A failed header check skips only its
        /// own section, but an exception anywhere stops the import with the controls and tables
        /// changed so far left as they are. Any file shorter than 724 bytes throws at the map-block
        /// copy even when the common header fails. With PLUS_Flag 1 or 2, the file must reach 6020
        /// bytes (4788 plus 1232).
        /// </summary>
        private void toolStripButton_AllImport_Click(object sender, EventArgs e)
        {
            // Pressing Cancel leaves the form untouched; the file dialog opens only after OK.
            if (MessageBox.Show("确定要导入外部配置参数？请确保当前配置已经妥善保存。", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                try
                {
                    if (openFileDialog_AllImport.ShowDialog() == DialogResult.OK)
                    {
                        // The whole file is read into one array sized to its length, and every
                        // section below indexes this array by fixed offsets.
                        FileStream fs1 = new FileStream(openFileDialog_AllImport.FileName, FileMode.Open, FileAccess.Read);
                        byte[] ParaConfigData = new byte[fs1.Length];
                        fs1.Read(ParaConfigData, 0, ParaConfigData.Length);
                        fs1.Close();

                        // selectorCode holds a raw selector byte that is mapped to a combo box
                        // index by a switch.
                        byte selectorCode;
                        // tempvalue is reused for the sync time, the timeout and the server port;
                        // MBPort holds the second port.
                        uint tempvalue, MBPort;

                        //导入公共参数
                        if ((ParaConfigData[0] == 0x00) && (ParaConfigData[1] == 0xff) && (ParaConfigData[2] == 0x01)
                            && (ParaConfigData[3] == 0x4C) && (ParaConfigData[4] == 0x53) && (ParaConfigData[5] == 0x00)
                            && (ParaConfigData[6] == 0x53) && (ParaConfigData[7] == 0x00))
                        {
                            // These bytes go straight into SelectedIndex and Value with no clamp.
                            // A byte beyond a list's last index, or outside the numeric control's
                            // Minimum to Maximum, throws ArgumentOutOfRangeException and ends the
                            // import through the catch.
                            comboBox_AutoPLC.SelectedIndex = ParaConfigData[8];
                            comboBox_AutoHMI.SelectedIndex = ParaConfigData[9];
                            numericUpDown_RetryCnt.Value = ParaConfigData[10];
                            comboBox_PLCType.SelectedIndex = ParaConfigData[11];

                            // Only the value 1 checks the box; 0 and every other value clear it.
                            if (ParaConfigData[13] == 1)
                            {
                                checkBox_WebpageDisable.Checked = true;
                            }
                            else
                            {
                                checkBox_WebpageDisable.Checked = false;
                            }

                            // Bytes 15 to 18 are also used as list indices unchanged, with the
                            // same throw on an out-of-range value.
                            comboBox_BusBaud.SelectedIndex = ParaConfigData[15];
                            comboBox_BusDataBit.SelectedIndex = ParaConfigData[16];
                            comboBox_BusVerify.SelectedIndex = ParaConfigData[17];
                            comboBox_BusStopBit.SelectedIndex = ParaConfigData[18];

                            // The byte at 49 is a code, not an index. Codes 0 to 5 map to indices
                            // 3 to 7 and 11, and codes 10 to 16 map to 0 to 2, 8 to 10 and 12.
                            // Every other value, including 6 to 9, falls back to index 3, the same
                            // as code 0. For example, a stored 13 selects index 8.
                            selectorCode = ParaConfigData[49];
                            switch (selectorCode)
                            {
                                case 0:
                                    comboBox_ExterBusBaud.SelectedIndex = 3;
                                    break;
                                case 1:
                                    comboBox_ExterBusBaud.SelectedIndex = 4;
                                    break;
                                case 2:
                                    comboBox_ExterBusBaud.SelectedIndex = 5;
                                    break;
                                case 3:
                                    comboBox_ExterBusBaud.SelectedIndex = 6;
                                    break;
                                case 4:
                                    comboBox_ExterBusBaud.SelectedIndex = 7;
                                    break;
                                case 5:
                                    comboBox_ExterBusBaud.SelectedIndex = 11;
                                    break;
                                case 10:
                                    comboBox_ExterBusBaud.SelectedIndex = 0;
                                    break;
                                case 11:
                                    comboBox_ExterBusBaud.SelectedIndex = 1;
                                    break;
                                case 12:
                                    comboBox_ExterBusBaud.SelectedIndex = 2;
                                    break;
                                case 13:
                                    comboBox_ExterBusBaud.SelectedIndex = 8;
                                    break;
                                case 14:
                                    comboBox_ExterBusBaud.SelectedIndex = 9;
                                    break;
                                case 15:
                                    comboBox_ExterBusBaud.SelectedIndex = 10;
                                    break;
                                case 16:
                                    comboBox_ExterBusBaud.SelectedIndex = 12;
                                    break;
                                default:
                                    comboBox_ExterBusBaud.SelectedIndex = 3;
                                    break;
                            }

                            // Out-of-range bytes are reset to 0 before use, so SelectedIndex never
                            // receives an index the list cannot hold. The limits 2, 1, 2, 3 give
                            // the highest valid index of each list.
                            if (ParaConfigData[50] > 2)
                            {
                                ParaConfigData[50] = 0;
                            }
                            comboBox_ExterBusFuncSelect.SelectedIndex = ParaConfigData[50];

                            if (ParaConfigData[51] > 1)
                            {
                                ParaConfigData[51] = 0;
                            }
                            comboBox_ExterBusData.SelectedIndex = ParaConfigData[51];

                            if (ParaConfigData[52] > 2)
                            {
                                ParaConfigData[52] = 0;
                            }
                            comboBox_ExterBusVerify.SelectedIndex = ParaConfigData[52];

                            if (ParaConfigData[53] > 3)
                            {
                                ParaConfigData[53] = 0;
                            }
                            comboBox_ExterBusStop.SelectedIndex = ParaConfigData[53];

                            // The sync time is stored low byte first, at 54 then 55, the opposite
                            // order from the ports below. Bytes 0x2C, 0x01 give 0x012C = 300,
                            // which is kept; any value above 500 becomes 30.
                            tempvalue = ((uint)ParaConfigData[55] << 8) | ParaConfigData[54];
                            if (tempvalue > 500)
                            {
                                tempvalue = 30;
                            }
                            numericUpDown_ExtBusSynTime.Value = tempvalue;

                            tempvalue = ((uint)ParaConfigData[57] << 8) | ParaConfigData[56];
                            // The timeout is also low byte first. Values outside 1000 to 10000
                            // become 3000, so bytes 0xE8, 0x03 (1000) are kept while 0x00, 0x00
                            // (0) is replaced.
                            if ((tempvalue > 10000) || (tempvalue < 1000))
                            {
                                tempvalue = 3000;
                            }
                            numericUpDown_ExtBusTimeOut.Value = tempvalue;

                            ipTextBox_IP.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[24], ParaConfigData[25], ParaConfigData[26], ParaConfigData[27]);
                            ipTextBox_MK.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[28], ParaConfigData[29], ParaConfigData[30], ParaConfigData[31]);
                            ipTextBox_GW.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[32], ParaConfigData[33], ParaConfigData[34], ParaConfigData[35]);

                            // Both ports are stored high byte first, so bytes 0x01, 0xF6 at 36 and
                            // 37 give 502. Unlike the sync time and timeout, neither port is
                            // range-checked before it is shown.
                            tempvalue = ParaConfigData[36];
                            tempvalue = ((tempvalue << 8) | ParaConfigData[37]);
                            MBPort = ParaConfigData[38];
                            MBPort = ((MBPort << 8) | ParaConfigData[39]);
                            textBox_ServerPort.Text = tempvalue.ToString();
                            textBox_MBPort.Text = MBPort.ToString();

                            // The WiFi tab is attached and its fields loaded only when byte 68
                            // equals 'W'. Otherwise the tab is detached and the WiFi controls keep
                            // whatever values they had.
                            if (ParaConfigData[68] == 'W')      //检测到无线模块特征
                            {
                                tabPage_WiFi.Parent = tabControl_EthParaConfig;

                                // Same rule as the webpage box: only 1 checks AP enable.
                                if (ParaConfigData[190] == 1)
                                {
                                    checkBox_APEn.Checked = true;
                                }
                                else
                                {
                                    checkBox_APEn.Checked = false;
                                }

                                // AP address and mask come from bytes 192 to 199, four bytes each,
                                // in the same dotted form.
                                ipTextBox_APIP.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[192], ParaConfigData[193], ParaConfigData[194], ParaConfigData[195]);
                                ipTextBox_APMK.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[196], ParaConfigData[197], ParaConfigData[198], ParaConfigData[199]);

                                // One 65-byte buffer is reused for all four strings. It starts all
                                // zero, so after the 33-byte name copy, positions 33 to 64 are
                                // still zero.
                                byte[] textBuffer = new byte[65];
                                Array.Copy(ParaConfigData, 200, textBuffer, 0, 33);
                                // The whole 65-byte buffer is decoded with Encoding.Default, so
                                // the name text also carries the zero bytes after the 33 copied
                                // ones.
                                textBox_APName.Text = System.Text.Encoding.Default.GetString(textBuffer);

                                // This copy fills all 65 bytes, replacing the name bytes entirely.
                                Array.Copy(ParaConfigData, 233, textBuffer, 0, 65);
                                textBox_APPW.Text = System.Text.Encoding.Default.GetString(textBuffer);

                                // The two pool bytes are shown as plain decimal numbers.
                                textBox_APPool0.Text = ParaConfigData[298].ToString();
                                textBox_APPool1.Text = ParaConfigData[299].ToString();

                                // Codes 0 to 3 select the same index. With no default branch, any
                                // other value leaves the previous AP encryption selection in
                                // place.
                                selectorCode = ParaConfigData[300];
                                switch (selectorCode)
                                {
                                    case 0:
                                        comboBox_APAES.SelectedIndex = 0;
                                        break;
                                    case 1:
                                        comboBox_APAES.SelectedIndex = 1;
                                        break;
                                    case 2:
                                        comboBox_APAES.SelectedIndex = 2;
                                        break;
                                    case 3:
                                        comboBox_APAES.SelectedIndex = 3;
                                        break;

                                }

                                // Station settings sit at bytes 70 to 182 of the file, ahead of
                                // the AP fields at 190 to 300, though they are loaded after them.
                                if (ParaConfigData[70] == 1)
                                {
                                    checkBox_StaEn.Checked = true;
                                }
                                else
                                {
                                    checkBox_StaEn.Checked = false;
                                }

                                // Zero selects index 0; any nonzero byte selects index 1.
                                if (ParaConfigData[71] == 0)                    //STA
                                {
                                    comboBox_StaDHCP.SelectedIndex = 0;
                                }
                                else
                                {
                                    comboBox_StaDHCP.SelectedIndex = 1;
                                }

                                // Station address, mask and gateway are read from bytes 72 to 83,
                                // four bytes each.
                                ipTextBox_StaIP.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[72], ParaConfigData[73], ParaConfigData[74], ParaConfigData[75]);
                                ipTextBox_StaMK.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[76], ParaConfigData[77], ParaConfigData[78], ParaConfigData[79]);
                                ipTextBox_StaGW.Value = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[80], ParaConfigData[81], ParaConfigData[82], ParaConfigData[83]);

                                // Only 33 bytes are copied, so positions 33 to 64 still hold the
                                // AP password from the earlier copy. Decoding just the first 33
                                // bytes keeps those leftovers out of the station name.
                                Array.Copy(ParaConfigData, 84, textBuffer, 0, 33);
                                textBox_StaName.Text = System.Text.Encoding.Default.GetString(textBuffer, 0, 33);

                                // The station password copy fills all 65 bytes from offset 117,
                                // overwriting the buffer.
                                Array.Copy(ParaConfigData, 117, textBuffer, 0, 65);
                                textBox_StaPW.Text = System.Text.Encoding.Default.GetString(textBuffer);

                                // Same mapping as the AP encryption: only codes 0 to 3 change the
                                // selection.
                                selectorCode = ParaConfigData[182];
                                switch (selectorCode)
                                {
                                    case 0:
                                        comboBox_StaAES.SelectedIndex = 0;
                                        break;
                                    case 1:
                                        comboBox_StaAES.SelectedIndex = 1;
                                        break;
                                    case 2:
                                        comboBox_StaAES.SelectedIndex = 2;
                                        break;
                                    case 3:
                                        comboBox_StaAES.SelectedIndex = 3;
                                        break;
                                }
                            }
                            else
                            {
                                // Setting Parent to null removes the WiFi tab from the tab
                                // control.
                                tabPage_WiFi.Parent = null;
                            }
                        }

                        //导入Modbus映射表
                        byte[] mapBlock = new byte[392];
                        // The map section starts at 332 and spans 392 bytes, an 8-byte header plus
                        // 32 entries of 12 bytes (8 + 384). Its header matches the common one
                        // except the last byte, 0x01 instead of 0x00. This copy runs even when the
                        // common header failed.
                        Array.Copy(ParaConfigData, 332, mapBlock, 0, mapBlock.Length);
                        if ((mapBlock[0] == 0x00) && (mapBlock[1] == 0xff) && (mapBlock[2] == 0x01) && (mapBlock[3] == 0x4C)
                            && (mapBlock[4] == 0x53) && (mapBlock[5] == 0x00) && (mapBlock[6] == 0x53) && (mapBlock[7] == 0x01))
                        {
                            int k = 0;
                            int n = 0;
                            // Entries are read in order, and the loop stops at the first entry
                            // whose ID byte differs from its position or whose data-area byte is
                            // zero. k then equals the number of accepted entries: if entries 0 to
                            // 2 are valid and entry 3 has area 0, k is 3. Slots from k upward keep
                            // their old contents.
                            for (k = 0; k < 32; k++)
                            {
                                if ((mapBlock[8 + n] != k) || (mapBlock[14 + n] == 0))
                                {
                                    break;
                                }
                                // Each 12-byte entry holds ID, type, start address (2 bytes, high
                                // first), end address (2), PLC data area, DB number (2) and a
                                // 3-byte offset. The offset is also high first, so bytes 0x00,
                                // 0x01, 0x00 give 256.
                                MBMap_Table[k].ID = mapBlock[8 + n];
                                MBMap_Table[k].MBType = mapBlock[9 + n];
                                MBMap_Table[k].StartAddr = ((uint)mapBlock[10 + n] << 8) | mapBlock[11 + n];
                                MBMap_Table[k].EndAddr = ((uint)mapBlock[12 + n] << 8) | mapBlock[13 + n];
                                MBMap_Table[k].PLCDataArea = mapBlock[14 + n];
                                MBMap_Table[k].DBNo = ((uint)mapBlock[15 + n] << 8) | mapBlock[16 + n];
                                MBMap_Table[k].Offset = ((uint)mapBlock[17 + n] << 16) | ((uint)mapBlock[18 + n] << 8) | mapBlock[19 + n];
                                n = n + 12;
                            }
                            // ID_Counter is set to the accepted count before RefrshListDisplay
                            // redraws the list.
                            ID_Counter = (uint)k;
                            RefrshListDisplay();
                        }


                        //导入PLUS参数
                        if (PLUS_Flag == 0x01 || PLUS_Flag == 0x02)
                        {
                            //TCP参数读取
                            byte[] clientBlock = new byte[508];
                            // Eight client blocks of 508 bytes follow the map, at 724 + k × 508,
                            // where 724 = 332 + 392. Each block is 28 bytes of header and client
                            // fields plus 24 commands of 20 bytes (28 + 480).
                            for (int k = 0; k < 8; k++)
                            {
                                Array.Copy(ParaConfigData, 724 + (k * 508), clientBlock, 0, clientBlock.Length);
                                // A block loads only if its header matches and byte 7 is 0 to 7.
                                // That byte, not the loop counter k, chooses the TCPClientList
                                // slot. So a block can fill any slot, and a later block with the
                                // same byte overwrites an earlier one. Slots whose block fails the
                                // check keep their old data.
                                if ((clientBlock[0] == 0x00) && (clientBlock[1] == 0xff) && (clientBlock[2] == 0x01) && (clientBlock[3] == 0xFC)
                                    && (clientBlock[4] == 0x53) && (clientBlock[5] == 0x12) && (clientBlock[6] == 0x53)
                                    && ((clientBlock[7] >= 0x00) && (clientBlock[7] <= 0x07)))
                                {
                                    uint TCPClientID = clientBlock[7];
                                    TCPClientList[TCPClientID].TCPClient_Existence = clientBlock[8];
                                    TCPClientList[TCPClientID].Client_ID = clientBlock[9];
                                    TCPClientList[TCPClientID].Link_Type = clientBlock[10];
                                    TCPClientList[TCPClientID].Remote_IP = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", clientBlock[11], clientBlock[12], clientBlock[13], clientBlock[14]);
                                    TCPClientList[TCPClientID].Remote_Port = clientBlock[15];
                                    // Port, link timeout and both TSAPs are each two bytes, high
                                    // byte first, so 0x00, 0x66 gives 102.
                                    TCPClientList[TCPClientID].Remote_Port = (TCPClientList[TCPClientID].Remote_Port << 8) | clientBlock[16];
                                    TCPClientList[TCPClientID].Link_TimeOut = clientBlock[17];
                                    TCPClientList[TCPClientID].Link_TimeOut = (TCPClientList[TCPClientID].Link_TimeOut << 8) | clientBlock[18];
                                    TCPClientList[TCPClientID].Local_TSAP = clientBlock[19];
                                    TCPClientList[TCPClientID].Local_TSAP = (TCPClientList[TCPClientID].Local_TSAP << 8) | clientBlock[20];
                                    TCPClientList[TCPClientID].Remote_TSAP = clientBlock[21];
                                    TCPClientList[TCPClientID].Remote_TSAP = (TCPClientList[TCPClientID].Remote_TSAP << 8) | clientBlock[22];
                                    // A command count above 24, the number of command slots read
                                    // below, is stored as 0.
                                    if (clientBlock[23] > 24)
                                    {
                                        clientBlock[23] = 0;
                                    }
                                    TCPClientList[TCPClientID].Command_Counter = clientBlock[23];

                                    // Only 0x4D selects the Modbus TCP protocol type; every other
                                    // byte, including 0, selects the S7 type.
                                    if (clientBlock[24] == 0x4D)
                                    {
                                        TCPClientList[TCPClientID].ProtoType = (uint)Device_ProtoType.ProtoType_ModbusTCP;
                                    }
                                    else
                                    {
                                        TCPClientList[TCPClientID].ProtoType = (uint)Device_ProtoType.ProtoType_S7XTCP;
                                    }

                                    TCPClientList[TCPClientID].LocalNetif = clientBlock[25];
                                    TCPClientList[TCPClientID].Reserved[0] = clientBlock[26];
                                    TCPClientList[TCPClientID].Reserved[1] = clientBlock[27];

                                    int j = 0;
                                    int n = 0;
                                    // All 24 command entries are loaded whatever the command count
                                    // says. Each is 20 bytes from block offset 28: ID, direction,
                                    // count, type and timeout (2). Then come the local PLC
                                    // address, area, DB (2), byte offset (2) and bit, followed by
                                    // the same seven bytes for the remote side.
                                    for (int i = 0; i < 24; i++)
                                    {
                                        TCPClientList[TCPClientID].CommandList[i].Command_ID = clientBlock[28 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Direction = clientBlock[29 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Transfer_Cnt = clientBlock[30 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Transfer_Type = clientBlock[31 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Transfer_TimeOut = clientBlock[32 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Transfer_TimeOut = (TCPClientList[TCPClientID].CommandList[i].Transfer_TimeOut << 8) | clientBlock[33 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_PLCAddr = clientBlock[34 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_DataArea = clientBlock[35 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_DBNo = clientBlock[36 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_DBNo = (TCPClientList[TCPClientID].CommandList[i].Local_DBNo << 8) | clientBlock[37 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_ByteOffset = clientBlock[38 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_ByteOffset = (TCPClientList[TCPClientID].CommandList[i].Local_ByteOffset << 8) | clientBlock[39 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Local_BitOffset = clientBlock[40 + n];

                                        TCPClientList[TCPClientID].CommandList[i].Remote_PLCAddr = clientBlock[41 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Remote_DataArea = clientBlock[42 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Remote_DBNo = clientBlock[43 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Remote_DBNo = (TCPClientList[TCPClientID].CommandList[i].Remote_DBNo << 8) | clientBlock[44 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Remote_ByteOffset = clientBlock[45 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Remote_ByteOffset = (TCPClientList[TCPClientID].CommandList[i].Remote_ByteOffset << 8) | clientBlock[46 + n];
                                        TCPClientList[TCPClientID].CommandList[i].Remote_BitOffset = clientBlock[47 + n];
                                        j++;
                                        n = n + 20;
                                    }
                                }
                            }

                            // The client display is refreshed once after all eight blocks, and
                            // RefershClientFlag is then set to 1.
                            Refersh_Client();
                            RefershClientFlag = 1;

                            //Modbus主站命令读取
                            byte[] masterBlock = new byte[1232];
                            // The master block follows the last client block at 4788 (724 + 8 ×
                            // 508). It spans 1232 bytes, an 8-byte header plus 72 commands of 17
                            // bytes (8 + 1224).
                            Array.Copy(ParaConfigData, 4788, masterBlock, 0, masterBlock.Length);
                            if ((masterBlock[0] == 0x00) && (masterBlock[1] == 0xff) && (masterBlock[2] == 0x04) && (masterBlock[3] == 0xD0)
                                && (masterBlock[4] == 0x53) && (masterBlock[5] == 0x13) && (masterBlock[6] == 0x53))
                            {
                                // Byte 7 holds the command count and is stored without a range
                                // check, unlike the client count clamp at 24.
                                MBCommand_Counter = masterBlock[7];

                                int j = 0;
                                int n = 0;
                                // All 72 entries are read, regardless of the count. Each 17-byte
                                // entry holds ID, direction, count, type, timeout (2), S7 PLC
                                // address, area, DB (2), byte offset (2) and bit. It ends with
                                // Modbus station address, Modbus area and Modbus offset (2), with
                                // every two-byte value high byte first.
                                for (int i = 0; i < 72; i++)
                                {
                                    MBMasterCommandList[i].Command_ID = masterBlock[8 + n];
                                    MBMasterCommandList[i].Direction = masterBlock[9 + n];
                                    MBMasterCommandList[i].Transfer_Cnt = masterBlock[10 + n];
                                    MBMasterCommandList[i].Transfer_Type = masterBlock[11 + n];
                                    MBMasterCommandList[i].Transfer_TimeOut = masterBlock[12 + n];
                                    MBMasterCommandList[i].Transfer_TimeOut = (MBMasterCommandList[i].Transfer_TimeOut << 8) | masterBlock[13 + n];

                                    MBMasterCommandList[i].S7_PLCAddr = masterBlock[14 + n];
                                    MBMasterCommandList[i].S7_DataArea = masterBlock[15 + n];
                                    MBMasterCommandList[i].S7_DBNo = masterBlock[16 + n];
                                    MBMasterCommandList[i].S7_DBNo = (MBMasterCommandList[i].S7_DBNo << 8 | masterBlock[17 + n]);

                                    MBMasterCommandList[i].S7_ByteOffset = masterBlock[18 + n];
                                    MBMasterCommandList[i].S7_ByteOffset = (MBMasterCommandList[i].S7_ByteOffset << 8) | masterBlock[19 + n];
                                    MBMasterCommandList[i].S7_BitOffset = masterBlock[20 + n];

                                    MBMasterCommandList[i].MB_StaAddr = masterBlock[21 + n];
                                    MBMasterCommandList[i].MB_DataArea = masterBlock[22 + n];

                                    MBMasterCommandList[i].MB_Offset = masterBlock[23 + n];
                                    MBMasterCommandList[i].MB_Offset = (MBMasterCommandList[i].MB_Offset << 8) | masterBlock[24 + n];

                                    j++;
                                    n = n + 17;
                                }

                                // The master command display is refreshed only when this header
                                // matched.
                                MBMasterCommand_DisplayRefresh();
                            }

                        }

                        //强制刷新数据显示
                        treeView1.SelectedNode = treeView1.Nodes[1];
                        // Node 1 is selected first so that selecting node 0 is always a change,
                        // which makes the TreeView raise its selection events even if node 0 was
                        // already selected.
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        // The success message appears whenever the dialog returned OK and nothing
                        // threw, even if no section header matched.
                        MessageBox.Show("导入的配置文件成功，请点击“下载参数”，下载到模块中！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // ex.ToString() shows the exception type, message and stack trace. Controls
                    // and tables changed before the failure are not restored.
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Exports the Modbus map. The writer opens with FileMode.Create, which replaces any
        /// existing file, before Para_Load_MBMap is called. The DownParaConfig_ModbusMap_Command
        /// buffer is written as it stands after that call.
        /// </summary>
        private void toolStripButton_MBExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog_MBExport.ShowDialog() == DialogResult.OK)
                {
                    BinaryWriter fileWriter = new BinaryWriter(new FileStream(saveFileDialog_MBExport.FileName, FileMode.Create));
                    // Para_Load_MBMap runs before the write so that the written buffer is the one
                    // left by this call.
                    Para_Load_MBMap();
                    fileWriter.Write(DownParaConfig_ModbusMap_Command, 0, DownParaConfig_ModbusMap_Command.Length);
                    fileWriter.Flush();
                    fileWriter.Close();

                    MessageBox.Show("导出Modbus映射表成功！请妥善保存配置文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Imports a map-only file, with the same header and 12-byte entries the full import reads
        /// at 332, here starting at offset 0.
        /// </summary>
        private void toolStripButton_MBImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要导入外部Modbus映射表？请确保当前配置已经妥善保存。", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                try
                {
                    if (openFileDialog_MBImport.ShowDialog() == DialogResult.OK)
                    {
                        FileStream fs1 = new FileStream(openFileDialog_MBImport.FileName, FileMode.Open, FileAccess.Read);
                        byte[] ParaConfigData = new byte[fs1.Length];
                        // The file is again read whole; a file shorter than the offsets used
                        // throws inside the try and is reported by the catch.
                        fs1.Read(ParaConfigData, 0, ParaConfigData.Length);
                        fs1.Close();

                        //导入Modbus映射表
                        if ((ParaConfigData[0] == 0x00) && (ParaConfigData[1] == 0xff) && (ParaConfigData[2] == 0x01) && (ParaConfigData[3] == 0x4C)
                            && (ParaConfigData[4] == 0x53) && (ParaConfigData[5] == 0x00) && (ParaConfigData[6] == 0x53) && (ParaConfigData[7] == 0x01))
                        {
                            int k = 0;
                            int n = 0;
                            // Same stopping rule as the full import: the first entry whose ID byte
                            // differs from its index, or whose area byte is 0, ends the loop, and
                            // k becomes ID_Counter.
                            for (k = 0; k < 32; k++)
                            {
                                if ((ParaConfigData[8 + n] != k) || (ParaConfigData[14 + n] == 0))
                                {
                                    break;
                                }

                                MBMap_Table[k].ID = ParaConfigData[8 + n];
                                MBMap_Table[k].MBType = ParaConfigData[9 + n];
                                MBMap_Table[k].StartAddr = ((uint)ParaConfigData[10 + n] << 8) | ParaConfigData[11 + n];
                                MBMap_Table[k].EndAddr = ((uint)ParaConfigData[12 + n] << 8) | ParaConfigData[13 + n];
                                MBMap_Table[k].PLCDataArea = ParaConfigData[14 + n];
                                MBMap_Table[k].DBNo = ((uint)ParaConfigData[15 + n] << 8) | ParaConfigData[16 + n];
                                MBMap_Table[k].Offset = ((uint)ParaConfigData[17 + n] << 16) | ((uint)ParaConfigData[18 + n] << 8) | ParaConfigData[19 + n];
                                n = n + 12;
                            }
                            ID_Counter = (uint)k;
                            RefrshListDisplay();
                            MessageBox.Show("导入的Modbus映射表配置文件成功，请点击“下载参数”，下载到模块中！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // Unlike the full import, a header mismatch here is reported as an
                            // error and nothing is changed.
                            MessageBox.Show("导入的Modbus映射表配置文件不能识别！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

        }

        /// <summary>
        /// Exports all eight TCP clients. For each k from 0 to 7, Para_Load_TCPClient(k) runs and
        /// DownParaConfig_TCPClient_Command is written right after, so the file holds eight buffers
        /// in client order. The client import below expects its blocks 508 bytes apart from offset
        /// 0.
        /// </summary>
        private void toolStripButton_CExport_Click(object sender, EventArgs e)
        {
            BinaryWriter fileWriter = null;
            try
            {
                if (saveFileDialog_CExport.ShowDialog() == DialogResult.OK)
                {
                    fileWriter = new BinaryWriter(new FileStream(saveFileDialog_CExport.FileName, FileMode.Create));
                    for (uint k = 0; k < 8; k++)
                    {
                        // Each call comes before its write, so the buffer is refilled for client k
                        // before it is appended.
                        Para_Load_TCPClient(k);
                        fileWriter.Write(DownParaConfig_TCPClient_Command, 0, DownParaConfig_TCPClient_Command.Length);
                    }
                    fileWriter.Flush();
                    fileWriter.Close();

                    MessageBox.Show("导出TCP客户端配置成功！请妥善保存配置文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The finally block closes the writer on the exception path too. On success it
                // runs after the earlier Close, and closing a BinaryWriter a second time has no
                // further effect.
                if (fileWriter != null) fileWriter.Close();
            }
        }

        /// <summary>
        /// Imports a client-only file of eight 508-byte blocks at k × 508, not gated by PLUS_Flag.
        /// Each block has the same header, fields and 24 commands of 20 bytes as in the full
        /// import. A shorter file throws at the first block it cannot hold, after the earlier
        /// blocks have already been loaded.
        /// </summary>
        private void toolStripButton_CImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要导入外部TCP客户机配置？请确保当前配置已经妥善保存。", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                try
                {
                    if (openFileDialog_CImport.ShowDialog() == DialogResult.OK)
                    {
                        FileStream fs1 = new FileStream(openFileDialog_CImport.FileName, FileMode.Open, FileAccess.Read);
                        byte[] ParaConfigData = new byte[fs1.Length];
                        fs1.Read(ParaConfigData, 0, ParaConfigData.Length);
                        fs1.Close();

                        //TCP参数读取
                        for (int k = 0; k < 8; k++)
                        {
                            // Byte 7 of each block, not k, chooses the slot, as in the full
                            // import; blocks that fail the check leave their slot unchanged.
                            if ((ParaConfigData[k * 508] == 0x00) 
                                && (ParaConfigData[1 + (k * 508)] == 0xff) 
                                && (ParaConfigData[2 + (k * 508)] == 0x01) 
                                && (ParaConfigData[3 + (k * 508)] == 0xFC) 
                                && (ParaConfigData[4 + (k * 508)] == 0x53) 
                                && (ParaConfigData[5 + (k * 508)] == 0x12) 
                                && (ParaConfigData[6 + (k * 508)] == 0x53) 
                                && ((ParaConfigData[7 + (k * 508)] >= 0x00) && (ParaConfigData[7 + (k * 508)] <= 0x07)))
                            {
                                uint TCPClientID = ParaConfigData[7 + (k * 508)];
                                TCPClientList[TCPClientID].TCPClient_Existence = ParaConfigData[8 + (k * 508)];
                                TCPClientList[TCPClientID].Client_ID = ParaConfigData[9 + (k * 508)];
                                TCPClientList[TCPClientID].Link_Type = ParaConfigData[10 + (k * 508)];
                                TCPClientList[TCPClientID].Remote_IP = string.Format("{0:D}.{1:D}.{2:D}.{3:D}", ParaConfigData[11 + (k * 508)], ParaConfigData[12 + (k * 508)], ParaConfigData[13 + (k * 508)], ParaConfigData[14 + (k * 508)]);
                                TCPClientList[TCPClientID].Remote_Port = ParaConfigData[15 + (k * 508)];
                                TCPClientList[TCPClientID].Remote_Port = (TCPClientList[TCPClientID].Remote_Port << 8) | ParaConfigData[16 + (k * 508)];
                                TCPClientList[TCPClientID].Link_TimeOut = ParaConfigData[17 + (k * 508)];
                                TCPClientList[TCPClientID].Link_TimeOut = (TCPClientList[TCPClientID].Link_TimeOut << 8) | ParaConfigData[18 + (k * 508)];
                                TCPClientList[TCPClientID].Local_TSAP = ParaConfigData[19 + (k * 508)];
                                TCPClientList[TCPClientID].Local_TSAP = (TCPClientList[TCPClientID].Local_TSAP << 8) | ParaConfigData[20 + (k * 508)];
                                TCPClientList[TCPClientID].Remote_TSAP = ParaConfigData[21 + (k * 508)];
                                TCPClientList[TCPClientID].Remote_TSAP = (TCPClientList[TCPClientID].Remote_TSAP << 8) | ParaConfigData[22 + (k * 508)];
                                // Counts above 24 are stored as 0.
                                if (ParaConfigData[23 + (k * 508)] > 24)
                                {
                                    ParaConfigData[23 + (k * 508)] = 0;
                                }
                                TCPClientList[TCPClientID].Command_Counter = ParaConfigData[23 + (k * 508)];

                                // Only 0x4D selects Modbus TCP; any other byte selects S7.
                                if (ParaConfigData[24 + (k * 508)] == 0x4D)
                                {
                                    TCPClientList[TCPClientID].ProtoType = (uint)Device_ProtoType.ProtoType_ModbusTCP;
                                }
                                else
                                {
                                    TCPClientList[TCPClientID].ProtoType = (uint)Device_ProtoType.ProtoType_S7XTCP;
                                }

                                TCPClientList[TCPClientID].LocalNetif = ParaConfigData[25 + (k * 508)];

                                TCPClientList[TCPClientID].Reserved[0] = ParaConfigData[26 + (k * 508)];
                                TCPClientList[TCPClientID].Reserved[1] = ParaConfigData[27 + (k * 508)];

                                int j = 0;
                                int n = 0;
                                // All 24 commands load regardless of the count; n advances 20
                                // bytes per command within block k.
                                for (int i = 0; i < 24; i++)
                                {
                                    TCPClientList[TCPClientID].CommandList[i].Command_ID = ParaConfigData[28 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Direction = ParaConfigData[29 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Transfer_Cnt = ParaConfigData[30 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Transfer_Type = ParaConfigData[31 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Transfer_TimeOut = ParaConfigData[32 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Transfer_TimeOut = (TCPClientList[TCPClientID].CommandList[i].Transfer_TimeOut << 8) | ParaConfigData[33 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_PLCAddr = ParaConfigData[34 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_DataArea = ParaConfigData[35 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_DBNo = ParaConfigData[36 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_DBNo = (TCPClientList[TCPClientID].CommandList[i].Local_DBNo << 8) | ParaConfigData[37 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_ByteOffset = ParaConfigData[38 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_ByteOffset = (TCPClientList[TCPClientID].CommandList[i].Local_ByteOffset << 8) | ParaConfigData[39 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Local_BitOffset = ParaConfigData[40 + n + (k * 508)];

                                    TCPClientList[TCPClientID].CommandList[i].Remote_PLCAddr = ParaConfigData[41 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Remote_DataArea = ParaConfigData[42 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Remote_DBNo = ParaConfigData[43 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Remote_DBNo = (TCPClientList[TCPClientID].CommandList[i].Remote_DBNo << 8) | ParaConfigData[44 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Remote_ByteOffset = ParaConfigData[45 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Remote_ByteOffset = (TCPClientList[TCPClientID].CommandList[i].Remote_ByteOffset << 8) | ParaConfigData[46 + n + (k * 508)];
                                    TCPClientList[TCPClientID].CommandList[i].Remote_BitOffset = ParaConfigData[47 + n + (k * 508)];
                                    j++;
                                    n = n + 20;
                                }
                            }
                        }

                        // After all blocks the client list is refreshed, then the command view for
                        // Selected_TCPClientID, so the client currently shown reflects the
                        // imported data.
                        Refersh_Client();
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);

                        // The success message shows even if no block passed its header check.
                        MessageBox.Show("导入的TCP客户端配置文件成功，请点击“下载参数”，下载到模块中！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Exports the Modbus master commands the same way. Para_Load_MBCommand runs, then
        /// DownParaConfig_MBMaster_Command is written to a file created or replaced with
        /// FileMode.Create.
        /// </summary>
        private void toolStripButton_MBMExport_Click(object sender, EventArgs e)
        {
            BinaryWriter fileWriter = null;
            try
            {
                if (saveFileDialog_MBMExport.ShowDialog() == DialogResult.OK)
                {
                    fileWriter = new BinaryWriter(new FileStream(saveFileDialog_MBMExport.FileName, FileMode.Create));
                    Para_Load_MBCommand();
                    fileWriter.Write(DownParaConfig_MBMaster_Command, 0, DownParaConfig_MBMaster_Command.Length);
                    fileWriter.Flush();
                    fileWriter.Close();

                    MessageBox.Show("导出Modbus主站命令表成功！请妥善保存配置文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // As in the client export, this closes the writer if an exception skipped the
                // Close above, and is a no-op after a successful close.
                if (fileWriter != null) fileWriter.Close();
            }
        }
    }
}
