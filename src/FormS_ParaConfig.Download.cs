/*
 * Builds the module's configuration packets from the form's lists and either pushes them to the
 * device over UDP port 25385, one packet per acknowledged reply, or writes the same packets into a
 * binary file. Para_Load_TCPClient and Para_Load_MBCommand fill shared byte buffers in place, and
 * the basic and map packets follow the same build-then-send pattern, so each buffer must be sent
 * or written before it is rebuilt. A download starts in button_DownPara_Click, which chooses the
 * sequence from PLUS_Flag, sends its first packet and arms a one-second one-shot timer.
 * ReceiveCallback_Down checks each reply, counts UdpCommandCnt down and sends the next packet,
 * while TheTimeOut_Down restarts the whole sequence until RetryCnt runs out. These three handlers
 * share t, RetryCnt, UdpCommandCnt and SelectIP and all do their work on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;





namespace TorneNia
{
    public partial class FormS_ParaConfig : Form
    {
        #region 配置参数上载和下载

        //装载要下载的TCPClient参数
        void Para_Load_TCPClient(uint ID)
        {
            // Bytes 2 and 3 of the header hold the frame length big-endian: 0x01FC = 508, which is
            // 28 header and settings bytes plus 24 commands of 20 bytes. ReceiveCallback_Down
            // reads the same two bytes from replies. Byte 7 of the template is a placeholder that
            // the next line overwrites with the client index.
            Array.Copy(new byte[] { 0x00, 0xff, 0x01, 0xFC, 83, 0x12, 83, 0x00 }, DownParaConfig_TCPClient_Command, 8);
            // Convert.ToByte throws OverflowException for any value above 255, so here and in
            // every single-byte field below an out-of-range setting aborts the build and the
            // exception reaches the caller's catch block.
            DownParaConfig_TCPClient_Command[7] = Convert.ToByte(ID);
            // TCPClient_Existence is already a byte and is copied as is, with no range check.
            DownParaConfig_TCPClient_Command[8] = TCPClientList[ID].TCPClient_Existence;
            DownParaConfig_TCPClient_Command[9] = Convert.ToByte(TCPClientList[ID].Client_ID);
            DownParaConfig_TCPClient_Command[10] = Convert.ToByte(TCPClientList[ID].Link_Type);
            //远端IP
            Byte[] remoteIP = (System.Net.IPAddress.Parse(TCPClientList[ID].Remote_IP)).GetAddressBytes();
            // GetAddressBytes returns the parsed address in network order, so the first octet of
            // a.b.c.d lands in byte 11 and the last in byte 14. Text that does not parse as an
            // address makes IPAddress.Parse throw before these lines run.
            DownParaConfig_TCPClient_Command[11] = remoteIP[0];
            DownParaConfig_TCPClient_Command[12] = remoteIP[1];
            DownParaConfig_TCPClient_Command[13] = remoteIP[2];
            DownParaConfig_TCPClient_Command[14] = remoteIP[3];
            //远程端口号
            UInt32 remotePort = TCPClientList[ID].Remote_Port;
            // Two-byte fields are written high byte first, and masking with 0xffff drops any bits
            // above 16. A port of 502 (0x01F6) gives 0x01 and then 0xF6. Every two-byte field in
            // both builders uses this pattern.
            DownParaConfig_TCPClient_Command[15] = Convert.ToByte((remotePort & 0xffff) >> 8);
            DownParaConfig_TCPClient_Command[16] = Convert.ToByte(remotePort & 0xff);


            // Link timeout, local TSAP and remote TSAP follow as three more big-endian pairs in
            // bytes 17 to 22.
            UInt32 linkTimeOut = TCPClientList[ID].Link_TimeOut;
            DownParaConfig_TCPClient_Command[17] = Convert.ToByte((linkTimeOut & 0xffff) >> 8);
            DownParaConfig_TCPClient_Command[18] = Convert.ToByte(linkTimeOut & 0xff);

            UInt32 localTSAP = TCPClientList[ID].Local_TSAP;
            DownParaConfig_TCPClient_Command[19] = Convert.ToByte((localTSAP & 0xffff) >> 8);
            DownParaConfig_TCPClient_Command[20] = Convert.ToByte(localTSAP & 0xff);

            UInt32 remoteTSAP = TCPClientList[ID].Remote_TSAP;
            DownParaConfig_TCPClient_Command[21] = Convert.ToByte((remoteTSAP & 0xffff) >> 8);
            DownParaConfig_TCPClient_Command[22] = Convert.ToByte(remoteTSAP & 0xff);

            // Byte 23 carries Command_Counter. The loop below still writes all 24 command slots,
            // whatever this count is.
            DownParaConfig_TCPClient_Command[23] = Convert.ToByte(TCPClientList[ID].Command_Counter);

            // Byte 24 is a protocol marker: 0x4D for ModbusTCP clients and 0xff for every other
            // ProtoType value.
            if (TCPClientList[ID].ProtoType == (uint)Device_ProtoType.ProtoType_ModbusTCP)
            {
                DownParaConfig_TCPClient_Command[24] = 0x4D;
            }
            else
            {
                DownParaConfig_TCPClient_Command[24] = 0xff;
            }

            // LocalNetif goes in byte 25, and the next two lines take Reserved[0] and Reserved[1],
            // so Reserved must hold at least two entries.
            DownParaConfig_TCPClient_Command[25] = Convert.ToByte(TCPClientList[ID].LocalNetif);

            DownParaConfig_TCPClient_Command[26] = TCPClientList[ID].Reserved[0];
            DownParaConfig_TCPClient_Command[27] = TCPClientList[ID].Reserved[1];

            // i walks the 24 commands and j is the byte stride, so command i occupies bytes 28 +
            // 20*i to 47 + 20*i. The last one, i = 23 with j = 460, ends at byte 507, the final
            // byte of the 508-byte frame. CommandList must hold at least 24 entries.
            int i = 0;
            int j = 0;
            //写入其余命令
            while (i < 24)
            {
                //本命令唯一标识
                DownParaConfig_TCPClient_Command[28 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Command_ID);
                //方向
                DownParaConfig_TCPClient_Command[29 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Direction);
                //传输计数
                DownParaConfig_TCPClient_Command[30 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Transfer_Cnt);
                //传输类型
                DownParaConfig_TCPClient_Command[31 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Transfer_Type);
                //传输超时

                UInt32 transferTimeOut = TCPClientList[ID].CommandList[i].Transfer_TimeOut;
                DownParaConfig_TCPClient_Command[32 + j] = Convert.ToByte((transferTimeOut & 0xffff) >> 8);
                DownParaConfig_TCPClient_Command[33 + j] = Convert.ToByte(transferTimeOut & 0xff);
                //本地PLC地址
                DownParaConfig_TCPClient_Command[34 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Local_PLCAddr);
                //本地数据区域
                DownParaConfig_TCPClient_Command[35 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Local_DataArea);
                //本地DB号
                UInt32 localDBNo = TCPClientList[ID].CommandList[i].Local_DBNo;
                // DB numbers and byte offsets take two bytes each, so values above 65535 lose
                // their upper bits, while single-byte fields above 255 throw.
                DownParaConfig_TCPClient_Command[36 + j] = Convert.ToByte((localDBNo & 0xffff) >> 8);
                DownParaConfig_TCPClient_Command[37 + j] = Convert.ToByte(localDBNo & 0xff);
                //本地字节偏移
                UInt32 localByteOffset = TCPClientList[ID].CommandList[i].Local_ByteOffset;
                DownParaConfig_TCPClient_Command[38 + j] = Convert.ToByte((localByteOffset & 0xffff) >> 8);
                DownParaConfig_TCPClient_Command[39 + j] = Convert.ToByte(localByteOffset & 0xff);
                //本地位偏移
                DownParaConfig_TCPClient_Command[40 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Local_BitOffset);
                //远程PLC的地址
                DownParaConfig_TCPClient_Command[41 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Remote_PLCAddr);
                //远程数据区域
                DownParaConfig_TCPClient_Command[42 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Remote_DataArea);
                //远程DB号
                UInt32 remoteDBNo = TCPClientList[ID].CommandList[i].Remote_DBNo;
                DownParaConfig_TCPClient_Command[43 + j] = Convert.ToByte((remoteDBNo & 0xffff) >> 8);
                DownParaConfig_TCPClient_Command[44 + j] = Convert.ToByte(remoteDBNo & 0xff);
                //远程字节偏移
                UInt32 remoteByteOffset = TCPClientList[ID].CommandList[i].Remote_ByteOffset;
                DownParaConfig_TCPClient_Command[45 + j] = Convert.ToByte((remoteByteOffset & 0xffff) >> 8);
                DownParaConfig_TCPClient_Command[46 + j] = Convert.ToByte(remoteByteOffset & 0xff);
                //远程位偏移
                DownParaConfig_TCPClient_Command[47 + j] = Convert.ToByte(TCPClientList[ID].CommandList[i].Remote_BitOffset);
                i++;
                j += 20;
            }
        }


        //装载要下载的Modbus主站命令参数
        void Para_Load_MBCommand()
        {
            // 0x04D0 = 1232 is the frame length: 8 header bytes plus 72 commands of 17 bytes. Type
            // byte 5 is 0x13 here and 0x12 in client frames, and the reply check tells the two
            // replies apart by the same byte.
            Array.Copy(new byte[] { 0x00, 0xff, 0x04, 0xd0, 83, 0x13, 83, 0x00 }, DownParaConfig_MBMaster_Command, 8);
            // Byte 7 carries MBCommand_Counter. As in the client builder, all 72 slots are written
            // regardless of this count.
            DownParaConfig_MBMaster_Command[7] = Convert.ToByte(MBCommand_Counter);

            // Command i occupies bytes 8 + 17*i to 24 + 17*i. The last one, i = 71 with j = 1207,
            // ends at byte 1231. MBMasterCommandList must hold at least 72 entries.
            int i = 0;
            int j = 0;
            //写入其余命令
            while (i < 72)
            {
                //本命令唯一标识
                DownParaConfig_MBMaster_Command[8 + j] = Convert.ToByte(MBMasterCommandList[i].Command_ID);
                //方向
                DownParaConfig_MBMaster_Command[9 + j] = Convert.ToByte(MBMasterCommandList[i].Direction);
                //传输计数
                DownParaConfig_MBMaster_Command[10 + j] = Convert.ToByte(MBMasterCommandList[i].Transfer_Cnt);
                //传输类型
                DownParaConfig_MBMaster_Command[11 + j] = Convert.ToByte(MBMasterCommandList[i].Transfer_Type);
                //传输超时

                UInt32 transferTimeOut = MBMasterCommandList[i].Transfer_TimeOut;
                DownParaConfig_MBMaster_Command[12 + j] = Convert.ToByte((transferTimeOut & 0xffff) >> 8);
                DownParaConfig_MBMaster_Command[13 + j] = Convert.ToByte(transferTimeOut & 0xff);
                //S7 PLC地址
                DownParaConfig_MBMaster_Command[14 + j] = Convert.ToByte(MBMasterCommandList[i].S7_PLCAddr);
                //S7 数据区域
                DownParaConfig_MBMaster_Command[15 + j] = Convert.ToByte(MBMasterCommandList[i].S7_DataArea);
                //S7 DB号
                UInt32 s7DBNo = MBMasterCommandList[i].S7_DBNo;
                DownParaConfig_MBMaster_Command[16 + j] = Convert.ToByte((s7DBNo & 0xffff) >> 8);
                DownParaConfig_MBMaster_Command[17 + j] = Convert.ToByte(s7DBNo & 0xff);
                //S7 字节偏移
                UInt32 s7ByteOffset = MBMasterCommandList[i].S7_ByteOffset;
                DownParaConfig_MBMaster_Command[18 + j] = Convert.ToByte((s7ByteOffset & 0xffff) >> 8);
                DownParaConfig_MBMaster_Command[19 + j] = Convert.ToByte(s7ByteOffset & 0xff);
                //S7 位偏移
                DownParaConfig_MBMaster_Command[20 + j] = Convert.ToByte(MBMasterCommandList[i].S7_BitOffset);

                //MB 站地址
                DownParaConfig_MBMaster_Command[21 + j] = Convert.ToByte(MBMasterCommandList[i].MB_StaAddr);
                //MB 数据区域
                DownParaConfig_MBMaster_Command[22 + j] = Convert.ToByte(MBMasterCommandList[i].MB_DataArea);
                //MB 字节偏移
                UInt32 mbOffset = MBMasterCommandList[i].MB_Offset;
                // The Modbus offset is another big-endian pair and closes the 17-byte slot at
                // relative bytes 15 and 16.
                DownParaConfig_MBMaster_Command[23 + j] = Convert.ToByte((mbOffset & 0xffff) >> 8);
                DownParaConfig_MBMaster_Command[24 + j] = Convert.ToByte(mbOffset & 0xff);

                i++;
                j += 17;
            }
        }

        //下载配置参数
        private void button_DownPara_Click(object sender, EventArgs e)
        {
            // The two ports are compared as text, and a match stops the download before any timer
            // is armed or packet sent.
            if (String.Compare(textBox_ServerPort.Text, textBox_MBPort.Text) == 0)
            {
                MessageBox.Show("本地端口号和Modbus服务器端口号存在冲突，请仔细检查！", "TCP服务器端口冲突！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A non-null Parent means the WiFi tab is attached to its tab control. Only then is
            // the AP password length checked, and a password under 8 characters aborts the
            // download.
            if (tabPage_WiFi.Parent != null)
            {
                if (textBox_APPW.Text.Length < 8)
                {
                    MessageBox.Show("模块作为AP热点的密码长度必须8个字符以上！", "AP密码长度过短！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // MBMapTable_Check must return 1 for the download to go on. Any other value shows the
            // duplicate-mapping error instead.
            if (MBMapTable_Check() == 1)
            {

                try
                {
                    // Any running client monitoring is stopped here: its flag is cleared, Diag is
                    // disabled, and its button colour and progress bar are reset before the
                    // download starts.
                    if (Diagnose_Flag == 1)
                    {
                        Diagnose_Flag = 0;
                        Diag.Enabled = false;
                        toolStripButton_ClientMintor.BackColor = System.Drawing.Color.White;
                        toolStripProgressBar_TCPClient.Value = 0;
                    }
                    // Modbus command monitoring is stopped in the same way, through MBDiag and its
                    // own toolbar controls.
                    if (MBDiagnose_Flag == 1)
                    {
                        MBDiagnose_Flag = 0;
                        MBDiag.Enabled = false;
                        toolStripButton_MBCommandMonitor.BackColor = System.Drawing.Color.White;
                        toolStripProgressBar_MBCommand.Value = 0;
                    }
                    //定时器
                    t = new System.Timers.Timer(1000);
                    // The timer is armed before the first send. A reply that arrives at once
                    // therefore finds t already set, and its t.Enabled = false stops this timer.
                    t.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut_Down);  //到达时间的时候执行事件；
                    t.AutoReset = false;   //设置是执行一次（false）还是一直执行(true)；
                    t.Enabled = true;     //是否执行System.Timers.Timer.Elapsed事件； 

                    // RetryCnt = 3 gives three attempts in all, because TheTimeOut_Down decrements
                    // it before testing it.
                    RetryCnt = 3;

                    // The button comes back on success, when retries run out, or when a step
                    // throws.
                    button_DownPara.Enabled = false;

                    // Each branch sends only the first packet of its sequence, and
                    // ReceiveCallback_Down sends the rest. A PLUS_Flag other than 0, 1 or 2 sends
                    // nothing, so only the timer can end that download.
                    if (PLUS_Flag == 0)
                    {

                        UdpCommandCnt = 1;
                        SelectIP = toolStripTextBox_DestIP.Text;

                        // IPAddress.Parse throws on text that is not an address. The catch below
                        // then stops the timer and re-enables the button.
                        IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);

                        Para_Load_Basic();
                        udp.Send(DownParaConfig_Basic_Command, DownParaConfig_Basic_Command.Length, EP);

                        // One BeginReceive is outstanding per packet. The callback posts the next
                        // one only after it has sent again.
                        udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);
                    }
                    else if (PLUS_Flag == 1)
                    {
                        UdpCommandCnt = 2;
                        SelectIP = toolStripTextBox_DestIP.Text;

                        IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);

                        Para_Load_MBMap();
                        udp.Send(DownParaConfig_ModbusMap_Command, DownParaConfig_ModbusMap_Command.Length, EP);

                        udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);

                    }
                    else if (PLUS_Flag == 2)
                    {

                        UdpCommandCnt = 11;
                        SelectIP = toolStripTextBox_DestIP.Text;

                        IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);

                        Para_Load_MBCommand();
                        udp.Send(DownParaConfig_MBMaster_Command, DownParaConfig_MBMaster_Command.Length, EP);

                        udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);
                    }
                }
                catch (Exception ee)
                {
                    // A failure while starting disables the timer just armed, so no retry follows
                    // the error message.
                    t.Enabled = false;
                    button_DownPara.Enabled = true;
                    MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("Modbus映射表配置错误！Modbus配置项中存在地址映射重复的部分，请仔细检查！", "Modbus映射规则检查未通过！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ReceiveCallback_Down(IAsyncResult res)
        {
            // matched stays 0 unless the datagram fits one of the accepted reply shapes below. It
            // decides whether the sequence advances.
            UInt32 matched = 0;
            try
            {
                // The reply is handled on the UI thread, which owns the controls and also runs
                // TheTimeOut_Down, so the two never interleave.
                if (InvokeRequired) { BeginInvoke(new AsyncCallback(ReceiveCallback_Down), res); return; }
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 25385);
                // EndReceive returns the whole datagram. A socket error throws here and lands in
                // the catch at the end.
                Byte[] receiveBytes = udp.EndReceive(res, ref RemoteIpEndPoint);

                // Bytes 2 and 3 are read as a big-endian length, as in the outgoing frames: 0x00
                // and 0x08 give 8, and the reply is accepted only if it is exactly that long. A
                // datagram shorter than 4 bytes throws here.
                int len = receiveBytes[2];
                len = (len << 8) | receiveBytes[3];

                // Replies begin 0xff 0x00, the first two bytes of the outgoing header swapped.
                // With type byte 5 equal to 0x00, byte 7 may be 0x00 (this branch) or 0x01 (the
                // next).
                if ((len == receiveBytes.Length)
                    && (receiveBytes[0] == 0xff)
                    && (receiveBytes[1] == 0x00)
                    && (receiveBytes[4] == 83)
                    && (receiveBytes[5] == 0x00)
                    && (receiveBytes[6] == 83)
                    && (receiveBytes[7] == 0x00)
                    )
                {
                    // On a match, disabling t stops the timeout for the packet just acknowledged,
                    // before a new timer replaces it.
                    matched = 1;
                    t.Enabled = false;
                }
                else if ((len == receiveBytes.Length)
                   && (receiveBytes[0] == 0xff)
                   && (receiveBytes[1] == 0x00)
                   && (receiveBytes[4] == 83)
                   && (receiveBytes[5] == 0x00)
                   && (receiveBytes[6] == 83)
                   && (receiveBytes[7] == 0x01)
                   )
                {
                    matched = 1;
                    t.Enabled = false;
                }
                else if ((len == receiveBytes.Length)
                    && (receiveBytes[0] == 0xff)
                    && (receiveBytes[1] == 0x00)
                    && (receiveBytes[4] == 83)
                    && (receiveBytes[5] == 0x12)
                    && (receiveBytes[6] == 83)
                    && (receiveBytes[7] == UdpCommandCnt - 3)
                    )
                {
                    // A client reply must echo in byte 7 the index just sent, UdpCommandCnt - 3. A
                    // reply naming another client does not match.
                    matched = 1;
                    t.Enabled = false;
                }
                else if ((len == receiveBytes.Length)
                    && (receiveBytes[0] == 0xff)
                    && (receiveBytes[1] == 0x00)
                    && (receiveBytes[4] == 83)
                    && (receiveBytes[5] == 0x13)
                    && (receiveBytes[6] == 83)
                    )
                {
                    // A Modbus master reply, type 0x13, is accepted with any byte 7.
                    matched = 1;
                    t.Enabled = false;
                }


                // The counter drops on every datagram received, matched or not. After a mismatch
                // nothing is sent and no new BeginReceive is posted, so the timer fires and
                // restarts the sequence. Example: PLUS_Flag 1 starts at 2; a matched map reply
                // leaves 1 and sends the basic packet, and a matched basic reply leaves 0 and
                // reaches the success branch.
                if (UdpCommandCnt > 0)
                    UdpCommandCnt--;

                if ((UdpCommandCnt > 0) && (matched == 1))
                {
                    IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
                    // UdpCommandCnt counts down through the sequence, and the basic packet always
                    // goes last. With PLUS_Flag 2 it starts at 11 (Modbus master), then 10 to 3
                    // send TCP clients 7 down to 0, then 2 sends the Modbus map and 1 sends the
                    // basic settings. PLUS_Flag 1 starts at 2, and PLUS_Flag 0 starts at 1.
                    //定时器
                    t = new System.Timers.Timer(1000);
                    t.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut_Down);  //到达时间的时候执行事件；
                    t.AutoReset = false;   //设置是执行一次（false）还是一直执行(true)；
                    t.Enabled = true;     //是否执行System.Timers.Timer.Elapsed事件； 
                    // Each case rebuilds its shared buffer just before sending it, so the buffer
                    // always holds the packet whose reply is awaited next.
                    switch (UdpCommandCnt)
                    {
                        case 2:
                            Para_Load_MBMap();
                            udp.Send(DownParaConfig_ModbusMap_Command, DownParaConfig_ModbusMap_Command.Length, EP);
                            break;
                        case 1:
                            Para_Load_Basic();
                            udp.Send(DownParaConfig_Basic_Command, DownParaConfig_Basic_Command.Length, EP);
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            Para_Load_TCPClient(UdpCommandCnt - 3);
                            udp.Send(DownParaConfig_TCPClient_Command, DownParaConfig_TCPClient_Command.Length, EP);
                            break;
                        case 11:
                            Para_Load_MBCommand();
                            udp.Send(DownParaConfig_MBMaster_Command, DownParaConfig_MBMaster_Command.Length, EP);
                            break;
                        default:
                            break;
                    }
                    // This re-arms the receive for the reply to the packet just sent. Without it
                    // the next acknowledgement would never be read.
                    udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);

                }
                else if (matched == 1)
                {
                    // The count reached zero on a matched reply, so every packet in the sequence
                    // was acknowledged. The button is restored and the form closes.
                    button_DownPara.Enabled = true;
                    MessageBox.Show("配置参数下载成功！模块将重启，请等待模块重启后上载参数！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            catch (Exception)
            {
                // Any exception, such as a short datagram or a failed send, only re-enables the
                // button. The timer that is running is left to fire and retry.
                button_DownPara.Enabled = true;
            }
        }

        private void TheTimeOut_Down(object source, System.Timers.ElapsedEventArgs e)
        {
            // Runs on the UI thread. A timer that is no longer t timed a packet whose reply has
            // been handled, so it must not restart the sequence.
            if (InvokeRequired) { BeginInvoke(new System.Timers.ElapsedEventHandler(TheTimeOut_Down), source, e); return; }
            if (source != t) return;
            try
            {
                // Timeouts with RetryCnt at 3 leave 2 and then 1 and restart the sequence. The
                // third timeout leaves 0 and gives up.
                if (--RetryCnt > 0)
                {
                    // Each retry gets a fresh timer, so an older timer that fires later fails the
                    // source != t test above.
                    t = new System.Timers.Timer(1000);
                    t.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeOut_Down);  //到达时间的时候执行事件；
                    t.AutoReset = false;   //设置是执行一次（false）还是一直执行(true)；
                    t.Enabled = true;     //是否执行System.Timers.Timer.Elapsed事件； 
                    // A retry repeats the click handler's start for the current PLUS_Flag. It
                    // begins again from the first packet, not the one that timed out, and reads
                    // the IP box again.
                    if (PLUS_Flag == 0)
                    {

                        UdpCommandCnt = 1;
                        SelectIP = toolStripTextBox_DestIP.Text;

                        IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);

                        Para_Load_Basic();
                        udp.Send(DownParaConfig_Basic_Command, DownParaConfig_Basic_Command.Length, EP);

                        udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);
                    }
                    else if (PLUS_Flag == 1)
                    {
                        UdpCommandCnt = 2;
                        SelectIP = toolStripTextBox_DestIP.Text;

                        IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);

                        Para_Load_MBMap();
                        udp.Send(DownParaConfig_ModbusMap_Command, DownParaConfig_ModbusMap_Command.Length, EP);

                        udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);

                    }
                    else if (PLUS_Flag == 2)
                    {

                        UdpCommandCnt = 11;
                        SelectIP = toolStripTextBox_DestIP.Text;

                        IPEndPoint EP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);

                        Para_Load_MBCommand();
                        udp.Send(DownParaConfig_MBMaster_Command, DownParaConfig_MBMaster_Command.Length, EP);

                        udp.BeginReceive(new AsyncCallback(ReceiveCallback_Down), null);
                    }
                }
                else
                {
                    button_DownPara.Enabled = true;
                    // Zeroing UdpCommandCnt ends the countdown once the retries are spent.
                    UdpCommandCnt = 0;
                    MessageBox.Show("写入设备参数超时！请重试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ee)
            {
                // A failure while retrying disables the new timer, so the sequence stops with the
                // error message.
                t.Enabled = false;
                button_DownPara.Enabled = true;
                MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //export the settings to a bin file
        private void toolStripButton_AllExport_Click(object sender, EventArgs e)
        {
            BinaryWriter bw = null;
            try
            {
                if (saveFileDialog_AllExport.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Create replaces any file already at the chosen path.
                    bw = new BinaryWriter(new FileStream(saveFileDialog_AllExport.FileName, System.IO.FileMode.Create));

                    // The file holds the same frames that are sent over the network, joined with
                    // no separators: the basic frame first, then the map.
                    Para_Load_Basic();
                    bw.Write(DownParaConfig_Basic_Command, 0, DownParaConfig_Basic_Command.Length);

                    Para_Load_MBMap();
                    bw.Write(DownParaConfig_ModbusMap_Command, 0, DownParaConfig_ModbusMap_Command.Length);

                    // Only PLUS_Flag 1 or 2 add the eight client frames, indexes 0 to 7, and then
                    // the Modbus master frame. Each of these carries its own length in bytes 2 and
                    // 3 (508 and 1232).
                    if ((PLUS_Flag == 1) || (PLUS_Flag == 2))
                    {
                        for (UInt32 i = 0; i < 8; i++)
                        {
                            Para_Load_TCPClient(i);
                            bw.Write(DownParaConfig_TCPClient_Command, 0, DownParaConfig_TCPClient_Command.Length);
                        }
                        Para_Load_MBCommand();
                        bw.Write(DownParaConfig_MBMaster_Command, 0, DownParaConfig_MBMaster_Command.Length);
                    }
                    bw.Flush();
                    bw.Close();
                    MessageBox.Show("导出配置成功！请妥善保存配置文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception da)
            {
                // The full exception text, stack trace included, is shown. The finally block still
                // closes the file.
                MessageBox.Show(da.ToString());
            }
            finally
            {
                // A packet builder that throws leaves the file half written: it is closed all the same.
                if (bw != null) bw.Close();
            }

        }


        #endregion


    }
}
