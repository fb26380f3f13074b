// Stand-in for the Windows Media Player control (AxWMPLib, WMPLib): a media player and a sound device
// can't be had here. It keeps its playlist and whether it plays, and shows the current media's name
// and state.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public interface IWMPMedia
    {
        string name { get; }
    }

    public interface IWMPPlaylist
    {
        void clear();

        void appendItem(IWMPMedia item);
    }

    public interface IWMPControls
    {
        void play();
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public class AxWindowsMediaPlayer : Label, IWMPPlaylist, IWMPControls
    {
        private class Media : IWMPMedia
        {
            private readonly string _name;

            public Media(string url)
            {
                _name = Path.GetFileName(url);
            }

            public string name
            {
                get { return _name; }
            }
        }

        private readonly List<IWMPMedia> _playlist = new List<IWMPMedia>();
        private bool _playing;

        public AxWindowsMediaPlayer()
        {
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public IWMPPlaylist currentPlaylist
        {
            get { return this; }
        }

        public IWMPControls Ctlcontrols
        {
            get { return this; }
        }

        public IWMPMedia newMedia(string url)
        {
            return new Media(url);
        }

        void IWMPPlaylist.clear()
        {
            _playlist.Clear();
            _playing = false;
            ShowState();
        }

        void IWMPPlaylist.appendItem(IWMPMedia item)
        {
            _playlist.Add(item);
            ShowState();
        }

        /// <summary>
        /// Only sets a flag and updates the label when the playlist has items, whereas Windows
        /// Media Player starts playback.
        /// </summary>
        void IWMPControls.play()
        {
            _playing = _playlist.Count > 0;
            ShowState();
        }

        private void ShowState()
        {
            Text = _playlist.Count == 0 ? "" : _playlist[0].name + (_playing ? " - Playing" : " - Stopped");
        }
    }
}
