using System;
using System.Threading;
using System.Windows;
using ZENMETOR.Util;
using DorneVan.Enum;
using DorneVan.Helpers;
using DorneVan.View;

namespace DorneVan.Models
{
    /// <summary>
    /// One notification about one order. Its type's settings decide whether it pops up a message, speaks or plays a
    /// sound. A queued one, once run, moves to the new-notifications list and lets the next one start.
    /// </summary>
    public class POSNotefication : ICloneable
    {
        /// <summary>
        /// Longest part of a sound file that is waited for, in milliseconds.
        /// </summary>
        public const int AudioFile_MaxDuration = 10000;

        public POSNotefication(Order order, NoteficationType noteficationType, TypeNoteficationSettings settings)
        {
            Order = order;
            NoteficationType = noteficationType;
            _Settings = settings;
        }

        public Order Order { get; }
        public NoteficationType NoteficationType { get; }
        public TypeNoteficationSettings _Settings { get; }

        /// <summary>
        /// When it was raised; a later one sorts higher.
        /// </summary>
        public DateTime TimeElapsed { get; } = DateTime.Now;

        internal TimeSpan PopupTime => TimeSpan.FromSeconds((double)clsUtil.str2float(_Settings.TIME_POPUPMESSAGE_VISIBLE));

        /// <summary>
        /// Shows the popup on the UI thread and plays the sound on this one; it returns once both are over.
        /// </summary>
        public void RunNotefication(bool isTest)
        {
            try
            {
                if (_Settings.IsEnabled)
                {
                    var started = DateTime.Now;
                    if (_Settings.IS_POPUPMESSAGE_VISIBLE)
                        App.SynchronizationContext.Post(s => new NoteficationPopup(this).Show(), null);
                    AudioHelper.RunOrderNumberAudio(this, isTest).Wait();
                    var rest = PopupTime - (DateTime.Now - started);
                    if (_Settings.IS_POPUPMESSAGE_VISIBLE && rest > TimeSpan.Zero)
                        Thread.Sleep(rest);
                }
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog(ex.ToString());
            }
            finally
            {
                // A test from the settings screen was never queued, so it leaves the queue alone.
                if (!isTest)
                    App.SynchronizationContext.Post(s =>
                    {
                        GeneralNoteficationSettings.NewNotficationsList.Add(this);
                        (Application.Current.MainWindow as MainWindow)?.ViewModel.RefreshNoteficationsCounter();
                        GeneralNoteficationSettings.PreviousNotefication_StillRunning = false;
                    }, null);
            }
        }

        public object Clone() => MemberwiseClone();
    }
}
