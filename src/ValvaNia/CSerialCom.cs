using System;
using System.IO.Ports;            // serial port components
using System.Windows.Forms;       // message box

namespace ValvaNia
{
    /// <summary>
    /// Wraps one SerialPort for command/reply traffic. m_bBusy makes a second SendAndReceive return
    /// false at once while one is running; it is a plain flag, not a lock.
    /// </summary>
    public class CSerialCom
    {
        SerialPort m_qualarelSimpleSerial;
        bool m_bBusy;

        public CSerialCom()      // contructor
        {
            m_qualarelSimpleSerial = new SerialPort();
            m_qualarelSimpleSerial.Parity = Parity.None;           // no parity 
            m_qualarelSimpleSerial.NewLine = "\r\n";               // alternative to "carriage return" input is supported
            m_qualarelSimpleSerial.StopBits = StopBits.Two;        // use 2 stop bits
            m_qualarelSimpleSerial.Handshake = Handshake.None;     // disable software or hardware handshake
            // The drain loop in SendAndReceive ends only on this timeout, so every exchange waits
            // at least 800 ms before it sends.
            m_qualarelSimpleSerial.ReadTimeout = 800;// limit the time spend in blocking reads to 800 ms (with TimeOutException)
            m_qualarelSimpleSerial.WriteTimeout = 500;
        }
        ~CSerialCom()     // destructor
        {
            ClosePort();
        }

        //**************************************************************************
        // open a serial port with this parameters:
        //    - port name and baud rate as given
        //    - parity = none
        //    - data bits = 8
        //    - stop bits = 2
        //    - handshake = none
        // if port not opened: (false) returned
        //
        public bool OpenPort(string strPortName, uint nBaudRate)
        {
            // Any failure while setting the name or baud rate, or while opening, gives false and
            // shows nothing.
            try
            {
                m_qualarelSimpleSerial.PortName = strPortName;
                m_qualarelSimpleSerial.BaudRate = (int)nBaudRate;
                m_qualarelSimpleSerial.Open();       // try to open the serial port!
                m_bBusy = false;
            }
            catch (Exception e)                 // port not available (or other error)!
            {
                e.ToString();                   // pro forma, do something!!
                return (false);
            }
            return (true);
        } /* OpenPort */

        //**************************************************************************
        // close the serial port
        public bool ClosePort()
        {
            m_qualarelSimpleSerial.Close();
            m_bBusy = false;
            return (true);
        }

        /// <summary>
        /// Discards stale input, sends the message, then reads until a CR. Returns false if busy,
        /// on a timeout or on any port error.
        /// </summary>
        public bool SendAndReceive(ref string strAnswer, string strSendMsg)
        {
            if (m_bBusy == true)
                return (false);
            m_bBusy = true;
            bool bLoopON = true;
            // Throws away bytes left from earlier traffic. The loop stops only after the line has
            // been silent for ReadTimeout.
            while (bLoopON == true)
            {
                try
                {
                    m_qualarelSimpleSerial.ReadByte();
                }
                catch (TimeoutException)
                {
                    bLoopON = false;
                }
                catch (Exception eSerMes)
                {
                    MessageBox.Show(eSerMes.ToString(), "", MessageBoxButtons.OK);
                    m_bBusy = false;
                    return (false);
                }
            }

            byte[] barrBytes;
            char[] carrChars;
            int i, nStringLength;

            try
            {
                // The buffer is fixed at 1024 bytes. A longer message throws, and that is reported
                // below like a port error.
                barrBytes = new byte[1024];
                nStringLength = strSendMsg.Length;
                carrChars = strSendMsg.ToCharArray(0, nStringLength);
                for (i = 0; i < nStringLength; ++i)
                    barrBytes[i] = (byte)carrChars[i];
                m_qualarelSimpleSerial.Write(barrBytes, 0, nStringLength);
            }
            catch (Exception eSerMes)
            {
                MessageBox.Show(eSerMes.ToString(), "", MessageBoxButtons.OK);
                m_bBusy = false;
                return (false);
            }

            int n;
            try
            {
                bLoopON = true;                           // nur als Endeschlaufe
                // The CR (13) is not appended. strAnswer is added to, never cleared, so pass it in
                // empty.
                while (bLoopON == true)
                {
                    n = m_qualarelSimpleSerial.ReadByte();
                    if (n == 13)
                        bLoopON = false;                  // ok. Schlaufe beenden
                    else
                        strAnswer += (char)n;             // sammle Antwort
                }
            }
            catch (TimeoutException)
            {
                m_bBusy = false;
                return (false);
            }
            catch (Exception eSerMes)
            {
                MessageBox.Show(eSerMes.ToString(), m_qualarelSimpleSerial.PortName, MessageBoxButtons.OK);
                m_bBusy = false;
                return (false);
            }
            m_bBusy = false;
            return (true);
        }
    }
}
