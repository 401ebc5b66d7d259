/*
 * Runs a firmware update on a set of network nodes from a BackgroundWorker and shows each node's
 * result on numbered labels and a progress bar. DoWork cuts the file into 512-byte blocks. For
 * each node in firmware_result it pings, connects over TCP, checks the model, switches the node to
 * download mode, erases old data, sends the info and blocks, then completes. It stores OK, NG or
 * Downloading per node, which ProgressChanged and Display paint as label colours. In mode 2 a
 * second pass applies the update to each OK node and then waits. On completion a broadcast reset
 * is sent, and checkVersion may confirm versions. FormClosing refuses to close while the worker
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace LDProgrammer {
	public partial class frmFirmwareUpdate : Form {

		/// <summary>
		/// e.Argument is the whole firmware image; a null argument ends the work without touching
		/// any node.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
			byte[] filedata = (byte[])e.Argument;

			if (null == filedata) {
				return;
			}

			//Number of transmissions
			int send_count_max = 0;
			// Example: 1300 bytes gives 2 full blocks and a remainder of 276, so 3 sends with a
			// 276-byte final block. 1024 bytes gives 2 sends, and last_length becomes 512 so the
			// final block is a full one. An empty file gives 0 sends.
			send_count_max = filedata.Length / 512;

			//Remainder of data
			int last_length = 0;
			last_length = filedata.Length % 512;

			if (0 != last_length) {
				send_count_max++;
			}

			if (last_length == 0) {
				last_length = 512;
			}

			this.BeginInvoke(new Action(() => {
				progressBar1.Minimum = 0;
				// The maximum is scaled by 100 because ProgressChanged multiplies each reported
				// count by 100. Reporting block number send_count_max therefore fills the bar.
				progressBar1.Maximum = (send_count_max) * 100;
			}
			));

			// The keys are copied first because entries of firmware_result are reassigned inside
			// this loop.
			foreach (int node in firmware_result.Keys.ToArray()) {

				bool ret = false;
				string ip = network_address + node.ToString();

				// After cancellation each remaining node is marked NG without being contacted.
				if (backgroundWorker1.CancellationPending) {
					ret = false;
				}
				else if (Monitorclass.ping_once(ip)) {
					clstcp_com tcp = new clstcp_com(ip);
					ret = tcp.Connect();
					if (true == ret) {
						//Model Check

						if (1 == Mode) {
							// The expected model value comes from the update button's Tag. For
							// mode 1, "VER_1B" maps to 27 and anything else to 2, with subindex 1.
							// Otherwise "Ver_9A" maps to 154, "Ver_9B" to 155 and anything else to
							// 0, with subindex 3.
							ret = checkNXPorR8C(tcp, (UInt64) ((button_nxp_uppdate.Tag.ToString() == "VER_1B")		? 27 : 2), 1);
						}
						else {
							ret = checkNXPorR8C(tcp, (UInt64) (	(button_r8_update.Tag.ToString() == "Ver_9A") 	? 154 : 
																(button_r8_update.Tag.ToString() == "Ver_9B") 	? 155 : 0), 3);
						}

						if (true == ret) {
							// Set before the transfer so the node's label turns orange on the next
							// progress report.
							firmware_result[node] = Result.Downloading;
							//1.Changet to firmware download mode
							ret = tcp.Change_Firmware_Mode(Mode);
							if (ret == true) {
								//2.Deletion of already existing firmware data
								ret = tcp.Remove_Firmware_Data(Mode);
								if ((ret == true) && (tcp.Send_Binary_Info(Mode, filedata) == true)) {
									//3.Send download preparation information
									//4.Transmission of firmware data
									for (int Count = 0; Count < send_count_max; Count++) {
										// A failed block write stops the remaining blocks, and ret
										// stays false through the later steps.
										if (false == ret) {
											break;
										}
										byte[] writedata = null;

										if (Count + 1 == send_count_max) {
											writedata = new byte[last_length];
										}
										else {
											writedata = new byte[512];
										}
										// Block Count starts at byte Count*512. The block number
										// passed to the node is 1-based.
										Array.Copy(filedata, Count * 512, writedata, 0, writedata.Length);
										ret = tcp.Write_Binary_Data(Mode, writedata, Count + 1);
										backgroundWorker1.ReportProgress(Count + 1);
									}
								}

								//5.Firmware Download Completed
								if (true == ret) {
									ret = tcp.Binary_Send_Complete(Mode);
								}
								//6.Backup Firmware & Firmware Update
								if ((true == ret) && (1 == Mode)) {
									// In mode 1 the update is applied straight away per node. Mode
									// 2 defers it to the second pass below.
									ret = tcp.Binary_Update(Mode);
								}
							}
						}
						// Reached only when Connect succeeded.
						tcp.Closed();
					}
				}

				if (true == ret) {
					firmware_result[node] = Result.OK;
				}
				else {
					firmware_result[node] = Result.NG;
				}


				// A report of 0 makes ProgressChanged fill the bar, so each finished node shows as
				// complete before the next one restarts from block 1.
				if (1 == Mode) {
					backgroundWorker1.ReportProgress(0);
				}
			}

			if (Mode == 2) {
				int wait_count = 900;

				this.BeginInvoke(new Action(() => {
					progressBar1.Minimum = 0;
					// progress_val counts from 1 to Count + 900, so the final report exactly
					// reaches this maximum. Example: 3 nodes give a maximum of 90300 and a last
					// report of 903.
					progressBar1.Maximum = (firmware_result.Count + wait_count) * 100;
				}
				));

				// Queued without waiting, so the update pass runs while the warning is still open.
				this.BeginInvoke((Action)delegate {
					MessageBox.Show("Do not turn off IB-E or remove power connector during updating.\r\nThe firmware of IB-E may become damaged.",
							"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				});

				int progress_val = 1;
				// A snapshot is used so that NG can be written back during the loop.
				foreach (KeyValuePair<int, Result> kvp in firmware_result.ToArray()) {
					if (Result.OK == kvp.Value)
					{
						string ip = network_address + kvp.Key.ToString();
				 		// A unit that cannot be reached or refuses the update here is marked NG.
				 		try {
							clstcp_com tcp = new clstcp_com(ip);
							if (!tcp.Connect() || !tcp.Binary_Update(Mode)) firmware_result[kvp.Key] = Result.NG;
							tcp.Closed();
						}catch {
							firmware_result[kvp.Key] = Result.NG;
						}
					}
					// Progress advances for every node, including those skipped because they were
					// not OK.
					backgroundWorker1.ReportProgress(progress_val);
					progress_val++;
				}
				
				// 900 waits of 100 ms hold the worker for about 90 seconds, one progress step
				// each.
				for (int Count = 0; Count < wait_count; Count++) {
					Thread.Sleep(100);
					backgroundWorker1.ReportProgress(progress_val);
					progress_val++;
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread. Recolours only labels whose text parses as a node number present
		/// in firmware_result.
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			try {
				foreach (var on in groupBox2.Controls) {
					if (on is Label) {
						Label label = (Label)on;
						int label_node = 0;

						try {
							// Non-numeric text leaves label_node at 0, which is skipped below.
							label_node = Convert.ToInt32(label.Text);
						}
						catch{
						}

						if (label_node != 0 && firmware_result.ContainsKey(label_node) == true) {
							var result = firmware_result[label_node];

							switch (result) {
								case Result.Non:
									// Inside the switch, continue moves on to the next control in
									// groupBox2.
									continue;
								case Result.OK:
									label.BackColor = Color.Lime;
									continue;
								case Result.NG:
									label.BackColor = Color.Red;
									continue;
								case Result.Downloading:
									label.BackColor = Color.Orange;
									continue;
								default:
									continue;
							}
						}
					}
				}
			}
			catch{
			}

			if (e.ProgressPercentage == 0) {
				progressBar1.Value = progressBar1.Maximum;
			}
			else {
				progressBar1.Value = e.ProgressPercentage * 100;
			}
		}

		/// <summary>
		/// Both modes broadcast a reset. In mode 2 with R8cVersion set, checkVersion then blocks
		/// this UI-thread handler for its whole wait and check.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			//IBs Reset
			if (Mode == 2) {
				CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, System.Net.IPAddress.Broadcast, cmbox_GatewayIpAddress.Text);
				if (R8cVersion != null) {
					checkVersion();
				}
			}
			else {
				CUdpComm.Send_Network_Message(CUdpComm.NMT.Reset, System.Net.IPAddress.Broadcast, cmbox_GatewayIpAddress.Text);
			}

			// Controls are re-enabled only after any version check has finished.
			Change_Update_Mode(false);

			udp = null;
			MessageBox.Show("Firmware Update Completed.");
		}

		private void frmFirmwareUpdate_FormClosed(object sender, FormClosedEventArgs e) {
			try {
				if (udp != null) {
					udp.Close();
				}
				udpconnect = false;
			}
			catch {
			}
		}

		/// <summary>
		/// Toggles a node between selected (CornflowerBlue) and White. DarkGray labels cannot be
		/// toggled, and clicks are ignored while the worker is busy.
		/// </summary>
		private void label254_Click(object sender, EventArgs e) {
			if (false == backgroundWorker1.IsBusy) {
				Label label = (Label)sender;

				if (label.BackColor != Color.DarkGray) {
					if (label.BackColor == Color.CornflowerBlue) {
						label.BackColor = Color.White;
					}
					else {
						label.BackColor = Color.CornflowerBlue;
					}
				}
			}
		}

		/// <summary>
		/// When updating is true, only the panel for the current Mode is locked and its button
		/// becomes Cancel. When false, both panels and both update buttons are enabled.
		/// </summary>
		private void Change_Update_Mode(bool updating) {
			if (true == updating) {
				groupBox1.Enabled = false;
				comboBox_iplist.Enabled = false;
				btn_Close.Enabled = false;
				if (Mode == 1) {
					textBox_nxp.Enabled = false;
					button_nxp_file.Enabled = false;
					button_nxp_uppdate.Text = "Cancel";
					groupBox4.Enabled = false;
				}
				else {
					textBox_r8.Enabled = false;
					button_r8_file.Enabled = false;
					button_r8_update.Text = "Cancel";
					groupBox3.Enabled = false;
				}

				// The legend colours match those that ProgressChanged and Display paint.
				label_color1.BackColor = Color.Lime;
				label_color1_comment.Text = "Success";
				label_color2.BackColor = Color.Red;
				label_color2_comment.Text = "Failed";
				label_color3.BackColor = Color.Orange;
				label_color3_comment.Text = "Now Downloading";
			}
			else {
				groupBox1.Enabled = true;
				comboBox_iplist.Enabled = true;
				btn_Close.Enabled = true;
				textBox_nxp.Enabled = true;
				button_nxp_file.Enabled = true;
				button_nxp_uppdate.Text = "Update";
				groupBox4.Enabled = true;
				textBox_r8.Enabled = true;
				button_r8_file.Enabled = true;
				button_r8_update.Text = "Update";
				groupBox3.Enabled = true;

				button_nxp_uppdate.Enabled = true;
				button_r8_update.Enabled = true;
			}
		}

		/// <summary>
		/// Greys every node label except label5, which makes them unselectable in label254_Click
		/// until recoloured.
		/// </summary>
		private void NetworkList_Clear() {
			foreach (var on in groupBox2.Controls) {
				if (on is Label) {
					if (on != label5) {
						Label label = (Label)on;
						label.BackColor = Color.DarkGray;
					}
				}
			}
		}

		private void btn_Close_Click(object sender, EventArgs e) {
			this.Close();
		}


		private void frmFirmwareUpdate_FormClosing(object sender, FormClosingEventArgs e) {
			if (backgroundWorker1.IsBusy == true) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns true when the unit's model value matches expected. If the first read is nonzero, mode
		/// 1 compares bits 8–15, so 0x0A05 yields 0x0A. Otherwise it returns true only when expected is
		/// 0. If the first read is zero, it reads subindex + 10 and compares bits 24–31. Any
		/// exception gives false.
		/// </summary>
		private bool checkNXPorR8C(clstcp_com tcp, ulong expected, ushort subindex){
 			ulong model = 0;
    		bool result = false;

 	    	int shift = 24;
 	    	// Mode 1 reads a 2-byte value because its check looks at bits 8–15. Other modes read a
 	    	// single byte.
 	    	int size           = (Mode == 1) ? 2 : 1;

 	    	try {
 		    	if(tcp.Read_Parameter_Single(24, subindex, size, out model)) { 
 			    	if(model != 0){
 				    	if(Mode == 1) { 
 					    	if(((model >> 8) & 0xff) == expected) {
                                return true;
 					    	}
 				    	}else{
                            if(expected == 0){
 					    	    return true;
                            }
						}
 			    	}else{
 				    	if(tcp.Read_Parameter_Single(24, (ushort)(subindex + 10), 4, out model)) {
 					    	if(((model >> shift) & 0xff) == expected) {
                                return true;
 					    	}
 				    	}
 			    	}
 		    	}
			}catch{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Waits about 15 seconds (150 × 100 ms) while showing a counter in the window title. It
		/// then re-reads each OK node's version and marks NG on a mismatch or a failed close.
		/// Finally it repaints the labels.
		/// </summary>
		private void checkVersion(){
			int wait_count = 150;
			this.BeginInvoke(new Action(() =>{
				MessageBox.Show("The IBs reset after the elapsed time displayed in the progress bar.\r\nIt takes a maximum of ten minutes. Please wait.",
									"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}));


		    Action display = null;
			for (int i = 0; i < wait_count; i++){
				Thread.Sleep(100);
				// This runs on the UI thread: the message and each wait text show as the wait goes.
				Application.DoEvents();
				// The delegate is built once but captures the loop variable i. Each queued run
				// shows i as it is when the UI thread processes it, and the dot count follows i %
				// 5.
				if (display == null) {
					display =
					delegate() {
						this.BeginInvoke((Action)delegate {
							switch(i % 5) {
							    case 0:
									this.Text = "wait 　 　 　 " + i.ToString();
									break;
								case 1:
									this.Text = "wait .　 　 　 " + i.ToString();
									break;
								case 2:
									this.Text = "wait ..　 　 　 " + i.ToString();
									break;
								case 3:
									this.Text = "wait ...　 　 　 " + i.ToString();
									break;
								case 4:
									this.Text = "wait ...　 　 　 " + i.ToString();
									break;
							}
						});
					};
				}
				this.BeginInvoke(display);
			}

			// Iterates a sorted copy so that firmware_result can be changed during the loop.
			SortedList<int, Result> firmware = new SortedList<int, Result>(firmware_result);

			foreach (KeyValuePair<int, Result> kvp in firmware) {
				if (Result.OK == kvp.Value) {
					string ip = network_address + kvp.Key.ToString();
					try {
						clstcp_com tcp = new clstcp_com(ip);
						tcp.Connect();

						UInt64 version = 0;
						string unitVer = "";
						string fileVer = "";

						ASCIIEncoding ascii = new ASCIIEncoding();
						fileVer = ascii.GetString(R8cVersion);
						if(tcp.Read_Parameter_Single(24, 13, 4, out version)){
							// The unit's value is formatted as uppercase hex without leading
							// zeros. For example, 0x1A2B becomes "1A2B", which is compared with
							// the file's ASCII version text.
							unitVer = version.ToString("x").ToUpper();
						}
						if(unitVer != fileVer){
							firmware_result[kvp.Key] = Result.NG;
							
						}
						if(tcp.Closed() == false){
							firmware_result[kvp.Key] = Result.NG;
						}
					}catch{
						firmware_result[kvp.Key] = Result.NG;
					}
				}
			}
			// Queued so the repaint happens after this method returns to the message loop.
			this.BeginInvoke(new Action(Display));
		}

		/// <summary>
		/// Applies the same label colouring as ProgressChanged but leaves the progress bar
		/// unchanged.
		/// </summary>
		private void Display() {
			try {
				foreach (var on in groupBox2.Controls) {
					if (on is Label) {
						Label label = (Label)on;
						int label_node = 0;

						try {
							label_node = Convert.ToInt32(label.Text);
						}
						catch{
						}

						if (label_node != 0 && firmware_result.ContainsKey(label_node) == true) {
							var result = firmware_result[label_node];

							switch (result) {
								case Result.Non:
									continue;
								case Result.OK:
									label.BackColor = Color.Lime;
									continue;
								case Result.NG:
									label.BackColor = Color.Red;
									continue;
								case Result.Downloading:
									label.BackColor = Color.Orange;
									continue;
								default:
									continue;
							}
						}
					}
				}
			}
			catch{
			}
		}
		#region "Windows Form Designer generated code"

		/// <summary>
		/// Disposes the designer's component container along with the form.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

	}
}
