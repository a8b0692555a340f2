/*
 * Builds and sends the command frames for a device on a serial port, receives and checks its
 * replies on a background thread, and handles the form's buttons and menus. Each request method
 * resets the shared receive state (RS232_RX_Cnt, tmpbyte, Respond_Finish) and then writes a frame
 * made of 0x02, a command byte, a payload length, the payload and an XOR checksum. RS232RxFun
 * collects the bytes of the reply into tmpbyte and sets Respond_Finish once a frame starting with
 * 3 has the right length and checksum. Start_Test_Click opens the port and starts both the reader
 * thread and Main_Loop. timer1_Tick reports a connection error when too many requests go
 * unanswered, and it also drives an RTC countdown message.
 */
using System;
using System.Windows.Forms;
using multiLingualFont;
using System.Threading;
using System.IO;


namespace WindowsFormsApplication1
{
    public partial class AutoTest : Form
    {
        //------------------------------------------------------
        private void Ask_Boot_Ver()
        {
            try
            {
                // Each request resets RS232_RX_Cnt so that the reply is stored from tmpbyte[0]. It
                // wipes the first ten bytes of tmpbyte so that an old reply cannot pass the
                // start-byte test, and it clears Respond_Finish so the caller can wait for
                // RS232RxFun to set it again. These resets must come before the Write, or a fast
                // reply could be stored at the wrong offset.
                RS232_RX_Cnt = 0;
                // RS232_Send_cnt counts requests sent since the last valid reply. RS232RxFun sets
                // it back to 0, and timer1_Tick reports "connect error" once it goes above 10.
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                // Request layout: 0x02, command, payload length, payload, then the XOR of every
                // earlier byte. Here there is no payload, so the checksum is 0x02 ^ 0x18 ^ 0x00 =
                // 0x1A.
                senddata[0] = 0x02;
                senddata[1] = 0x18;
                senddata[2] = 0x00;
                senddata[3] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2]);

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The frame has the same shape as in Ask_Boot_Ver, with command 0x11. The checksum is
        /// written as the constant 0x13, which equals 0x02 ^ 0x11 ^ 0x00.
        /// </summary>
        private void Ask_Version()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;
                
                byte[] senddata = new byte[4];
                
                senddata[0] = 0x02;
                senddata[1] = 0x11;
                senddata[2] = 0x00;
                senddata[3] = 0x13;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x0A. The constant checksum 0x08 equals 0x02 ^ 0x0A.
        /// </summary>
        private void Ask_Input_Status()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x0A;
                senddata[2] = 0x00;
                senddata[3] = 0x08;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends command 0x0B with a two-byte payload: the pin and then the level, both passed on
        /// unchanged. Example with Pin 1 and HiLow 1: 0x02 ^ 0x0B ^ 0x02 ^ 0x01 ^ 0x01 = 0x0B is
        /// the checksum byte.
        /// </summary>
        private void Control_Output_Status(byte Pin, byte HiLow) 
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[6];

                senddata[0] = 0x02;
                senddata[1] = 0x0B;
                senddata[2] = 0x02;
                senddata[3] = Pin;
                senddata[4] = HiLow;
                senddata[5] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2] ^ senddata[3] ^ senddata[4]);

                serialPort1.Write(senddata, 0, 6);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x0C. The checksum is computed, giving 0x0E.
        /// </summary>
        private void Ask_SDCard_Format()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x0C;
                senddata[2] = 0x00;
                senddata[3] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2]);

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x19. The computed checksum is 0x1B.
        /// </summary>
        private void Ask_AD_Value()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x19; 
                senddata[2] = 0x00;
                senddata[3] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2]);

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x1B. The computed checksum is 0x19.
        /// </summary>
        private void Ask_Button_AD_Value()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x1B;
                senddata[2] = 0x00;
                senddata[3] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2]);

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends the PC's current local time as six one-byte fields after command 0x0D.
        /// </summary>
        private void Write_RTC()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;
                
                byte[] senddata = new byte[10];

                // The time that is sent is also left in the PC_year to PC_second fields after the
                // call. The year is reduced modulo 100 so that it fits in one byte, which keeps
                // only its last two digits.
                currentTime = System.DateTime.Now;
                PC_year = (byte)(currentTime.Year % 100);
                PC_month = (byte)currentTime.Month;
                PC_day = (byte)currentTime.Day;
                PC_hour = (byte)currentTime.Hour;
                PC_minute = (byte)currentTime.Minute;
                PC_second = (byte)currentTime.Second;

                senddata[0] = 0x02;
                senddata[1] = 0x0D;
                // A length of 6 matches the six time bytes, so the whole frame is 3 + 6 + 1 = 10
                // bytes. The checksum XORs all nine bytes before it.
                senddata[2] = 0x06;
                senddata[3] = PC_year;
                senddata[4] = PC_month;
                senddata[5] = PC_day;
                senddata[6] = PC_hour;
                senddata[7] = PC_minute;
                senddata[8] = PC_second;
                senddata[9] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2] ^ 
                                     senddata[3] ^ senddata[4] ^ senddata[5] ^ 
                                     senddata[6] ^ senddata[7] ^ senddata[8] );

                serialPort1.Write(senddata, 0, 10);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x0E. The computed checksum is 0x0C.
        /// </summary>
        private void Read_RTC()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x0E;
                senddata[2] = 0x00;
                senddata[3] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2]);

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x0F. The constant checksum 0x0D equals 0x02 ^ 0x0F.
        /// </summary>
        private void Ask_UART_Status()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x0F;
                senddata[2] = 0x00;
                senddata[3] = 0x0D;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x10. The constant checksum 0x12 equals 0x02 ^ 0x10.
        /// </summary>
        private void Ask_Print_Test()
        {
            try
            {
                RS232_RX_Cnt = 0;
                RS232_Send_cnt++;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x10;
                senddata[2] = 0x00;
                senddata[3] = 0x12;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// SnNum must have at least 12 characters. A shorter string makes an index throw before
        /// Write runs, and the empty catch then drops the request without any message. Casting each
        /// char to byte keeps only its low 8 bits. This method and those after it do not increment
        /// RS232_Send_cnt, so timer1_Tick's connection check does not count them.
        /// </summary>
        private void Write_SerialNum(string SnNum)
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[16];

                senddata[0] = 0x02;
                senddata[1] = 0x13;
                // 0x0C means 12 payload bytes, so the frame is 3 + 12 + 1 = 16 bytes, with the
                // checksum in senddata[15].
                senddata[2] = 0x0C;
                senddata[3] = (byte)SnNum[0];
                senddata[4] = (byte)SnNum[1];
                senddata[5] = (byte)SnNum[2];
                senddata[6] = (byte)SnNum[3];
                senddata[7] = (byte)SnNum[4];
                senddata[8] = (byte)SnNum[5];
                senddata[9] = (byte)SnNum[6];
                senddata[10] = (byte)SnNum[7];
                senddata[11] = (byte)SnNum[8];
                senddata[12] = (byte)SnNum[9];
                senddata[13] = (byte)SnNum[10];
                senddata[14] = (byte)SnNum[11];
                
                senddata[15] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2] ^ 
                                      senddata[3] ^ senddata[4] ^ senddata[5] ^ 
                                      senddata[6] ^ senddata[7] ^ senddata[8] ^ 
                                      senddata[9] ^ senddata[10] ^ senddata[11] ^ 
                                      senddata[12] ^ senddata[13] ^ senddata[14]);

                serialPort1.Write(senddata, 0, 16);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x12. The constant checksum 0x10 equals 0x02 ^ 0x12.
        /// </summary>
        private void Read_SerialNum()
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x12;
                senddata[2] = 0x00;
                senddata[3] = 0x10;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x16. The constant checksum 0x14 equals 0x02 ^ 0x16.
        /// </summary>
        private void Clear_InitialCode()
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x16;
                senddata[2] = 0x00;
                senddata[3] = 0x14;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x17. The constant checksum 0x15 equals 0x02 ^ 0x17.
        /// </summary>
        private void Write_InitialCode()
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x17;
                senddata[2] = 0x00;
                senddata[3] = 0x15;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends the same four bytes as Ask_AD_Value (command 0x19, checksum 0x1B). The only
        /// difference is that RS232_Send_cnt is left unchanged.
        /// </summary>
        private void Read_InitialCode()
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x19;
                senddata[2] = 0x00;
                senddata[3] = 0x1B;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x1E. The constant checksum 0x1C equals 0x02 ^ 0x1E.
        /// </summary>
        private void Read_PaperOut_Sensor()
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x1E;
                senddata[2] = 0x00;
                senddata[3] = 0x1C;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }

        /// <summary>
        /// M_type needs at least five characters; a shorter string throws and the empty catch drops
        /// the request. The buffer holds 16 bytes, but only the first 9 (3 header, 5 payload, 1
        /// checksum) are written to the port.
        /// </summary>
        private void Write_SP1_Machine_Type(string M_type)
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[16];

                senddata[0] = 0x02;
                senddata[1] = 0x1F;
                senddata[2] = 0x05;
                senddata[3] = (byte)M_type[0];
                senddata[4] = (byte)M_type[1];
                senddata[5] = (byte)M_type[2];
                senddata[6] = (byte)M_type[3];
                senddata[7] = (byte)M_type[4];
                // The checksum covers senddata[0] through senddata[7], which is every byte before
                // index 8.
                senddata[8] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2] ^ senddata[3] ^ senddata[4] ^ senddata[5] ^ senddata[6] ^ senddata[7]);

                serialPort1.Write(senddata, 0, 9);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends the same command 0x1F as Write_SP1_Machine_Type, with 0xFF in all five payload
        /// bytes. Checksum: 0x02 ^ 0x1F ^ 0x05 = 0x18, and XOR with 0xFF an odd number of times
        /// (five) gives 0xE7.
        /// </summary>
        private void Clear_SP1_Machine_Type()
        {
            try
            {
                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[16];

                senddata[0] = 0x02;
                senddata[1] = 0x1F;
                senddata[2] = 0x05;
                senddata[3] = 255;
                senddata[4] = 255;
                senddata[5] = 255;
                senddata[6] = 255;
                senddata[7] = 255;
                senddata[8] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2] ^ senddata[3] ^ senddata[4] ^ senddata[5] ^ senddata[6] ^ senddata[7]);

                serialPort1.Write(senddata, 0, 9);
            }
            catch
            {
            }
        }
        /// <summary>
        /// No-payload frame with command 0x20. The constant checksum 0x22 equals 0x02 ^ 0x20.
        /// </summary>
        private void Read_SP1_Machine_Type()
        {
            try
            {
                // The string is emptied before the request goes out, so a value from an earlier
                // reply does not remain once this is called.
                Read_SP1_V_Machine_Code = "";

                RS232_RX_Cnt = 0;
                Array.Clear(tmpbyte, 0, 10);
                Respond_Finish = false;

                byte[] senddata = new byte[4];

                senddata[0] = 0x02;
                senddata[1] = 0x20;
                senddata[2] = 0x00;
                senddata[3] = 0x22;

                serialPort1.Write(senddata, 0, 4);
            }
            catch
            {
            }
        }

        //---------------------------------------------------------
        private ulong DateDiff(System.DateTime DateTime1, System.DateTime DateTime2)
        {
            // Both times are turned into spans of their tick counts. Their difference is taken,
            // and Duration makes it non-negative, so the order of the arguments does not matter.
            TimeSpan dateTime1TimeSpan = new TimeSpan(DateTime1.Ticks);
            TimeSpan dateTime2TimeSpan = new TimeSpan(DateTime2.Ticks);

            TimeSpan difference = dateTime1TimeSpan.Subtract(dateTime2TimeSpan).Duration();

            // The cast truncates the fractional seconds; for example, a gap of 90.7 seconds
            // returns 90.
            return (ulong)difference.TotalSeconds;
        }
        /// <summary>
        /// Resets the counters and the result display, locks the controls, opens the chosen port,
        /// and then starts the reader thread and the Main_Loop thread.
        /// </summary>
        private void Start_Test_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            TestResult_label.Text = "";
            retry_cnt = 0;
            OK_cnt = 0;
            Warning_cnt = 0;
            Error_cnt = 0;
            RS232_Send_cnt = 0;
            Skip = false;

            Message.Text = "";

            // Within the methods here, only the catch block below turns these controls back on.
            Start_Test.Enabled = false;
            RS232_comboBox.Enabled = false;
            otherToolStripMenuItem.Enabled = false;
            Select_TestItem.Enabled = false;
            Machine_Ver = 0;
            No_Battery = false;

            try
            {
                // The port is closed first because SerialPort does not allow PortName to be
                // changed while the port is open.
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.Close();
                }
                serialPort1.PortName = RS232_comboBox.Text;
                // The line settings are 115200 baud, 8 data bits, even parity and 1 stop bit. Open
                // throws if the name is empty or the port cannot be opened, and control then goes
                // to the catch block.
                serialPort1.BaudRate = 115200;
                serialPort1.Parity = System.IO.Ports.Parity.Even;
                serialPort1.DataBits = 8;
                serialPort1.StopBits = System.IO.Ports.StopBits.One;
                serialPort1.Open();

                RS232_RX_Cnt = 0;

                // Any earlier reader is aborted before a new one starts, so only one thread reads
                // serialPort1 and writes into tmpbyte.
                if (RS232RxThread != null)
                {
                    RS232RxThread.Abort();
                }
                RS232RxThread = new Thread(new ThreadStart(RS232RxFun));
                RS232RxThread.IsBackground = true;
                RS232RxThread.Start();

                // Factory mode ("ict_factory") starts Main_Loop at Test_Step 0. Any other mode
                // value starts it at Test_Step 1.
                if (TestMode_ini == "ict_factory")
                {
                    Test_Step = 0;
                    Command_Step = 0;
                }
                else //---> guest mode 
                {
                    Test_Step = 1;
                    Command_Step = 0;
                }

                // The selected index is copied into a field before the worker starts, so Main_Loop
                // can read it without going through the combo box.
                Machine_Select_Combo = Machine_Select_comboBox.SelectedIndex;

                if (MainThread != null)
                {
                    MainThread.Abort();
                }
                MainThread = new Thread(new ThreadStart(Main_Loop));
                MainThread.IsBackground = true;
                MainThread.Start();
                
            }
            catch
            {
                // Any exception in the block lands here: a bad port name, a busy port, or a
                // failure while starting threads. The message is shown and the locked controls are
                // turned back on.
                MessageBox.Show("RS232 Error");
                Start_Test.Enabled = true;
                RS232_comboBox.Enabled = true;
                otherToolStripMenuItem.Enabled = true;
                Select_TestItem.Enabled = true;
            }
        }
        //------------------------------------------------------
        private void RS232RxFun()
        {
            // a is a byte, used as the index in the checksum loop below.
            byte a;

            while (true)
            {
                try
                {
                    // The loop polls without sleeping. Any exception, such as a read on a port
                    // that has just been closed, is swallowed and polling continues.
                    if (serialPort1.IsOpen == true)
                    {
                        if (serialPort1.BytesToRead > 0)
                        {
                            // Bytes are read one per pass and stored at RS232_RX_Cnt. The senders
                            // reset this index to 0 before each request.
                            tmpbyte[RS232_RX_Cnt] = (byte)serialPort1.ReadByte();
                            RS232_RX_Cnt++;
                            // A frame is checked only when the input buffer is momentarily empty.
                            // If a reply arrives in pieces, the check runs at each pause and
                            // passes only once the whole frame is in.
                            if (serialPort1.BytesToRead == 0)
                            {
                                if (tmpbyte[0] == 3)
                                {
                                    // Replies start with 3, and their length byte tmpbyte[2]
                                    // counts only the payload. For example, a length byte of 2
                                    // means 3 header + 2 payload + 1 checksum = 6 bytes received.
                                    if ((tmpbyte[2] + 4) == RS232_RX_Cnt)
                                    {
                                        // The XOR covers every byte except the last, and the
                                        // result must equal the final byte. A mismatch leaves
                                        // Respond_Finish false.
                                        RS232_Checksum = 0x00;
                                        for (a = 0; a < (RS232_RX_Cnt - 1); a++)
                                        {
                                            RS232_Checksum = (byte)(RS232_Checksum ^ tmpbyte[a]);
                                        }
                                        if (RS232_Checksum == tmpbyte[RS232_RX_Cnt - 1])
                                        {                                           
                                            // A valid reply clears the unanswered-request count
                                            // that timer1_Tick watches, and it signals the waiting
                                            // code through Respond_Finish.
                                            RS232_Send_cnt = 0;
                                            
                                            Respond_Finish = true;
                                        }
                                    }
                                }  
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Refills the combo box with the port names currently reported by the system.
        /// </summary>
        private void List_RS232()
        {
            RS232_comboBox.Items.Clear();
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                RS232_comboBox.Items.Add(port);
                // This test is always true right after an Add, so the first port ends up selected.
                // When there are no ports, the list stays empty and nothing is selected.
                if (RS232_comboBox.Items.Count > 0)
                {
                    RS232_comboBox.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// The list is rebuilt on every click, so ports connected after start-up appear.
        /// </summary>
        private void RS232_comboBox_MouseClick(object sender, MouseEventArgs e)
        {
            List_RS232();
        }
        private void RS232_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //-------------------------------------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Both counters go up on every tick. timer1_RTC_cnt paces the RTC countdown below.
            timer1_cnt++;
            timer1_RTC_cnt++;

            // More than 10 counted requests without a valid reply shows "connect error" through
            // Show_Finish. This repeats on every tick until something resets RS232_Send_cnt.
            if (RS232_Send_cnt > 10)
            {
                MyInvoke ShowFinish = new MyInvoke(Show_Finish);
                Invoke(ShowFinish, new object[] { "connect error" });
            }

            // While RTC_Test is set, RTC_Cnt is decremented once every 11 ticks, because
            // timer1_RTC_cnt is reset only after each displayed step. Example: starting from 3,
            // the message shows 2, then 1, and then it clears and RTC_Test turns off. If RTC_Cnt
            // is already 0, nothing changes.
            if (RTC_Test == true)
            {
                if (timer1_RTC_cnt > 10)
                {
                    if (RTC_Cnt > 0)
                    {
                        RTC_Cnt--;
                        if (RTC_Cnt == 0)
                        {
                            Message.Text = "";
                            RTC_Test = false;
                        }
                        else
                        {
                            Message.Text = "";
                            Message.Text += RTC_Wait + " ";
                            Message.Text += RTC_Cnt.ToString();
                            Message.Text += second;
                            timer1_RTC_cnt = 0;
                        }
                    }
                }
            }
            
        }

        //------------------------------------------------------

        private void button1_Click(object sender, EventArgs e)
        {
            // Only sets the flag. Start_Test_Click clears it at the start of each run.
            Skip = true;
        }
        /// <summary>
        /// Starts the tool program found next to this executable and then ends this process. If the
        /// file is not there, only a warning is shown.
        /// </summary>
        private void gP58IIISeriesAllInOneToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            current_path = Application.StartupPath;
            AllInOneTool_path = current_path + "\\GP58III Series All-In-One Tool.exe";

            if (File.Exists(AllInOneTool_path))
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = AllInOneTool_path;
                process.Start();
                // Environment.Exit does not return, so the process ends here while the started
                // tool keeps running.
                Close();
                Environment.Exit(Environment.ExitCode);
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("GP58III Series All-In-One Tool doesn't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The dialog's text "Factory Mode" maps to "ict_factory", and any other choice maps to
        /// "guest_mode". A cancelled dialog changes nothing.
        /// </summary>
        private void testModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Test_Mode test_form = new Test_Mode();
            DialogResult result = test_form.ShowDialog();
            if (result == DialogResult.OK)
            {
                string mode = test_form.GetMessage();
                if (mode == "Factory Mode")
                {
                    TestMode_ini = "ict_factory";
                }
                else
                {
                    TestMode_ini = "guest_mode";
                }
                
                // The mode is saved to the ini file under section Mode_Select, key Mode.
                AutoTest.Write_Config.Write_Config_ini("Mode_Select", "Mode", TestMode_ini);

                if (TestMode_ini == "guest_mode")
                {
                    Firmware_version.Enabled = false;
                    User_checksum.Enabled = false;
                    Default_checksum.Enabled = false;
                    Machine_Select_comboBox.Enabled = false;
                    Select_TestItem.Visible = true;

                    // The height is changed only when the mode differs from TestMode_old. Choosing
                    // guest mode twice therefore shrinks the form by the notice group's height
                    // just once, and factory mode brings back Form_Height.
                    if (TestMode_old != TestMode_ini)
                    {
                        TestMode_old = TestMode_ini;
                        this.Height = Form_Height - groupBox_notice.Height;
                    }

                    groupBox_notice.Visible = false;

                    // Guest mode empties the factory-only fields and clears the machine selection
                    // (index -1).
                    Firmware_version.Clear();
                    User_checksum.Clear();
                    Default_checksum.Clear();
                    Machine_Select_comboBox.SelectedIndex = -1;                    
                }
                else //---- factory mode
                {
                    Firmware_version.Enabled = true;
                    User_checksum.Enabled = true;
                    Default_checksum.Enabled = true;
                    Machine_Select_comboBox.Enabled = true;
                    Select_TestItem.Visible = false;

                    if (TestMode_old != TestMode_ini)
                    {
                        TestMode_old = TestMode_ini;
                        this.Height = Form_Height;
                    }

                    groupBox_notice.Visible = true;
                }
                this.Refresh();
            }
        }
        /// <summary>
        /// SelectTest is replaced only when the dialog returns OK.
        /// </summary>
        private void Select_TestItem_Click(object sender, EventArgs e)
        {
            SelectTestItem test_form = new SelectTestItem();
            DialogResult result = test_form.ShowDialog();
            if (result == DialogResult.OK)
            {
                SelectTest = test_form.GetselectItem();
            }
        }
        /// <summary>
        /// Loads the global language ini file and applies its texts.
        /// </summary>
        private void globalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select_Language = "PELSARIA_Language_Global";

            Load_All_Language_ini(Select_Language);
        }
        /// <summary>
        /// Same as the global option, but loads the "PELSARIA_Language_CHT" set.
        /// </summary>
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select_Language = "PELSARIA_Language_CHT";

            Load_All_Language_ini(Select_Language);
        }
        /// <summary>
        /// The language texts are reloaded whatever the dialog returns, so that any font changes it
        /// saved are applied.
        /// </summary>
        private void fontSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FontSettings form = new FontSettings();
            DialogResult result = form.ShowDialog();

            Load_All_Language_ini(Select_Language);
            this.Refresh();

            // Turning AutoScroll off and on again makes the panel work out its scroll area again
            // for the reloaded fonts.
            tableLayoutPanel1.AutoScroll = false;
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.Refresh();

        }
        /// <summary>
        /// The serial number form opens without blocking (Show, not ShowDialog) and receives the
        /// currently chosen port name.
        /// </summary>
        private void writeSerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Serial_Number serial_num_form = new Serial_Number(RS232_comboBox.Text);
            serial_num_form.Show();
        }
        /// <summary>
        /// Picks an image resource for the requested LED state and puts it, the message and the
        /// button captions on a new Show_Picture_Form kept in Show_Pic_Form.
        /// </summary>
        private void Show_LED_Picture(LED_Pic pic, string message)
        {
            // A new form object is created on each call and replaces the previous reference.
            Show_Pic_Form = new Show_Picture_Form();

            // For panel LED images, Machine_Ver picks the variant: 3 uses NNx, 5, 6, 7, 8 and 10
            // use VE, 9 uses VR, and any other value uses the default image. The board and button
            // images ignore Machine_Ver.
            if (pic == LED_Pic.PanelLED_Green)
            {
                if (Machine_Ver == 3)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_NNx_Green);
                else if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 6 || Machine_Ver == 7 || Machine_Ver == 8)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_VE_Green);
                else if (Machine_Ver == 9)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_VR_Green);
                else
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_Green);
            }
            else if (pic == LED_Pic.PanelLED_Red)
            {
                if (Machine_Ver == 3)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_NNx_Red);
                else if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 6 || Machine_Ver == 7 || Machine_Ver == 8)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_VE_Red);
                else if (Machine_Ver == 9)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_VR_Red);
                else
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_Red);
            }
            else if (pic == LED_Pic.PanelLED_OFF)
            {
                if (Machine_Ver == 3)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_NNx_OFF);
                else if (Machine_Ver == 5 || Machine_Ver == 10 || Machine_Ver == 6 || Machine_Ver == 7 || Machine_Ver == 8)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_VE_OFF);
                else if (Machine_Ver == 9)
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_VR_OFF);
                else
                    Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PanelLED_OFF);
            }
            else if (pic == LED_Pic.PBoard_TicketLED_ON)
                Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PBoard_TicketLED_ON);
            else if (pic == LED_Pic.PBoard_ErrorLED_ON)
                Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PBoard_ErrorLED_ON);
            else if (pic == LED_Pic.PBoard_LED_OFF)
                Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PBoard_LED_OFF);
            else if (pic == LED_Pic.PELSARIA_V_Button_LED_ON)
                Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PELSARIA_V_Button_LED_ON);
            else if (pic == LED_Pic.PELSARIA_V_Button_LED_OFF)
                Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.PELSARIA_V_Button_LED_OFF);
            else if (pic == LED_Pic.UartTest_Board)
                Show_Pic_Form.Show_Logo_PictureBox(Properties.Resources.UartTest_Board);

            // If pic matches none of the listed values, no picture is set, but the text and button
            // captions are still applied.
            Show_Pic_Form.Show_Text(message);
            
            // The Yes and No captions come from the Yes_Button and No_Button fields, which hold
            // the current language texts.
            Show_Pic_Form.Yes_No_Text(Yes_Button, No_Button);
        }
        
        /// <summary>
        /// Shows a fixed, information-only message listing which DIP switches to turn on for each
        /// machine group in auto test.
        /// </summary>
        private void dipSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string only_AutoTest = "<Only for Auto Test>";
            string Message_DIP = "";
            Message_DIP = "(1) SP1 BDx、GP-58 3.75、SP1 NNx、SP1 BNx、SP1 VE : \r\n" +
                          "--> SW5  SW6  SW7  ON\r\n\r\n" +
                          "(2) SP1 V/VL、 SP1 VR/MR : \r\n" +
                          "--> SW1  SW2  ON\r\n\r\n\r\n";

            MessageBox.Show(Message_DIP + only_AutoTest, "DIP Switch (Auto Test)", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(true), then lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
