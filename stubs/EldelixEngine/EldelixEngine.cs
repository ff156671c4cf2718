// Stand-in for the host's audio engine (the tempo/pitch processor the audio host hands to
// EldelixWindow.Eldelix). It processes no audio: it keeps the values it is given, reports whether
// they changed, and keeps the loop points set through IEldelixWndPlugin.
namespace Eldelix.Stubs {
    using System;
    using Eldelix.UI;

    public class EldelixEngine : IEldelixDMO, IEldelixWndPlugin {
        private float m_Tempo = 1, m_Pitch = 1;
        private bool m_MixTransients, m_Dirty, m_LoopIn, m_LoopOut;

        public EldelixEngine(bool mixTransientsSupported) {
            IsMixTransientsSuported = mixTransientsSupported;
        }

        /// <summary>Raised by QueryPropertyRefresh: the host answers with SetProperty(name, value).</summary>
        public event Action<string> PropertyRefreshQueried;

        public float Tempo { get { return m_Tempo; } set { if (value != m_Tempo) { m_Tempo = value; m_Dirty = true; } } }
        public float Pitch { get { return m_Pitch; } set { if (value != m_Pitch) { m_Pitch = value; m_Dirty = true; } } }
        public bool MixTransients { get { return m_MixTransients; } set { if (value != m_MixTransients) { m_MixTransients = value; m_Dirty = true; } } }
        public bool IsMixTransientsSuported { get; private set; }
        public string Version { get { return typeof(EldelixEngine).Assembly.GetName().Version.ToString(); } }

        public bool IsDirty(bool reset) {
            var dirty = m_Dirty;
            if (reset) {
                m_Dirty = false;
            }
            return dirty;
        }

        public bool IsLoopInSet { get { return m_LoopIn; } }
        public bool IsLoopOutSet { get { return m_LoopOut; } }

        public void LoopIn(bool keepLoopOut) {
            m_LoopIn = true;
            m_LoopOut = m_LoopOut && keepLoopOut;
        }

        public void LoopOut() {
            m_LoopOut = m_LoopIn;
        }

        public void QueryPropertyRefresh(string name) {
            if (PropertyRefreshQueried != null) {
                PropertyRefreshQueried(name);
            }
        }
    }
}
