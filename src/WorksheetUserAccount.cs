using System;
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class WorksheetUserAccount : FrameForm
    {
        /// <summary>
        /// Signature for handlers of CPutCommand.OnCommandEvent; the sender is the CPutCommand
        /// instance, not the form.
        /// </summary>
        public delegate void PutCommandEventHandler(object sender, CCommandEventArgs e);

        // ************************ Event for Command ************    
        /// <summary>  
        /// An application-defined class that conveys information about an event.  
        /// </summary>
        public class CCommandEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the command code passed to PutCommand; handlers can overwrite it through
            /// UintCmd.
            /// </summary>
            private uint Command;

            public CCommandEventArgs(uint Command)
            {
                this.Command = Command;
            }
            public uint UintCmd
            {
                set
                {
                    Command = value;
                }
                get
                {
                    return Command;
                }

            } // End public uint UintCmd
        } // End class CCommandEventArgs

        // ******************************************************
        // CPutCommand
        /// <summary>
        /// Raises the command event.
        /// </summary>
        public class CPutCommand
        {
            /// <summary>
            /// Subscribers are called synchronously on the thread that calls PutCommand; with no
            /// subscriber the command is silently dropped.
            /// </summary>
            public event PutCommandEventHandler OnCommandEvent;
            protected void OnCommand(CCommandEventArgs e)
            {
                if (OnCommandEvent != null)
                {
                    OnCommandEvent(this, e);
                }

            } // End protected void OnCommand
            /// <summary>
            /// Wraps the raw command number in a new event args object per call, so handlers may
            /// change UintCmd without affecting later commands.
            /// </summary>
            public void PutCommand(uint Command)
            {
                CCommandEventArgs e = new CCommandEventArgs(Command);
                OnCommand(e);
            } // End public void PutCommand

        } // End class CPutCommand
        // ************************ Event for Command ************    

        public CPutCommand CommandHandler = new CPutCommand();

    } // End class WorksheetUserAccount
} // End namespace MultiLabUser
