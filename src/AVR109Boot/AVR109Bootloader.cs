/*
 * Drives a microcontroller bootloader over a serial port. The public command methods first check
 * the port and the busy flag, then fill CommandQueue with Command objects and set CommandReady. A
 * background thread started by init runs CommandLoop, which sends each queued command as protocol
 * bytes through SPout, busy-waits for the expected number of reply bytes and reads them with
 * ReadBinaryData. Replies reach the owning form through Parent.Invoke of DataReceived, and
 * failures are appended as text to Errors. A timer watches the WatchDog field that the loop clears
 * as it makes progress; if nothing moves between ticks, it drops the queue, restarts the loop
 * thread and raises Timeout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using System.IO;


namespace AVR109Boot
{
    /// <summary>
    /// Owns the serial port, the command queue and the loop thread. Callers queue one public
    /// command at a time, because every command method queues nothing while CommandLoopBusy is
    /// true. Results arrive later through events, not as return values.
    /// </summary>
    public class AVR109Bootloader
    {
        /// <summary>
        /// Carries the reply bytes to DataReceived handlers; the constructor stores the array
        /// reference, so the handler gets the same array object that ReturnedData pointed to when
        /// the event was raised.
        /// </summary>
        public class DataReceivedEventArgs : EventArgs
        {
            public byte[] ReturnedData;
            public DataReceivedEventArgs(ref byte[] ReturnedData) { this.ReturnedData = ReturnedData; }
        }
        public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

        /// <summary>
        /// Each value selects one case of the switch in CommandLoop, and that case sends its own
        /// protocol character (SetAddress sends 'A', ChipErase sends 'e'); the enum's numeric
        /// values are never written to the port.
        /// </summary>
        private enum Instructions
        {
            CheckAutoIncrementStatus,
            SetAddress,
            ChipErase,
            CheckBlockLoadSupport,
            StartBlockLoad,
            StartBlockRead,
            ReadProgramMemory,
            WriteProgramMemoryBytes,
            PageWrite,
            WriteEEPROMMemory,
            ReadEEPROMMemory,
            WriteLockBits,
            ReadLockBits,
            ReadLowFuseBits,
            ReadHighFuseBits,
            ReadExtendedFuseBits,
            GetProgrammerIdentifier,
            GetSoftwareVersion,
            GetSignatureBytes,
            Synchronization,
            ExitBootloader
        }

        /// <summary>
        /// One queued step: Instruction picks the switch case, and Parameters holds its payload.
        /// The required length depends on the case, such as two bytes for SetAddress, one for
        /// WriteLockBits or a whole image for StartBlockLoad; cases that read no payload leave it
        /// unused, so it may be null.
        /// </summary>
        private class Command
        {
            public Instructions Instruction;
            public byte[] Parameters;
            public Command() { }
        }

        #region Fields
        /// <summary>
        /// Accumulated failure text, one CRLF-terminated message per problem, appended from the
        /// constructors, the command methods, the loop thread and the timer thread; nothing in this
        /// class ever clears it.
        /// </summary>
        public string Errors
        {
            get
            {
                return errors;
            }
        }
        private string errors = "";
        /// <summary>
        /// Human-readable description of the current step, such as a byte counter during reads and
        /// writes, or Idle while nothing is queued.
        /// </summary>
        public string Task
        {
            get
            {
                return task;
            }
        }
        /// <summary>
        /// A value from 0 to 100 computed by updatePercentageCompletion; it falls back to 0 after
        /// each command because the loop resets totaltasks.
        /// </summary>
        public double PercentageCompletion
        {
            get
            {
                return percentage_completion;
            }
        }
        /// <summary>
        /// CommandLoopBusy is set by the loop thread, not by the command methods, so it becomes
        /// true only once the loop has picked up a ready queue.
        /// </summary>
        public bool Busy
        {
            get
            {
                return CommandLoopBusy;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Replaced as a whole by the command methods, and emptied by the loop at the end of a run
        /// and by the watchdog on a timeout.
        /// </summary>
        private Command[] CommandQueue;
        /// <summary>
        /// Handshake flag: a command method sets it after filling CommandQueue, and the loop clears
        /// it only after every command in the array has run.
        /// </summary>
        private bool CommandReady;
        /// <summary>
        /// Its Invoke raises DataReceived and Timeout on the form's UI thread, so handlers can
        /// touch controls; Invoke is synchronous and blocks the calling loop or timer thread until
        /// the handlers return.
        /// </summary>
        private Form Parent;
        /// <summary>
        /// Denominator for PercentageCompletion; the value 0 means there is no measurable progress
        /// and forces the percentage to 0.
        /// </summary>
        private int totaltasks = 1;
        /// <summary>
        /// Holds the latest reply. Each reading case assigns a fresh array, so a handler that keeps
        /// the array keeps that reply even after later commands run.
        /// </summary>
        public byte[] ReturnedData;
        private string task;
        /// <summary>
        /// Step counter that updatePercentageCompletion increments. It is set to -1 at each reset,
        /// so the first counted step of the next command lands on 0.
        /// </summary>
        private int tasknum;
        /// <summary>
        /// Watchdog period in milliseconds. The tick handler reads it again on every tick, so a
        /// change takes effect from the next tick, and it also restores the interval after
        /// ChipErase raises it.
        /// </summary>
        public int timeout = 200;
        private double percentage_completion;
        /// <summary>
        /// A System.Timers.Timer, so its Elapsed handler runs on a thread-pool thread, separate
        /// from both the UI thread and the loop thread.
        /// </summary>
        private System.Timers.Timer ThreadMonitor;
        private ThreadStart SerialPortThreadStart;
        /// <summary>
        /// Runs CommandLoop for the life of the object; the watchdog replaces it with a fresh
        /// thread built from the same ThreadStart.
        /// </summary>
        private Thread SerialPortThread;
        private bool CommandLoopBusy;
        #endregion

        #region Instantiations
        /// <summary>
        /// Opened in the constructors; the public command methods check IsOpen before they queue
        /// anything.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// Byte count for the ReadProgramMemory and ReadEEPROMMemory cases, which take no
        /// Parameters, so it must be set before CommandReady; the program memory case resets it to
        /// 0 when it finishes.
        /// </summary>
        private int NumBytesToRead;
        /// <summary>
        /// Shared by the loop and timer threads; the loop writes 0 before each command and before
        /// each byte or word of long transfers, so only a gap with no progress counts against the
        /// timer.
        /// </summary>
        private int WatchDog;
        /// <summary>
        /// Supplies PageSize, which the paging code treats as a count of two-byte words, so one
        /// page is PageSize * 2 bytes.
        /// </summary>
        private ChipData chipdata;
        /// <summary>
        /// Every byte sent is appended here and every byte read is appended to inlog; Dispose
        /// writes both to files in the working directory.
        /// </summary>
        private string outlog = "";
        private string inlog = "";
        /// <summary>
        /// When true, init deletes the log files left by an earlier run.
        /// </summary>
        public bool SaveLogs = true;

        /// <summary>
        /// Opens the port with default framing and, right after opening, writes two ESC bytes (27)
        /// followed by two 'v' characters. An open failure is recorded in Errors instead of being
        /// thrown, and init still runs.
        /// </summary>
        public AVR109Bootloader(Form ParentForm, ChipData chip, string portName, int baudRate)
        {
            chipdata = chip;
            Parent = ParentForm;
            try
            {
                sp = new SerialPort(portName, baudRate);
                sp.Open();
                sp.Write(new byte[] { 27, 27, (byte)'v', (byte)'v' }, 0, 4);
            }
            catch (Exception e)
            {
                errors += e.Message + "\r\n";
            }
            init();
        }
        /// <summary>
        /// Same as the first constructor but with explicit parity and data bits; it writes no
        /// start-up bytes after opening.
        /// </summary>
        public AVR109Bootloader(Form ParentForm, ChipData chip, string portName, int baudRate, Parity parity, int dataBits)
        {
            chipdata = chip;
            Parent = ParentForm;
            try
            {
                sp = new SerialPort(portName, baudRate, parity, dataBits);
                sp.Open();
            }
            catch (Exception e)
            {
                errors += e.Message + "\r\n";
            }
            init();
        }
        /// <summary>
        /// Like the previous overload, but it assigns SaveLogs before init runs, so the log
        /// deletion inside init sees the value passed in.
        /// </summary>
        public AVR109Bootloader(Form ParentForm, ChipData chip, string portName, int baudRate, Parity parity, int dataBits, Boolean SaveLogs)
        {
            this.SaveLogs = SaveLogs;
            chipdata = chip;
            Parent = ParentForm;
            try
            {
                sp = new SerialPort(portName, baudRate, parity, dataBits);
                sp.Open();
            }
            catch (Exception e)
            {
                errors += e.Message + "\r\n";
            }
            init();
        }
        /// <summary>
        /// CommandQueue gets an empty array and CommandReady starts false, so the new thread idles
        /// until a command method queues work. While idle, the loop writes WatchDog = 0 about every
        /// millisecond, so the already enabled timer never reaches a timeout.
        /// </summary>
        private void init()
        {
            SerialPortThreadStart = new ThreadStart(CommandLoop);
            SerialPortThread = new Thread(SerialPortThreadStart);

            ThreadMonitor = new System.Timers.Timer(timeout);
            ThreadMonitor.Enabled = true;
            ThreadMonitor.Elapsed += new ElapsedEventHandler(ThreadMonitor_Elapsed);

            CommandQueue = new Command[0];
            SerialPortThread.Start();
            if (SaveLogs)
            {
                File.Delete("inlog.text");
                File.Delete("outlog.text");
            }
        }
        /// <summary>
        /// Runs on the caller's thread, outside the command loop. It writes 'L' and then reads only
        /// what has already arrived, without waiting, so it returns true only if a reply containing
        /// 'L' is present at that moment.
        /// </summary>
        public Boolean Connect()
        {
            if (sp.IsOpen)
            {
                string temp;
                sp.Write(new byte[] { (byte)'L' }, 0, 1);
                temp = sp.ReadExisting();
                if (temp.Contains("L"))
                {
                    return true;
                }
            }
            else
            {
                errors += "Cannot connect.  Serial Port is not open.\r\n";
            }
            return false;
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Stops the timer, aborts the loop thread and closes the port, then writes the accumulated
        /// logs to inlog.text and outlog.text, replacing any earlier files.
        /// </summary>
        public void Dispose()
        {
            ThreadMonitor.Stop();
            SerialPortThread.Abort();
            sp.Close();
            File.WriteAllText("inlog.text", inlog);
            File.WriteAllText("outlog.text", outlog);
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised through Parent.Invoke by every reading case except StartBlockRead and
        /// Synchronization. CheckBlockLoadSupport raises it only on a 'Y' reply.
        /// </summary>
        public event DataReceivedEventHandler DataReceived;
        public delegate void TimeoutEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised on the form's thread after the watchdog has discarded the queue and restarted the
        /// loop thread.
        /// </summary>
        public event TimeoutEventHandler Timeout;
        /// <summary>
        /// This runs on a thread-pool thread. A tick that finds WatchDog at 0 sets it to 1, and the
        /// loop writes 0 whenever it makes progress, so a tick that still finds 1 has seen no
        /// progress since the last one: it empties the queue, restarts the loop thread and resets
        /// progress. It then sets WatchDog to 2, so later ticks do nothing until the loop writes 0
        /// again.
        /// </summary>
        private void ThreadMonitor_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Reading timeout on every tick undoes ChipErase's 3000 ms interval after one elapsed
            // period.
            ThreadMonitor.Interval = timeout;
            if (WatchDog == 0)
            {
                WatchDog = 1;
            }
            else if (WatchDog == 1)
            {
                // Busy, ready and queue are cleared before the restart so the new thread starts
                // idle and the next command method is accepted.
                errors += "timeout\r\n";
                CommandLoopBusy = false;
                CommandReady = false;
                CommandQueue = new Command[0];

                // Kill Thread
                SerialPortThread.Abort();
                // The replacement thread reuses the same ThreadStart, so it runs CommandLoop from
                // the top with the shared fields already reset.
                SerialPortThread = new Thread(SerialPortThreadStart);
                SerialPortThread.Start();
                // With totaltasks at 0, the call below sets the percentage to 0 and leaves tasknum
                // at -1.
                totaltasks = 0;
                tasknum = -1;
                updatePercentageCompletion();

                WatchDog = 2;
                // Invoke blocks this timer thread until the form's Timeout handlers have returned.
                Parent.Invoke(Timeout, this, new EventArgs());
            }
        }
        #endregion

        #region CommandLoop
        /// <summary>
        /// Runs forever on SerialPortThread. It polls CommandReady every millisecond, then works
        /// through the whole queue in order. At the end it empties the queue and enables the timer
        /// again, which the program memory read may have switched off.
        /// </summary>
        private void CommandLoop()
        {
            string temp;
            int i;
            while (true)
            {
                if (!CommandReady)
                {
                    // Writing 0 while idle keeps the watchdog from counting idle time as a stall.
                    WatchDog = 0;
                    task = "Idle";
                    totaltasks = 0; //update percentage completion to 0
                    CommandLoopBusy = false;
                    Thread.Sleep(1);
                    continue;
                }
                else
                {
                    CommandLoopBusy = true;
                }
                // foreach takes the array that is current at this point, so replacing CommandQueue
                // during a run does not change which commands this run executes.
                foreach (Command CurCommand in CommandQueue) //for each command
                {
                    WatchDog = 0;
                    // Any bytes already waiting are read and discarded before the send, so the
                    // reply counts below see only this command's answer.
                    if (sp.BytesToRead > 0)
                    {
                        temp = ReadBinaryData();
                    }
                    // Every case sends its command character and then spins on BytesToRead until
                    // the expected reply length is present. The spin has no exit of its own, so a
                    // silent device stops it only when the watchdog aborts this thread.
                    switch (CurCommand.Instruction)
                    {
                        case Instructions.CheckAutoIncrementStatus:
                            SPout((byte)'a');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            // The reply is only checked for containing 'Y'; anything else is
                            // recorded as an error, and the queue goes on.
                            if (!temp.Contains('Y'))
                            {
                                errors += "Micro controller does not autoincrement.\r\n";
                            }
                            break;
                        case Instructions.CheckBlockLoadSupport:
                            SPout((byte)'b');
                            while (sp.BytesToRead < 3) ;
                            temp = ReadBinaryData();
                            // A 'Y' reply carries two more bytes, and those become the two-byte
                            // result; any other first byte raises no event.
                            if (temp[0] == 'Y')
                            {
                                ReturnedData = new byte[2];
                                ReturnedData[0] = (byte)temp[1];
                                ReturnedData[1] = (byte)temp[2];
                                Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            }
                            break;
                        case Instructions.ChipErase:
                            SPout((byte)'e');
                            // Gives the erase a longer window. With timeout 200, the first tick
                            // after 3000 ms moves WatchDog to 1 and sets the interval back to 200,
                            // so the reply has about 3200 ms to arrive.
                            ThreadMonitor.Interval = 3000;
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            // A carriage return is the success reply for this and for the other
                            // write-type cases below.
                            if (temp[0] != '\r')
                            {
                                errors += "Error erasing flash\r\n";
                            }
                            break;
                        case Instructions.GetProgrammerIdentifier:
                            SPout((byte)'S');
                            while (sp.BytesToRead < 7) ;
                            temp = ReadBinaryData();
                            // The reply must equal the seven characters exactly; any extra bytes
                            // read along with it also make the comparison fail.
                            if (temp != "AVRBOOT")
                            {
                                errors += "invalid software identifier\r\n";
                            }
                            break;
                        case Instructions.GetSignatureBytes:
                            SPout((byte)'s');
                            while (sp.BytesToRead < 3) ;
                            temp = ReadBinaryData();
                            // The signature is passed on as the first three reply bytes, in the
                            // order they arrived.
                            ReturnedData = new byte[3];
                            ReturnedData[0] = (byte)temp[0];
                            ReturnedData[1] = (byte)temp[1];
                            ReturnedData[2] = (byte)temp[2];
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.GetSoftwareVersion:
                            SPout((byte)'V');
                            while (sp.BytesToRead < 2) ;
                            temp = ReadBinaryData();
                            ReturnedData = new byte[2];
                            ReturnedData[0] = (byte)temp[0];
                            ReturnedData[1] = (byte)temp[1];
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.PageWrite:
                            SPout((byte)'m');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            // '?' marks a page the bootloader refused, a carriage return means
                            // success, and any other byte is reported as a generic failure.
                            if (temp[0] == '?')
                            {
                                errors += "Page write error: Attempted to page write into bootloader area. No write was performed\r\n";
                            }
                            else if (temp[0] != '\r')
                            {
                                errors += "Page write error\r\n";
                            }
                            break;
                        case Instructions.ReadEEPROMMemory:
                            // Sends 'd' once per byte and keeps the first byte of each reply, so
                            // NumBytesToRead decides how many round trips are made.
                            ReturnedData = new byte[NumBytesToRead];
                            for (i = 0; i < NumBytesToRead; i++)
                            {
                                task = "Reading byte " + i + " of " + NumBytesToRead + " from eeprom\r\n";
                                // Cleared on every byte, so a long read is judged by the gap
                                // between bytes, not by its total time.
                                WatchDog = 0;
                                SPout((byte)'d');
                                while (sp.BytesToRead < 1) ;
                                temp = ReadBinaryData();
                                ReturnedData[i] = (byte)temp[0];
                            }
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        // The low fuse, high fuse and lock-bit reads that follow have the same
                        // shape: one command character, one reply byte, passed on as a one-byte
                        // array.
                        case Instructions.ReadExtendedFuseBits:
                            SPout((byte)'Q');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            ReturnedData = new byte[1];
                            ReturnedData[0] = (byte)temp[0];
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.ReadLowFuseBits:
                            SPout((byte)'F');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            ReturnedData = new byte[1];
                            ReturnedData[0] = (byte)temp[0];
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.ReadHighFuseBits:
                            SPout((byte)'N');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            ReturnedData = new byte[1];
                            ReturnedData[0] = (byte)temp[0];
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.ReadLockBits:
                            SPout((byte)'r');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            ReturnedData = new byte[1];
                            ReturnedData[0] = (byte)temp[0];
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.StartBlockRead:
                            SPout((byte)'g');
                            SPout(CurCommand.Parameters[0]);
                            SPout(CurCommand.Parameters[1]);
                            // The two parameters form a big-endian count; 0x01 and 0x00 give i =
                            // 256 bytes expected. The result stays in ReturnedData, and no event
                            // is raised.
                            i = (CurCommand.Parameters[0] << 8) + CurCommand.Parameters[1];
                            while (sp.BytesToRead < i) ;
                            temp = ReadBinaryData();
                            ReturnedData = new byte[i];
                            for (int j = 0; j < i; j++)
                            {
                                ReturnedData[j] = (byte)temp[j];
                            }
                            break;
                        case Instructions.Synchronization:
                            // Sends ESC (27) and reports loss of sync only when the first reply
                            // byte is '?'; any other reply passes.
                            SPout((byte)27);
                            while (sp.BytesToRead < 1) ;
                            ReturnedData = new byte[1];
                            temp = ReadBinaryData();
                            if (temp[0] == '?')
                            {
                                errors += "out of sync\r\n";
                            }
                            break;
                        case Instructions.WriteEEPROMMemory:
                            // Each payload byte is sent as 'D' plus the byte, with one reply per
                            // byte; progress counts bytes, so a 10-byte payload moves the
                            // percentage in steps of 10.
                            totaltasks = CurCommand.Parameters.Length;
                            i = 0;
                            foreach (byte command in CurCommand.Parameters)
                            {
                                task = "Writing byte + " + i + " of " + totaltasks + "bytes.";
                                WatchDog = 0;
                                SPout((byte)'D');
                                SPout(command);
                                while (sp.BytesToRead < 1) ;
                                temp = ReadBinaryData();
                                // A wrong reply is recorded, but the loop still goes on to the
                                // next byte.
                                if (temp[0] != '\r')
                                {
                                    errors += "Attempted to write to EEPROM.  Microcontroller did not respond properly\r\n";
                                }
                                i++;
                                updatePercentageCompletion();
                            }
                            break;
                        case Instructions.StartBlockLoad:
                            // The page count rounds up. With PageSize 64 words, a 300-byte image
                            // gives 150 / 64 = 2 with a remainder of 22, so 3 blocks are sent.
                            int length = CurCommand.Parameters.Length / 2 / chipdata.PageSize;
                            if ((CurCommand.Parameters.Length / 2) % chipdata.PageSize != 0)
                            {
                                length++;
                            }
                            totaltasks = CurCommand.Parameters.Length;
                            for (int j = 0; j < length; j++)
                            {
                                //start block load
                                SPout((byte)'B');
                                // The block header is 'B' followed by the block length in bytes,
                                // high byte first; PageSize 64 sends 0x00 then 0x80.
                                SPout((byte)(((chipdata.PageSize * 2) >> 8) & 0xFF));
                                SPout((byte)(((chipdata.PageSize * 2)) & 0xFF));
                                SPout((byte)'F'); //Program page

                                //write data
                                for (i = 0; i < chipdata.PageSize * 2; i++)
                                {
                                    // a is the offset into the image. Each byte pair is sent
                                    // swapped, so image bytes 0x12, 0x34 go out as 0x34, 0x12, and
                                    // offsets past the image end are padded with 0xFF to fill the
                                    // block.
                                    int a = i + chipdata.PageSize * j * 2;
                                    task = "Writing byte " + a + " of " + CurCommand.Parameters.Length;
                                    if (a < CurCommand.Parameters.Length)
                                    {
                                        if (a % 2 == 0)
                                        {
                                            SPout(CurCommand.Parameters[a + 1]);
                                        }
                                        else
                                        {
                                            SPout(CurCommand.Parameters[a - 1]); //bootloader expects words in big endianedness
                                        }
                                    }
                                    else
                                    {
                                        SPout(0xFF);
                                    }
                                    // totaltasks is the image length, but the padding bytes are
                                    // counted too, so tasknum can pass totaltasks;
                                    // updatePercentageCompletion caps the result at 100.
                                    WatchDog = 0;
                                    updatePercentageCompletion();
                                }

                                //read returned echo
                                while (sp.BytesToRead < 1) ;
                                // One reply is awaited per block before the next header is sent;
                                // its content is read but not checked.
                                temp = ReadBinaryData();
                            }
                            break;
                        case Instructions.WriteLockBits:
                            // Exactly one parameter byte is needed; with any other length nothing
                            // is sent, and only an error is recorded.
                            if (CurCommand.Parameters.Length == 1)
                            {
                                SPout((byte)'l');
                                SPout(CurCommand.Parameters[0]);
                                while (sp.BytesToRead < 1) ;
                                temp = ReadBinaryData();
                                if (temp[0] != '\r')
                                {
                                    errors += "Attempted to write lock bits.  Micro did not respond properly.\r\n";
                                }
                            }
                            else
                            {
                                errors += "Write lock bits requires a 1 byte parameter\r\n";
                            }
                            break;
                        case Instructions.SetAddress:
                            if (CurCommand.Parameters.Length == 2)
                            {
                                // The two parameters are a big-endian word address, and Task shows
                                // them as four hex digits; 0x01 and 0x40 give 0140.
                                task = "Setting address to " + String.Format("{0:x2}{1:x2}", CurCommand.Parameters[0], CurCommand.Parameters[1]);
                                SPout((byte)'A');
                                SPout(CurCommand.Parameters[0]);
                                SPout(CurCommand.Parameters[1]);
                                while (sp.BytesToRead < 1) ;
                                temp = ReadBinaryData();
                                if (temp[0] != '\r')
                                {
                                    errors += "After attempting to set address the micro controller did not reply correctly\r\n";
                                }
                            }
                            else
                            {
                                errors += "SetAddress command requires 2 byte parameters (16 bit word address)\r\n";
                            }
                            break;
                        case Instructions.ReadProgramMemory:
                            // Each 'R' returns two bytes, stored at j and j+1, and the extra j++
                            // steps the loop one word at a time. totaltasks is the word count, so
                            // 256 bytes take 128 steps. NumBytesToRead must be even for the j+1
                            // store to stay in range.
                            totaltasks = NumBytesToRead / 2;
                            ReturnedData = new byte[NumBytesToRead];
                            for (int j = 0; j < NumBytesToRead; j++)
                            {
                                task = "Reading byte " + j + " of " + NumBytesToRead + " bytes from program memory";
                                WatchDog = 0;
                                SPout((byte)'R');
                                while (sp.BytesToRead < 2) ;
                                temp = ReadBinaryData();
                                ReturnedData[j] = (byte)temp[0];
                                ReturnedData[j + 1] = (byte)temp[1];
                                j++;
                                updatePercentageCompletion();
                            }
                            // The count is cleared, so a later read has to set it again. The timer
                            // stays off until the end of the run, where the loop enables it again,
                            // which also keeps it from firing while the form's handler runs.
                            NumBytesToRead = 0;
                            ThreadMonitor.Enabled = false;
                            Parent.Invoke(DataReceived, this, new DataReceivedEventArgs(ref ReturnedData));
                            break;
                        case Instructions.WriteProgramMemoryBytes:
                            // Walks the payload two bytes per word: 'c' sends the second byte of
                            // each pair and 'C' the first, and each expects a carriage return. The
                            // payload length must be even.
                            totaltasks = CurCommand.Parameters.Length / 2;
                            for (i = 0; i < CurCommand.Parameters.Length; i++)
                            {
                                task = "Writing byte " + i + " of " + totaltasks + " bytes to program memory";
                                WatchDog = 0;
                                SPout((byte)'c'); //write low byte
                                SPout(CurCommand.Parameters[i + 1]);
                                while (sp.BytesToRead < 1) ;
                                temp = ReadBinaryData();
                                if (temp[0] != '\r')
                                {
                                    errors += "Error while writing to microcontroller\r\n";
                                    // This break leaves the for loop, not the switch, so the
                                    // remaining words of this packet are skipped while the later
                                    // commands in the queue still run.
                                    break;
                                }
                                SPout((byte)'C'); //write high byte
                                SPout(CurCommand.Parameters[i]);
                                while (sp.BytesToRead < 1) ;
                                temp = ReadBinaryData();
                                if (temp[0] != '\r')
                                {
                                    errors += "Error while writing to microcontroller\r\n";
                                    break;
                                }
                                i++;
                                updatePercentageCompletion();
                            }
                            break;
                        case Instructions.ExitBootloader:
                            // Sends 'E'; any reply other than a carriage return is recorded as an
                            // error.
                            SPout((byte)'E');
                            while (sp.BytesToRead < 1) ;
                            temp = ReadBinaryData();
                            if (temp[0] != '\r')
                            {
                                errors += "Error trying to exit bootloader\r\n";
                            }
                            break;

                    }
                    // Progress is reset after every command, so the percentage covers the current
                    // command, not the whole queue.
                    totaltasks = 0; //update percentage completion to 0
                    tasknum = -1;
                    updatePercentageCompletion();
                }
                // The ready flag is cleared and the queue emptied only after the whole array has
                // run; the timer is enabled again here because the program memory read switches it
                // off.
                CommandReady = false;
                CommandQueue = new Command[0];
                ThreadMonitor.Enabled = true;
            }
        }
        #endregion

        #region Updates...
        /// <summary>
        /// Increments tasknum and returns tasknum / totaltasks as a percent, capped at 100; when
        /// totaltasks is 0 it reports 0 without incrementing. For example, totaltasks 128 and
        /// tasknum 64 give 50 percent.
        /// </summary>
        private void updatePercentageCompletion()
        {
            if (totaltasks != 0)
            {
                tasknum++;
                percentage_completion = ((double)tasknum / totaltasks) * 100.0;
                if (percentage_completion > 100)
                {
                    percentage_completion = 100;
                }
            }
            else
            {
                percentage_completion = 0;
            }
        }
        /// <summary>
        /// Reads exactly the number of bytes available when it is called and maps each byte 0–255
        /// to the char with the same code, so callers can index and compare the result as text.
        /// Bytes that arrive after the count is taken are left for the next read.
        /// </summary>
        private string ReadBinaryData()
        {
            string temp = "";
            int count = sp.BytesToRead;
            for (int i=0;i<count;i++)
            {
                temp += (char)(byte)sp.ReadByte();
            }
            inlog += temp;
            return temp;
        }

        /// <summary>
        /// Writes a single byte per call, so each protocol command is made of several small writes;
        /// outlog gets the byte's decimal digits appended.
        /// </summary>
        private void SPout (byte output)
        {
            outlog += output;
            sp.Write(new byte[] { output }, 0, 1);
        }
        #endregion

        #region Primary Commands
        /// <summary>
        /// Queues a SetAddress followed by a program memory read. The word address is split high
        /// byte first, and numbytes is kept in NumBytesToRead because the read command has no
        /// parameters. The data arrives later through DataReceived.
        /// </summary>
        public void ReadProgramMemory(int numbytes, ushort address)
        {
            if (sp.IsOpen)
            {
                if (!CommandLoopBusy)
                {
                    NumBytesToRead = numbytes;
                    Command Command1 = new Command();
                    Command Command2 = new Command();
                    Command1.Instruction = Instructions.SetAddress;
                    Command1.Parameters = new byte[2];
                    // Example: address 0x0140 becomes the parameters 0x01 and 0x40.
                    Command1.Parameters[0] = (byte)((address >> 8) & 0xFF);
                    Command1.Parameters[1] = (byte)((address) & 0xFF);
                    Command2.Instruction = Instructions.ReadProgramMemory;
                    Command2.Parameters = null;
                    CommandQueue = new Command[] { Command1, Command2 };
                    CommandReady = true;
                }
                else
                {
                    errors += "Unable to read program memory.  The program is currently busy.\r\n";
                }
            }
            else
            {
                errors += "Unable to read program memory.  The serial port is not open.\r\n";
            }
        }
        /// <summary>
        /// Queues a single ChipErase; its outcome shows only in Errors.
        /// </summary>
        public void EraseFlash()
        {
            if (sp.IsOpen)
            {
                if (!CommandLoopBusy)
                {
                    Command Command1 = new Command();
                    Command1.Instruction = Instructions.ChipErase;
                    CommandQueue = new Command[] { Command1 };
                    CommandReady = true;
                }
                else
                {
                    errors += "Unable to erase flash.  The program is currently busy.\r\n";
                }
            }
            else
            {
                errors += "Unable to erase flash.  The serial port is not open.\r\n";
            }
        }

        /// <summary>
        /// Queues a whole-image load. When verify is set, it also queues address 0 again and a read
        /// of data.Length bytes, which comes back through DataReceived for the caller to compare.
        /// The loop only reads commands, so the same SetAddress object can appear twice in the
        /// queue.
        /// </summary>
        public void WriteProgramMemoryBlockMode(byte[] data, Boolean verify)
        {
            if (sp.IsOpen)
            {
                if (!CommandLoopBusy)
                {
                    if (verify)
                    {
                        CommandQueue = new Command[5];
                    }
                    else
                    {
                        CommandQueue = new Command[3];
                    }
                    Command c1 = new Command();
                    c1.Parameters = new byte[] { 0, 0 };
                    c1.Instruction = Instructions.SetAddress;
                    Command c2 = new Command();
                    c2.Instruction = Instructions.ChipErase;
                    Command c3 = new Command();
                    c3.Instruction = Instructions.StartBlockLoad;
                    c3.Parameters = data;
                    // The array positions, not the order in which the commands are created, decide
                    // the sequence: erase, set address 0, then block load.
                    CommandQueue[0] = c2;
                    CommandQueue[1] = c1;
                    CommandQueue[2] = c3;
                    if (verify)
                    {
                        CommandQueue[3] = c1;
                        Command c4 = new Command();
                        c4.Instruction = Instructions.ReadProgramMemory;
                        CommandQueue[4] = c4;
                        NumBytesToRead = c3.Parameters.Length;
                    }
                    CommandReady = true;
                }
                else
                {
                    errors += "Unable to write program memory.  The program is currently busy.\r\n";
                }
            }
            else
            {
                errors += "Unable to read program memory.  The serial port is not open.\r\n";
            }
        }
        /// <summary>
        /// Word-by-word alternative to block mode. It splits data into pages of PageSize * 2 bytes,
        /// pads the last page with 0xFF, and queues four commands per page: set the page address,
        /// write its words, set the same address again, then PageWrite. With PageSize 64, 300 bytes
        /// give 3 pages, 12 commands and word addresses 0, 64 and 128.
        /// </summary>
        public void WriteProgramMemory(byte[] data)
        {
            if (sp.IsOpen)
            {
                if (!CommandLoopBusy)
                {
                    int length = data.Length / 2 / chipdata.PageSize;
                    if ((data.Length / 2) % chipdata.PageSize != 0)
                    {
                        length++;
                    }
                    CommandQueue = new Command[4 * length];
                    Command PageWrite = new Command();
                    PageWrite.Instruction = Instructions.PageWrite;
                    Command[] Packet = new Command[length];
                    Command[] Address = new Command[length];
                    for (int j = 0; j < length; j++)
                    {
                        Packet[j] = new Command();
                        Packet[j].Parameters = new byte[chipdata.PageSize * 2];
                        Packet[j].Instruction = Instructions.WriteProgramMemoryBytes;
                        Address[j] = new Command();
                        Address[j].Parameters = new byte[2];
                        // The page address counts words, PageSize * j, and only its low 16 bits
                        // are sent.
                        Address[j].Parameters[0] = (byte)(((chipdata.PageSize * j) >> 8) & 0xFF);
                        Address[j].Parameters[1] = (byte)((chipdata.PageSize * j) & 0xFF);
                        Address[j].Instruction = Instructions.SetAddress;
                        for (int i = 0; i < chipdata.PageSize * 2; i++)
                        {
                            if ((chipdata.PageSize * 2 * j) + i < data.Length)
                            {
                                Packet[j].Parameters[i] = data[(2 * chipdata.PageSize * j) + i];
                            }
                            else
                            {
                                Packet[j].Parameters[i] = 0xFF;
                            }
                        }
                        CommandQueue[j * 4] = Address[j];
                        CommandQueue[j * 4 + 1] = Packet[j];
                        CommandQueue[j * 4 + 2] = Address[j];
                        // One PageWrite object is shared by every page, because it carries no
                        // parameters.
                        CommandQueue[j * 4 + 3] = PageWrite;
                    }
                    CommandReady = true;
                }
                else
                {
                    errors += "Unable to write program memory.  The program is currently busy.\r\n";
                }
            }
            else
            {
                errors += "Unable to read program memory.  The serial port is not open.\r\n";
            }
        }
        /// <summary>
        /// Queues 'E'. Unlike the other command methods, it records no error when the port is
        /// closed or the loop is busy, so in those cases the call has no effect.
        /// </summary>
        public void ExitBootloader()
        {
            if (sp.IsOpen)
            {
                if (!CommandLoopBusy)
                {
                    Command Command1 = new Command();
                    Command1.Instruction = Instructions.ExitBootloader;
                    CommandQueue = new Command[] { Command1 };
                    CommandReady = true;
                }
            }
        }
        #endregion
    }
}
