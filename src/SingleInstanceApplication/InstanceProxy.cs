/*
 * Serves as a remoting object for handing arguments to the running instance. SetCommandLineArgs
 * stores the flag and the arguments in static properties, then calls
 * ApplicationInstanceManager.SignalArguments so that they can be picked up.
 */
using System;
using System.Security.Permissions;

namespace SingleInstanceApplication
{
    //***************************************
    // class InstanceProxy
    //***************************************
    [Serializable]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    class InstanceProxy : MarshalByRefObject
    {
        public static bool IsFirstInstance { get; internal set; }

        public static string[] CommandLineArgs { get; internal set; }

        /// <summary>
        /// No lease: the object stays published while the first instance runs.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// The values are static, so each call overwrites the previous ones, and they are stored
        /// before the signal so they are in place when it fires.
        /// </summary>
        public void SetCommandLineArgs(bool isFirstInstance, string[] commandLineArgs)
        {
            IsFirstInstance = isFirstInstance;
            CommandLineArgs = commandLineArgs;
            ApplicationInstanceManager.SignalArguments();
        }
    }
}
