using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using DorneVan.Helpers;
using DorneVan.Managers;
using DorneVan.Models;
using DorneVan.View;

namespace DorneVan
{
    /// <summary>
    /// The start of the display: the POS server (asked for once, kept in serverIP.ini), the managers with the licence
    /// check, then the order board and its listeners.
    /// </summary>
    public partial class App : Application
    {
        public static KDSManager KDSManager { get; private set; }

        /// <summary>
        /// The UI thread's context; timers and database listeners post to it.
        /// </summary>
        public static SynchronizationContext SynchronizationContext { get; private set; }

        /// <summary>
        /// Ends the program at once, from any thread.
        /// </summary>
        public static void CloseApp() => Environment.Exit(0);

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (ServerConfiguration.ReadServerConfig() == null)
            {
                var serverWindow = new ServerWindow((string)ServerWindow.PosIDProperty.DefaultMetadata.DefaultValue, "");
                if (serverWindow.ShowDialog() != true)
                {
                    Shutdown();
                    return;
                }
                ServerConfiguration.WriteServerConfig(serverWindow.PosID, serverWindow.ServerIP);
            }
            SynchronizationContext = new DispatcherSynchronizationContext(Dispatcher);

            // Assigned before Init: the notification manager that Init creates reads App.KDSManager. Init ends the
            // program when the licence check fails.
            KDSManager = new KDSManager();
            KDSManager.Init();

            var mainWindow = new MainWindow();
            MainWindow = mainWindow;
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            mainWindow.Show();
            mainWindow.ViewModel.SetScreen();
            mainWindow.ViewModel.StartListen();
            GeneralNoteficationSettings.SyncEvent += GeneralNoteficationSettings.Notefications_SyncEvent;
            GeneralNoteficationSettings.StartSyncNotefications();
        }
    }
}
