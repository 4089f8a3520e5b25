/*
 * Handles the parameter-configuration form's navigation tree, its help texts, importing of a
 * Modbus master command table file, and upkeep of a Modbus-to-S7 address map of at most 32
 * entries. Picking a tree node makes treeView1_AfterSelect show one set of panels and hide the
 * rest, rebuilding the client nodes first when RefershClientFlag asks for it. The map lives in
 * MBMap_Table with ID_Counter live entries, and each entry's ID equals its index. Add, Edit and
 * Remove change the table, and AddMBMapBlock and SetOnceMBMap add a grid refresh and row selection
 * on top of them. QueryOnceMBMap turns an S7 address into a Modbus address, and AutoJoinPointMBMap
 * uses it after reusing or creating a block.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace TorneNia
{
    public partial class FormS_ParaConfig : Form
    {
        /// <summary>
        /// Loads a binary command table into MBMasterCommandList after the user confirms the
        /// warning and picks a file, then redraws it with MBMasterCommand_DisplayRefresh. Any
        /// exception, including an index error from a file that is too short, is caught and shown
        /// in full with ex.ToString().
        /// </summary>
        private void toolStripButton_MBMImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要导入外部Modbus主站命令表？请确保当前配置已经妥善保存。", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                try
                {
                    if (openFileDialog_MBMImport.ShowDialog() == DialogResult.OK) //选择
                    {
                        // The whole file is read into memory in one buffer, so every field below
                        // is taken by index from temp_data.
                        FileStream fs = new FileStream(openFileDialog_MBMImport.FileName, FileMode.Open, FileAccess.Read);//读文件流
                        byte[] temp_data = new byte[fs.Length];
                        fs.Read(temp_data, 0, temp_data.Length);
                        fs.Close();

                        // The first seven bytes must match this fixed header. A file shorter than
                        // seven bytes throws here and ends up in the catch below.
                        if(temp_data[0] == 0x00 &&
                           temp_data[1] == 0xff &&
                           temp_data[2] == 0x04 &&
                           temp_data[3] == 0xD0 &&
                           temp_data[4] == 0x53 &&
                           temp_data[5] == 0x13 &&
                           temp_data[6] == 0x53)//判断文件头
                        {
                            // Byte 7 goes into MBCommand_Counter, but the loop below still reads
                            // all 72 records whatever this count says.
                            MBCommand_Counter = temp_data[7];
                            int i = 0;
                            int j = 0;
                            // Record i starts at byte 8 + 17*i and is 17 bytes long, so the file
                            // needs at least 8 + 72*17 = 1232 bytes. For example, record 2 uses
                            // bytes 42 to 58.
                            while(i<72)
                            {
                                MBMasterCommandList[i].Command_ID = temp_data[8 + j];
                                MBMasterCommandList[i].Direction = temp_data[9 + j];
                                MBMasterCommandList[i].Transfer_Cnt = temp_data[10 + j];
                                MBMasterCommandList[i].Transfer_Type = temp_data[11 + j];
                                MBMasterCommandList[i].Transfer_TimeOut = temp_data[12 + j];
                                // Two-byte fields are stored high byte first. Bytes 0x01 and 0x2C
                                // give 1*256 + 44 = 300. DBNo, ByteOffset and MB_Offset are built
                                // the same way.
                                MBMasterCommandList[i].Transfer_TimeOut = MBMasterCommandList[i].Transfer_TimeOut * 256 + temp_data[13 + j];
                                MBMasterCommandList[i].S7_PLCAddr = temp_data[14 + j];
                                MBMasterCommandList[i].S7_DataArea = temp_data[15 + j];
                                MBMasterCommandList[i].S7_DBNo = temp_data[16 + j];
                                MBMasterCommandList[i].S7_DBNo = MBMasterCommandList[i].S7_DBNo * 256 + temp_data[17 + j];
                                MBMasterCommandList[i].S7_ByteOffset = temp_data[18 + j];
                                MBMasterCommandList[i].S7_ByteOffset = MBMasterCommandList[i].S7_ByteOffset * 256 + temp_data[19 + j];
                                MBMasterCommandList[i].S7_BitOffset = temp_data[20 + j];
                                MBMasterCommandList[i].MB_StaAddr = temp_data[21 + j];
                                MBMasterCommandList[i].MB_DataArea = temp_data[22 + j];
                                MBMasterCommandList[i].MB_Offset = temp_data[23 + j];
                                MBMasterCommandList[i].MB_Offset = MBMasterCommandList[i].MB_Offset * 256 + temp_data[24 + j];
                                i++;
                                // 0x11 is 17, the size of one record: eleven single-byte fields
                                // and three two-byte fields.
                                j += 0x11;
                            }
                            MBMasterCommand_DisplayRefresh();
                            MessageBox.Show("导入的Modbus主站命令表配置文件成功，请点击“下载参数”，下载到模块中！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("导入的Modbus主站命令表配置文件不能识别！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        ////Clinet
        private void Refersh_Client()
        {
            // Rebuilds the children of root node 3 (the data exchange node) from scratch. It adds
            // one "客户机i" node for each of the 8 TCPClientList slots whose TCPClient_Existence is
            // 0. These texts must match the client cases in treeView1_AfterSelect.
            treeView1.Nodes[3].Nodes.Clear();//移除所有子节点
            for (int i = 0; i < 8; i++)
            {
                if (TCPClientList[i].TCPClient_Existence == 0)
                {
                    string addtext = "客户机" + i.ToString();         //拼凑字符串
                    newtn = new TreeNode(addtext);    //创建新节点对象
                    treeView1.Nodes[3].Nodes.Add(newtn);  //在数据交换节点下添加客户机节点
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // RefershClientFlag is cleared before the rebuild, so the client nodes are rebuilt
                // once for each time the flag is set, on the next selection.
                if (RefershClientFlag == 1)
                {
                    RefershClientFlag = 0;
                    Refersh_Client();
                }

                //根据我们鼠标选择的树节点，显示对应的页面
                switch (e.Node.Text)
                {
                    case "串行接口参数配置":
                        tabControl_BusParaConfig.Visible = true;
                        tabControl_EthParaConfig.Visible = false;
                        label_Explain.Visible = true;
                        panel1.Visible = false;
                        dataGridView_Modbus.Visible = false;
                        panel_TCPClient.Visible = false;
                        panel_MBMasterCommand.Visible = false;
                        dataGridView_MBMasterCommand.Visible = false;
                        // The help label text depends on the title of the selected tab. A tab
                        // whose title matches no case leaves the previous text in place.
                        switch (tabControl_BusParaConfig.SelectedTab.Text)
                        {
                            
                            case "S7总线接口":
                                label_Explain.Text = "设置Net的S7总线通讯接口的参数。";
                                break;
                            case "扩展总线接口":
                                label_Explain.Text = "设置Net的扩展总线通讯接口的参数。";
                                break;
                        }
                        break;
                    case "网络接口参数配置":
                        tabControl_EthParaConfig.Visible = true;
                        tabControl_BusParaConfig.Visible = false;
                        label_Explain.Visible = true;
                        panel1.Visible = false;
                        dataGridView_Modbus.Visible = false;
                        panel_TCPClient.Visible = false;
                        panel_MBMasterCommand.Visible = false;
                        dataGridView_MBMasterCommand.Visible = false;
                        switch (tabControl_EthParaConfig.SelectedTab.Text)
                        {
                            case "以太网接口参数":
                                label_Explain.Text = "设置Net的以太网接口参数";
                                break;
                           
                            case "S7TCP服务器":
                                label_Explain.Text = "设置S7TCP服务器参数，S7TCP服务器用于STEP7、WINCC及各类采用西门子以太网驱动的监控组态软件。";
                                break;
                            case "ModbusTCP服务器":
                                label_Explain.Text = "设置ModbusTCP服务器参数。";
                                break;
                            case "NetS7协议服务器":
                                label_Explain.Text = "设置NetS7协议通讯参数，本协议用于高级语言通讯和NetOPC通讯。";
                                break;
                        }
                        break;

                    case "Modbus映射表":
                        tabControl_EthParaConfig.Visible = false;
                        tabControl_BusParaConfig.Visible = false;
                        label_Explain.Visible = false;
                        dataGridView_Modbus.Visible = true;
                        panel1.Visible = true;
                        panel_TCPClient.Visible = false;
                        dataGridView_TCPClient.Visible = false;
                        panel_MBMasterCommand.Visible = false;
                        dataGridView_MBMasterCommand.Visible = false;
                        // The map grid is redrawn from MBMap_Table each time this node is chosen,
                        // so it shows edits made while it was hidden.
                        RefrshListDisplay();//刷新列表显示
                        break;

                    //客户机参数设置
                    case "数据交换":                     //数据交换
                        // Only expands the client nodes and hides every panel. A page is shown
                        // only when one client is chosen.
                        treeView1.Nodes[3].ExpandAll();//展开客户机节点
                        tabControl_EthParaConfig.Visible = false;
                        tabControl_BusParaConfig.Visible = false;
                        label_Explain.Visible = false;
                        dataGridView_Modbus.Visible = false;
                        panel1.Visible = false;
                        panel_TCPClient.Visible = false;
                        dataGridView_TCPClient.Visible = false;
                        panel_MBMasterCommand.Visible = false;
                        dataGridView_MBMasterCommand.Visible = false;
                        break;

                    // Each client node stores its index in Selected_TCPClientID and redraws that
                    // client's command list. The numbers match the order used by Refersh_Client.
                    case "客户机0":
                        Selected_TCPClientID = 0;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机1":
                        Selected_TCPClientID = 1;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机2":
                        Selected_TCPClientID = 2;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机3":
                        Selected_TCPClientID = 3;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机4":
                        Selected_TCPClientID = 4;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机5":
                        Selected_TCPClientID = 5;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机6":
                        Selected_TCPClientID = 6;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    case "客户机7":
                        Selected_TCPClientID = 7;
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                        break;
                    //主站Modbus显示
                    case "Modbus主站":
                        // Master command configuration is open only when PLUS_Flag is 2. Otherwise
                        // the selection is moved back to the first root node, which runs this
                        // handler again for that node.
                        if (PLUS_Flag != 2)
                        {
                            MessageBox.Show("非S7300PLUS版本无法进行Modbus主站命令配置", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            treeView1.SelectedNode = treeView1.Nodes[0];
                        }
                        else
                        {
                            tabControl_EthParaConfig.Visible = false;
                            tabControl_BusParaConfig.Visible = false;
                            label_Explain.Visible = false;
                            dataGridView_Modbus.Visible = false;
                            panel1.Visible = false;
                            panel_TCPClient.Visible = false;
                            dataGridView_TCPClient.Visible = false;
                            panel_MBMasterCommand.Visible = true;
                            dataGridView_MBMasterCommand.Visible = true;
                            MBMasterCommand_DisplayRefresh();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Sets label_Explain from the selected bus tab's title. The handlers below each put the
        /// hint for the control that was clicked.
        /// </summary>
        private void tabControl_BusParaConfig_Click(object sender, EventArgs e)
        {
            //根据选中的Tab页面信息，显示对应文字
            switch (tabControl_BusParaConfig.SelectedTab.Text)
            {
                case "串行总线接口":
                    label_Explain.Text = "设置Net的串行接口通讯接口的参数。";
                    break;
                case "扩展总线接口":
                    label_Explain.Text = "设置Net的扩展总线通讯接口的参数。";
                    break;
            }
        }

        private void numericUpDown_RetryCnt_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置通讯失败的尝试次数，范围0-8，默认为3。";
        }

        private void comboBox_ExterBusFuncSelect_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置桥接型模块，扩展总线的功能选择。";
        }

        private void comboBox_ExterBusBaud_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置桥接型模块，扩展总线的波特率选择。";
        }

        private void comboBox_ExterBusData_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置桥接型模块，扩展总线的数据位选择。";
        }

        private void comboBox_ExterBusVerify_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置桥接型模块，扩展总线的校验位选择。";
        }

        private void comboBox_ExterBusStop_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置桥接型模块，扩展总线的停止位选择。";
        }

        /// <summary>
        /// Like the bus tab handler, but for the network tabs. Titles with no case leave the label
        /// unchanged.
        /// </summary>
        private void tabControl_EthParaConfig_Click(object sender, EventArgs e)
        {
            //根据选中的Tab页面信息，显示对应文字
            switch (tabControl_EthParaConfig.SelectedTab.Text)
            {
                case "以太网接口参数":
                    label_Explain.Text = "设置Net的以太网接口参数。";
                    break;
                case "WiFi接口参数":
                    label_Explain.Text = "设置模块的WiFi接口参数。";
                    break;
                case "服务器":
                    label_Explain.Text = "设置本地服务器参数,通讯端口号。";
                    break;
                case "ModbusTCP服务器":
                    label_Explain.Text = "设置ModbusTCP服务器参数。";
                    break;
            }
        }

        private void ipTextBox_IP_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置Net的IP地址。";
        }

        private void ipTextBox_MK_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置Net的子网掩码。";
        }

        private void ipTextBox_GW_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置Net的网关地址。";
        }

        private void textBox_ServerPort_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "设置服务器的通讯端口号。";
        }

        private void textBox_MBPort_Click(object sender, EventArgs e)
        {
            label_Explain.Text = "ModbusTCP服务器的端口号，默认为502。";
        }


        //MB映射
        public uint MBMapTable_Check()
        {
            // Returns 1 if no two entries of the same Modbus type overlap in their inclusive
            // StartAddr to EndAddr ranges, and 0 on the first overlap found. MBMap_Check holds the
            // ranges already accepted for the current type.
            uint flag = 0;

            // The four types 0 to 3 are checked one at a time. Resetting flag starts a fresh list,
            // so ranges of different types never clash.
            for (int i = 0; i <= 3; i++)
            {
                flag = 0;
                for (int j = 0; j < ID_Counter; j++)
                {
                    if (MBMap_Table[j].MBType == i)
                    {
                        if (flag == 0)
                        {
                            MBMap_Check[0].SAddr = MBMap_Table[j].StartAddr;
                            MBMap_Check[0].EAddr = MBMap_Table[j].EndAddr;
                            flag++;
                        }
                        else
                        {
                            for (int n = 0; n < flag; n++)
                            {
                                // An entry passes only if it is clear of every accepted range. It
                                // is added once n reaches the last one. With accepted [0,124], the
                                // range [125,249] is kept, since touching ranges are allowed, but
                                // [100,200] returns 0.
                                if ((MBMap_Table[j].StartAddr > MBMap_Check[n].EAddr) || (MBMap_Table[j].EndAddr < MBMap_Check[n].SAddr))
                                {
                                    if (n == (flag - 1))
                                    {
                                        MBMap_Check[flag].SAddr = MBMap_Table[j].StartAddr;
                                        MBMap_Check[flag].EAddr = MBMap_Table[j].EndAddr;
                                        flag++;
                                        break;
                                    }
                                }
                                else
                                    return 0;//重叠检测出错
                            }
                        }
                    }
                }
            }
            return 1;//成功
        }

        public uint MBMapTable_Add(uint Current_ID,uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset)
        {
            // The count grows before the ID is checked. Once it reaches 32 it stays there, and a
            // call with an ID below 32 just overwrites that slot.
            if (ID_Counter < 32)
                ID_Counter++;
            // Writes the entry at Current_ID itself, so callers must pass the next free index
            // (ID_Counter before the call) to keep the table packed.
            if ((ID_Counter <= 32) && (Current_ID >= 0) && (Current_ID < 32))
            {
                MBMap_Table[Current_ID].ID = Current_ID;
                MBMap_Table[Current_ID].MBType = MBType;
                MBMap_Table[Current_ID].StartAddr = StartAddr;
                MBMap_Table[Current_ID].EndAddr = EndAddr;
                MBMap_Table[Current_ID].PLCDataArea = PLCDataArea;
                MBMap_Table[Current_ID].DBNo = DBNo;
                MBMap_Table[Current_ID].Offset = Offset;
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Rewrites the fields of the slot at Current_ID without changing ID_Counter.
        /// </summary>
        public uint MBMapTable_Edit(uint Current_ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset)
        {
            if ((ID_Counter <= 32) && (Current_ID >= 0) && (Current_ID < 32))
            {
                MBMap_Table[Current_ID].ID = Current_ID;
                MBMap_Table[Current_ID].MBType = MBType;
                MBMap_Table[Current_ID].StartAddr = StartAddr;
                MBMap_Table[Current_ID].EndAddr = EndAddr;
                MBMap_Table[Current_ID].PLCDataArea = PLCDataArea;
                MBMap_Table[Current_ID].DBNo = DBNo;
                MBMap_Table[Current_ID].Offset = Offset;
                return 1;
            }
            else
                return 0;
        }

        public uint MBMapTable_Remove(uint ID)
        {
            uint done = 0;
            if (ID_Counter > 0)
            {
                // The count is decremented before the ID is checked, so an ID of 32 or more still
                // shrinks the count without moving anything.
                ID_Counter--;
                if ((ID >= 0) && (ID < 32))
                {
                    // Shifts every later entry down one slot and lowers its ID so it still equals
                    // its index. With 4 entries, removing ID 1 leaves a count of 3: slot 1 takes
                    // old entry 2 (ID 2 to 1) and slot 2 takes old entry 3 (ID 3 to 2).
                    for (UInt32 n = ID; n < ID_Counter; n++)
                    {
                        MBMap_Table[n] = MBMap_Table[n + 1];
                        MBMap_Table[n].ID--;
                    }
                    done = 1;
                }
            }
            return done;
        }

        public void RecoverDefaultMap()
        {
            ID_Counter = 0;
            // Four default entries each cover Modbus addresses 0 to 0xFFFF with byte offset 0, one
            // for each type 0 to 3. Only the type 3 entry uses area 0x84, the one area whose DBNo
            // is compared in lookups, and it has DB 1.
            MBMapTable_Add(0, 0, 0, 0xffff, 0x82, 0x00, 0x00);
            MBMapTable_Add(1, 1, 0, 0xffff, 0x81, 0x00, 0x00);
            MBMapTable_Add(2, 2, 0, 0xffff, 0x83, 0x00, 0x00);
            MBMapTable_Add(3, 3, 0, 0xffff, 0x84, 0x01, 0x00);
            RefrshListDisplay();
        }

        /// <summary>
        /// Adds an entry, redraws the grid, then selects the row whose index is Current_ID. This
        /// relies on grid rows being in the same order as the table.
        /// </summary>
        public void AddMBMapBlock(uint Current_ID,uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset)
        {

            MBMapTable_Add(Current_ID, MBType, StartAddr, EndAddr,PLCDataArea, DBNo, Offset);
            RefrshListDisplay();
            int ID = Convert.ToInt32(Current_ID);
            foreach (DataGridViewRow r in this.dataGridView_Modbus.Rows)
            {
                r.Selected = false;
            }
            this.dataGridView_Modbus.Rows[ID].Selected = true;
            this.dataGridView_Modbus.CurrentCell = this.dataGridView_Modbus.Rows[ID].Cells[0];
        }

        public void SetOnceMBMap(uint Current_ID, uint MBType, uint StartAddr, uint EndAddr, uint PLCDataArea, uint DBNo, uint Offset)
        {
            int k = 0;
            // k keeps the grid's current row so it can be selected again after the redraw. With no
            // current row the exception is ignored and k stays 0.
            try
            {
                k = System.Convert.ToInt32(dataGridView_Modbus.CurrentRow.Index);
            }
            catch (Exception)
            { }
            // An ID below ID_Counter edits an existing entry. Any other ID is added, and the new
            // row becomes the one selected.
            if (Current_ID < ID_Counter)
            {
                MBMapTable_Edit(Current_ID, MBType, StartAddr, EndAddr, PLCDataArea, DBNo, Offset);
            }
            else
            {
                k = Convert.ToInt32(Current_ID);
                MBMapTable_Add(Current_ID, MBType, StartAddr, EndAddr, PLCDataArea, DBNo, Offset);
            }
            RefrshListDisplay();
            foreach (DataGridViewRow r in this.dataGridView_Modbus.Rows)
            {
                r.Selected = false;
            }
            this.dataGridView_Modbus.Rows[k].Selected = true;
            this.dataGridView_Modbus.CurrentCell = this.dataGridView_Modbus.Rows[k].Cells[0];

        }

        /// <summary>
        /// Returns the Modbus address (00001, 100001, 300001 or 400001 plus an offset) that maps
        /// the given S7 location, or 0 if no entry covers it. Types 2 and 3 take AddrOffset as a
        /// byte address, types 0 and 1 as a bit address. Matches are not stopped early, so the last
        /// covering entry wins.
        /// </summary>
        public uint QueryOnceMBMap(uint MBType, uint AddrOffset, uint PLCDataArea, uint DBNo)
        {
            uint PLCAddrMap = 0;
            uint Addr;
            for (int i = 0; i < ID_Counter; i++)
            {
                if ((MBMap_Table[i].PLCDataArea == PLCDataArea) && (MBMap_Table[i].MBType == MBType))
                {
                    // DBNo only has to match for area 0x84. Entries of other areas match on area
                    // and type alone.
                    if (!((MBMap_Table[i].PLCDataArea == 0x84) && (MBMap_Table[i].DBNo != DBNo)))
                    {
                        // Registers are two bytes, so the byte distance is halved. Bit types
                        // subtract the entry's byte Offset times 8. An address below the entry's
                        // start is skipped.
                        if ((MBMap_Table[i].MBType > 1) && (AddrOffset >= MBMap_Table[i].Offset))
                            Addr = (AddrOffset - MBMap_Table[i].Offset) / 2;
                        else if (AddrOffset >= (MBMap_Table[i].Offset * 8))
                            Addr = AddrOffset - (MBMap_Table[i].Offset * 8);
                        else
                            continue;
                        // Example: type 3, Offset 10, StartAddr 0, byte 20 gives (20 − 10) / 2 =
                        // 5, so the result is 400006. Example: type 0, Offset 2, bit address 28
                        // gives 28 − 16 = 12, so the result is 13, shown as "000013".
                        Addr += MBMap_Table[i].StartAddr;
                        if ((Addr >= MBMap_Table[i].StartAddr) && (Addr <= MBMap_Table[i].EndAddr))
                        {
                            switch (MBMap_Table[i].MBType)
                            {
                                case 0:
                                    PLCAddrMap = 00001u;
                                    break;
                                case 1:
                                    PLCAddrMap = 100001u;
                                    break;
                                case 2:
                                    PLCAddrMap = 300001u;
                                    break;
                                case 3:
                                    PLCAddrMap = 400001u;
                                    break;
                            }
                            PLCAddrMap = PLCAddrMap + Addr;
                        }
                    }
                }
            }
            return PLCAddrMap;
        }

        /// <summary>
        /// Returns the Modbus address for one S7 point. It reuses an entry that already covers the
        /// point, or else creates a new block of 250 S7 bytes in a free part of the Modbus range.
        /// It returns 0 when the table is full or no room is left.
        /// </summary>
        public uint AutoJoinPointMBMap(uint MBType, uint S7DataArea, uint S7ByteAddr,uint S7BitAddr, uint DBNo)
        {
            uint Addr = 0, Min_PLCAddr = 0, Max_PLCAddr = 0, Max_S7ByteAddr = 0, DoneFlag = 0;
            //先查询已经映射的MB地址
            for (int i = 0; i < ID_Counter; i++)
            {
                if ((MBType == MBMap_Table[i].MBType) && (S7DataArea == MBMap_Table[i].PLCDataArea))
                {
                    if (!((MBMap_Table[i].PLCDataArea == 0x84) && (MBMap_Table[i].DBNo != DBNo)))
                    {
                        // Register types count whole words, so the byte distance is halved. Bit
                        // types multiply it by 8 and add S7BitAddr only to the returned address,
                        // not to the range test.
                        if (MBType > 1)
                        {
                            if (S7ByteAddr >= (MBMap_Table[i].Offset))
                            {
                                Addr = (S7ByteAddr - MBMap_Table[i].Offset) / 2;
                                Addr += MBMap_Table[i].StartAddr;
                                if ((Addr >= MBMap_Table[i].StartAddr) && (Addr <= MBMap_Table[i].EndAddr))
                                {
                                    switch (MBMap_Table[i].MBType)
                                    {
                                        case 0:
                                            DoneFlag = 1;
                                            break;
                                        case 1:
                                            DoneFlag = 100001;
                                            break;
                                        case 2:
                                            DoneFlag = 300001;
                                            break;
                                        case 3:
                                            DoneFlag = 400001;
                                            break;
                                    }
                                    DoneFlag += Addr;
                                    MessageBox.Show("该项已经映射！", "映射存在！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return DoneFlag;
                                }
                            }
                        }
                        else
                        {
                            if (S7ByteAddr >= (MBMap_Table[i].Offset))
                            {
                                Addr = (S7ByteAddr - MBMap_Table[i].Offset) * 8;
                                Addr += MBMap_Table[i].StartAddr;
                                if ((Addr >= MBMap_Table[i].StartAddr) && (Addr <= MBMap_Table[i].EndAddr))
                                {
                                    switch (MBMap_Table[i].MBType)
                                    {
                                        case 0:
                                            DoneFlag = 1;
                                            break;
                                        case 1:
                                            DoneFlag = 100001;
                                            break;
                                        case 2:
                                            DoneFlag = 300001;
                                            break;
                                        case 3:
                                            DoneFlag = 400001;
                                            break;
                                    }
                                    DoneFlag += (Addr + S7BitAddr);
                                    MessageBox.Show("该项已经映射！", "映射存在！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return DoneFlag;

                                }

                            }
                        }
                    }
                }
            }
            //未匹配则获得映射的最大值
            int flag = 0;
            // The full-table check comes only after the search for an existing mapping, so points
            // already mapped are still found with 32 entries.
            if (ID_Counter >= 32)
            {
                MessageBox.Show("最多只能建立32条映射关系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
             if (DoneFlag == 0)
            {
                // Min_PLCAddr and Max_PLCAddr start from the first entry of this type, in any
                // area. After that, an entry whose start is at or below the minimum lowers it. If
                // not, one whose end is at or above the maximum raises it.
                for (int i = 0; i < ID_Counter; i++)
                {
                    if (MBMap_Table[i].MBType == MBType)
                    {
                        if (flag == 0)
                        {
                            Min_PLCAddr = MBMap_Table[i].StartAddr;
                            Max_PLCAddr = MBMap_Table[i].EndAddr;
                            flag = 1;
                        }
                        else if (Min_PLCAddr >= MBMap_Table[i].StartAddr)
                            Min_PLCAddr = MBMap_Table[i].StartAddr;
                        else if (Max_PLCAddr <= MBMap_Table[i].EndAddr)
                            Max_PLCAddr = MBMap_Table[i].EndAddr;
                    }
                }
                //获取当前PLC范围下，映射的最高的S7地址(包括位)
                uint flag2 = 0;
                // S7ByteAddr_S becomes the highest S7 end byte, at or below the requested byte,
                // among entries of this type and area. The end byte is span*2 + Offset for
                // registers and span/8 + Offset for bits. If no entry qualifies it stays 0.
                S7ByteAddr_S = 0;
                for (int i = 0; i < ID_Counter; i++)
                {
                    if (MBMap_Table[i].MBType == MBType)
                    {
                        if (MBMap_Table[i].PLCDataArea == S7DataArea)
                        {
                            if (MBType > 1)
                                Max_S7ByteAddr = ((MBMap_Table[i].EndAddr - MBMap_Table[i].StartAddr) * 2) + MBMap_Table[i].Offset;
                            else
                                Max_S7ByteAddr = ((MBMap_Table[i].EndAddr - MBMap_Table[i].StartAddr) / 8) + MBMap_Table[i].Offset;
                            if (flag2 == 0)
                            {
                                flag2 = 1;
                                if (Max_S7ByteAddr <= S7ByteAddr)
                                    S7ByteAddr_S = Max_S7ByteAddr;
                            }
                            else if ((Max_S7ByteAddr <= S7ByteAddr) && (Max_S7ByteAddr > S7ByteAddr_S))
                                S7ByteAddr_S = Max_S7ByteAddr;
                        }
                    }
                }
                //该S7范围内PLC最大值的偏移量只要小于当前S7ByteAddr的250个字节，则还读数据块内数据，否则映射当前字节地址
                DoneFlag = 1;
                if (MBType < 2)
                {
                    // The subtraction cannot wrap, since S7ByteAddr_S never exceeds S7ByteAddr.
                    // Byte 612 with nothing below it is more than 249 bytes away, so the block
                    // starts at 612 − 612 % 250 = 500. A closer end byte moves the start just past
                    // it.
                    if ((S7ByteAddr - S7ByteAddr_S) > 249)
                        S7ByteAddr_S = S7ByteAddr - (S7ByteAddr % 250);//相隔大于250个字节重新偏移
                    else if (S7ByteAddr_S > 0)
                        S7ByteAddr_S++;//否则0字节也一定被占用了，因为存在PLC最大字节地址
                    // A bit block is 2000 addresses (250 bytes). It goes at 0 to 1999 when nothing
                    // of this type exists. Otherwise it goes 2000 below the minimum or 2000 above
                    // the maximum, leaving a 2000-address gap. If neither fits, DoneFlag becomes
                    // 0.
                    if ((Min_PLCAddr == 0) && (Max_PLCAddr == 0))
                        AddMBMapBlock(ID_Counter, MBType, 0, 1999, S7DataArea, DBNo, S7ByteAddr_S);
                    else if (Min_PLCAddr > 3999)
                        AddMBMapBlock(ID_Counter, MBType, Min_PLCAddr - 4000, Min_PLCAddr - 2001, S7DataArea, DBNo, S7ByteAddr_S);
                    else if ((65535 - Max_PLCAddr) > 3999)
                        AddMBMapBlock(ID_Counter, MBType, Max_PLCAddr + 2001, Max_PLCAddr + 4000, S7DataArea, DBNo, S7ByteAddr_S);
                    else
                        DoneFlag = 0;
                }
                else
                {
                    // A register block is 125 registers (250 bytes), with a gap of 125 registers.
                    // The start byte moves past the last mapped end by one register (2 bytes).
                    if ((S7ByteAddr - S7ByteAddr_S) > 248)
                        S7ByteAddr_S = S7ByteAddr - (S7ByteAddr % 250);
                    else if (S7ByteAddr_S > 0)
                        S7ByteAddr_S += 2;
                    // Example: one type 3 entry 0 to 124 at byte offset 0, request byte 300. The
                    // end byte is 248, so the start is 250. The block is 250 to 374 and the point
                    // maps to 250 + (300 − 250) / 2 = 275, giving 400276.
                    if ((Min_PLCAddr == 0) && (Max_PLCAddr == 0))
                        AddMBMapBlock(ID_Counter, MBType, 0, 124, S7DataArea, DBNo, S7ByteAddr_S);
                    else if (Min_PLCAddr > 249)
                        AddMBMapBlock(ID_Counter, MBType, Min_PLCAddr - 250, Min_PLCAddr - 126, S7DataArea, DBNo, S7ByteAddr_S);
                    else if ((65535 - Max_PLCAddr) > 249)
                        AddMBMapBlock(ID_Counter, MBType, Max_PLCAddr + 126, Max_PLCAddr + 250, S7DataArea, DBNo, S7ByteAddr_S);
                    else
                        DoneFlag = 0;
                }
            }
            if (DoneFlag != 0)
            {
                if (MBType > 1)
                    Addr = S7ByteAddr;
                else
                    Addr = S7ByteAddr * 8 + S7BitAddr;
                // The address is looked up again through QueryOnceMBMap instead of being computed
                // here. If the new block does not reach the point, the result and the shown
                // address are 0.
                DoneFlag = QueryOnceMBMap(MBType, Addr, S7DataArea, DBNo);
                MessageBox.Show("映射成功！映射地址为" + DoneFlag.ToString("000000") + "!", "映射成功！", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return DoneFlag;
        }

    }

}
