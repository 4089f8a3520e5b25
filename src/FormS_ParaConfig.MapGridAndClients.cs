/*
 * Keeps two configuration tables in step with this form's controls: up to 32 Modbus-to-S7 address
 * mappings shown in dataGridView_Modbus, and up to eight PLUS TCP clients shown as nodes under the
 * fourth root of treeView1, each with its own command list. Toolbar and menu handlers open modal
 * dialogs and subscribe a handler of this form (SetOnceMBMap, ConfigNode, QueryOnceMBMap,
 * AutoJoinPointMBMap) to each dialog's event, then redraw the affected grid. The Modbus grid is
 * rebuilt from MBMap_Table in table order, so the edit and delete handlers use a grid row index
 * directly as a table index. Client slots are shared by the create, configure and delete handlers
 * through TCPClient_Existence, where 0 means in use, and the command and client menu handlers act
 * on Selected_TCPClientID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TorneNia
{
    public partial class FormS_ParaConfig : System.Windows.Forms.Form
    {
        #region Modbus协议
        //地址映射更新
        private void RefrshRowDisplay(uint i,int index,uint Type)
        {
            // lastIndex holds the mapped span counted from the start of the area. How it becomes
            // an S7 address depends on whether the Modbus type addresses bits (Type 0 or 1) or
            // 16-bit registers (Type 2 or 3). Any other Type leaves column 2 untouched.
            uint lastIndex;
            if(Type==0||Type==1)
            {
                // Bit areas: lastIndex is the last mapped bit counted from bit 0 of the area, so
                // lastIndex / 8 is the end byte and lastIndex % 8 the end bit. Start 0, End 15, Offset 2
                // gives 15 + 2 * 8 = 31, shown as I2.0~3.7. The start is always bit .0 of the
                // Offset byte.
                lastIndex = MBMap_Table[i].EndAddr - MBMap_Table[i].StartAddr + MBMap_Table[i].Offset * 8;
                 // Each case writes the same bit range with a different S7 area prefix. The DB
                 // area (0x84) puts the DB number and DBX before the byte offset. An area code not
                 // listed here leaves column 2 empty in the freshly added row.
                 switch(MBMap_Table[i].PLCDataArea)
                {
                    case 0x81:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:I" + MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex / 8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x82:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:Q" + MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex / 8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x83:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:M" + MBMap_Table[i].Offset.ToString()+ ".0~" + (lastIndex /8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x84:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:DB" + MBMap_Table[i].DBNo.ToString() + ".DBX" + MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex / 8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x04:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:S" + MBMap_Table[i].Offset + ".0~" + (lastIndex / 8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x05:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:SM" + MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex /8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x06:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:AI"  + MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex / 8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x07:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:AQ" + MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex /8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    case 0x80:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:PW"+ MBMap_Table[i].Offset.ToString() + ".0~" + (lastIndex /8).ToString() + "." + (lastIndex % 8).ToString();
                        break;
                    default:
                        break;
                }
            }
            else if(Type==2||Type==3)
            {
                // In word areas each register takes two bytes, so the last word starts lastIndex *
                // 2 bytes past Offset. For example, Start 100, End 109 and Offset 20 give
                // lastIndex 9, and 9 * 2 + 20 = 38, shown as S7:IW20~38.
                lastIndex = MBMap_Table[i].EndAddr - MBMap_Table[i].StartAddr;
                uint offset=MBMap_Table[i].Offset;
                 switch(MBMap_Table[i].PLCDataArea)
                {
                    case 0x81:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:IW" + offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    case 0x82:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:QW" + offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    case 0x83:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:MW"  + offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    case 0x84:
                        // For a DB the label is the DB number followed by DBW and the start and
                        // end byte offsets, for example S7:DB1.DBW0~18.
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:DB"+ MBMap_Table[i].DBNo.ToString()+ ".DBW"+ offset.ToString()+"~"+ (lastIndex *2+offset).ToString();
                        break;
                    case 0x04:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:SW"+ offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    case 0x05:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:SMW"  + offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    case 0x06:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:AIW" + offset.ToString()+ "~" + (lastIndex *2+offset).ToString();
                        break;
                    case 0x07:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:AQW"+ offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    case 0x80:
                        dataGridView_Modbus.Rows[index].Cells[2].Value = "S7:PW" + offset.ToString()+ "~" + (lastIndex * 2 + offset).ToString();
                        break;
                    default:
                        break;
                }
            }
        }
        //更新表
        private void RefrshListDisplay()
        {
            // Clearing first and adding rows in table order keeps each row index equal to its
            // MBMap_Table index. The edit, double-click and delete handlers rely on this when they
            // use CurrentRow.Index as a table index.
            dataGridView_Modbus.Rows.Clear();
            // Only entries below ID_Counter are shown. Any table entry at or past ID_Counter gets
            // no row.
            for(uint i=0;i<ID_Counter;i++)
            {
                int index = dataGridView_Modbus.Rows.Add();
                dataGridView_Modbus.Rows[index].Cells[0].Value = MBMap_Table[i].ID;

                // Column 1 shows the raw Modbus range. MBType is passed on as Type, so
                // RefrshRowDisplay picks bit or word formatting for column 2. An MBType outside 0
                // to 3 leaves both columns blank.
                switch (MBMap_Table[i].MBType)
                {
                    case 0:
                        dataGridView_Modbus.Rows[index].Cells[1].Value = "Coil:" + MBMap_Table[i].StartAddr.ToString() + "~" + MBMap_Table[i].EndAddr.ToString();
                        RefrshRowDisplay(i,index,0);
                        break;
                    case 1:
                        dataGridView_Modbus.Rows[index].Cells[1].Value = "InputCoil:" + MBMap_Table[i].StartAddr.ToString() + "~" + MBMap_Table[i].EndAddr.ToString();
                        RefrshRowDisplay(i,index,1);
                        break;
                    case 2:
                        dataGridView_Modbus.Rows[index].Cells[1].Value = "InputRegsiter:" + MBMap_Table[i].StartAddr.ToString() + "~" + MBMap_Table[i].EndAddr.ToString();
                        RefrshRowDisplay(i,index,2);
                        break;
                    case 3:
                        dataGridView_Modbus.Rows[index].Cells[1].Value = "HoldingRegsiter:" + MBMap_Table[i].StartAddr.ToString() + "~" + MBMap_Table[i].EndAddr.ToString();
                        RefrshRowDisplay(i,index,3);
                        break;
                    default:
                        break;
                }
            }
        }
        //新建映射块
        private void toolStripButton_CreatMBMap_Click(object sender, EventArgs e)
        {
            // The table holds at most 32 mappings. The same bound limits the row index checks in
            // the edit, double-click and delete handlers.
            if (ID_Counter >= 32)
            {
                MessageBox.Show("最多只能建立32条映射关系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The new block gets ID_Counter as its ID. Its defaults are MBType 0 (listed as Coil),
            // Modbus range 0~65535, area 0x81 (shown as I), DB 0 and offset 0, in the same
            // argument order the edit handler uses.
            FormS7_MBConfig AddMB = new FormS7_MBConfig(ID_Counter, 0, 0, 65535, 0x81, 0, 0);
            // The dialog reports its result through MBMapEvent, which is handled by SetOnceMBMap.
            // ShowDialog blocks until the dialog closes.
            AddMB.MBMapEvent += new MBMapConifg(SetOnceMBMap);
            AddMB.Text = "新建Modbus映射块";
            AddMB.ShowDialog();
        }
        //编辑映射块
        private void toolStripButton_EditMBMap_Click(object sender, EventArgs e)
        {
            try
            {
                // When no row is current, CurrentRow is null and this access throws. The catch
                // then shows the "nothing selected" message.
                int selectedIndex = dataGridView_Modbus.CurrentRow.Index;
                if (selectedIndex < 32 && selectedIndex >= 0)
                {
                    // The dialog opens prefilled from the table entry at the row index, and that
                    // same index is passed as the block ID.
                    FormS7_MBConfig AddMB = new FormS7_MBConfig((uint)selectedIndex,
                                                                 MBMap_Table[selectedIndex].MBType,
                                                                 MBMap_Table[selectedIndex].StartAddr,
                                                                 MBMap_Table[selectedIndex].EndAddr,
                                                                 MBMap_Table[selectedIndex].PLCDataArea,
                                                                 MBMap_Table[selectedIndex].DBNo,
                                                                 MBMap_Table[selectedIndex].Offset);
                    AddMB.MBMapEvent += new MBMapConifg(SetOnceMBMap);
                    AddMB.Text = "编辑Modbus映射块";
                    AddMB.ShowDialog();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("未选择编辑项。");
            }
            
        }
        //删除映射块
        private void toolStripButton_DeletMBMap_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation comes before the selection is read. With no row chosen, the
                // user confirms first and only then gets the message from the catch.
                DialogResult dialogRult = MessageBox.Show("确定删除该Modbus映射块吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dialogRult == DialogResult.OK)
                {
                    int selectedIndex = dataGridView_Modbus.CurrentRow.Index;
                    if (selectedIndex < 32 && selectedIndex >= 0)
                    {
                        // MBMapTable_Remove changes the table, and the grid is then rebuilt from
                        // it. This lines row indexes up with table indexes again.
                        MBMapTable_Remove((uint)selectedIndex);
                        RefrshListDisplay();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("未选择编辑项。");
            }
        }
        //默认映射
        private void toolStripButton_DefaultMBMap_Click(object sender, EventArgs e)
        {
            DialogResult dialogRult = MessageBox.Show("确定使用默认的Modbus映射表吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (dialogRult == DialogResult.OK)
            {
                // The defaults are restored only when the user answers OK.
                RecoverDefaultMap();
            }
        }
        //编辑映射块
        private void dataGridView_Modbus_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click follows the same path as the edit button, including the catch
                // when no row is current.
                int selectedIndex = dataGridView_Modbus.CurrentRow.Index;
                if (selectedIndex < 32 && selectedIndex >= 0)
                {
                    FormS7_MBConfig AddMB = new FormS7_MBConfig((uint)selectedIndex,
                                                                 MBMap_Table[selectedIndex].MBType,
                                                                 MBMap_Table[selectedIndex].StartAddr,
                                                                 MBMap_Table[selectedIndex].EndAddr,
                                                                 MBMap_Table[selectedIndex].PLCDataArea,
                                                                 MBMap_Table[selectedIndex].DBNo,
                                                                 MBMap_Table[selectedIndex].Offset);
                    AddMB.MBMapEvent += new MBMapConifg(SetOnceMBMap);
                    AddMB.Text = "编辑Modbus映射块";
                    AddMB.ShowDialog();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("未选择编辑项。");
            }
        }
        //查询映射后的地址
        private void toolStripButton_Query_Click(object sender, EventArgs e)
        {
            // The query dialog reports through MBMapQueryEvent, which is handled by
            // QueryOnceMBMap.
            FormS7_MBMapQuery Query = new FormS7_MBMapQuery();
            Query.MBMapQueryEvent += new MBMapQuery(QueryOnceMBMap);
            Query.ShowDialog();
        }
        //自动增加映射块
        private void toolStripButton_AutoAddMBMap_Click(object sender, EventArgs e)
        {
            // The automatic-add dialog reports through AutoMBMapPointJoinEnvent, which is handled
            // by AutoJoinPointMBMap.
            FormS7_AutoMBMap AutoMBMp = new FormS7_AutoMBMap();
            AutoMBMp.AutoMBMapPointJoinEnvent += new AutoMBMapPointJoin(AutoJoinPointMBMap);
            AutoMBMp.ShowDialog();
        }
        #endregion
        #region PLUS协议
        //配置客户机参数
        private uint ConfigNode(uint TCPClient_ID, string Remote_IP,
                                                       uint Remote_Port,
                                                       uint Link_TimeOut, uint Local_TSAP, uint Remote_TSAP, uint ProtoType, uint LocalNetif)
        {
            //新建客户机
            if (TCPClientList[TCPClient_ID].TCPClient_Existence != 0)
            {
                // A TCPClient_Existence other than 0 marks a free slot, and deletion sets it to
                // 255. Only a free slot gets a tree node, so reconfiguring an existing client adds
                // no second node. The text must stay "客户机" plus the ID, because
                // treeView1_MouseDown matches these exact strings to attach the client menu.
                //加入树中的“PLUS客户机”
                newtn = new TreeNode("客户机" + TCPClient_ID.ToString());
                this.treeView1.Nodes[3].Nodes.Add(newtn);
                TCPClientList[TCPClient_ID].TCPClient_Existence = 0;
                this.treeView1.SelectedNode = newtn;
            }
            // These fields are written on every call, for new and existing clients alike, after
            // any tree node has been added.
            TCPClientList[TCPClient_ID].Client_ID = TCPClient_ID;
            TCPClientList[TCPClient_ID].Remote_IP = Remote_IP;
            TCPClientList[TCPClient_ID].Remote_Port = Remote_Port;
            TCPClientList[TCPClient_ID].Link_TimeOut = Link_TimeOut;
            TCPClientList[TCPClient_ID].Local_TSAP = Local_TSAP;
            TCPClientList[TCPClient_ID].Remote_TSAP = Remote_TSAP;
            TCPClientList[TCPClient_ID].ProtoType = ProtoType;
            // When tabPage_WiFi has no parent, the tab is not shown, and the interface value from
            // the dialog is replaced by 255. toolStripMenuItem_ClientConfig_MouseDown later turns
            // a stored 255 into Netif_ETH once the tab is shown.
            if (tabPage_WiFi.Parent == null)
            {
                TCPClientList[TCPClient_ID].LocalNetif = 255;
            }
            else
            {
                TCPClientList[TCPClient_ID].LocalNetif = LocalNetif;
            }
            // The client's grid is redrawn with the new settings, and the method returns 0 on
            // every path.
            ClientCommand_DisplayRefresh(TCPClient_ID);
            return 0;
        }
        //配置命令
        private uint ClientCommandConfig(uint ConfigType,uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type,
                                                               uint Transfer_TimeOut, uint Local_PLCAddr, uint Local_DataArea, uint Local_DBNo, uint Local_ByteOffset,uint Local_BitOffset,
                                                               uint Remote_PLCAddr, uint Remote_DataArea, uint Remote_DBNo, uint Remote_ByteOffset, uint Remote_BitOffset)
        {
            // Commands are written into the client at Selected_TCPClientID rather than one passed
            // in. That selection must therefore be the client whose commands are being configured.
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Command_ID = Command_id;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Direction = Direction;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Transfer_Cnt = Transfer_Cnt;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Transfer_Type = Transfer_Type;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Transfer_TimeOut = Transfer_TimeOut;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Local_PLCAddr = Local_PLCAddr;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Local_DataArea = Local_DataArea;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Local_DBNo = Local_DBNo;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Local_ByteOffset = Local_ByteOffset;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Local_BitOffset = Local_BitOffset;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Remote_PLCAddr = Remote_PLCAddr;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Remote_DataArea = Remote_DataArea;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Remote_DBNo = Remote_DBNo;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Remote_ByteOffset = Remote_ByteOffset;
            TCPClientList[Selected_TCPClientID].CommandList[Command_id].Remote_BitOffset = Remote_BitOffset;
            // ConfigType 0 counts a new command. Any other value overwrites the slot at Command_id
            // and leaves Command_Counter unchanged.
            if(ConfigType==0)
            {
                TCPClientList[Selected_TCPClientID].Command_Counter++;
            }
            ClientCommand_DisplayRefresh(Selected_TCPClientID);
            //选中当前命令行
            foreach (DataGridViewRow row in dataGridView_TCPClient.Rows)
            {
                row.Selected = false;
            }
            this.dataGridView_TCPClient.Rows[(int)Command_id].Selected = true;
            dataGridView_TCPClient.CurrentCell = dataGridView_TCPClient.Rows[(int)Command_id].Cells[0];                               //当前单元格
            return 0;
        }
        //鼠标右击事件
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right clicks act here. The node under the pointer gets its menu assigned before
            // the menu opens, and it is also selected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Point ClickPoint = new Point(e.X, e.Y);
                TreeNode CurrentNode = treeView1.GetNodeAt(ClickPoint);
                if (CurrentNode != null)
                {
                    // The node text chooses the menu. "数据交换" gets contextMenuStrip_TCPClient, and
                    // "客户机0" through "客户机7", the texts ConfigNode gives client nodes, get
                    // contextMenuStrip_Client. Other nodes keep whatever menu they already had.
                    switch (CurrentNode.Text)
                    {
                        case "数据交换":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_TCPClient;
                            break;
                        case "客户机0":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机1":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机2":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机3":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机4":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机5":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机6":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        case "客户机7":
                            CurrentNode.ContextMenuStrip = this.contextMenuStrip_Client;
                            break;
                        default:
                            break;
                    }
                    // Selecting the node on right click is what lets
                    // toolStripMenuItem_ClientDelet_MouseDown remove treeView1.SelectedNode as the
                    // clicked client.
                    treeView1.SelectedNode = CurrentNode;
                }
            }
        }
        //客户机创建
        private void toolStripMenuItem_ClientCreat_MouseDown(object sender, MouseEventArgs e)
        {
            // Clients can be created only when PLUS_Flag is 1 or 2.
            if (PLUS_Flag == 1 || PLUS_Flag == 2)
            {
                // The loop scans the 8 slots in order and opens the dialog for the first free one
                // (TCPClient_Existence not 0). With clients 0 and 1 in use, the new client becomes
                // 2. The return stops after one dialog, so leaving the loop means all 8 slots are
                // in use.
                for (uint i = 0; i < 8; i++)
                {
                    
                    if (TCPClientList[i].TCPClient_Existence != 0)
                    {
                        FormS7_TCPClient TCPClientConfig;
                        // The interface argument is 255 when the WiFi tab is not shown and 0
                        // otherwise, matching what ConfigNode stores.
                        if (tabPage_WiFi.Parent == null)
                        {
                            TCPClientConfig = new FormS7_TCPClient(i, 0, 255);
                        }
                        else
                        {
                            TCPClientConfig = new FormS7_TCPClient(i, 0, 0);
                        }
                        TCPClientConfig.Text = "新建客户机" + i.ToString();
                        // ConfigNode handles the dialog's event, and it is the step that marks the
                        // slot as used and adds the tree node. If it never runs, the slot stays
                        // free.
                        TCPClientConfig.TCPClientConfigEvent += ConfigNode;
                        TCPClientConfig.ShowDialog();
                        return;
                    }
                }

                   MessageBox.Show("最多8个客户机", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("非PLUS版本无法建立客户机", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //客户机配置
        private void toolStripMenuItem_ClientConfig_MouseDown(object sender, MouseEventArgs e)
        {
            // A client saved while the WiFi tab was hidden holds 255. If the tab is shown now,
            // that value is replaced by Netif_ETH before the dialog is prefilled, and this write
            // to the stored client stays even if the dialog is cancelled.
            if (tabPage_WiFi.Parent != null)
            {
                if (TCPClientList[Selected_TCPClientID].LocalNetif == 255)
                {
                    TCPClientList[Selected_TCPClientID].LocalNetif = (uint)Netif_Sel.Netif_ETH;
                }
            }
            // The dialog is prefilled from the stored record. ConfigNode receives the result and
            // finds the slot already in use, so it adds no second node.
            FormS7_TCPClient TCPClientConfig = new FormS7_TCPClient(Selected_TCPClientID, 
                                                                    TCPClientList[Selected_TCPClientID].Remote_IP,
                                                                    TCPClientList[Selected_TCPClientID].Remote_Port, 
                                                                    TCPClientList[Selected_TCPClientID].Link_TimeOut,
                                                                    TCPClientList[Selected_TCPClientID].Local_TSAP,
                                                                    TCPClientList[Selected_TCPClientID].Remote_TSAP,
                                                                    TCPClientList[Selected_TCPClientID].ProtoType,
                                                                    TCPClientList[Selected_TCPClientID].LocalNetif);
            TCPClientConfig.Text = "配置客户机" + Selected_TCPClientID.ToString();
            TCPClientConfig.TCPClientConfigEvent += ConfigNode;
            TCPClientConfig.ShowDialog();
        }
        //客户机删除
        private void toolStripMenuItem_ClientDelet_MouseDown(object sender, MouseEventArgs e)
        {
            // The client menu is hidden before the confirmation box opens.
            contextMenuStrip_Client.Visible = false;
            DialogResult dialogRult = MessageBox.Show("确定删除这个客户机吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (dialogRult == DialogResult.OK)
            {
                // Setting 255 frees the slot so the create handler can reuse it. The other fields
                // are kept and get overwritten by ConfigNode on reuse, and resetting
                // Command_Counter to 0 drops the command count. Removing SelectedNode relies on
                // the right-click handler having selected this client's node.
                TCPClientList[Selected_TCPClientID].TCPClient_Existence = 255;
                TCPClientList[Selected_TCPClientID].Command_Counter = 0;
                this.treeView1.SelectedNode.Remove();
            }
        }
        #endregion
    }
}
