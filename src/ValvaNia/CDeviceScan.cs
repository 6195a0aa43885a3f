/*
 * Finds a connected measuring device by probing every serial port in parallel, and answers feature
 * questions for each model. ScanForDevice starts one thread per port running PingForDevice. That
 * method tries several baud rates, sends a query and classifies the reply through CheckAnswer and
 * GetUserFctQuality. A port that yields a supported model number is reported to the main form and
 * handed to CDataTranfer.AskForUser on a new thread, while an unsupported model ends the scan with
 * a message box. The shared static counter ComNum tracks unfinished port threads, so that the last
 * thread to finish without a find reports that no device was found. GetOptionGrid and
 * IsSensorNameExchangeAllowed map a model number to features, the latter also checking the
 * device's firmware version over the serial port.
 */
using System;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using MultiLabUser;
using Properties = MultiLabUser.Properties;

namespace ValvaNia
{
  public class CDeviceScan
  {
      /// <summary>
      /// Model numbers as they appear in the device reply parsed by CheckAnswer; GetUserFctQuality
      /// and GetOptionGrid sort them into feature classes.
      /// </summary>
      const int Multi3430 = 25391;
      const int Multi3430X = 25392;
      const int Multi3420 = 25386;
      const int Multi3410 = 25381;
      const int Multi9310X = 26111;
      const int Multi9310 = 26005;
      const int Multi9310P = 26006;
      const int Multi9420 = 26786;
      const int Multi9430 = 26787;
      const int Multi4010_1 = 27701;
      const int Multi4010_1a = 27634;
      const int Multi4010_2 = 27709;
      const int Multi4010_2a = 27635;
      const int Multi4010_3 = 27715;
      const int Multi4010_3a = 27636;
      const int HandyLab680 = 28234;
      const int Multi3310IDS_JUBI = 29693;
      const int Lab875 = 29591;
      const int Lab875P = 29592;
      const int ProLab2500 = 29593;
      const int Multi3510IDS = 29805;
      const int Multi3620IDS = 29931;
      const int Multi3630IDS = 29932;
      const int Multi9620IDS = 29942;
      const int Multi9630IDS = 29943;
      /// <summary>
      /// Value GetOptionGrid returns for models that have this option; every other model gets 0.
      /// </summary>
      const int COLUMN_PROFILE = 1;

      /// <summary>
      /// Count of port scan threads still running, changed only through Interlocked once threads
      /// exist; the thread whose decrement reaches zero reports that no device was found. A thread
      /// that finds a device increments it before its own decrement, so after a find the count can
      /// no longer reach zero.
      /// </summary>
      private static int ComNum;

      public static void ScanForDevice(AdminForm Admin)
      {
          // Clears the shown port name before the scan starts.
          Admin.Invoke(Admin.PortNameDelegate, new object[] {""});
          // search PC ports for endsensor device
          string[] ports = SerialPort.GetPortNames();

          // Set before the first thread starts, so no thread can decrement it to zero while other
          // threads are still to be started.
          ComNum = ports.Length;

          AdminForm MainForm = Program.e_Commun.MainForm;
          // The UI culture follows the stored language code, with English for any unknown code;
          // each scan thread copies it below so it runs with the same language.
          switch (Properties.Settings.Default.LangCode)
          {
            case (uint)FrameForm.LanguageId._liDe:
            {
              Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
              break;
            }
            case (uint)FrameForm.LanguageId._liFr:
            {
              Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
              break;
            }
            case (uint)FrameForm.LanguageId._liEs:
            {
              Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
              break;
            }
            default:
            {
              Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
              break;
            }
          }

          MainForm.Invoke(MainForm.BaudrateAsStringDelegate, new object[] {Program.e_Resource.GetString("T_LoginSearchDevice")});

          for (int i = 0; i < ports.Length; i++)
          {
              // One thread per port, each with its own serial port object and port name, so all
              // ports are probed at the same time.
              CScanThread QUALAREL = new CScanThread();
              Thread tScanThread = new Thread(PingForDevice);
              tScanThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

              QUALAREL.ScanThread = tScanThread;     // Handle to thread
              QUALAREL.ComName = ports[i];
              QUALAREL.SerCom = new CSerialCom();     // Serial Port

              tScanThread.Name = QUALAREL.ComName + "Scan"; // local name of thread
              tScanThread.Start(QUALAREL);
          }

          // With no port at all no scan thread runs, so "no device" is reported here.
          if (0 == ports.Length)
          {
              MainForm.Invoke(MainForm.PortNameDelegate, new object[] { "" });
              MainForm.Invoke(MainForm.BaudrateAsStringDelegate, new object[] { Program.e_Resource.GetString("T_LoginDeviceError") });
              MainForm.Invoke(MainForm.MakeStartVisibleDelegate);
          }
      }

     public enum EVersionQuality
     {
       _NotValid = 0,
       _Valid = 1,
       _RestrictedValid = 2,
     }

     /// <summary>
     /// Sorts a model number into a firmware class: the 3410/3420/3430 family is restricted, the
     /// listed newer models are fully valid, and any other number, including 0, is not valid;
     /// CheckAnswer rejects only _NotValid, so restricted models are accepted.
     /// </summary>
     public CDeviceScan.EVersionQuality GetUserFctQuality(int DeviceNr)
     {
        switch (DeviceNr)
        {
            case Multi3410:
            case Multi3420:
            case Multi3430:
            case Multi3430X:
            {
                return CDeviceScan.EVersionQuality._RestrictedValid;
            }
            case Multi9310:
            case Multi9310P:
            case Multi9310X:
            case Multi9420:
            case Multi9430:
            case HandyLab680:
            case Lab875:
            case Lab875P:
            case ProLab2500:
            case Multi3310IDS_JUBI:   // jubi using same FW as IDS
            case Multi3510IDS:
            case Multi3620IDS:
            case Multi3630IDS:
            case Multi9620IDS:
            case Multi9630IDS:
            {
                return CDeviceScan.EVersionQuality._Valid;
            }
            default:
            {
                return CDeviceScan.EVersionQuality._NotValid;
            }
        }
     }

     /// <summary>
     /// Returns COLUMN_PROFILE for the listed models and 0 for all others, including 9420, 9430 and
     /// HandyLab680, which GetUserFctQuality still accepts.
     /// </summary>
     public int GetOptionGrid(int DeviceNr)
     {
        switch (DeviceNr)
        {
            case Multi9310:
            case Multi9310P:
            case Multi9310X:
            case Lab875:
            case Lab875P:
            case ProLab2500:
            case Multi3510IDS:
            case Multi3310IDS_JUBI:   // jubi using same FW as IDS
            case Multi3620IDS:
            case Multi3630IDS:
            case Multi9620IDS:
            case Multi9630IDS:
            {
                return COLUMN_PROFILE;
            }
            default:
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Returns true only for five models whose firmware, read over the port and baud rate stored in
    /// Program.e_Commun, reaches that model's minimum version; any other model, a port that cannot
    /// be opened or an empty version string gives false.
    /// </summary>
    public bool IsSensorNameExchangeAllowed(int DeviceNr)
    {
      bool EditSensorFirmware = false;

      switch (DeviceNr)
      {
        case ProLab2500:
        case Multi3620IDS:
        case Multi3630IDS:
        case Multi9620IDS:
        case Multi9630IDS:
        {
          CSerialCom SerCom = new CSerialCom();

          if (true == SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
          {
	          string SoftwareVersion = CDataTranfer.GetSoftwareVersion(SerCom);
	          // The port is closed right after the version is read, before any comparison or
	          // message.
	          SerCom.ClosePort();

	          if ("" != SoftwareVersion)
	          {
	          	  // Example: a Multi3620IDS needs at least 2.06 and a Multi9620IDS 2.05; the 0.0
	          	  // default is not used, because only the five outer cases reach this switch.
	          	  double MinSoftwareVersion = 0.0;
	          	  switch (DeviceNr)
	          	  {
		        	case ProLab2500:
		        	{
		          		MinSoftwareVersion = 1.05;
		        	}
		        	break;
		        	case Multi3620IDS:
		        	case Multi3630IDS:
		        	{
		          		MinSoftwareVersion = 2.06;
		        	}
		        	break;
		        	case Multi9620IDS:
		        	case Multi9630IDS:                    
		        	{
		          		MinSoftwareVersion = 2.05;
		        	}
		        	break;
	        	}
	        	// The assignment stores the check result as the return value; when the check
	        	// fails, WrongVersionExit is called with the same feature text.
	        	if (false == (EditSensorFirmware = CDataTranfer.IsVersionOk(SoftwareVersion, MinSoftwareVersion, CDeviceScan.EVersionQuality._RestrictedValid, Program.e_Resource.GetString("T_ExchgSensName"))))
	        	{
          				CDataTranfer DataTrf = new CDataTranfer();
	          			DataTrf.WrongVersionExit(Program.e_Resource.GetString("T_ExchgSensName"));
	        	}
	          }
          }
        }break;
      }

      return EditSensorFirmware;
    }

    private static void PingForDevice(object ObjThread)
    {
        // Baud rates are tried in this order for each port; the loop leaves at the first rate that
        // gives a supported model, or as soon as the port cannot be opened.
        uint[] BaudrateArray = new uint[] {4800, 9600, 19200, 1200, 2400};

        string GetCommand = "A.2000" + CDataTranfer.GetTerminator;//  Long Measurement Name "A.2000" Short Measurement Name "A.2001"

        string AnswerFull = "";
        CScanThread QUALAREL  = (CScanThread)ObjThread; // Cast

        AdminForm MainForm = Program.e_Commun.MainForm;
        // Switch on Baudrates
        foreach (uint Baud in BaudrateArray)
        {
            if (true == QUALAREL.SerCom.OpenPort(QUALAREL.ComName, Baud))
            {
              // If wrong Answer free Port
              if(true == QUALAREL.SerCom.SendAndReceive(ref AnswerFull, GetCommand))
              {
                  int nAnswer = CheckAnswer(AnswerFull);
                  
                  // Answer ok -> device number
                  if (nAnswer > 0)
                  {
                      // The port is closed before AskForUser starts, so this thread holds no open
                      // port when it hands over.
                      QUALAREL.SerCom.ClosePort();
                      MainForm.Invoke(MainForm.PortNameDelegate, new object[] { QUALAREL.ComName });
                      MainForm.Invoke(MainForm.BaudrateAsIntDelegate, new object[] { Baud });

                      Thread tAskForUser = new Thread(CDataTranfer.AskForUser);

                      tAskForUser.Name = "AskForUser";

                      // Port, baud rate and model number are stored in Commun, which AskForUser
                      // receives as its start argument.
                      Program.CCommunication Commun = Program.e_Commun;
                      Commun.Baudrate = Baud;
                      Commun.ComName = QUALAREL.ComName;
                      Commun.DeviceNr = nAnswer;

                      tAskForUser.Start(Commun);
                      // Raising the counter here offsets this thread's decrement after the loop.
                      // Example with two ports: ComNum starts at 2, the finder goes to 3 and then
                      // back to 2, the other port's thread goes to 1, so no error is shown.
                      Interlocked.Increment(ref ComNum);

                      break;
                  }
                  // wrong FW Version
                  else if (nAnswer == 0) 
                  {
                      // try to get devicename with any command to get error message
                      GetCommand = "A.4005" + CDataTranfer.GetTerminator;
                      // The second query only serves to read a name for the error message; its
                      // reply is not checked, and GetName falls back to a default text when the
                      // reply has no '#'.
                      AnswerFull = "";

                      QUALAREL.SerCom.SendAndReceive(ref AnswerFull, GetCommand);

                      CDeviceScan DeviceScan = new CDeviceScan();
                      string Name = DeviceScan.GetName(AnswerFull);
                      
                      QUALAREL.SerCom.ClosePort();
                      
                      Name += Program.e_Resource.GetString("T_MsgWrongDevice");
                      string Title  = Program.e_Resource.GetString("T_MsgBoxError");
                      // MessageBox.Show blocks this scan thread until the user confirms.
                      MessageBox.Show(Name, Title, MessageBoxButtons.OK);

                      // This path leaves without decrementing ComNum, so it resets the port text,
                      // status text and start control itself instead of through the last thread's
                      // no-device report.
                      MainForm.Invoke(MainForm.PortNameDelegate, new object[] { "" });
                      MainForm.Invoke(MainForm.BaudrateAsStringDelegate, new object[] { Program.e_Resource.GetString("") });

                      MainForm.Invoke(MainForm.MakeStartVisibleDelegate);

                      // Abort on the current thread raises ThreadAbortException in it, which ends
                      // the scan for this port.
                      QUALAREL.ScanThread.Abort();
                      return;
                  }
                  else // no QUALAREL Device
                  {
                      // Closed so that the next baud rate can open the port again.
                      QUALAREL.SerCom.ClosePort();
                  }
              }
              else // no Answer
              {
                  QUALAREL.SerCom.ClosePort();
              }
            }
            else
            {
                // A port that cannot be opened counts as finished, like a port without a device.
                break;
            }
        }

        // No Device at all Ports
        if (Interlocked.Decrement(ref ComNum) == 0)// No QUALAREL Device
        {
            MainForm.Invoke(MainForm.PortNameDelegate, new object[] { "" });
            MainForm.Invoke(MainForm.BaudrateAsStringDelegate, new object[] { Program.e_Resource.GetString("T_LoginDeviceError") });
            MainForm.Invoke(MainForm.MakeStartVisibleDelegate);
        }
        
        QUALAREL.ScanThread.Abort();
    }

    // return: -1 == no Qualarel Device
    //          0 == wrong FW Version
    //         >0 == device number of Qualarel Device with userfunktions
    private static int CheckAnswer(string Answer)
    {
        CDeviceScan DeviceScan = new CDeviceScan();
        int DeviceNr = 0;
        // Only the text after the first '#' and before the next '.' is read; a reply without '#'
        // counts as no device.
        string[] Result = Answer.Split('#');

        if (Result.Length > 1)
        {
            Result = Result[1].Split('.');

            // An empty field after '#' leaves DeviceNr at 0, so such a reply is handled as an
            // unsupported model.
            if (0 < Result[0].Length)
            {
                // Example: an answer containing "#29805.x" gives 29805, which is a supported
                // model. Non-numeric text or a value above 65535 is no model: a foreign device.
                UInt16 Number;
                if (!UInt16.TryParse(Result[0], out Number))
                {
                    return -1;
                }
                DeviceNr = Number;
                
                if (DeviceScan.GetUserFctQuality(DeviceNr) == CDeviceScan.EVersionQuality._NotValid)
                {
                    DeviceNr = 0; // wrong FW Version
                }
            }
        }
        else // no QUALAREL Device
        {
            DeviceNr = -1;
        }

        return DeviceNr;
    }

    private string GetName(string Answer)
    {
        // Returns the text between the first '#' and the next ','; for example "x#Name,1" gives
        // "Name". Without a '#' the localized default name is returned.
        string[] Result = Answer.Split('#');

        if (Result.Length > 1)
        {
            Result = Result[1].Split(',');
            return Result[0];
        }

        return Program.e_Resource.GetString("T_DevName");
    }

    /// <summary>
    /// State one scan thread receives as its start argument: its own Thread, serial port object and
    /// port name.
    /// </summary>
    private class CScanThread
    {
        public Thread ScanThread;
        public CSerialCom SerCom;
        public string ComName;
    }
  }
}
