/*
 * Starts the application by creating the main AdminForm, storing it in the shared e_Commun object
 * and running it as the message loop.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace MultiLabUser
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            e_Commun.MainForm = new AdminForm();       // Hauptformular
            Application.Run(e_Commun.MainForm);          // start dialog
        }

        /// <summary>
        /// Shared resource strings looked up by name, e.g. T_Channel in SensorNameStoreDialog.
        /// </summary>
        public static ResourceManager e_Resource = new ResourceManager("MultiLabUser.WinFormStrings",
                                                                        Assembly.GetExecutingAssembly());
        public static CCommunication e_Commun = new CCommunication();

        /// <summary>
        /// Holds values shared across forms: serial port name, baud rate, main form and a device
        /// number.
        /// </summary>
        public class CCommunication
        {
            public string ComName;                      // com port for serial communication
            public uint Baudrate;
            public AdminForm MainForm;
            public int DeviceNr;
        }
    }
}
