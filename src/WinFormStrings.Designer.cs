namespace MultiLabUser
{
    /// <summary>
    /// Typed access to the strings in WinFormStrings.resx, read in the current UI culture.
    /// </summary>
    internal class WinFormStrings
    {
        internal static string T_MsgWrongDevice
        {
            get { return Program.e_Resource.GetString("T_MsgWrongDevice"); }
        }
    }
}
