/*
 * Plays the audio for an order notification on a chosen output device. Speech for the order number
 * and any custom text is synthesized into an in-memory WAVE stream and played through BGM, while a
 * sound file is played for its measured length. GetMediaDurationAsync measures a file by running a
 * WPF MediaPlayer on its own thread with its own dispatcher; it polls a shared MediaData until the
 * player reports or a deadline passes. BGM pairs a CSCore wave source with a WASAPI or DirectSound
 * output. Errors are written to the error log and are not rethrown.
 */
using CSCore;
using CSCore.SoundOut;
using ZENMETOR.Util;
using DorneVan.Enum;
using DorneVan.Models;
using System;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Threading;

namespace DorneVan.Helpers
{
    public static class AudioHelper
    {
        /// <summary>
        /// All the work runs on the thread pool, so awaiting this only waits for playback to
        /// finish. Nothing plays unless IsSoundEnabled is true. The speech branch and the file
        /// branch can both run, one after the other, when the order number is enabled and the sound
        /// type is File.
        /// </summary>
        public static async Task RunOrderNumberAudio(POSNotefication notefication, bool isTest)
        {
            await Task.Run(async () =>
            {
                // The general output device is the default; a test uses the device set on this
                // notification instead.
                var deviceId = GeneralNoteficationSettings.GENERAL_OUTPUT_SOUND_DEVICE;
                if (isTest)
                    deviceId = notefication._Settings.OutputDeviceId;
                if (notefication._Settings.IsSoundEnabled)
                {
                    if (notefication._Settings.IS_ORDERNUMBER_SOUNDENABLED || notefication._Settings.SOUND_TYPE == SoundType.Speach)
                    {
                        try
                        {
                            using (MemoryStream memStream = new MemoryStream())
                            using (var speech = new SpeechSynthesizer())
                            {
                                // The speech is written to the memory stream as WAVE data rather
                                // than to the speakers, so that BGM can route it to the selected
                                // device.
                                speech.SetOutputToWaveStream(memStream);
                                speech.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult);

                                PromptBuilder builder = new PromptBuilder();
                                if (notefication._Settings.IS_ORDERNUMBER_SOUNDENABLED)
                                {
                                    builder.AppendText("Order Number: ");
                                    // NumberCardinal makes the synthesizer read the order number
                                    // as a number rather than as a string of digits.
                                    builder.AppendTextWithHint(notefication.Order.OrderNo.ToString(), SayAs.NumberCardinal);
                                }
                                if (notefication._Settings.SOUND_TYPE == SoundType.Speach)
                                {
                                    // The comma adds a pause before the custom text; if the order
                                    // number is off, the prompt begins with that comma.
                                    builder.AppendText($", { notefication._Settings.SPEACH_TXT}");
                                }
                                speech.Speak(builder);

                                // Speak leaves the stream positioned at its end, so it is rewound
                                // before the reader and the decoder read the WAVE data.
                                memStream.Seek(0, SeekOrigin.Begin);
                                // The reader is used only for TotalTime, which says how long to
                                // keep the player alive.
                                NAudio.Wave.WaveFileReader reader = new NAudio.Wave.WaveFileReader(memStream);

                                using(var player = new BGM(memStream, deviceId))
                                {
                                    player.Play();
                                    // Waiting out the speech's length keeps the player from being
                                    // disposed, and cut off, while it is still playing.
                                    await Task.Delay(reader.TotalTime);
                                }                                
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure is logged and swallowed, so the file branch below still
                            // gets its turn.
                            clsUtil.writeerrlog(ex.ToString());
                        }
                    }
                    if (notefication._Settings.SOUND_TYPE == SoundType.File)
                    {
                        try
                        {
                            using (var player = new BGM(notefication._Settings.SOUND_FILE_PATH, deviceId))
                            {
                                await Task.Run(async () =>
                                {
                                    // The duration probe waits at most one second; on a timeout or
                                    // a failure the duration is zero and playback lasts only the
                                    // 200 ms margin.
                                    var duration = await GetMediaDurationAsync(notefication._Settings.SOUND_FILE_PATH,
                                                     TimeSpan.FromMilliseconds(1000));
                                    player.Play();
                                    // Blocks this pool thread for the file's length plus 200 ms,
                                    // after which the player is stopped and disposed.
                                    System.Threading.Thread.Sleep((int)duration.TotalMilliseconds + 200);
                                });

                                player.Stop();
                            }
                        }
                        catch (Exception ex)
                        {
                            clsUtil.writeerrlog(ex.ToString());
                        }
                    }
                }
            });            
        }

        /// <summary>
        /// Starts a separate thread for the MediaPlayer, which raises its events through that
        /// thread's dispatcher, then polls every 100 ms until MediaData is done or the deadline
        /// passes. A maxTimeToWait of zero waits without limit. Returns zero on a timeout or a
        /// failure, and otherwise returns the duration capped at AudioFile_MaxDuration
        /// milliseconds.
        /// </summary>
        private static async Task<TimeSpan> GetMediaDurationAsync(string mediaFile, TimeSpan maxTimeToWait)
        {
            var mediaData = new MediaData { MediaUri = new Uri(mediaFile) };
            var thread = new System.Threading.Thread(GetMediaDurationThreadStart);
            var deadline = DateTime.Now.Add(maxTimeToWait);
            thread.Start(mediaData);

            // Keeps looping while no result has arrived and the wait is either unlimited or still
            // before the deadline.
            while (!mediaData.Done && (TimeSpan.Zero == maxTimeToWait || DateTime.Now < deadline))
            {
                await Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(100);
                });
            }

            // Shutting down the probe thread's dispatcher ends its Dispatcher.Run so the thread
            // can exit, including after a timeout.
            Dispatcher.FromThread(thread).InvokeShutdown();

            if (!mediaData.Done)
                return TimeSpan.Zero;
            if (mediaData.Failure)
                return TimeSpan.Zero;
            // With a cap of N milliseconds, a file that is longer than N returns exactly N.
            if (mediaData.Duration.TotalMilliseconds < POSNotefication.AudioFile_MaxDuration)
                return mediaData.Duration;
            return new TimeSpan(0, 0, 0, 0, POSNotefication.AudioFile_MaxDuration);
        }

        /// <summary>
        /// Runs on the probe thread. The MediaPlayer is created here so its events belong to this
        /// thread's dispatcher, and Dispatcher.Run pumps them until the dispatcher is shut down.
        /// </summary>
        private static void GetMediaDurationThreadStart(object context)
        {
            var mediaData = (MediaData)context;
            var mediaPlayer = new MediaPlayer();
            mediaPlayer.MediaOpened += (o, a) =>
            {
                // When the media has no known length, Duration stays at zero but Success is still
                // set, so the caller ends up with zero.
                if (mediaPlayer.NaturalDuration.HasTimeSpan)
                    mediaData.Duration = mediaPlayer.NaturalDuration.TimeSpan;
                mediaData.Success = true;
                mediaPlayer.Close();
            };

            mediaPlayer.MediaFailed += (o, a) =>
            {
                mediaData.Failure = true;
                mediaPlayer.Close();
            };

            mediaPlayer.Open(mediaData.MediaUri);
            Dispatcher.Run();
        }
    }

    /// <summary>
    /// Shared between the polling loop and the probe thread; Done becomes true once either flag is
    /// set.
    /// </summary>
    internal class MediaData
    {
        public Uri MediaUri;
        public bool Success;
        public bool Failure;
        public bool Done { get { return Success || Failure; } }
        public TimeSpan Duration = TimeSpan.Zero;
    }

    /// <summary>
    /// Owns a CSCore wave source and a sound output, which the constructors connect with Initialize
    /// so that Play can start at once; Dispose releases both.
    /// </summary>
    public class BGM : IDisposable
    {
        bool _isDisposed;
        #region Config
        ISoundOut _soundOut;
        IWaveSource _soundSource;
        #endregion
        /// <summary>
        /// CodecFactory picks a decoder for the file.
        /// </summary>
        public BGM(string file, string deviceID = null)
        {
            this._soundSource = CSCore.Codecs.CodecFactory.Instance.GetCodec(file);
            this._soundOut = GetSoundOut(deviceID);
            this._soundOut.Initialize(this._soundSource);
        }

        /// <summary>
        /// Decodes from the stream's current position, so the caller must rewind the stream first,
        /// as RunOrderNumberAudio does.
        /// </summary>
        public BGM(MemoryStream stream, string deviceID = null)
        {
            this._soundSource = new CSCore.MediaFoundation.MediaFoundationDecoder(stream);
            this._soundOut = GetSoundOut(deviceID);
            this._soundOut.Initialize(this._soundSource);
        }

        public void Play()
        {
            if (_soundOut != null)
            {
                // The volume is set to 0.8 on every Play, overriding any earlier setting.
                this._soundOut.Volume = 0.8F;
                this._soundOut.Play();
            }

        }

        public void Stop()
        {
            if (_soundOut != null)
            {
                this._soundOut.Stop();
            }

        }
        
        private static ISoundOut GetSoundOut()
        {
            if (WasapiOut.IsSupportedOnCurrentPlatform)
                return new WasapiOut() { Device = GetDevice() };
            else
                return new DirectSoundOut();
        }
        /// <summary>
        /// With WASAPI the output uses the matching endpoint from GetDevice. The DirectSound
        /// fallback instead parses a GUID from the last dot-separated segment of the id with its
        /// braces removed, so an id ending in ".{G}" gives the GUID G.
        /// </summary>
        private static ISoundOut GetSoundOut(string deviceID)
        {
            var device = GetDevice(deviceID);
            if (WasapiOut.IsSupportedOnCurrentPlatform)
                return new WasapiOut() { Device = device };
            else
            {
                DirectSoundOut directSound = new DirectSoundOut();
                directSound.Device = new Guid(deviceID.Split('.')[deviceID.Split('.').Length - 1].Replace('{', ' ').Replace('}', ' ').Trim());
                return directSound;
            }
        }
        private static IWaveSource GetSoundSource(string file)
        {
            return CSCore.Codecs.CodecFactory.Instance.GetCodec(file);
        }

        /// <summary>
        /// Lists the active render endpoints. With an id it returns the endpoint whose DeviceID is
        /// equal to it, or null if none is; without an id it returns the first endpoint, and First
        /// throws if there are none.
        /// </summary>
        public static CSCore.CoreAudioAPI.MMDevice GetDevice(string deviceId = null)
        {
            using (var mmdeviceEnumerator = new CSCore.CoreAudioAPI.MMDeviceEnumerator())
            {
                using (var mmdeviceCollection = mmdeviceEnumerator.EnumAudioEndpoints(CSCore.CoreAudioAPI.DataFlow.Render,
                    CSCore.CoreAudioAPI.DeviceState.Active))
                {
                    if (deviceId != null)
                        return mmdeviceCollection.Where(d => d.DeviceID == deviceId).FirstOrDefault();
                    return mmdeviceCollection.First();
                }
            }
        }

        #region IDisposable Support
        /// <summary>
        /// _isDisposed makes repeated calls harmless; the output is disposed before the source it
        /// was initialized with.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (this._soundOut != null)
                        this._soundOut.Dispose();
                    if (this._soundSource != null)
                        this._soundSource.Dispose();
                }
                _isDisposed = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
