/*
 * Plain holder pairing a command text with a numeric identifier.
 */
using System;
using System.Windows.Forms;
using ValvaNia;
using static MultiLabUser.WorksheetSensorName;

namespace MultiLabUser
{
    public class CSerialCmd
    {
        public string Text;
        public UInt32 IdNr;
    }
}
