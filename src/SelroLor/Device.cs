/*
 * Drives a pump controller over an FTDI USB serial cable from one background thread, which the
 * constructor starts and Stop ends. On each 200 ms pass, the worker does one of two things. While
 * disconnected, every fifth pass scans the ports for a controller that answers the ID request.
 * While connected, it acts on _cmode: polling status values, toggling air bleed, writing a
 * configuration or sending one queued command. The request methods don't touch the port; they
 * store their data and switch _cmode under _lockobj, and the worker sets it back to POLLING when
 * done. Port failures end in DisconnectConnectionError, so the next scan reconnects and rereads
 * the EEPROM records.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SelroLor
{
	public class Device
	{
		/// <summary>
		/// One worker pass sleeps this long after its serial exchanges, and Stop also waits this
		/// long before joining.
		/// </summary>
		private static int TIMER_INTERVAL = 200;
		/// <summary>
		/// The scan runs on every fifth pass, so about once a second at 200 ms, and only while
		/// disconnected.
		/// </summary>
		private static int PRESCALER_CONNECTION = 5;

		/// <summary>
		/// ReadTo throws a TimeoutException after this many milliseconds without a ';', and every
		/// caller treats that as a lost device.
		/// </summary>
		private static int PORT_READTIMEOUT = 500;

		/// <summary>
		/// Thirty minutes; once air bleed has run longer than this, the worker sends the disable
		/// command itself.
		/// </summary>
		private static TimeSpan AIRBLEED_TIMEOUT = new TimeSpan(0,30,0);


		private SerialPort _port;
		private Thread _thread;
		private string[] _serialports;
		private string _portname;
		private bool _connected;
		private bool _newconnection;
		
		private string _id;
		private string _fwversion;
		private int _stepperpos;
		private int _injetioncnt;
		private int _injetiontime;
		private int _errorstate;
		private int _levelstatus;

		private bool _airbleeden;

		private bool _eesupported;
		private string _eepromstring;
		private VendorMode _ee_vendormode;
		private DateTime _ee_installdate;
		private int _ee_odometer;
		private int _ee_addlvl;
		private DateTime _ee_date;
		private int _ee_rcvalue;
		private int _ee_numcylinders;
		private int _ee_injectoridx;

		private int _error_strategy;
		private bool _essupported;

		private string _str_queuecmd;
		private string _str_queuecmd_reply;

		private DateTime _airbleedstarttime;
		private TimeSpan _airbleedtimerunning;

		/// <summary>
		/// Marks an install date that was not read or could not be parsed; WriteParameters writes
		/// record 2 only while the date still equals it.
		/// </summary>
		public static DateTime INVALID_DATE = new DateTime(2000,1,1);

		private int _timercnt_connection;

		/// <summary>
		/// One-slot mode the worker acts on each connected pass; a new request replaces whatever
		/// mode was pending.
		/// </summary>
		private CommunicationMode _cmode;

		private PumpConfig _newConfig;

		private bool _running = true;
		/// <summary>
		/// Guards _cmode and _newConfig between caller threads and the worker; the worker holds it
		/// through the whole dispatch, so a request waits until the current exchange ends.
		/// </summary>
		private object _lockobj = new object();
		/// <summary>
		/// Raised on the worker thread, and on the caller's thread from UpdateFirmware, so form
		/// handlers that touch controls need to marshal to the UI thread.
		/// </summary>
		public delegate void ConnectionChangedDelegate(object sender, bool connected, bool eesupported, bool essupported, VendorMode vendormode);
		public event ConnectionChangedDelegate ConnectedEvent;



		private bool _StartStopAirBleed;

		private FTDIUsbSerial _ftdiUsbSerial;

		public Device()
		{
			try
			{
				// If the wrapper can't be created, only a warning is shown; GetSerialPorts then
				// catches the failure, finds no ports and the device never connects.
				_ftdiUsbSerial = new FTDIUsbSerial();
			}
			catch (Exception)
			{
				MessageBox.Show("SelroLor Cable drivers not installed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			GetSerialPorts();

			_connected = false;
			_eepromstring = "";

			_port = new SerialPort();
			// 19200 baud, 8 data bits, no parity, one stop bit; PortName is set later for each
			// candidate during the scan.
			_port.BaudRate = 19200;
			_port.DataBits = 8;
			_port.Parity = Parity.None;
			_port.StopBits = StopBits.One;
			_port.ReadTimeout = PORT_READTIMEOUT;




			_timercnt_connection = 0;
			_running = true;
			_thread = new Thread(workerproc);
			_thread.Start();
		}

		public void Stop()
		{
			// The worker reads _running at the top of each pass, so it ends after finishing its
			// current pass.
			lock (_lockobj)
				_running = false;
			Thread.Sleep(TIMER_INTERVAL);
			if (_thread != null)
			{
				// Waits for the worker to finish its pass; it closes the port as it ends.
				_thread.Join();
				_thread = null;
			}
		}

		private void workerproc()
		{
			while (_running)
			{
				// Counter runs 1 to 5 and wraps at 5; with 200 ms passes the scan below runs once
				// a second.
				if (++_timercnt_connection == PRESCALER_CONNECTION)
				{
					_timercnt_connection = 0;
					if (!_connected)
					{
						lock (_lockobj)
						{
							// Drops any request made while disconnected, so the first connected
							// pass only polls.
							_cmode = CommunicationMode.POLLING;
						}
						if (FindConnectDevice())
						{
							_levelstatus = 1;
							if (_newconnection)
							{
								// Stays PRINSAG unless ReadEEPROMStrings finds a 'G', so
								// controllers without EEPROM support are reported as PRINSAG.
								_ee_vendormode = VendorMode.PRINSAG;
								if (_eesupported)
								{
									ReadEEPROMStrings();
								}
								if (_essupported)
								{
									try
									{
										// A failed read leaves _error_strategy from an earlier
										// connection and keeps this one.
										string replyerrorstrategy = ExecuteCommand(PumpCommandSet.REQ_ERROR_STRATEGY);
										if (replyerrorstrategy.Length > 0)
										{
											_error_strategy = GetValueFromReply(replyerrorstrategy);
										}
									}
									catch (Exception)
									{

									}
								}


								_newconnection = false;
							}

							if (ConnectedEvent != null)
							{
								ConnectedEvent(this, true, _eesupported, _essupported, _ee_vendormode);
							}
						}
					}
				}


				if (_connected)
				{
					lock (_lockobj)
					{
						// Called with the lock held, so ReadParameters and the write methods run
						// while _cmode can't change.
						switch (_cmode)
						{
							case CommunicationMode.POLLING:
								ReadParameters();
								break;
							case CommunicationMode.AIRBLEED:
								ReadParameters();
								// For example, after 31 minutes the elapsed time exceeds
								// AIRBLEED_TIMEOUT, the flag is cleared and the disable command
								// sent.
								_airbleedtimerunning = DateTime.Now - _airbleedstarttime;
								if (_airbleedtimerunning > AIRBLEED_TIMEOUT)
								{
									_StartStopAirBleed = false;
									WriteStartStopAirBleed();
								}
								break;
							case CommunicationMode.STARTAIRBLEED:
								WriteStartStopAirBleed();
								break;
							case CommunicationMode.WRITECONFIG:
								WriteParameters();
								break;
							case CommunicationMode.EXECUTECMD:
								ExecQueueCommand();
								break;
						}
					}
				}

				Thread.Sleep(TIMER_INTERVAL);
			}
			if (_port.IsOpen)
				_port.Close();
		}


		private void GetSerialPorts()
		{
			try
			{
				_serialports = _ftdiUsbSerial.GetPortNames();
			}
			catch (Exception)
			{
				_serialports = new string[0];
			}
		}

		/// <summary>
		/// Tries each FTDI port in turn and keeps the first whose reply to the ID request starts
		/// with "ID". On success it leaves the port open and resets the capability flags and EEPROM
		/// fields.
		/// </summary>
		private bool FindConnectDevice()
		{
			GetSerialPorts();
			foreach (string port in _serialports)
			{
				if (_port.IsOpen)
					_port.Close();
				try
				{
					_port.PortName = port;
					_port.Open();
					_port.Write(";E;ID;");
					
					Thread.Sleep(10);
					// Reads up to but not including ';'; a timeout or any other failure falls to
					// the catch and the loop moves to the next port.
					string reply = _port.ReadTo(";");
					if (reply.StartsWith("ID"))
					{
						_portname = port;
						_id = reply.Substring(2, reply.Length - 2);
						_connected = true;
						_newconnection = true;

						_eesupported = false;
						_essupported = false;
						_fwversion = "";

						_ee_odometer = 0;
						_ee_addlvl = 0;
						_ee_date = DateTime.Now;

						// For example, "AGCLAC4.5" gives version "4.5": major 4 enables the EEPROM
						// records and minor 5 the error strategy; "AGCLAC3.9" enables neither,
						// "AGCLAC5.0" both.
						if (_id.StartsWith("AGCLAC"))
						{
							_fwversion = _id.Substring(6, _id.Length - 6).Trim();
							string[] versionparts = _fwversion.Split('.');
							if (Int32.Parse(versionparts[0]) >= 4)
							{
								_eesupported = true;
							}
							if ((Int32.Parse(versionparts[0]) == 4 && Int32.Parse(versionparts[1]) >= 5) ||
							    Int32.Parse(versionparts[0]) > 4)
								_essupported = true;
						}



						return true;
					}
				}
				catch (Exception)
				{
				}
			}
			// No port answered, so the last one tried is closed and the scan reports failure.
			if (_port.IsOpen)
				_port.Close();
			return false;
		}


		/// <summary>
		/// Sends the command with its ';' terminator and returns the reply without it, throwing on
		/// a 500 ms timeout.
		/// </summary>
		private string ExecuteCommand(string cmd)
		{
			_port.Write(cmd + ";");
			Thread.Sleep(10);
			return _port.ReadTo(";");
		}

		/// <summary>
		/// Drops the first two characters and parses the rest, so "AB42" gives 42; a shorter or
		/// non-numeric reply throws, and callers catch it.
		/// </summary>
		private int GetValueFromReply(string reply)
		{
			return Int32.Parse(reply.Substring(2, reply.Length - 2));
		}

		private void ReadParameters()
		{
			string reply = "";

			try
			{
				// normally in sync, but sometimes single 'junk' ";"
				while (_port.BytesToRead > 0)
					_port.ReadByte();

				// Each value is requested in turn; an empty reply keeps the previous value.
				reply = ExecuteCommand(PumpCommandSet.REQ_STEPPERPOSITION);
				if (reply.Length > 0)
				{
					_stepperpos = GetValueFromReply(reply);
				}

				reply = ExecuteCommand(PumpCommandSet.REQ_INJECTIONTIMECOUNTER);
				if (reply.Length > 0)
				{
					_injetioncnt = GetValueFromReply(reply);
				}

				reply = ExecuteCommand(PumpCommandSet.REQ_INJECTIONTIME);
				if (reply.Length > 0)
				{
					_injetiontime = GetValueFromReply(reply);
				}

				reply = ExecuteCommand(PumpCommandSet.REQ_ERRORSTATE);
				if (reply.Length > 0)
				{
					_errorstate = GetValueFromReply(reply);
				}

				reply = ExecuteCommand(PumpCommandSet.REQ_LEVELSTATUS);
				if (reply.Length > 0)
				{
					_levelstatus = GetValueFromReply(reply);
				}

				reply = ExecuteCommand(PumpCommandSet.REQ_AIRBLEEDSTATUS);
				if (reply.Length > 0)
				{
					_airbleeden = GetValueFromReply(reply) != 0;
				}
				// Also catches a bleed started from elsewhere; the start time is set only on
				// entering AIRBLEED, so polling doesn't restart the 30-minute limit.
				if (_airbleeden && _cmode != CommunicationMode.AIRBLEED)
				{
					_cmode = CommunicationMode.AIRBLEED;
					_airbleedstarttime = DateTime.Now;
				}
			}
			catch (Exception)
			{
				DisconnectConnectionError();
			}

		}

		/// <summary>
		/// Raises the event before clearing _connected; close failures are ignored since the port
		/// is dropped anyway.
		/// </summary>
		private void DisconnectConnectionError()
		{
			if (ConnectedEvent != null)
			{
				ConnectedEvent(this, false, false, false, VendorMode.NONE);
			}
			_connected = false;
			try
			{
				if (_port.IsOpen)
				{
					_port.Close();
				}
			}
			catch (Exception)
			{

			}

		}

		public PumpStatus GetStatusReport()
		{
			// The remaining time uses _airbleedtimerunning, which changes only in AIRBLEED mode;
			// before any bleed it shows the full 30 minutes.
			return new PumpStatus(_cmode, _connected, _airbleeden, _injetioncnt, _injetiontime, _errorstate, _stepperpos, _levelstatus, _fwversion, AIRBLEED_TIMEOUT - _airbleedtimerunning, _ee_odometer, _ee_addlvl, _ee_date, _ee_rcvalue, _ee_numcylinders, _ee_injectoridx, _ee_installdate, _ee_vendormode, _error_strategy);
		}



		public void ClearInstallDate()
		{
			// Runs on the next connected pass, after which the connection is dropped and rebuilt.
			QueueCommand("W2;");
		}

		public void SetVendoreMode(VendorMode vendormode)
		{
			// Any mode other than GENERIC sends the command without the 'G'.
			if (vendormode == VendorMode.GENERIC)
				QueueCommand("W3G;");
			else
				QueueCommand("W3;");


		}

		/// <summary>
		/// One slot: a second call before the worker runs replaces the first command.
		/// </summary>
		private void QueueCommand(string cmd)
		{
			_str_queuecmd = cmd;
			lock (_lockobj)
			{
				_cmode = CommunicationMode.EXECUTECMD;
			}
		}

		private void ExecQueueCommand()
		{
			try
			{
				_str_queuecmd_reply = ExecuteCommand(_str_queuecmd);
			}
			catch (Exception)
			{
			}

			lock (_lockobj)
			{
				_cmode = CommunicationMode.POLLING;
			}
			// Every queued command ends by dropping the connection, answered or not, so the next
			// scan reconnects and rereads the EEPROM records.
			DisconnectConnectionError();
		}




		/// <summary>
		/// The worker sends enable or disable on its next connected pass, then goes back to
		/// polling.
		/// </summary>
		public void StartStopAirBleed(bool start)
		{
			_StartStopAirBleed = start;
			lock (_lockobj)
			{
				_cmode = CommunicationMode.STARTAIRBLEED;
			}

		}

		private void WriteStartStopAirBleed()
		{
			try
			{
				if (_StartStopAirBleed)
				{
					ExecuteCommand(PumpCommandSet.SET_AIRBLEEDENABLE);
					// Enabling restarts the 30-minute clock.
					_airbleedstarttime = DateTime.Now;
				}
				else
				{
					ExecuteCommand(PumpCommandSet.SET_AIRBLEEDDISABLE);
				}


				lock (_lockobj)
				{
					_cmode = CommunicationMode.POLLING;
				}
			}
			catch (Exception)
			{
				DisconnectConnectionError();
			}
		}



		public void WriteConfig(PumpConfig cfg)
		{
			lock (_lockobj)
			{
				_newConfig = cfg;
				_cmode = CommunicationMode.WRITECONFIG;
			}
		}

		/// <summary>
		/// Sends injection time and saves it, then, where the EEPROM is supported, record 1 in the
		/// current vendor's layout, the error strategy and, if unset, the install date.
		/// </summary>
		private void WriteParameters()
		{
			try
			{
				ExecuteCommand(PumpCommandSet.SET_INJECTIONTIME + _newConfig.injectiontime.ToString());
				ExecuteCommand(PumpCommandSet.SAVE_EEPROM);
				Thread.Sleep(50);
				if (_eesupported)
				{
					string ee_record1 = "";
					if (_ee_vendormode == VendorMode.GENERIC)
					{
						// With odometer 123456, level 50 and a six-character date,
						// "123456,50,<date>,I" has 6+2+6+3+1 = 18 characters and is sent; a record
						// over 25 is skipped while the other writes still go out.
						ee_record1 = _newConfig.odometer.ToString() + "," + _newConfig.additivelevel.ToString() + "," + _newConfig.date + ",";
						if (_newConfig.installation)
							ee_record1 += "I";
						else
							ee_record1 += "C";
						if (ee_record1.Length <= 25)
						{
							ExecuteCommand(PumpCommandSet.SET_RECORD1 + ee_record1);
						}


					}
					else if (_ee_vendormode == VendorMode.PRINSAG)
					{
						// Same 25-character limit for rc value, cylinders, injector index, date
						// and the 'P' flag.
						ee_record1 = _newConfig.rcvalue.ToString() + "," + _newConfig.numcylinders.ToString() + "," + _newConfig.injectoridx.ToString() + "," + _newConfig.date + ",";
						ee_record1 += "P";
						if (ee_record1.Length <= 25)
						{
							ExecuteCommand(PumpCommandSet.SET_RECORD1 + ee_record1);
							Thread.Sleep(50);
						}
						if (_essupported)
						{
							ExecuteCommand(PumpCommandSet.SET_ERROR_STRATEGY + _newConfig.error_strategy.ToString());
							Thread.Sleep(50);
						}
					}
					Thread.Sleep(50);
					if (_ee_installdate == INVALID_DATE)
					{
						ExecuteCommand(PumpCommandSet.SET_RECORD2 + _newConfig.date);
						Thread.Sleep(50);
					}

				}
				lock (_lockobj)
				{
					_cmode = CommunicationMode.POLLING;
				}
			}
			catch (Exception)
			{
				DisconnectConnectionError();
			}
		}
		/// <summary>
		/// Reads record 3 first because its vendor flag decides how record 1 is split.
		/// </summary>
		private void ReadEEPROMStrings()
		{
			// Reset first, so a read or parse that fails partway keeps the fields already read
			// and the defaults for the rest, not the values of a pump connected before.
			_ee_installdate = INVALID_DATE;
			_ee_rcvalue = 0;
			_ee_numcylinders = 0;
			_ee_injectoridx = -1;
			try
			{
				string reply;

				reply = ExecuteCommand(PumpCommandSet.REQ_RECORD3);
				reply = reply.Substring(2, reply.Length - 2);
				_ee_vendormode = VendorMode.PRINSAG;
				if (reply.Length > 0)
				{
					// Any reply not starting with 'G', including an empty one, keeps PRINSAG.
					if (reply[0] == 'G')
					{
						_ee_vendormode = VendorMode.GENERIC;
					}
				}

				reply = ExecuteCommand(PumpCommandSet.REQ_RECORD2);
				try
				{
					// Record 2 must be exactly 8 characters, two prefix characters then yymmdd
					// with year 2000 + yy; anything else leaves INVALID_DATE.
					if (reply.Length == 8)
					{
						reply = reply.Substring(2, reply.Length - 2);
						int ie_yy = Int32.Parse(reply.Substring(0, 2));
						int ie_mm = Int32.Parse(reply.Substring(2, 2));
						int ie_dd = Int32.Parse(reply.Substring(4, 2));
						_ee_installdate = new DateTime(2000 + ie_yy, ie_mm, ie_dd);
					}
				}
				catch (Exception)
				{

				}

				reply = ExecuteCommand(PumpCommandSet.REQ_RECORD1);
				// A reply shorter than two characters throws here into the outer catch and ends
				// the read.
				_eepromstring = reply.Substring(2, reply.Length - 2);
				try
				{
					if (_ee_vendormode == VendorMode.GENERIC)
					{
						// GENERIC layout: odometer, additive level, yymmdd date.
						string[] fields = _eepromstring.Split(',');
						_ee_odometer = Int32.Parse(fields[0]);
						_ee_addlvl = Int32.Parse(fields[1]);
						int eedate_yy = Int32.Parse(fields[2].Substring(0, 2));
						int eedate_mm = Int32.Parse(fields[2].Substring(2, 2));
						int eedate_dd = Int32.Parse(fields[2].Substring(4, 2));
						_ee_date = new DateTime(2000 + eedate_yy, eedate_mm, eedate_dd);
					}
					else if (_ee_vendormode == VendorMode.PRINSAG)
					{
						// PRINSAG layout: rc value, cylinders, injector index, yymmdd date.
						string[] fields = _eepromstring.Split(',');
						_ee_rcvalue = Int32.Parse(fields[0]);
						_ee_numcylinders = Int32.Parse(fields[1]);
						_ee_injectoridx = Int32.Parse(fields[2]);
						int eedate_yy = Int32.Parse(fields[3].Substring(0, 2));
						int eedate_mm = Int32.Parse(fields[3].Substring(2, 2));
						int eedate_dd = Int32.Parse(fields[3].Substring(4, 2));
						_ee_date = new DateTime(2000 + eedate_yy, eedate_mm, eedate_dd);
					}
				}
				catch (Exception)
				{

				}
			}
			catch (Exception)
			{

			}
		}





		/// <summary>
		/// Only drops the connection, on the caller's thread; the next scan reconnects.
		/// </summary>
		public void UpdateFirmware(byte[] fwimage)
		{
			DisconnectConnectionError();
		}



	}
}
