// Stand-in for CSCore, the audio library (decoders, WASAPI/DirectSound output, Core Audio device list): a plain stand-in
// with the members DorneVan calls. There is no sound device here: one output endpoint is listed, its WASAPI output plays
// nothing, and a source only holds the file or stream it was opened on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace CSCore
{
    public interface IWaveSource : IDisposable
    {
    }

    /// <summary>
    /// A source over a file or stream; nothing is decoded.
    /// </summary>
    internal class StreamSource : IWaveSource
    {
        readonly Stream _stream;
        public StreamSource(Stream stream) { _stream = stream; }
        public void Dispose() => _stream.Dispose();
    }
}

namespace CSCore.Codecs
{
    public class CodecFactory
    {
        public static CodecFactory Instance { get; } = new CodecFactory();

        /// <summary>
        /// Opens the file; a missing file throws as in the library.
        /// </summary>
        public IWaveSource GetCodec(string file) => new StreamSource(File.OpenRead(file));
    }
}

namespace CSCore.MediaFoundation
{
    public class MediaFoundationDecoder : IWaveSource
    {
        public MediaFoundationDecoder(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
        }
        public void Dispose() { }
    }
}

namespace CSCore.CoreAudioAPI
{
    public enum DataFlow { Render }

    public enum DeviceState { Active = 1 }

    public class MMDevice
    {
        internal MMDevice(string deviceID, string friendlyName) { DeviceID = deviceID; FriendlyName = friendlyName; }
        public string DeviceID { get; }
        public string FriendlyName { get; }
    }

    public class MMDeviceCollection : IEnumerable<MMDevice>, IDisposable
    {
        readonly List<MMDevice> _devices = new List<MMDevice> { new MMDevice("{0.0.0.00000000}.{stand-in}", "Stand-in output (no sound)") };
        public IEnumerator<MMDevice> GetEnumerator() => _devices.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }

    public class MMDeviceEnumerator : IDisposable
    {
        /// <summary>
        /// The one stand-in endpoint.
        /// </summary>
        public MMDeviceCollection EnumAudioEndpoints(DataFlow dataFlow, DeviceState stateMask) => new MMDeviceCollection();
        public void Dispose() { }
    }
}

namespace CSCore.SoundOut
{
    public interface ISoundOut : IDisposable
    {
        float Volume { get; set; }
        void Initialize(IWaveSource source);
        void Play();
        void Stop();
    }

    /// <summary>
    /// Keeps the source; no sound is made.
    /// </summary>
    public abstract class SoundOutBase : ISoundOut
    {
        IWaveSource _source;
        public float Volume { get; set; } = 1f;
        public void Initialize(IWaveSource source) { _source = source ?? throw new ArgumentNullException(nameof(source)); }
        public void Play()
        {
            if (_source == null) throw new InvalidOperationException("Not initialized.");
        }
        public void Stop() { }
        public void Dispose() { }
    }

    public class WasapiOut : SoundOutBase
    {
        public static bool IsSupportedOnCurrentPlatform => true;
        public CSCore.CoreAudioAPI.MMDevice Device { get; set; }
    }

    public class DirectSoundOut : SoundOutBase
    {
        public Guid Device { get; set; }
    }
}
