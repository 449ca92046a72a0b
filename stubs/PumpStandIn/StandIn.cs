// Part of the pump stand-in: a device that answers on one end of a serial line, as the pump does
// at the end of its cable. Used by the start script and the tests in place of real hardware.
using System;
using System.IO.Ports;
using System.Threading;

namespace PumpStandIn
{
    public abstract class StandIn
    {
        protected SerialPort port;
        private Thread _thread;
        private volatile bool _running;

        public virtual void Start(string portname)
        {
            port = new SerialPort(portname, 19200, Parity.None, 8, StopBits.One);
            port.ReadTimeout = 100;
            port.Open();
            // A device that has just been switched on has heard nothing yet.
            port.DiscardInBuffer();
            _running = true;
            _thread = new Thread(Run);
            _thread.Start();
        }

        public virtual void Stop()
        {
            _running = false;
            _thread.Join();
            port.Close();
        }

        /// <summary>
        /// Waits for the next byte; throws TimeoutException once the device is stopping.
        /// </summary>
        protected byte Next()
        {
            while (true)
            {
                try
                {
                    return (byte)port.ReadByte();
                }
                catch (TimeoutException)
                {
                    if (!_running)
                        throw;
                }
            }
        }

        protected void Send(params byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads one request and answers it.
        /// </summary>
        protected abstract void Serve();

        private void Run()
        {
            try
            {
                while (_running)
                    Serve();
            }
            catch (TimeoutException)
            {
            }
        }
    }
}
