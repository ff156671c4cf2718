/*
 * Event-argument types for player notifications: audio levels, play time, play state, volume,
 * per-channel volume with mute state, and play speed. Each stores the value given to its internal
 * constructor, so only code in this assembly creates them, and exposes it read-only.
 */
using System;
using static VELTEVAN.Model.Player.ContentPlayer;

namespace VELTEVAN.Model.Player
{
    public class AudioLevelEventArgs : EventArgs {
        private int[] m_levels;

        internal AudioLevelEventArgs(int[] levels) {
            // The array reference is kept as passed, so Levels returns the caller's own array and
            // later changes to it show through.
            m_levels = levels;
        }

        public int[] Levels {
            get { return m_levels; }
        }
    }

    public class PlayTimeEventArgs : EventArgs {

        internal PlayTimeEventArgs(DateTime dt) {
            DateTime = dt;
        }
        public DateTime DateTime { get; private set; }

    }

    public class PlayStateEventArgs : EventArgs {

        internal PlayStateEventArgs(ContentPlayer.PlayerStatus state) { 
            State = state;
        }
        /// <summary>
        /// PlayerStatus is found through the using static import of ContentPlayer, the same type
        /// the constructor names.
        /// </summary>
        public PlayerStatus State { get; private set; }

    }

    public class VolumeEventArgs : EventArgs {
        internal VolumeEventArgs(int volume) {
            Volume = volume;
        }
        public int Volume { get; private set; }
    }

    public class ChannelVolumeEventArgs : VolumeEventArgs {
        internal ChannelVolumeEventArgs(short chan, int volume, bool muted)
            : base(volume) {
            Channel = chan;
            Muted = muted;
        }
        public short Channel { get; private set; }
        public bool Muted { get; private set; }
    }

    public class PlaySpeedEventArgs : EventArgs {
        internal PlaySpeedEventArgs(double speed) {
            Speed = speed;
        }
        public double Speed { get; private set; }
    }


}
