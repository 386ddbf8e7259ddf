// Stand-in for nVLC's interfaces (namespaces Declarations, Declarations.Players, Declarations.Media,
// Declarations.Events): only what the program calls. The implementation (Implementation.cs) renders nothing.
using System;

namespace Declarations
{
    public interface IMediaPlayerFactory
    {
        T CreatePlayer<T>() where T : Players.IPlayer;
        T CreateMedia<T>(string input) where T : Media.IMedia;
    }
}

namespace Declarations.Players
{
    public interface IPlayer
    {
        Events.IEventBroker Events { get; }
        void Open(Media.IMedia media);
        void Play();
        void Pause();
        void Stop();
        void ToggleMute();
        bool Mute { get; }
        bool IsPlaying { get; }
        float Position { get; set; }
        long Time { get; }
        long Length { get; }
    }

    public interface IDiskPlayer : IPlayer
    {
        bool MouseInputEnabled { get; set; }
        bool KeyInputEnabled { get; set; }
        IntPtr WindowHandle { get; set; }
        int Volume { get; set; }
    }
}

namespace Declarations.Media
{
    public interface IMedia
    {
        string Input { get; }
    }

    public interface IMediaFromFile : IMedia
    {
    }
}

namespace Declarations.Events
{
    public interface IEventBroker
    {
        event EventHandler<MediaPlayerPositionChanged> PlayerPositionChanged;
        event EventHandler<MediaPlayerTimeChanged> TimeChanged;
        event EventHandler MediaEnded;
        event EventHandler PlayerStopped;
    }

    public class MediaPlayerPositionChanged : EventArgs
    {
        public float NewPosition { get; set; }
    }

    public class MediaPlayerTimeChanged : EventArgs
    {
        public long NewTime { get; set; }
    }
}
