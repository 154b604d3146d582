/*
 * Carries to event handlers whether this process is the first instance and the command-line
 * arguments it received. Only code inside the assembly can create it, and both values are fixed at
 * construction.
 */
using System;

namespace SingleInstanceApplication
{
    //***************************************
    // class InstanceCallbackEventArgs
    //***************************************
    public class InstanceCallbackEventArgs : EventArgs
    {
        internal InstanceCallbackEventArgs(bool isFirstInstance, string[] commandLineArgs)
        {
            IsFirstInstance = isFirstInstance;
            CommandLineArgs = commandLineArgs;
        }

        public bool IsFirstInstance { get; private set; }

        public string[] CommandLineArgs { get; private set; }
    }
}
