/*
 * Writes a twelve-character serial number to a device over the serial port named in the
 * constructor argument and reads it back, or only reads it. A click on Write or Read opens the
 * port and starts RS232RxFun as a background receiver. It then starts a step loop that sends a
 * command frame and polls shared fields until the reply arrives or timer1_cnt passes 5. When the
 * receiver has a whole frame whose length and XOR checksum match, it runs Show_Memo on the UI
 * thread, which sets Wait_Respond back to none; that reset is what advances the loops.
 * Close_Thread re-enables the buttons, closes the port and aborts the worker threads.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Serial_Number : Form
    {
        //==================Send Arry custom define======================
        private byte[] tmpbyte = new byte[1000];
        //===================Local Variable define=======================
        private String COM;
        /// <summary>
        /// Number of bytes stored in tmpbyte for the current reply, and also the next write index;
        /// only the command senders and the click handlers reset it to 0.
        /// </summary>
        private UInt32 RS232_RX_Cnt = 0;
        private int RS232_Send_cnt = 0;
        private bool Respond_Finish = false;
        /// <summary>
        /// Raised by timer1_Tick on the UI thread and reset to 0 by the step loops after each send.
        /// A wait step gives up once it exceeds 5, that is on the sixth tick, about 600 ms at the
        /// Windows Forms timer's default 100 ms interval.
        /// </summary>
        private UInt32 timer1_cnt = 0;
        private Thread RS232RxThread;
        private Thread SN_Write_Thread;
        private Thread SN_Read_Thread;
        /// <summary>
        /// Holds the Respond value of the reply being awaited: the senders set it, Show_Memo clears
        /// it to none, and the step loops poll it to learn whether the reply came.
        /// </summary>
        private byte Wait_Respond = 0;
        /// <summary>
        /// Current Write_SN_Step of SerialNum_Write_Loop; the loop advances it by incrementing, so
        /// the enum values must stay consecutive.
        /// </summary>
        private byte SN_Write_Step = 0;
        private byte SN_Read_Step = 0;
        
        //================Allow User input data format use================
        public delegate void MyInvoke(Boolean Ctr);
        // =================Read & Write Step================
        private enum Respond : int
        {
            /// <summary>
            /// none means no reply is pending, or the awaited reply has already been handled by
            /// Show_Memo.
            /// </summary>
            none = 0,
            Write_SN = 1,
            Read_SN = 2,
        }
        private enum Write_SN_Step : int
        {
            /// <summary>
            /// Write, wait, read back, wait: the written number is confirmed by reading it from the
            /// device again and showing it in the read box.
            /// </summary>
            Write_Command = 0,
            Wait_Write_Respond = 1,
            Read_Command = 2,
            Wait_Read_Respond = 3,
        }
        private enum Read_SN_Step : int
        {
            Read_Command = 0,
            Wait_Read_Respond = 1,
        }

        //===================Serial Number call=========================
        public Serial_Number()
        {
            InitializeComponent();
        }
        /// <summary>
        /// COM becomes the port name for every click; the parameterless constructor leaves it null,
        /// and setting PortName to null throws, so the click shows RS232 Error.
        /// </summary>
        public Serial_Number(String DataFromAutoTestForm)
        {
            InitializeComponent();
            COM = DataFromAutoTestForm;
        }
        //==================Serial Number Load==========================
        private void Serial_Number_Load(object sender, EventArgs e)
        {
            // Captions and fonts come from static members of AutoTest, so they follow whatever
            // that form holds when this one loads.
            SerialNum_Write.Text = AutoTest.SerialNum_Write_Button;
            SerialNum_Read.Text = AutoTest.SerialNum_Read_Button;

            SerialNum_Write_textBox.Font = AutoTest.GetFont;
            SerialNum_Read_textBox.Font = AutoTest.GetFont;
            SerialNum_Write.Font = AutoTest.GetFont;
            SerialNum_Read.Font = AutoTest.GetFont;
        }

        //===================RS232通訊Receive 副程式========================
        private void RS232RxFun()
        {
            // Runs until aborted; any exception from the port, such as after Close_Thread closes
            // it, is swallowed and the loop polls again.
            while (true)
            {   
                try
                {
                    if (serialPort1.IsOpen)
                    {
                        if (serialPort1.BytesToRead > 0)
                        {
                            // Each byte goes at index RS232_RX_Cnt, so the counter must be reset
                            // before a new reply or the bytes land after the old ones.
                            tmpbyte[RS232_RX_Cnt] = (byte)serialPort1.ReadByte();
                            RS232_RX_Cnt++;

                            // A frame is judged only when the input buffer has just emptied, so a
                            // reply that arrives in pieces is checked after each piece until it is
                            // whole.
                            if (serialPort1.BytesToRead == 0)
                            {
                                if (tmpbyte[0] == 0x03)
                                {
                                    // Byte 2 gives the payload length and 4 covers the three
                                    // leading bytes plus the checksum byte; a reply whose byte 2
                                    // is 12 must total 16 bytes.
                                    if ((tmpbyte[2] + 4) == RS232_RX_Cnt) //數據長度是否正確
                                    {
                                        byte checksum = 0x00;
                                        // The checksum is the XOR of every byte except the last
                                        // and must equal the last byte; for a 16-byte reply that
                                        // is bytes 0 to 14 against byte 15.
                                        for (byte i = 0; i < RS232_RX_Cnt - 1; i++)
                                        {
                                            checksum = (byte)(checksum ^ (tmpbyte[i]));
                                        }
                                        if (checksum == tmpbyte[RS232_RX_Cnt - 1])
                                        {
                                           
                                            // Invoke blocks until Show_Memo has run on the UI
                                            // thread, so Wait_Respond is already none when this
                                            // thread goes on.
                                            this.Invoke(new EventHandler(Show_Memo));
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
        //==============================================
        private void SerialNum_Write_Click(object sender, EventArgs e)
        {
            // Cleared here because the write sequence ends by reading the number back into this
            // box.
            SerialNum_Read_textBox.Text = "";
            //Open RS232 Receive Data Thread
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                // The port is closed and reopened with these fixed settings on every click, so a
                // change to COM or a port left open by an earlier run is picked up.
                serialPort1.PortName = COM;
                serialPort1.BaudRate = 115200;
                serialPort1.Parity = System.IO.Ports.Parity.Even;
                serialPort1.DataBits = 8;
                serialPort1.StopBits = System.IO.Ports.StopBits.One;

                serialPort1.Open();
                // Both buttons stay off until Close_Thread turns them back on, so a write and a
                // read never share Wait_Respond and the timer.
                WriteButton_Control(false);
                ReadButton_Control(false);
                // Reset before the receiver starts so the first reply byte lands at index 0.
                RS232_RX_Cnt = 0;
                // A receiver left from an earlier click is aborted so only one thread reads the
                // port.
                if (RS232RxThread != null)
                {
                    RS232RxThread.Abort();
                }
                RS232RxThread = new Thread(RS232RxFun);
                RS232RxThread.IsBackground = true;
                RS232RxThread.Start();




                // Must be reset before the thread starts; a value left at a later step by an
                // earlier run would otherwise skip the write.
                SN_Write_Step = (byte)Write_SN_Step.Write_Command;
                if (SN_Write_Thread != null)
                {
                    SN_Write_Thread.Abort();
                }
                SN_Write_Thread = new Thread(SerialNum_Write_Loop);
                SN_Write_Thread.IsBackground = true;
                SN_Write_Thread.Start();
                
            }
            catch
            {
                MessageBox.Show("RS232 Error");
            }
        }
        //========================================
        private void SerialNum_Write_Loop()
        {
            // Polls without pause until Close_Thread aborts this thread; every path through the
            // steps ends in Close_Thread.
            while (true)
            {
                switch (SN_Write_Step)
                {
                    case (byte)Write_SN_Step.Write_Command:
                        // The text box belongs to the UI thread, so its text is read there.
                        Write_SerialNum((string)this.Invoke(new Func<string>(() => SerialNum_Write_textBox.Text)));
                        // Timing starts after the frame is written, so the timeout counts from the
                        // send.
                        timer1_cnt = 0;
                        SN_Write_Step++;
                        break;
                    case (byte)Write_SN_Step.Wait_Write_Respond:
                        // More than five ticks without a valid reply stops the sequence without
                        // the read-back.
                        if (timer1_cnt > 5)
                        {
                            Close_Thread();
                            break;
                        }
                        // Still Write_SN means Show_Memo has not yet seen a valid reply, so this
                        // pass just polls again.
                        if (Wait_Respond == (byte)Respond.Write_SN)
                        {
                            break;
                        }
                        // Reply received; go on to read the number back from the device.
                        SN_Write_Step++;
                        break;
                    case (byte)Write_SN_Step.Read_Command:
                        Read_SerialNum();
                        timer1_cnt = 0;
                        SN_Write_Step++;
                        break;
                    case (byte)Write_SN_Step.Wait_Read_Respond:
                        if (timer1_cnt > 5)
                        {
                            Close_Thread();
                            break;
                        }
                        if (Wait_Respond == (byte)Respond.Read_SN)
                        {
                            break;
                        }
                        // The read-back reply has been shown in the read box, so the sequence
                        // ends.
                        Close_Thread();
                        break;
                }
            }
        }

        /// <summary>
        /// Called from a worker loop, so the button changes go through Invoke to the UI thread, and
        /// they come first because this thread may abort itself below. The Write button comes back
        /// only if the write box still holds twelve characters.
        /// </summary>
        private void Close_Thread()
        {
            MyInvoke writeButtonControl = new MyInvoke(WriteButton_Control);
            this.Invoke(writeButtonControl, new object[] { true });
            MyInvoke readButtonControl = new MyInvoke(ReadButton_Control);
            this.Invoke(readButtonControl, new object[] { true });
            if (RS232RxThread != null)
            {
                RS232RxThread.Abort();
            }
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            // When called from the write loop, aborting SN_Write_Thread ends this call here, so
            // the read thread abort after it does not run in that case.
            if (SN_Write_Thread != null)
            {
                SN_Write_Thread.Abort();
            }
            if (SN_Read_Thread != null)
            {
                SN_Read_Thread.Abort();
            }
        }




        /// <summary>
        /// Same port setup and receiver start as the write click, then runs only the read half of
        /// the sequence.
        /// </summary>
        private void SerialNum_Read_Click(object sender, EventArgs e)
        {
            
            SerialNum_Read_textBox.Text = "";
            //Open RS232 Receive Data Thread
            try
            {
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                serialPort1.PortName = COM;
                serialPort1.BaudRate = 115200;
                serialPort1.Parity = System.IO.Ports.Parity.Even;
                serialPort1.DataBits = 8;
                serialPort1.StopBits = System.IO.Ports.StopBits.One;

                serialPort1.Open();
                WriteButton_Control(false);
                ReadButton_Control(false);
                RS232_RX_Cnt = 0;
                if (RS232RxThread != null)
                {
                    RS232RxThread.Abort();
                }
                RS232RxThread = new Thread(RS232RxFun);
                RS232RxThread.IsBackground = true;
                RS232RxThread.Start();

                // Reset before the thread starts, for the same reason as SN_Write_Step in the
                // write click.
                SN_Read_Step = (byte)Read_SN_Step.Read_Command;
                if (SN_Read_Thread != null)
                {
                    SN_Read_Thread.Abort();
                }
                SN_Read_Thread = new Thread(SerialNum_Read_Loop);
                SN_Read_Thread.IsBackground = true;
                SN_Read_Thread.Start();

            }
            catch
            {
                MessageBox.Show("RS232 Error");
            }
        }
        //========================================
        private void SerialNum_Read_Loop()
        {
            while (true)
            {
                switch (SN_Read_Step)
                {
                    case (byte)Read_SN_Step.Read_Command:
                        Read_SerialNum();
                        timer1_cnt = 0;
                        SN_Read_Step++;
                        break;
                    case (byte)Read_SN_Step.Wait_Read_Respond:
                        if (timer1_cnt > 5)
                        {
                            Close_Thread();
                            break;
                        }
                        if (Wait_Respond == (byte)Respond.Read_SN)
                        {
                            break;
                        }
                        // Wait_Respond is none, so the reply has been shown and the sequence ends.
                        Close_Thread();
                        break;
                }
            }
        }


        /// <summary>
        /// Builds a 16-byte frame of three fixed leading bytes, the twelve characters of SnNum each
        /// cast to one byte, and the XOR of bytes 0 to 14 as the last byte, the same rule the
        /// receiver checks. Each char keeps only its low 8 bits.
        /// </summary>
        private void Write_SerialNum(string SnNum)
        {
            try
            {
                // The counter and the first ten bytes of tmpbyte are cleared so the first byte of
                // an earlier reply cannot pass the receiver's test for the new one.
                RS232_RX_Cnt = 0;
                System.Array.Clear(tmpbyte, 0, 10);
                // Set before the write so that a reply arriving at once is already matched to this
                // command.
                Wait_Respond = (byte)Respond.Write_SN;
  

                byte[] senddata = new byte[16];
                senddata[0] = 0x02;
                senddata[1] = 0x13;
                senddata[2] = 0x0C;
                // SnNum needs at least twelve characters; a shorter string throws here, the catch
                // swallows it, nothing is sent, and the wait step ends by timeout.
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
                senddata[15] = (byte)(senddata[0] ^ senddata[1] ^ senddata[2] ^ senddata[3] ^ senddata[4]
                                    ^ senddata[5] ^ senddata[6] ^ senddata[7] ^ senddata[8]
                                    ^ senddata[9] ^ senddata[10] ^ senddata[11] ^ senddata[12]
                                    ^ senddata[13] ^ senddata[14]);
                serialPort1.Write(senddata, 0, 16);
            }

            catch
            {
            }
        }
        /// <summary>
        /// The four-byte frame follows the same checksum rule: 0x02 XOR 0x12 XOR 0x00 gives its
        /// fixed last byte 0x10.
        /// </summary>
        private void Read_SerialNum()
        {
            try
            {
                RS232_RX_Cnt = 0;
                System.Array.Clear(tmpbyte, 0, 10);
                Wait_Respond = (byte)Respond.Read_SN;

                // Runs on a worker thread, so the read box is cleared through Invoke on the UI
                // thread.
                this.Invoke(new EventHandler(Clear_SerialNum_Read_textBox));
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
        private void Clear_SerialNum_Read_textBox(object sender, EventArgs e)
        {
            SerialNum_Read_textBox.Text = "";
        }
        //==================MyInvoke promit==============================
        private void WriteButton_Control(Boolean control)
        {
            // Enabling also needs exactly twelve characters in the write box, the same rule as the
            // TextChanged handler, since Write_SerialNum sends twelve.
            if ((control == true) && (SerialNum_Write_textBox.Text.Length == 12))
                SerialNum_Write.Enabled = true;
            else
                SerialNum_Write.Enabled = false;
        }
        private void ReadButton_Control(Boolean control)
        {
            SerialNum_Read.Enabled = control;
        }
        //===================顯示資料=========================
        private void Show_Memo(object sender, EventArgs e)
        {
            // Runs on the UI thread once the receiver has a valid frame; setting Wait_Respond to
            // none is the signal the step loops wait for.
            switch (Wait_Respond)
            {
                case (byte)Respond.Read_SN:
                    string SN ="";
                    // The twelve payload bytes start at index 3, after the three leading bytes, so
                    // a 16-byte reply yields the characters from tmpbyte[3] to tmpbyte[14].
                    for (byte i = 0; i < 12; i++)
                    {
                        SN = SN + (char)tmpbyte[i + 3];
                    }
                    SerialNum_Read_textBox.Text = SN;
                    Wait_Respond = (byte)Respond.none;
                    break;
                case (byte)Respond.Write_SN:
                    Wait_Respond = (byte)Respond.none;
                    break;
            }
        }

        private void SerialNum_Write_textBox_TextChanged(object sender, EventArgs e)
        {
            // MaxLength is 12, so the button turns on only when the box is full.
            if (SerialNum_Write_textBox.Text.Length == 12)
            {
                SerialNum_Write.Enabled = true;
            }
            else
            {
                SerialNum_Write.Enabled = false;
            }
        }

        private void Serial_Number_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Close RS232 Receive Data Thread

            try
            {
                // Any exception while stopping is swallowed, so closing the form still completes.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                if (RS232RxThread != null)
                {
                    RS232RxThread.Abort();
                }
                // A write or read loop still waiting for its reply would otherwise go on after the
                // form is gone.
                if (SN_Write_Thread != null)
                {
                    SN_Write_Thread.Abort();
                }
                if (SN_Read_Thread != null)
                {
                    SN_Read_Thread.Abort();
                }
            }
            catch
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is enabled from the start, so this counter rises whether or not a sequence is
            // running; only the loops' resets to 0 make it a timeout.
            timer1_cnt++;
        }

    }
}
