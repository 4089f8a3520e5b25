/*
 * Shows and edits the table of Modbus master transfer commands, polls the device for each
 * command's live status, and switches the WiFi station and access-point settings on or off.
 * MBMasterCommandList holds MBCommand_Counter entries, and MBMasterCommand_DisplayRefresh redraws
 * the grid from them. The create, edit and double-click actions open FormS7_MBCommand, which
 * reports its result through MBCommandConfigEvent to MBMasterCommandConfig. Delete shifts the
 * entries in place. Monitoring is a loop: send the diagnose command by UDP, wait for one reply in
 * MBDiagnose_ReceiveCallback, and let a one-shot timer send again each second while
 * MBDiagnose_Flag is 1. Closing the form clears both diagnose flags and closes the shared socket.
 */
using DeltaCat.Net.Controls;
using System;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TorneNia
{
	public partial class FormS_ParaConfig : Form
	{
		/// <summary>
		/// Rebuilds the command grid from the list. Example: Word type, S7_DataArea 132, S7_DBNo 1,
		/// S7_ByteOffset 10, Transfer_Cnt 3, MB_DataArea 3, MB_Offset 100 gives S7 text
		/// ":DB1.DBW10~14" and Modbus text ":HoldingRegsiter:100~102".
		/// </summary>
		private void MBMasterCommand_DisplayRefresh()
		{
			// Hides the other configuration views so that only the command grid and its panel
			// show.
			tabControl_EthParaConfig.Visible = false;
			tabControl_BusParaConfig.Visible = false;
			label_Explain.Visible = false;
			dataGridView_Modbus.Visible = false;
			panel1.Visible = false;
			panel_TCPClient.Visible = false;
			dataGridView_TCPClient.Visible = false;
			dataGridView_MBMasterCommand.Visible = true;
			panel_MBMasterCommand.Visible = true;
			// Clears the rows first so that a second refresh does not add them twice.
			dataGridView_MBMasterCommand.Rows.Clear();
			for (int i = 0; i < MBCommand_Counter; i++)
			{
				int index = dataGridView_MBMasterCommand.Rows.Add();
                dataGridView_MBMasterCommand.Rows[index].Cells[0].Value = MBMasterCommandList[i].Command_ID;
				// The area and range texts are form fields that every row shares. An area code
				// that no case lists keeps the text left by the previous row.
				uint s7_DataArea = MBMasterCommandList[i].S7_DataArea;
				// Code 132 is shown as "DB" and is the only area whose address also includes
				// S7_DBNo. The other listed codes map to area letters.
				if (s7_DataArea != 132)
				{
					switch (s7_DataArea)
					{
						case 129:
							S7_sDataArea = "I";
							break;
						case 130:
							S7_sDataArea = "Q";
							break;
						case 131:
							S7_sDataArea = "M";
							break;
						case 4:
							S7_sDataArea = "S";
							break;
						case 5:
							S7_sDataArea = "SM";
							break;
						case 6:
							S7_sDataArea = "AI";
							break;
						case 7:
							S7_sDataArea = "AQ";
							break;
						case 128:
							S7_sDataArea = "PW";
							break;
					}
				}
				else
				{
					S7_sDataArea = "DB";
				}
				switch (MBMasterCommandList[i].MB_DataArea)
				{
					case 0:
						MB_sDataArea = "Coil";
						break;
					case 1:
						MB_sDataArea = "InputCoil";
						break;
					case 2:
						MB_sDataArea = "InputRegsiter";
						break;
					case 3:
						MB_sDataArea = "HoldingRegsiter";
						break;
				}
				// In a multi-word transfer the S7 end moves 2 bytes per word and the Modbus end
				// moves 1 register per word. Example: byte offset 10 and count 3 give "~14", and
				// Modbus offset 100 gives "~102".
				if (MBMasterCommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Word && MBMasterCommandList[i].Transfer_Cnt > 1)
				{
					S7_RangeEnd = "~" + (MBMasterCommandList[i].S7_ByteOffset + (MBMasterCommandList[i].Transfer_Cnt - 1) * 2);
					MB_RangeEnd = "~" + (MBMasterCommandList[i].MB_Offset + MBMasterCommandList[i].Transfer_Cnt - 1);
				}
				else if (MBMasterCommandList[i].Transfer_Type == (uint)Command_Transfer_Type.Command_TransferType_Bit)
				{
					// A Bit transfer counts whole bytes on the S7 side, so byte offset 4 with
					// count 2 gives "~5". The Modbus side counts 8 items per byte, so offset 0
					// gives "~15", and even a count of 1 gives "~7".
					if (MBMasterCommandList[i].Transfer_Cnt > 1)
					{
						S7_RangeEnd = "~" + (MBMasterCommandList[i].S7_ByteOffset + MBMasterCommandList[i].Transfer_Cnt - 1);
					}
					else
					{
						S7_RangeEnd = " ";
					}
					MB_RangeEnd = "~" + (MBMasterCommandList[i].MB_Offset + MBMasterCommandList[i].Transfer_Cnt * 8 - 1);
				}
				else
				{
					// Bits transfers and single-word transfers get no range suffix.
					S7_RangeEnd = " ";
					MB_RangeEnd = " ";
				}
				// Bits addresses use byte.bit form, such as ":M10.3" or ":DB2.DBX10.3". Bit uses
				// the B byte prefix and Word uses the W prefix.
				switch (MBMasterCommandList[i].Transfer_Type)
				{
					case (uint)Command_Transfer_Type.Command_TransferType_Bits:
						if (MBMasterCommandList[i].S7_DataArea == 132)
						{
							S7_AddrText = ":DB" + MBMasterCommandList[i].S7_DBNo + ".DBX" + MBMasterCommandList[i].S7_ByteOffset + "." + MBMasterCommandList[i].S7_BitOffset;
						}
						else
						{
							S7_AddrText = ":" + S7_sDataArea + MBMasterCommandList[i].S7_ByteOffset + "." + MBMasterCommandList[i].S7_BitOffset;
						}
						MB_AddrText = ":" + MB_sDataArea + ":" + MBMasterCommandList[i].MB_Offset;
						break;
					case (uint)Command_Transfer_Type.Command_TransferType_Bit:
						if (MBMasterCommandList[i].S7_DataArea == 132)
						{
							S7_AddrText = ":DB" + MBMasterCommandList[i].S7_DBNo + ".DBB" + MBMasterCommandList[i].S7_ByteOffset + S7_RangeEnd;
						}
						else
						{
							S7_AddrText = ":" + S7_sDataArea + "B" + MBMasterCommandList[i].S7_ByteOffset + S7_RangeEnd;
						}
						MB_AddrText = ":" + MB_sDataArea + ":" + MBMasterCommandList[i].MB_Offset + MB_RangeEnd;
						break;
					case (uint)Command_Transfer_Type.Command_TransferType_Word:
						if (MBMasterCommandList[i].S7_DataArea == 132)
						{
							S7_AddrText = ":DB" + MBMasterCommandList[i].S7_DBNo + ".DBW" + MBMasterCommandList[i].S7_ByteOffset + S7_RangeEnd;
						}
						else
						{
							S7_AddrText = ":" + S7_sDataArea + "W" + MBMasterCommandList[i].S7_ByteOffset + S7_RangeEnd;
						}
						MB_AddrText = ":" + MB_sDataArea + ":" + MBMasterCommandList[i].MB_Offset + MB_RangeEnd;
						break;
				}
                dataGridView_MBMasterCommand.Rows[index].Cells[1].Value = "S7:" + MBMasterCommandList[i].S7_PLCAddr + S7_AddrText;
                dataGridView_MBMasterCommand.Rows[index].Cells[3].Value = "Modbus:" + MBMasterCommandList[i].MB_StaAddr + MB_AddrText;
				// Direction 0 shows the arrow pointing from the Modbus column toward the S7
				// column; any other value points the other way.
				if (MBMasterCommandList[i].Direction == 0)
				{

                    dataGridView_MBMasterCommand.Rows[index].Cells[2].Value = "<==";
				}
				else
				{
                    dataGridView_MBMasterCommand.Rows[index].Cells[2].Value = "==>";
				}
                dataGridView_MBMasterCommand.Rows[index].Cells[4].Value = MBMasterCommandList[i].Transfer_TimeOut + "mS";
			}
		}

		/// <summary>
		/// Toggles monitoring on MBDiagnose_Flag. A value of 0 starts polling and 1 stops it.
		/// </summary>
		private void toolStripButton_MBCommandMonitor_Click(object sender, EventArgs e)
		{
			if (MBDiagnose_Flag == 0)
			{
				MBDiagnose_Flag = 1;
				toolStripButton_MBCommandMonitor.BackColor = Color.DodgerBlue;
				try
				{
					// The one-shot timer is armed before the first send, so the loop goes on every
					// second even when no reply arrives.
					MBDiag = new System.Timers.Timer(1000.0);
					MBDiag.Elapsed += TheTimeOut_MBDiagnose;
					MBDiag.AutoReset = false;
					MBDiag.Enabled = true;
                    // The address is stored in SelectIP so that each timer tick sends to the same
                    // device, even if the text box is edited later.
                    SelectIP = toolStripTextBox_DestIP.Text;
					// IPAddress.Parse throws on text that is not an address. The catch then clears
					// the flag, stops the timer and shows the message.
					IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
					udp.Send(MBMasterCommand_Diagnose_Command, MBMasterCommand_Diagnose_Command.Length, remoteEP);
					udp.BeginReceive(MBDiagnose_ReceiveCallback, null);
					toolStripProgressBar_MBCommand.Value = 0;
					// Returning here keeps the code from falling into the stop branch, now that
					// the flag is 1.
					return;
				}
				catch (Exception ee)
				{
					MBDiagnose_Flag = 0;
					MBDiag.Enabled = false;
					toolStripButton_MBCommandMonitor.BackColor = Color.White;
					MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			if (MBDiagnose_Flag == 1)
			{
				// Once the flag is 0, a tick that is already queued does nothing.
				MBDiagnose_Flag = 0;
				MBDiag.Enabled = false;
				toolStripButton_MBCommandMonitor.BackColor = Color.White;
				toolStripProgressBar_MBCommand.Value = 0;
			}
		}

		/// <summary>
		/// Handles one reply datagram and writes the status columns 5 to 8 for each command row.
		/// </summary>
		private void MBDiagnose_ReceiveCallback(IAsyncResult res)
		{
			// Any exception, including one from a socket closed with the form, is swallowed, so
			// that reply is simply dropped.
			try
			{
				// The grid is filled on the UI thread, which owns it and runs the poll timer.
				if (InvokeRequired) { BeginInvoke(new AsyncCallback(MBDiagnose_ReceiveCallback), res); return; }
				IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 25385);
				// EndReceive fills remoteEP with the sender. Replies are not filtered by source
				// address.
				byte[] buffer = udp.EndReceive(res, ref remoteEP);
				// A reply is used only if its big-endian length in bytes 2 and 3 equals the
				// received length and the fixed header bytes match. Any other datagram is ignored.
				if ((buffer[2] << 8 | buffer[3]) == buffer.Length && buffer[0] == 255 && buffer[1] == 0 && buffer[4] == 0 && buffer[5] == 22 && buffer[6] == 82)
				{
					toolStripProgressBar_MBCommand.Value = 100;
					int row = 0;
					int slot = 0;
					while (row < MBCommand_Counter)
					{
						// Slot i reads a time byte at 80+i, in 10 ms units, so a byte value of 25
						// shows "250mS". It reads a status code at 8+i. A code outside 0 to 9
						// leaves the message from the previous slot.
						dataGridView_MBMasterCommand.Rows[row].Cells[5].Value = buffer[80 + slot] * 10u + "mS";
						switch (buffer[8 + slot])
						{
							case 0:
								MBErrMsg = "无错误";
								break;
							case 1:
								MBErrMsg = "S7总线响应超时";
								break;
							case 2:
								MBErrMsg = "Modbus设备响应超时";
								break;
							case 3:
								MBErrMsg = "S7总线响应错误";
								break;
							case 4:
								MBErrMsg = "Modbus设备响应错误";
								break;
							case 5:
								MBErrMsg = "内部错误1";
								break;
							case 6:
								MBErrMsg = "内部错误2";
								break;
							case 7:
								MBErrMsg = "配置错误，无法解析";
								break;
							case 8:
								MBErrMsg = "本地PLC无资源";
								break;
							case 9:
								MBErrMsg = "目标PLC地址不存在";
								break;
						}
						dataGridView_MBMasterCommand.Rows[row].Cells[6].Value = MBErrMsg;
						// A 32-bit little-endian count at 152+4i. For example, the bytes 0,1,0,0
						// give 256.
						dataGridView_MBMasterCommand.Rows[row].Cells[7].Value = buffer[155 + slot*4]*16777216u + buffer[154 + slot*4]*65536u + buffer[153 + slot*4]*256u + buffer[152 + slot*4];
						// A 16-bit little-endian value at 440+2i.
						dataGridView_MBMasterCommand.Rows[row].Cells[8].Value = buffer[441 + slot*2]*256u + buffer[440 + slot*2];
						row++;
						slot++;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Fires on a pool thread and is marshalled to the UI thread. Each tick sends the command,
		/// waits for one more reply and arms a fresh one-shot timer, which gives a poll about once
		/// a second.
		/// </summary>
		private void TheTimeOut_MBDiagnose(object source, System.Timers.ElapsedEventArgs e)
		{
			// Runs on the UI thread; a tick that comes after the stop does nothing.
			if (InvokeRequired) { BeginInvoke(new System.Timers.ElapsedEventHandler(TheTimeOut_MBDiagnose), source, e); return; }
			if (MBDiagnose_Flag == 0) return;
			IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(SelectIP), 25385);
			udp.Send(MBMasterCommand_Diagnose_Command, MBMasterCommand_Diagnose_Command.Length, remoteEP);
			udp.BeginReceive(MBDiagnose_ReceiveCallback, null);
			toolStripProgressBar_MBCommand.Value = 0;
			// MBDiag is replaced on every tick, so a stop disables the timer that is currently
			// pending.
			MBDiag = new System.Timers.Timer(1000.0);
			MBDiag.Elapsed += TheTimeOut_MBDiagnose;
			MBDiag.AutoReset = false;
			MBDiag.Enabled = true;
		}

		private void toolStripButton_MBCommandCreate_Click(object sender, EventArgs e)
		{
			// The list holds at most 72 commands. The message says no more than 72 can be
			// configured.
			if (MBCommand_Counter >= 72)
			{
				MessageBox.Show("最多配置72条命令！");
				return;
			}
			// Mode 0u with the next free index. The new entry arrives through
			// MBMasterCommandConfig.
			FormS7_MBCommand formS7_MBCommand = new FormS7_MBCommand(0u, MBCommand_Counter);
			formS7_MBCommand.MBCommandConfigEvent += MBMasterCommandConfig;
			formS7_MBCommand.Text = "新建Modbus数据传送命令配置";
			formS7_MBCommand.ShowDialog();
		}

		private void toolStripButton_MBCommandEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// With no current row, CurrentRow is null. The exception that follows is caught
				// and shows the "no item selected" message.
				int index = dataGridView_MBMasterCommand.CurrentRow.Index;
				if (index < 72 && index >= 0)
				{
					// Mode 1u opens the dialog pre-filled with every field of the selected entry,
					// so it can be edited.
					FormS7_MBCommand formS7_MBCommand = new FormS7_MBCommand(1u,
						MBMasterCommandList[index].Command_ID, MBMasterCommandList[index].Direction,
						MBMasterCommandList[index].Transfer_Cnt, MBMasterCommandList[index].Transfer_Type, 
						MBMasterCommandList[index].Transfer_TimeOut, MBMasterCommandList[index].S7_PLCAddr,
						MBMasterCommandList[index].S7_DataArea, MBMasterCommandList[index].S7_DBNo,
						MBMasterCommandList[index].S7_ByteOffset, MBMasterCommandList[index].S7_BitOffset, 
						MBMasterCommandList[index].MB_StaAddr, MBMasterCommandList[index].MB_DataArea, 
						MBMasterCommandList[index].MB_Offset);
					formS7_MBCommand.MBCommandConfigEvent += MBMasterCommandConfig;
					formS7_MBCommand.Text = "编辑Modbus数据传送命令配置";
					formS7_MBCommand.ShowDialog();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("未选择编辑项。");
			}
		}

		/// <summary>
		/// Double-clicking the grid works the same way as the edit button.
		/// </summary>
		private void dataGridView_MBMasterCommand_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int index = dataGridView_MBMasterCommand.CurrentRow.Index;
				if (index < 72 && index >= 0)
				{
					FormS7_MBCommand formS7_MBCommand = new FormS7_MBCommand(1u, 
						MBMasterCommandList[index].Command_ID, MBMasterCommandList[index].Direction, 
						MBMasterCommandList[index].Transfer_Cnt, MBMasterCommandList[index].Transfer_Type, 
						MBMasterCommandList[index].Transfer_TimeOut, MBMasterCommandList[index].S7_PLCAddr, 
						MBMasterCommandList[index].S7_DataArea, MBMasterCommandList[index].S7_DBNo, 
						MBMasterCommandList[index].S7_ByteOffset, MBMasterCommandList[index].S7_BitOffset, 
						MBMasterCommandList[index].MB_StaAddr, MBMasterCommandList[index].MB_DataArea, 
						MBMasterCommandList[index].MB_Offset);
					formS7_MBCommand.MBCommandConfigEvent += MBMasterCommandConfig;
					formS7_MBCommand.Text = "编辑Modbus数据传送命令配置";
					formS7_MBCommand.ShowDialog();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("未选择编辑项。");
			}
		}

		private void toolStripButton_MBCommandDelet_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing is removed unless the user confirms with OK.
				if (MessageBox.Show("确定删除该项配置命令吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					int index = dataGridView_MBMasterCommand.CurrentRow.Index;
					if (index < 72 && index >= 0 && MBCommand_Counter > 0)
					{
						// Removes the entry by moving each later entry down one slot and lowering
						// its Command_ID, which keeps the IDs in sequence. Example: with 5
						// entries, deleting index 1 moves entries 2, 3 and 4 into slots 1, 2 and
						// 3, and the count becomes 4.
						MBCommand_Counter--;
						for (int i = index; i < MBCommand_Counter; i++)
						{
							MBMasterCommandList[i] = MBMasterCommandList[i + 1];
							MBMasterCommandList[i].Command_ID--;
						}
						MBMasterCommand_DisplayRefresh();
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("未选择编辑项。");
			}
		}

		/// <summary>
		/// Turns every WiFi station field on or off together, including the access-point search
		/// button.
		/// </summary>
		private void EnableWiFiStaPara(bool Opeart)
		{
			label40.Enabled = Opeart;
			label41.Enabled = Opeart;
			label42.Enabled = Opeart;
			label43.Enabled = Opeart;
			label44.Enabled = Opeart;
			label45.Enabled = Opeart;
			label46.Enabled = Opeart;
			label33.Enabled = Opeart;
			label34.Enabled = Opeart;
			label35.Enabled = Opeart;
			label36.Enabled = Opeart;
			label37.Enabled = Opeart;
			label38.Enabled = Opeart;
			label39.Enabled = Opeart;
			textBox_StaName.Enabled = Opeart;
			textBox_StaPW.Enabled = Opeart;
			comboBox_StaAES.Enabled = Opeart;
			comboBox_StaDHCP.Enabled = Opeart;
			ipTextBox_StaIP.Enabled = Opeart;
			ipTextBox_StaMK.Enabled = Opeart;
			ipTextBox_StaGW.Enabled = Opeart;
			button_SearchAPs.Enabled = Opeart;
		}

		/// <summary>
		/// Turns every access-point field on or off together, including the connected-client list
		/// button.
		/// </summary>
		private void EnableWiFiAPPara(bool Opeart)
		{
			label20.Enabled = Opeart;
			label21.Enabled = Opeart;
			label22.Enabled = Opeart;
			label23.Enabled = Opeart;
			label24.Enabled = Opeart;
			label25.Enabled = Opeart;
			label27.Enabled = Opeart;
			label28.Enabled = Opeart;
			label29.Enabled = Opeart;
			label30.Enabled = Opeart;
			label31.Enabled = Opeart;
			label32.Enabled = Opeart;
			label26.Enabled = Opeart;
			textBox_APName.Enabled = Opeart;
			textBox_APPW.Enabled = Opeart;
			comboBox_APAES.Enabled = Opeart;
			button_ShowClient.Enabled = Opeart;
			ipTextBox_APIP.Enabled = Opeart;
			ipTextBox_APMK.Enabled = Opeart;
			textBox_APPool0.Enabled = Opeart;
			textBox_APPool1.Enabled = Opeart;
		}

		/// <summary>
		/// The station fields follow the state of the check box.
		/// </summary>
		private void checkBox_StaEn_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_StaEn.Checked)
			{
				EnableWiFiStaPara(true);
				return;
			}
			EnableWiFiStaPara(false);
		}

		/// <summary>
		/// The access-point fields follow the state of the check box.
		/// </summary>
		private void checkBox_APEn_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_APEn.Checked)
			{
				EnableWiFiAPPara(true);
				return;
			}
			EnableWiFiAPPara(false);
		}

		private void button_ShowClient_Click(object sender, EventArgs e)
		{
			// Passes the stored device address and FormS_LocIP to the client list dialog.
			Form_WiFiStaList formControl_WiFiStaList = new Form_WiFiStaList(SelectIP, FormS_LocIP);
			formControl_WiFiStaList.ShowDialog();
		}

		private void button_SearchAPs_Click(object sender, EventArgs e)
		{
			Form_WiFiAPList formControl_WiFiAPList = new Form_WiFiAPList(SelectIP, FormS_LocIP);
			// An access point chosen in the list is copied into the station fields through
			// WiFiConnectAPMsgConfig.
			formControl_WiFiAPList.WiFiAPMsgImportEvent += WiFiConnectAPMsgConfig;
			formControl_WiFiAPList.ShowDialog();
		}

		private void WiFiConnectAPMsgConfig(string SSID, string Password, int AESType)
		{
			textBox_StaName.Text = SSID;
			textBox_StaPW.Text = Password;
			// AESType is used directly as an index, so it must be a valid index of
			// comboBox_StaAES.
			comboBox_StaAES.SelectedIndex = AESType;
		}

		private void comboBox_ExterBusFuncSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Choice 0 disables only the sync time and the timeout. The data, verify and stop
            // boxes keep their current state.
            if (comboBox_ExterBusFuncSelect.SelectedIndex == 0)
            {
                numericUpDown_ExtBusSynTime.Enabled = false;
                numericUpDown_ExtBusTimeOut.Enabled = false;
                return;
            }
            // Any other choice needs PLUS_Flag equal to 2. Otherwise a warning is shown and the
            // choice is reset to 0, which raises this handler again and takes the first branch.
            if(PLUS_Flag==2)
            {
                comboBox_ExterBusData.Enabled = true;
                comboBox_ExterBusVerify.Enabled = true;
                comboBox_ExterBusStop.Enabled = true;
                numericUpDown_ExtBusSynTime.Enabled = true;
                numericUpDown_ExtBusTimeOut.Enabled = true;
            }
            else
            {
                MessageBox.Show("非S7300PLUS版本无法使用Modbus主从站功能", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBox_ExterBusFuncSelect.SelectedIndex = 0;
            }
		}

		/// <summary>
		/// Stops both diagnose loops first, so that pending ticks return early, then closes the
		/// socket and stops t.
		/// </summary>
		private void FormS_ParaConfig_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (Diagnose_Flag == 1)
			{
				Diagnose_Flag = 0;
				Diag.Enabled = false;
				toolStripButton_ClientMintor.BackColor = Color.White;
				toolStripProgressBar_TCPClient.Value = 0;
			}
			if (MBDiagnose_Flag == 1)
			{
				MBDiagnose_Flag = 0;
				MBDiag.Enabled = false;
				toolStripButton_MBCommandMonitor.BackColor = Color.White;
				toolStripProgressBar_MBCommand.Value = 0;
			}
			udp.Close();
			t.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer components only when disposing; the base class then handles the
			// rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
