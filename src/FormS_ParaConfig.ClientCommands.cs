/*
 * Shows, edits and live-monitors the data-transfer commands of the TCP client picked by
 * Selected_TCPClientID. ClientCommand_DisplayRefresh rebuilds the client grid from TCPClientList,
 * one row per command, with row index equal to list index. The create, edit and delete handlers
 * rely on that equality, and so does the UDP status poll. The monitor button sets Diagnose_Flag to
 * 1 and starts a chain of one-shot timers. Each tick sends ClientCommand_Diagnose_Command to the
 * stored address, and Diagnose_ReceiveCallback writes status columns 5 to 8 into the rows the
 * refresh built. MBMasterCommandConfig stores a Modbus master command and reselects its row in the
 * other grid.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.Net;
using System.Net.Sockets;


namespace TorneNia
{
    public partial class FormS_ParaConfig : Form
    {
        /// <summary>
        /// Switches the form to the client view and rebuilds columns 0 to 4 of
        /// dataGridView_TCPClient from CommandList[0] up to CommandList[Command_Counter - 1].
        /// Column 0 holds the ID, 1 the local address, 2 the direction arrow, 3 the remote address
        /// and 4 the timeout; columns 5 to 8 are left for the diagnose callback. The text is built
        /// in form fields (Local_sDataArea, Remote_RangeEnd, Local_AddrText and the like), not
        /// locals. A code that matches no switch case therefore keeps whatever the previous row or
        /// an earlier call left there.
        /// </summary>
        void ClientCommand_DisplayRefresh(uint Selected_TCPClientID)
        {
            // Only the client panel and its grid stay visible; the Ethernet, bus, Modbus and
            // Modbus master views are hidden, so this call also serves as the view switch.
            tabControl_EthParaConfig.Visible = false;
            tabControl_BusParaConfig.Visible = false;
            label_Explain.Visible = false;
            dataGridView_Modbus.Visible = false;
            panel1.Visible = false;
            panel_TCPClient.Visible = true;
            dataGridView_TCPClient.Visible = true;
            panel_MBMasterCommand.Visible = false;
            dataGridView_MBMasterCommand.Visible = false;
            // Any protocol other than ModbusTCP gets the S7TCP label, followed by Remote_IP, a
            // colon and Remote_Port.
            if (TCPClientList[Selected_TCPClientID].ProtoType == (uint)Device_ProtoType.ProtoType_ModbusTCP)
            {
                toolStripLabel_ClientMsg.Text = "-->ModbusTCP--" + TCPClientList[Selected_TCPClientID].Remote_IP + ":" + TCPClientList[Selected_TCPClientID].Remote_Port.ToString();
            }
            else
            {
                toolStripLabel_ClientMsg.Text = "-->S7TCP--" + TCPClientList[Selected_TCPClientID].Remote_IP + ":" + TCPClientList[Selected_TCPClientID].Remote_Port.ToString();
            }
            // Above 24 commands the method stops after switching views and setting the label, so
            // the grid keeps its old rows. The edit and delete handlers also accept only row
            // indexes below 24.
            if (TCPClientList[Selected_TCPClientID].Command_Counter > 24)
                return;
            // The grid is emptied first, so each Rows.Add returns i. Diagnose_ReceiveCallback and
            // the edit and delete handlers depend on row i matching CommandList[i].
            dataGridView_TCPClient.Rows.Clear();
            for (int i = 0; i < TCPClientList[Selected_TCPClientID].Command_Counter; i++)
            {
                int rowindex = dataGridView_TCPClient.Rows.Add();
                dataGridView_TCPClient.Rows[rowindex].Cells[0].Value = TCPClientList[Selected_TCPClientID].CommandList[i].Command_ID;
                // In S7-to-S7 commands both sides are decoded with the same area table and the
                // same address format.
                if (TCPClientList[Selected_TCPClientID].ProtoType == (uint)Device_ProtoType.ProtoType_S7XTCP)
                {
                    // The table maps each area code to a letter prefix. Code 0x84 becomes "DB",
                    // and the address switches below test for 0x84 to use the DBn.DBX/DBB/DBW form
                    // instead of the prefix.
                    switch (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea)
                    {
                        case 0x81:
                            Local_sDataArea = "I";
                            break;
                        case 0x82:
                            Local_sDataArea = "Q";
                            break;
                        case 0x83:
                            Local_sDataArea = "M";
                            break;
                        case 0x84:
                            Local_sDataArea = "DB";
                            break;
                        case 0x04:
                            Local_sDataArea = "S";
                            break;
                        case 0x05:
                            Local_sDataArea = "SM";
                            break;
                        case 0x06:
                            Local_sDataArea = "AI";
                            break;
                        case 0x07:
                            Local_sDataArea = "AQ";
                            break;
                        case 0x80:
                            Local_sDataArea = "PW";
                            break;
                    }
                    switch (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DataArea)
                    {
                        case 0x81:
                            Remote_sDataArea = "I";
                            break;
                        case 0x82:
                            Remote_sDataArea = "Q";
                            break;
                        case 0x83:
                            Remote_sDataArea = "M";
                            break;
                        case 0x84:
                            Remote_sDataArea = "DB";
                            break;
                        case 0x04:
                            Remote_sDataArea = "S";
                            break;
                        case 0x05:
                            Remote_sDataArea = "SM";
                            break;
                        case 0x06:
                            Remote_sDataArea = "AI";
                            break;
                        case 0x07:
                            Remote_sDataArea = "AQ";
                            break;
                        case 0x80:
                            Remote_sDataArea = "PW";
                            break;
                    }
                    // The range end depends on the transfer type. For Word each item spans two
                    // bytes, so the end is offset + (count - 1) * 2; offset 10 with count 3 gives
                    // "~14". For Bit it is offset + count - 1; offset 4 with count 3 gives "~6".
                    if ((TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Word) && (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt > 1))
                    {
                        Local_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1) * 2);
                        Remote_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1) * 2);

                    }
                    else if ((TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Bit) && (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt > 1))
                    {
                        Local_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1);
                        Remote_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1);
                    }
                    else
                    {
                        // The Bits type, and any count of 1 or less, shows no range, only a single
                        // space.
                        Local_RangeEnd = " ";
                        Remote_RangeEnd = " ";
                    }
                    // Builds the address text for each side. Bits uses byte.bit form: area 0x83,
                    // byte 2, bit 5 gives ":M2.5", and DB 5 at the same place gives ":DB5.DBX2.5".
                    // No range is appended in that form.
                    switch (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type)
                    {
                        case (uint)Command_Transfer_Type.Command_TransferType_Bits:
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea == 0x84)
                            {
                                Local_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_DBNo + ".DBX" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + "." + TCPClientList[Selected_TCPClientID].CommandList[i].Local_BitOffset;
                            }
                            else
                            {
                                Local_AddrText = ":" + Local_sDataArea + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + "." + TCPClientList[Selected_TCPClientID].CommandList[i].Local_BitOffset;
                            }
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DataArea == 0x84)
                            {
                                Remote_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DBNo + ".DBX" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + "." + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_BitOffset;
                            }
                            else
                            {
                                Remote_AddrText = ":" + Remote_sDataArea + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + "." + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_BitOffset;
                            }
                            break;
                        // Bit uses the byte form with the range. Local area 0x84, DB 1, offset 4
                        // and count 3 give ":DB1.DBB4~6", and area 0x81 gives ":IB4~6".
                        case (uint)Command_Transfer_Type.Command_TransferType_Bit:
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea == 0x84)
                            {
                                Local_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_DBNo + ".DBB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            else
                            {
                                Local_AddrText = ":" + Local_sDataArea + "B" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DataArea == 0x84)
                            {
                                Remote_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DBNo + ".DBB" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + Remote_RangeEnd;
                            }
                            else
                            {
                                Remote_AddrText = ":" + Remote_sDataArea + "B" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + Remote_RangeEnd;
                            }
                            break;
                        // Word uses the word form. Area 0x83, offset 10 and count 3 give
                        // ":MW10~14".
                        case (uint)Command_Transfer_Type.Command_TransferType_Word:
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea == 0x84)
                            {
                                Local_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_DBNo + ".DBW" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            else
                            {
                                Local_AddrText = ":" + Local_sDataArea + "W" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DataArea == 0x84)
                            {
                                Remote_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DBNo + ".DBW" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + Remote_RangeEnd;
                            }
                            else
                            {
                                Remote_AddrText = ":" + Remote_sDataArea + "W" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + Remote_RangeEnd;
                            }
                            break;
                    }

                    // Both address cells get "S7:" plus the PLC address field. Local_PLCAddr 2
                    // with ":MW10~14" shows as "S7:2:MW10~14".
                    dataGridView_TCPClient.Rows[rowindex].Cells[1].Value = "S7:" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_PLCAddr + Local_AddrText;
                    dataGridView_TCPClient.Rows[rowindex].Cells[3].Value = "S7:" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_PLCAddr + Remote_AddrText;
                }
                else
                {
                    // The Modbus branch still decodes the local side with the S7 area table; only
                    // the remote side uses Modbus areas.
                    switch (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea)
                    {
                        case 0x81:
                            Local_sDataArea = "I";
                            break;
                        case 0x82:
                            Local_sDataArea = "Q";
                            break;
                        case 0x83:
                            Local_sDataArea = "M";
                            break;
                        case 0x84:
                            Local_sDataArea = "DB";
                            break;
                        case 0x04:
                            Local_sDataArea = "S";
                            break;
                        case 0x05:
                            Local_sDataArea = "SM";
                            break;
                        case 0x06:
                            Local_sDataArea = "AI";
                            break;
                        case 0x07:
                            Local_sDataArea = "AQ";
                            break;
                        case 0x80:
                            Local_sDataArea = "PW";
                            break;
                    }
                    switch (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_DataArea)
                    {
                        // Modbus areas are keyed by function code: 01 reads coils, 02 discrete
                        // inputs.
                        case (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_InputBits:
                            // Each Modbus area label ends in a colon, so the address text reads
                            // like ":Coil:8".
                            Remote_sDataArea = "InputCoil:";
                            break;
                        case (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_Bits:
                            Remote_sDataArea = "Coil:";
                            break;
                        case (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_InputRegs:
                            Remote_sDataArea = "InputRegsiter:";
                            break;
                        case (uint)Modbus_FunctionCode.RemoteDevice_Codes_Read_HoldRegs:
                            Remote_sDataArea = "HoldingRegsiter:";
                            break;
                    }
                    // Word ranges use the same two-bytes-per-item rule as the S7 branch.
                    if ((TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Word) && (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt > 1))
                    {
                        Local_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1) * 2);
                        Remote_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1) * 2);
                    }
                    else if ((TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Bit) && (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt > 1))
                    {
                        Local_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt - 1);
                        // For Bit with count above 1, the local end is counted in bytes and the
                        // remote end in bits, eight per byte. Local offset 4 with count 2 gives
                        // "~5". Remote offset 0 with count 2 gives "~15".
                        Remote_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt * 8 - 1);
                    }
                    else if (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Bit)
                    {
                        // With a Bit count of 1 the local side shows no range, but the remote side
                        // still spans eight points. Remote offset 16 gives "~23".
                        Local_RangeEnd = " ";
                        Remote_RangeEnd = "~" + (TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Cnt * 8 - 1);
                    }
                    else
                    {
                        Local_RangeEnd = " ";
                        Remote_RangeEnd = " ";
                    }
                    switch (TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_Type)
                    {
                        // For Bits the remote text has only the area label and offset, with no bit
                        // number and no range; a holding-register area at offset 8 shows
                        // ":HoldingRegsiter:8".
                        case (uint)Command_Transfer_Type.Command_TransferType_Bits:
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea == 0x84)
                            {
                                Local_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_DBNo + ".DBX" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + "." + TCPClientList[Selected_TCPClientID].CommandList[i].Local_BitOffset;
                            }
                            else
                            {
                                Local_AddrText = ":" + Local_sDataArea + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + "." + TCPClientList[Selected_TCPClientID].CommandList[i].Local_BitOffset;
                            }
                            Remote_AddrText = ":" + Remote_sDataArea + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset;
                            break;
                        case (uint)Command_Transfer_Type.Command_TransferType_Bit:
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea == 0x84)
                            {
                                Local_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_DBNo + ".DBB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            else
                            {
                                Local_AddrText = ":" + Local_sDataArea + "B" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            // The remote Bit text joins label, offset and range, so coils 0 to 15
                            // read ":Coil:0~15".
                            Remote_AddrText = ":" + Remote_sDataArea + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + Remote_RangeEnd;
                            break;
                        case (uint)Command_Transfer_Type.Command_TransferType_Word:
                            if (TCPClientList[Selected_TCPClientID].CommandList[i].Local_DataArea == 0x84)
                            {
                                Local_AddrText = ":DB" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_DBNo + ".DBW" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            else
                            {
                                Local_AddrText = ":" + Local_sDataArea + "W" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_ByteOffset + Local_RangeEnd;
                            }
                            // Word on the remote side uses the label and the same "~" end as the
                            // local side; offset 0 with count 4 reads ":InputRegsiter:0~6".
                            Remote_AddrText = ":" + Remote_sDataArea + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_ByteOffset + Remote_RangeEnd;
                            break;
                    }

                    // The local cell keeps the "S7:" prefix, while the remote cell is prefixed
                    // "Modbus:" and Remote_PLCAddr.
                    dataGridView_TCPClient.Rows[rowindex].Cells[1].Value = "S7:" + TCPClientList[Selected_TCPClientID].CommandList[i].Local_PLCAddr + Local_AddrText;
                    dataGridView_TCPClient.Rows[rowindex].Cells[3].Value = "Modbus:" + TCPClientList[Selected_TCPClientID].CommandList[i].Remote_PLCAddr + Remote_AddrText;
                }
                // Transfer_Read draws the arrow from the remote column toward the local column;
                // every other Direction value draws it the other way.
                if (TCPClientList[Selected_TCPClientID].CommandList[i].Direction == (uint)Client_Transfer_Direction.Transfer_Read)
                {
                    dataGridView_TCPClient.Rows[rowindex].Cells[2].Value = "<==";
                }
                else
                {
                    dataGridView_TCPClient.Rows[rowindex].Cells[2].Value = "==>";
                }
                // The stored timeout is shown as is, with the "mS" suffix appended; no scaling is
                // applied.
                dataGridView_TCPClient.Rows[rowindex].Cells[4].Value = TCPClientList[Selected_TCPClientID].CommandList[i].Transfer_TimeOut + "mS";

            }
        }

        /// <summary>
        /// Toggles monitoring with Diagnose_Flag: 0 is idle and 1 is polling. Starting sends the
        /// first request at once and arms a one-shot timer, and TheTimeOut_Diagnose keeps the chain
        /// going. Stopping clears the flag and disables the timer currently held in Diag.
        /// </summary>
        private void toolStripButton_ClientMintor_Click(object sender, EventArgs e)
        {
            if (Diagnose_Flag == 0)
            {
                // The flag is set before anything that can throw, so the catch below has a
                // definite state to undo.
                Diagnose_Flag = 1;
                toolStripButton_ClientMintor.BackColor = Color.DodgerBlue;
                try
                {
                    // Diag is created before the address is parsed or a packet sent, so when those
                    // throw the catch can disable this same timer.
                    Diag = new System.Timers.Timer(1000);
                    Diag.Elapsed += new ElapsedEventHandler(TheTimeOut_Diagnose);
                    Diag.AutoReset = false;
                    Diag.Enabled = true;
                    // Byte 7 of the request carries the client ID, cast to byte so only its low
                    // eight bits go out. Each tick writes it again, so a client picked while
                    // polling is used from the next request on.
                    ClientCommand_Diagnose_Command[7] = (byte)Selected_TCPClientID;
                    // The address is kept in SelectIP, and each tick reuses it, so edits to the
                    // text box take effect only when monitoring is restarted.
                    SelectIP = toolStripTextBox_DestIP.Text;
                    // The target address is taken from the toolbar text box. An unparsable address
                    // throws, and the catch puts the monitor back to idle and shows the error.
                    IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
                    // udp is a form field that every poll shares, and each request goes to the
                    // same fixed port.
                    udp.Send(ClientCommand_Diagnose_Command, ClientCommand_Diagnose_Command.Length, ipep);
                    // One receive is started per request, and Diagnose_ReceiveCallback handles its
                    // reply.
                    udp.BeginReceive(Diagnose_ReceiveCallback, null);
                    // The bar drops to 0 on each send, and the callback sets it to 100 only for a
                    // reply that passes its checks, so it shows whether the latest poll was
                    // answered.
                    toolStripProgressBar_TCPClient.Value = 0;
                }
                catch (Exception ee)
                {
                    // A failed start puts everything back to idle, so the next click tries a fresh
                    // start.
                    Diagnose_Flag = 0;
                    Diag.Enabled = false;
                    toolStripButton_ClientMintor.BackColor = Color.White;
                    MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Diagnose_Flag == 1)
            {
                // Stopping resets the button colour and the progress bar; rows keep the last
                // status written.
                Diagnose_Flag = 0;
                Diag.Enabled = false;
                toolStripButton_ClientMintor.BackColor = Color.White;
                toolStripProgressBar_TCPClient.Value = 0;
            }
        }

        /// <summary>
        /// Completes one receive and fills the status columns of each command row. Any exception,
        /// from a short packet, a missing row or the socket, is swallowed, so a bad reply changes
        /// nothing or leaves only earlier rows updated.
        /// </summary>
        private void Diagnose_ReceiveCallback(IAsyncResult res)
        {
            try
            {                
                // The grid is filled on the UI thread, which owns it and runs the poll timer.
                if (InvokeRequired) { BeginInvoke(new AsyncCallback(Diagnose_ReceiveCallback), res); return; }
                // EndReceive replaces this endpoint with the sender's; the initial value only
                // provides the ref variable.
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 25385);
                byte[] ReceiveBytes = udp.EndReceive(res, ref RemoteIpEndPoint);
                // Bytes 2 and 3 hold the packet length, high byte first, and must equal the
                // received length: 0x00 then 0xC9 means 201 bytes.
                if(((ReceiveBytes[2] << 8) | ReceiveBytes[3]) == ReceiveBytes.Length)
                {
                    // Fixed values at bytes 0, 1, 4, 5 and 6 must match before the body is read;
                    // any other packet is ignored.
                    if((ReceiveBytes[0] == 0xFF) && (ReceiveBytes[1] == 0x00) && (ReceiveBytes[4] == 0x00) && (ReceiveBytes[5] == 0x15) && (ReceiveBytes[6] == 0x52))
                    {
                        toolStripProgressBar_TCPClient.Value = 100;
                        int i=0,j=0;
                        // i picks the grid row and j the slot in the reply, and both advance
                        // together. The reply holds 24 slots per field: status bytes at 9 to 32,
                        // time bytes at 33 to 56, 4-byte values at 57 to 152 and 2-byte values at
                        // 153 to 200.
                        while (i < TCPClientList[Selected_TCPClientID].Command_Counter)
                        {
                            // Byte 8 set to 0xFF selects per-command data; any other value marks
                            // every row with a fixed connection message and zeros.
                            if (ReceiveBytes[8] == 0xFF)
                            {
                                // The time byte is scaled by 10, so a byte of 25 shows as "250mS".
                                dataGridView_TCPClient.Rows[i].Cells[5].Value = (ReceiveBytes[33 + j] * 10u).ToString() +"mS";
                                // The status byte of slot j is mapped to a message. A code outside
                                // these cases leaves ErrMsg as it was, from the previous row or
                                // poll.
                                switch ((uint)ReceiveBytes[9 + j])
                                {
                                    case 0:
                                        ErrMsg = "无错误";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_LocalBUSTimeOut:
                                        ErrMsg = "本地总线响应超时";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_RemoteDeviceTimeOut:
                                        ErrMsg = "远程设备响应超时";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_LocalBUSError:
                                        ErrMsg = "本地总线响应错误";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_RemoteDeviceError:
                                        ErrMsg = "远程设备响应错误";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_InternelErr:
                                        ErrMsg = "内部错误";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_InternelObjErr:
                                        ErrMsg = "内部错误";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_ConfigNoParse:
                                        ErrMsg = "配置错误，无法解析";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_LocalDevice_NoResource:
                                        ErrMsg = "本地PLC无资源";
                                        break;
                                    case (uint)ErrMsg_ID.Err_Num_RemoteDeviceAddr_NoExist:
                                        ErrMsg = "目标PLC地址不存在";
                                        break;

                                }
                                dataGridView_TCPClient.Rows[i].Cells[6].Value = ErrMsg;
                                // Four bytes, low byte first, form column 7. For j = 1 bytes 61 to
                                // 64 are read, and 0x10, 0, 0, 0 gives 16.
                                dataGridView_TCPClient.Rows[i].Cells[7].Value = ReceiveBytes[60 + j * 4] * 0x1000000u + ReceiveBytes[59 + j * 4] * 0x10000u + ReceiveBytes[58 + j * 4] * 0x100u + ReceiveBytes[57 + j * 4];
                                // Two bytes, low byte first, form column 8. For j = 0, 0x34 at 153
                                // and 0x12 at 154 give 4660.
                                dataGridView_TCPClient.Rows[i].Cells[8].Value = ReceiveBytes[154 + j * 2] * 0x100u + ReceiveBytes[153 + j * 2];
                            }
                            else
                            {
                                dataGridView_TCPClient.Rows[i].Cells[5].Value = 0;
                                dataGridView_TCPClient.Rows[i].Cells[6].Value = "与远程设备未建立连接";
                                dataGridView_TCPClient.Rows[i].Cells[7].Value = 0;
                                dataGridView_TCPClient.Rows[i].Cells[8].Value = 0;
                            }
                            i++;j++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This method makes one poll per tick. The timer is one-shot (AutoReset false), so each
        /// tick builds a fresh one-shot timer for the next poll, giving one request about every
        /// 1000 ms. It runs on the UI thread, and a tick that comes after the stop does nothing.
        /// </summary>
        private void TheTimeOut_Diagnose(System.Object source, ElapsedEventArgs e)
        {
            if (InvokeRequired) { BeginInvoke(new ElapsedEventHandler(TheTimeOut_Diagnose), source, e); return; }
            // A tick still pending when monitoring stops ends here without sending or arming
            // another timer.
            if (Diagnose_Flag == 0) return;
            // Each poll sends the client that is selected now.
            ClientCommand_Diagnose_Command[7] = (byte)Selected_TCPClientID;
            // SelectIP was already parsed when monitoring started, so the same text is parsed
            // again here.
            IPEndPoint ipep = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
            udp.Send(ClientCommand_Diagnose_Command, ClientCommand_Diagnose_Command.Length, ipep);
            udp.BeginReceive(Diagnose_ReceiveCallback, null);
            toolStripProgressBar_TCPClient.Value = 0;
            // The monitor button's stop branch disables the timer held in Diag, which this line
            // replaces; a tick already on its way then finds Diagnose_Flag 0.
            Diag = new System.Timers.Timer(1000);
            Diag.Elapsed += new ElapsedEventHandler(TheTimeOut_Diagnose);
            Diag.AutoReset = false;
            Diag.Enabled = true;
        }
        private void toolStripButton_ClientConfig_Click(object sender, EventArgs e)
        {
            // The client's WLAN interface setting is switched to Ethernet before the dialog opens,
            // but only when tabPage_WiFi sits in a container and the client is set to WLAN.
            if ((tabPage_WiFi.Parent != null) && (TCPClientList[Selected_TCPClientID].LocalNetif == (uint)Netif_Sel.Netif_WLAN))
            {
                TCPClientList[Selected_TCPClientID].LocalNetif = (uint)Netif_Sel.Netif_ETH;
            }
            // The modal dialog gets a copy of the client's current connection settings. Changes
            // come back through TCPClientConfigEvent to ConfigNode, not through this method.
            FormS7_TCPClient dlg_client = new FormS7_TCPClient(Selected_TCPClientID, TCPClientList[Selected_TCPClientID].Remote_IP, TCPClientList[Selected_TCPClientID].Remote_Port, TCPClientList[Selected_TCPClientID].Link_TimeOut, TCPClientList[Selected_TCPClientID].Local_TSAP, TCPClientList[Selected_TCPClientID].Remote_TSAP, TCPClientList[Selected_TCPClientID].ProtoType, TCPClientList[Selected_TCPClientID].LocalNetif);
            dlg_client.Text = "配置客户机" + Selected_TCPClientID;
            dlg_client.TCPClientConfigEvent += new TCPClientConfig(ConfigNode);
            dlg_client.ShowDialog();
        }

        private void toolStripButton_CreateCommand_Click(object sender, EventArgs e)
        {
            // Command_Counter goes to the dialog with the create type. With commands kept at
            // indexes 0 to Counter - 1, it is the index of the next free slot. Results come back
            // through ClientCommandConfig.
            FormS7_ClientCommand dlg_clientcommand = new FormS7_ClientCommand(CommandConfigType.ConfigType_Creat, TCPClientList[Selected_TCPClientID].ProtoType, TCPClientList[Selected_TCPClientID].Command_Counter);
            dlg_clientcommand.ClientCommandConfigEvent += new ClientCommandConfig(ClientCommandConfig);
            dlg_clientcommand.Text = "新建客户机" + Selected_TCPClientID + "数据传送命令配置";
            dlg_clientcommand.ShowDialog();
        }
        /// <summary>
        /// Opens the edit dialog for the current row. Row index equals CommandList index because
        /// the refresh adds rows in list order.
        /// </summary>
        private void toolStripButton_EditCommand_Click(object sender, EventArgs e)
        {
            int Selected_item_Index;
            try
            {
                // With no current row, CurrentRow is null; the NullReferenceException lands in the
                // catch, which shows the message.
                Selected_item_Index = this.dataGridView_TCPClient.CurrentRow.Index;
                // The 24 limit matches the cap in ClientCommand_DisplayRefresh; a row index
                // outside 0 to 23 does nothing.
                if (Selected_item_Index < 24 && Selected_item_Index >= 0)
                {
                    FormS7_ClientCommand dlg_clientcommand = new FormS7_ClientCommand(CommandConfigType.ConfigType_Edit, TCPClientList[Selected_TCPClientID].ProtoType,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Command_ID,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Direction,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Transfer_Cnt,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Transfer_Type,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Transfer_TimeOut,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_PLCAddr,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_DataArea,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_DBNo,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_ByteOffset,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_BitOffset,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_PLCAddr,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_DataArea,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_DBNo,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_ByteOffset,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_BitOffset);
                    dlg_clientcommand.ClientCommandConfigEvent += new ClientCommandConfig(ClientCommandConfig);
                    dlg_clientcommand.Text = "编辑客户机" + Selected_TCPClientID + "数据传送命令配置";
                    dlg_clientcommand.ShowDialog();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("未选择编辑项。");
            }
        }

        /// <summary>
        /// Double-clicking a row does the same as the edit button: it finds the command from the
        /// current row and opens the edit dialog.
        /// </summary>
        private void dataGridView_TCPClient_DoubleClick(object sender, EventArgs e)
        {
            int Selected_item_Index;
            try
            {
                // Here too, a null current row throws and the catch reports that nothing is
                // selected.
                Selected_item_Index = this.dataGridView_TCPClient.CurrentRow.Index;
                if (Selected_item_Index < 24 && Selected_item_Index >= 0)
                {
                    FormS7_ClientCommand dlg_clientcommand = new FormS7_ClientCommand(CommandConfigType.ConfigType_Edit, TCPClientList[Selected_TCPClientID].ProtoType,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Command_ID,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Direction,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Transfer_Cnt,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Transfer_Type,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Transfer_TimeOut,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_PLCAddr,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_DataArea,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_DBNo,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_ByteOffset,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Local_BitOffset,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_PLCAddr,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_DataArea,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_DBNo,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_ByteOffset,
                        TCPClientList[Selected_TCPClientID].CommandList[Selected_item_Index].Remote_BitOffset);
                    dlg_clientcommand.ClientCommandConfigEvent += new ClientCommandConfig(ClientCommandConfig);
                    dlg_clientcommand.Text = "编辑客户机" + Selected_TCPClientID + "数据传送命令配置";
                    dlg_clientcommand.ShowDialog();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("未选择编辑项。");
            }
        }

        /// <summary>
        /// Removes the selected command after confirmation by moving later entries down one slot,
        /// then redraws the grid.
        /// </summary>
        private void toolStripButton_DeletCommand_Click(object sender, EventArgs e)
        {
            int Selected_item_Index;
            DialogResult dr = MessageBox.Show("确定删除该项配置命令吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dr == DialogResult.OK)
            {
                try
                {
                    Selected_item_Index = this.dataGridView_TCPClient.CurrentRow.Index;
                    // The counter check stops a delete from an empty list from driving
                    // Command_Counter below zero.
                    if (Selected_item_Index < 24 && Selected_item_Index >= 0 && TCPClientList[Selected_TCPClientID].Command_Counter > 0)
                    {
                        // The counter drops first, so the loop stops before reading past the last
                        // kept entry.
                        TCPClientList[Selected_TCPClientID].Command_Counter--;
                        // Each later entry moves down one slot and its Command_ID drops by one,
                        // which keeps ID equal to index. With 3 commands and row 0 deleted, slots
                        // 1 and 2 move to 0 and 1 with IDs 0 and 1, and slot 2 falls outside the
                        // count.
                        for (int j = Selected_item_Index; j < TCPClientList[Selected_TCPClientID].Command_Counter; j++)
                        {
                            TCPClientList[Selected_TCPClientID].CommandList[j] = TCPClientList[Selected_TCPClientID].CommandList[j + 1];
                            TCPClientList[Selected_TCPClientID].CommandList[j].Command_ID--;
                        }
                        // The redraw rebuilds rows from the shifted list, so the grid keeps
                        // matching CommandList.
                        ClientCommand_DisplayRefresh(Selected_TCPClientID);
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show("未选择编辑项。");
                }
            }
        }

        /// <summary>
        /// Writes every field of a Modbus master command into MBMasterCommandList[Command_id],
        /// redraws that grid and makes the row current. ConfigType 0 counts as a new command; any
        /// other value overwrites in place. Command_id must index an existing row after the redraw,
        /// or the selection lines throw. The result is always 0.
        /// </summary>
        uint MBMasterCommandConfig(uint ConfigType, uint Command_id, uint Direction, uint Transfer_Cnt, uint Transfer_Type, uint Transfer_TimeOut, uint S7_PLCAddr, uint S7_DataArea, uint S7_DBNo, uint S7_ByteOffset, uint S7_BitOffset, uint MB_StaAddr, uint MB_DataArea, uint MB_Offset)
        {
            MBMasterCommandList[Command_id].Command_ID = Command_id;
            MBMasterCommandList[Command_id].Direction = Direction;
            MBMasterCommandList[Command_id].Transfer_Cnt = Transfer_Cnt;
            MBMasterCommandList[Command_id].Transfer_Type = Transfer_Type;
            MBMasterCommandList[Command_id].Transfer_TimeOut = Transfer_TimeOut;

            MBMasterCommandList[Command_id].S7_PLCAddr = S7_PLCAddr;
            MBMasterCommandList[Command_id].S7_DataArea = S7_DataArea;
            MBMasterCommandList[Command_id].S7_DBNo = S7_DBNo;
            MBMasterCommandList[Command_id].S7_ByteOffset = S7_ByteOffset;
            MBMasterCommandList[Command_id].S7_BitOffset = S7_BitOffset;

            MBMasterCommandList[Command_id].MB_StaAddr = MB_StaAddr;
            MBMasterCommandList[Command_id].MB_DataArea = MB_DataArea;
            MBMasterCommandList[Command_id].MB_Offset = MB_Offset;

            // Only a create raises MBCommand_Counter, so for a new command Command_id should equal
            // the old counter, making it the row that the redraw adds.
            if (ConfigType == 0)
                MBCommand_Counter++;
            MBMasterCommand_DisplayRefresh();

            // All rows are deselected first, so only the written command stays highlighted.
            foreach (DataGridViewRow item in this.dataGridView_MBMasterCommand.Rows)
            {
                item.Selected = false;
            }
            dataGridView_MBMasterCommand.Rows[(int)Command_id].Selected = true;
            // Setting CurrentCell makes this row the current one, which handlers reading
            // CurrentRow will then use.
            dataGridView_MBMasterCommand.CurrentCell = dataGridView_MBMasterCommand.Rows[(int)Command_id].Cells[0];

            return (0);
        }
    }
}
