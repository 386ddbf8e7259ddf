// Stand-in for nVLC's Implementation namespace (MediaPlayerFactory, its disk player and event broker).
// No VLC library is needed: the player renders nothing, it keeps its state (media, playing, paused,
// volume, mute, time) and raises its events from a clock of its own, as VLC does from its own thread.
using System;
using System.Threading;
using Declarations;
using Declarations.Events;
using Declarations.Media;
using Declarations.Players;

namespace Implementation
{
    public class MediaPlayerFactory : IMediaPlayerFactory
    {
        // findLibvlc: the real factory looks for the VLC library; the stand-in needs none.
        public MediaPlayerFactory(bool findLibvlc)
        {
        }

        public T CreatePlayer<T>() where T : IPlayer
        {
            // Every T gets a DiskPlayer here, whereas nVLC builds the player class that matches
            // the interface asked for.
            return (T)(IPlayer)new DiskPlayer();
        }

        public T CreateMedia<T>(string input) where T : IMedia
        {
            return (T)(IMedia)new MediaFromFile { Input = input };
        }
    }

    public class MediaFromFile : IMediaFromFile
    {
        public string Input { get; set; }
    }

    public class DiskPlayer : IDiskPlayer
    {
        const int Tick = 250;
        readonly EventBroker events = new EventBroker();
        readonly Timer clock;
        IMedia media;

        public DiskPlayer()
        {
            clock = new Timer(delegate { Advance(); });
        }

        public IEventBroker Events { get { return events; } }
        public bool MouseInputEnabled { get; set; }
        public bool KeyInputEnabled { get; set; }
        public IntPtr WindowHandle { get; set; }
        public int Volume { get; set; } = 100;
        public bool Mute { get; private set; }
        public bool IsPlaying { get; private set; }
        public long Time { get; private set; }
        public long Length { get; private set; }

        public float Position
        {
            get { return Length > 0 ? (float)Time / Length : 0; }
            set { Time = (long)(Math.Max(0, Math.Min(1, value)) * Length); Raise(); }
        }

        public void Open(IMedia media)
        {
            Stop();
            this.media = media;
            // Length is read from the file with MediaInfo as soon as the media is opened, while
            // VLC's player reports a length only once playback has begun.
            Length = media == null ? 0 : new MediaInfoNET.MediaFile(media.Input).General.DurationMillis;
        }

        public void Play()
        {
            if (media == null) return;
            IsPlaying = true;
            clock.Change(Tick, Tick);
        }

        public void Pause()
        {
            if (IsPlaying) { IsPlaying = false; clock.Change(Timeout.Infinite, Timeout.Infinite); }
            else Play();
        }

        public void Stop()
        {
            bool was = IsPlaying || Time > 0;
            IsPlaying = false;
            clock.Change(Timeout.Infinite, Timeout.Infinite);
            Time = 0;
            if (was) events.RaisePlayerStopped(this);
        }

        public void ToggleMute() { Mute = !Mute; }

        void Advance()
        {
            if (!IsPlaying) return;
            Time = Math.Min(Length, Time + Tick);
            Raise();
            if (Time >= Length)
            {
                IsPlaying = false;
                clock.Change(Timeout.Infinite, Timeout.Infinite);
                events.RaiseMediaEnded(this);
            }
        }

        void Raise()
        {
            events.RaiseTimeChanged(this, new MediaPlayerTimeChanged { NewTime = Time });
            events.RaisePositionChanged(this, new MediaPlayerPositionChanged { NewPosition = Position });
        }
    }

    public class EventBroker : IEventBroker
    {
        public event EventHandler<MediaPlayerPositionChanged> PlayerPositionChanged;
        public event EventHandler<MediaPlayerTimeChanged> TimeChanged;
        public event EventHandler MediaEnded;
        public event EventHandler PlayerStopped;

        public void RaisePositionChanged(object sender, MediaPlayerPositionChanged e) { PlayerPositionChanged?.Invoke(sender, e); }
        public void RaiseTimeChanged(object sender, MediaPlayerTimeChanged e) { TimeChanged?.Invoke(sender, e); }
        public void RaiseMediaEnded(object sender) { MediaEnded?.Invoke(sender, EventArgs.Empty); }
        public void RaisePlayerStopped(object sender) { PlayerStopped?.Invoke(sender, EventArgs.Empty); }
    }
}
