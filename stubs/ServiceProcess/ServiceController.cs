/*
 * Stand-in für System.ServiceProcess.ServiceController (unter Mono auf Linux nicht umgesetzt): die
 * Mitglieder, die Amazon.IsAmtuRunning ruft. Dieser Rechner hat keine Windows-Dienste.
 */
using System;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; private set; }

        public ServiceControllerStatus Status
        {
            get { throw new InvalidOperationException(string.Format("Dienst {0} nicht gefunden", ServiceName)); }
        }

        public static ServiceController[] GetServices()
        {
            return new ServiceController[0];
        }
    }
}
