using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace SingleInstanceApplication
{
    //***************************************
    // class ApplicationInstanceManager
    //***************************************
    public static class ApplicationInstanceManager
    {
        private const string CObjectUri = "InstanceProxy";
        private static readonly AutoResetEvent ArgumentsArrived = new AutoResetEvent(false);

        /// <summary>
        /// Returns true in the first instance, which publishes an InstanceProxy under a name per
        /// user and calls callback with the arguments of each later start. A later start finds
        /// that name taken, hands its arguments to the first instance and returns false.
        /// </summary>
        public static bool CreateSingleInstance(string name, EventHandler<InstanceCallbackEventArgs> callback)
        {
            string portName = name + "." + Environment.UserName;
            IpcServerChannel channel;
            try
            {
                channel = new IpcServerChannel(portName, portName);
            }
            catch (Exception)
            {
                UpdateRemoteObject(portName);
                return false;
            }
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(new InstanceProxy(), CObjectUri);
            ThreadPool.RegisterWaitForSingleObject(ArgumentsArrived, (state, timedOut) =>
                callback(null, new InstanceCallbackEventArgs(InstanceProxy.IsFirstInstance, InstanceProxy.CommandLineArgs)), null, Timeout.Infinite, false);
            return true;
        }

        /// <summary>
        /// Called by InstanceProxy, in the first instance, once a later start has stored its
        /// arguments there.
        /// </summary>
        internal static void SignalArguments()
        {
            ArgumentsArrived.Set();
        }

        private static void UpdateRemoteObject(string portName)
        {
            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            var proxy = (InstanceProxy)Activator.GetObject(typeof(InstanceProxy), "ipc://" + portName + "/" + CObjectUri);
            proxy.SetCommandLineArgs(false, Environment.GetCommandLineArgs().Skip(1).ToArray());
        }
    }
}
