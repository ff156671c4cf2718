/*
 * Holds a tempo value and a key (pitch) value, both in cents, and mirrors them onto an IEldelixDMO
 * object so that WinForms controls can bind to them. Setting EldelixObject pulls the object's
 * rates into the properties through LoadObjectParameters. Each setter clips the value to its
 * bounds, writes the matching rate back to the object and raises its own change event, which lets
 * bound controls refresh. When Linked is true, the tempo and key setters drive each other so that
 * both hold the same cents value. The Format and Parse handlers turn cents into percent or BPM
 * text and back, and IsRegistered checks a key stored in the current user's registry.
 */
namespace Eldelix.UI {
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    internal class EldelixCore : Component, IBindableComponent {
        /// <summary>
        /// Assigning a different object releases the old one if it is a COM object, then reloads
        /// every parameter from the new one. Assigning the same object again only reloads when the
        /// object reports itself dirty.
        /// </summary>
        internal IEldelixDMO EldelixObject {
            get { return m_Eldelix; }
            set {
                if (value != m_Eldelix) {
                    if (m_Eldelix != null) {
                        if (Marshal.IsComObject(m_Eldelix)) {
                            Marshal.ReleaseComObject(m_Eldelix);
                        }
                    }
                    m_Eldelix = value;
                    // Loads the parameters before IsPlayerWindow is set, so listeners of
                    // IsPlayerWindowChanged already see the new object's tempo and key values.
                    this.LoadObjectParameters();
                    IsPlayerWindow = (m_Eldelix is IEldelixWndPlugin);
                } else {
                    this.CheckDirty();
                }
            }
        }

        internal void CheckDirty() {
            if (m_Eldelix != null && m_Eldelix.IsDirty(true)) {
                this.LoadObjectParameters();
            }
        }

        /// <summary>
        /// Pushes the object's rates through the Tempo and Key setters. Those setters write the
        /// clipped rates straight back to the object, so a loaded value outside the bounds also
        /// changes the object.
        /// </summary>
        internal void LoadObjectParameters() {
            if (m_Eldelix != null) {
                var tempo = RateToCents(m_Eldelix.Tempo);
                var pitch = RateToCents(m_Eldelix.Pitch);
                // Different rates mean tempo and key cannot stay linked. With equal rates, linking
                // is only forced when the pitch lies outside the current key bounds. Linking
                // widens the key bounds to the tempo bounds, so the pitch can then be kept.
                if (m_Eldelix.Tempo != m_Eldelix.Pitch) {
                    Linked = false;
                }
                else {
                    if (pitch > KeyUpper || pitch < KeyLower) {
                        Linked = true;
                    }
                }
                // Tempo is set first. If linked, it already sets Key to the same value, and the
                // following Key assignment is then a no-op.
                Tempo = tempo;
                Key = pitch;
                IsMixTransientsSupported = m_Eldelix.IsMixTransientsSuported;
                MixTransients = m_Eldelix.MixTransients;
            }
        }

        /// <summary>
        /// Created on first read, so a binding always finds a context even if none was assigned.
        /// </summary>
        public BindingContext BindingContext {
            get {
                if (m_BindingContext == null) {
                    m_BindingContext = new BindingContext();
                }
                return m_BindingContext;
            }
            set {
                this.m_BindingContext = value;
            }
        }

        /// <summary>
        /// Created on first read with this component as the owner of the bindings.
        /// </summary>
        public ControlBindingsCollection DataBindings {
            get {
                if (m_DataBindings == null) {
                    m_DataBindings = new ControlBindingsCollection(this);
                }
                return m_DataBindings;
            }
        }

        public event EventHandler TempoBaseChanged;
        public double TempoBase {
            // In Percent mode the base is always 100, whatever was stored; m_TempoBase only
            // matters in the BPM modes.
            get { return TempoMode == TempoMode.Percent ? 100d : m_TempoBase; }
            set {
                if (value != m_TempoBase) {
                    m_TempoBase = value;
                    // Tempo, lower, upper and center are raised too, because their displayed values
                    // are scaled by the base even though the cents values are unchanged.
                    this.OnTempoBaseChanged(EventArgs.Empty);
                    this.OnTempoChanged(EventArgs.Empty);
                    this.OnTempoLowerChanged(EventArgs.Empty);
                    this.OnTempoUpperChanged(EventArgs.Empty);
                    this.OnTempoCenterChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnTempoBaseChanged(EventArgs e) {
            if (TempoBaseChanged != null) {
                TempoBaseChanged(this, e);
            }
        }

        public event EventHandler TempoLowerChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        // ReSharper disable ConvertToAutoProperty
        [Browsable(false)]
        public double TempoLower {
            get { return m_TempoLower; }
        }
        protected virtual void OnTempoLowerChanged(EventArgs e) {
            if (TempoLowerChanged != null) {
                TempoLowerChanged(this, e);
            }
        }

        public event EventHandler TempoUpperChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double TempoUpper {
            get { return m_TempoUpper; }
        }
        protected virtual void OnTempoUpperChanged(EventArgs e) {
            if (TempoUpperChanged != null) {
                TempoUpperChanged(this, e);
            }
        }

        public event EventHandler TempoCenterChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double TempoCenter {
            get { return m_TempoCenter; }
            set {
                if (value != m_TempoCenter) {
                    m_TempoCenter = value;
                    this.OnTempoCenterChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnTempoCenterChanged(EventArgs e) {
            if (TempoCenterChanged != null) {
                TempoCenterChanged(this, e);
            }
        }

        private void SetTempoBoundaries(double lower, double upper) {
            m_TempoLower = lower;
            m_TempoUpper = upper;
            this.OnTempoLowerChanged(EventArgs.Empty);
            this.OnTempoUpperChanged(EventArgs.Empty);
        }

        public event EventHandler TempoChanged;
        public double Tempo {
            get { return m_Tempo; }
            set {
                if (value != m_Tempo) {
                    // The inequality test runs on the unclipped value, but the clipped value is
                    // stored. For example, with bounds of ±2400 a value of 3000 stores 2400.
                    m_Tempo = Clip(value, TempoLower, TempoUpper);
                    if (m_Eldelix != null) {
                        m_Eldelix.Tempo = (float)CentsToRate(m_Tempo);
                    }
                    this.OnTempoChanged(EventArgs.Empty);
                    // When linked, this makes Key follow. Key's setter then assigns Tempo back,
                    // but Tempo already holds that value, so the second assignment stops at the
                    // inequality test and the recursion ends.
                    if (Linked) {
                        Key = Tempo;
                    }
                }
            }
        }
        protected virtual void OnTempoChanged(EventArgs e) {
            if (TempoChanged != null) {
                TempoChanged(this, e);
            }
        }

        public event EventHandler KeyLowerChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double KeyLower {
            get { return m_KeyLower; }
        }
        protected virtual void OnKeyLowerChanged(EventArgs e) {
            if (KeyLowerChanged != null) {
                KeyLowerChanged(this, e);
            }
        }

        public event EventHandler KeyUpperChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double KeyUpper {
            get { return m_KeyUpper; }
        }
        protected virtual void OnKeyUpperChanged(EventArgs e) {
            if (KeyUpperChanged != null) {
                KeyUpperChanged(this, e);
            }
        }

        public event EventHandler KeyCenterChanged;
        // ReSharper restore ConvertToAutoProperty
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double KeyCenter {
            get { return m_KeyCenter; }
            set {
                if (value != m_KeyCenter) {
                    m_KeyCenter = value;
                    this.OnKeyCenterChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnKeyCenterChanged(EventArgs e) {
            if (KeyCenterChanged != null) {
                KeyCenterChanged(this, e);
            }
        }

        private void SetKeyBoundaries(double lower, double upper) {
            m_KeyLower = lower;
            m_KeyUpper = upper;
            this.OnKeyLowerChanged(EventArgs.Empty);
            this.OnKeyUpperChanged(EventArgs.Empty);
        }

        public event EventHandler KeyChanged;
        public double Key {
            get { return m_Key; }
            set {
                if (value != m_Key) {
                    // Clipped to the key bounds, which are ±KeyRange when unlinked and the tempo
                    // bounds when linked.
                    m_Key = Clip(value, KeyLower, KeyUpper);
                    if (m_Eldelix != null) {
                        m_Eldelix.Pitch = (float)CentsToRate(m_Key);
                    }
                    this.OnKeyChanged(EventArgs.Empty);
                    // Mirror of the Tempo setter: a linked key change pulls Tempo along, and the
                    // echo back into Key is a no-op.
                    if (Linked) {
                        Tempo = Key;
                    }
                }
            }
        }
        protected virtual void OnKeyChanged(EventArgs e) {
            if (KeyChanged != null) {
                KeyChanged(this, e);
            }
        }

        public event EventHandler IsMixTransientsSupportedChanged;
        public bool IsMixTransientsSupported {
            get { return m_IsMixTransientsSupported; }
            set {
                if (value != m_IsMixTransientsSupported) {
                    m_IsMixTransientsSupported = value;
                    this.OnIsMixTransientsSupportedChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnIsMixTransientsSupportedChanged(EventArgs e) {
            if (IsMixTransientsSupportedChanged != null) {
                IsMixTransientsSupportedChanged(this, e);
            }
        }

        public event EventHandler MixTransientsChanged;
        public bool MixTransients {
            get { return m_MixTransients; }
            set {
                if (value != m_MixTransients) {
                    m_MixTransients = value;
                    if (m_Eldelix != null) {
                        m_Eldelix.MixTransients = m_MixTransients;
                    }
                    this.OnMixTransientsChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnMixTransientsChanged(EventArgs e) {
            if (MixTransientsChanged != null) {
                MixTransientsChanged(this, e);
            }
        }

        public event EventHandler LinkedChanged;
        public bool Linked {
            get { return m_Linked; }
            set {
                if (value != m_Linked) {
                    // When linking, the key bounds are widened first, and the link state is set
                    // before Key = Tempo, so that the bindings that re-enter on the key's change read
                    // the new state; Key's setter then gives Tempo the value it already has.
                    if (value) {
                        SetKeyBoundaries(TempoLower, TempoUpper);
                    }
                    m_Linked = value;
                    if (value) {
                        Key = Tempo;
                    } else {
                        // Unlinking restores the independent key range and moves the key back to
                        // KeyCenter, dropping the value it had taken from the tempo.
                        SetKeyBoundaries(-KeyRange, KeyRange);
                        Key = KeyCenter;
                    }
                    this.OnLinkedChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnLinkedChanged(EventArgs e) {
            if (LinkedChanged != null) {
                LinkedChanged(this, e);
            }
        }

        public event EventHandler TempoOctavesChanged;
        public int TempoOctaves {
            get { return m_TempoOctaves; }
            set {
                if (value != m_TempoOctaves) {
                    // Unlinks first, changes the tempo bounds, then relinks if it was linked.
                    // Relinking copies the new tempo bounds to the key bounds and sets Key from
                    // Tempo.
                    var linked = Linked;
                    Linked = false;
                    m_TempoOctaves = value;
                    // The bounds are the cents of the rate given by this number. For example, 4
                    // gives log2(4)·1200 = 2400, so the tempo stays between a rate of 0.25 and 4.
                    var c = RateToCents(m_TempoOctaves);
                    SetTempoBoundaries(-c, c);
                    OnTempoOctavesChanged(EventArgs.Empty);
                    Linked = linked;
                }
            }
        }
        protected virtual void OnTempoOctavesChanged(EventArgs e) {
            if (TempoOctavesChanged != null) {
                TempoOctavesChanged(this, e);
            }
        }

        public event EventHandler TempoModeChanged;
        public TempoMode TempoMode {
            get { return m_TempoMode; }
            set {
                if (value != m_TempoMode) {
                    m_TempoMode = value;
                    // The mode picks the base the tempo values are shown with (100 in Percent
                    // mode), so they are raised as on a base change.
                    this.OnTempoBaseChanged(EventArgs.Empty);
                    this.OnTempoChanged(EventArgs.Empty);
                    this.OnTempoLowerChanged(EventArgs.Empty);
                    this.OnTempoUpperChanged(EventArgs.Empty);
                    this.OnTempoCenterChanged(EventArgs.Empty);
                    this.OnTempoModeChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnTempoModeChanged(EventArgs e) {
            if (TempoModeChanged != null) {
                TempoModeChanged(this, e);
            }
        }

        public event EventHandler IsPlayerWindowChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsPlayerWindow {
            get { return m_IsPlayerWindow; }
            set {
                if (value != m_IsPlayerWindow) {
                    m_IsPlayerWindow = value;
                    this.OnIsPlayerWindowChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnIsPlayerWindowChanged(EventArgs e) {
            if (IsPlayerWindowChanged != null) {
                IsPlayerWindowChanged(this, e);
            }
        }

        public event EventHandler CurrentUrlChanged;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CurrentUrl {
            get { return m_CurrentUrl; }
            set {
                if (value != m_CurrentUrl) {
                    m_CurrentUrl = value;
                    this.OnCurrentUrlChanged(EventArgs.Empty);
                }
            }
        }
        protected virtual void OnCurrentUrlChanged(EventArgs e) {
            if (CurrentUrlChanged != null) {
                CurrentUrlChanged(this, e);
            }
        }

        public string ProductVersion {
            // Empty when no object is attached.
            get { return m_Eldelix == null ? string.Empty : m_Eldelix.Version; }
        }

        public bool IsRegistered {
            get {
                const string eldelixUserKey = @"Software\Eldelix.com\Eldelix Pro";
                var isValid = false;
                // Returns false when the registry key is absent. The key handle is closed when the
                // using block ends.
                using (var subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(eldelixUserKey)) {
                    if (subKey != null) {
                        var login = Convert.ToString(subKey.GetValue("user")).Trim();
                        Convert.ToString(subKey.GetValue("company"));
                        // Dashes are dropped, so the key may be stored in grouped form. Only the
                        // 25 remaining characters count.
                        var key = Convert.ToString(subKey.GetValue("key")).Replace("-", string.Empty);
                        if (key.Length == 25) {
                            // First check: the digits of the key must add up to a multiple of 7.
                            if (key.ToCharArray().Sum(c => int.Parse(Convert.ToString(c)))%7 == 0) {
                                if (login.Length > 0) {
                                    long n = 0;
                                    // Builds a three-digit number from positions 19–21. Each digit
                                    // is shifted by the character code of the upper-cased login
                                    // letter at the same position, wrapping around the login, and
                                    // is reduced to 0–9.
                                    for (var i = 19; i <= 21; i++) {
                                        var digit = key[i] - '0';
                                        digit -= char.ToUpper(login[i%login.Length]);
                                        while (digit < 0) {
                                            digit += 10;
                                        }
                                        digit %= 10;
                                        n = n*10 + digit;
                                    }
                                    // Subtracts the digits at positions 0–18, each shifted the
                                    // same way. The loop stops before the last character, so no
                                    // position above 23 is reached.
                                    for (var i = 0; i < key.Length - 1; i++) {
                                        if (i < 19 || i > 23) {
                                            var digit = key[i] - '0';
                                            digit -= char.ToUpper(login[i%login.Length]);
                                            while (digit < 0) {
                                                digit += 10;
                                            }
                                            digit %= 10;
                                            n -= digit;
                                        }
                                    }
                                    // The key is accepted only if those subtractions bring the
                                    // three-digit number to exactly zero.
                                    isValid = n == 0;
                                }
                            }
                        }
                    }
                }
                return isValid;
            }
        }

        public double CentsToRate(double value) {
            // Converts cents to a playback rate: 1200 gives 2, -1200 gives 0.5 and 0 gives 1.
            return Math.Pow(2, value/CentsPerOctave);
        }

        public double RateToCents(double value) {
            // Inverse of CentsToRate: a rate of 2 gives 1200 cents, and a rate of 1 gives 0.
            return (Math.Log(value)/Math.Log(2))*CentsPerOctave;
        }

        /// <summary>
        /// Has the ConvertEventHandler signature, so it can be attached to a Binding's Format
        /// event. It turns cents into a rate scaled by TempoBase: 1200 cents in Percent mode shows
        /// as "200", and -1200 as "50".
        /// </summary>
        public void TempoToString(object sender, ConvertEventArgs e) {
            var tempo = CentsToRate((double)e.Value)*TempoBase;
            // The "#" placeholders print no leading zero and at most two decimals, so a value
            // below one such as 0.5 prints as ".5".
            e.Value = tempo.ToString("###.##");
        }

        public void TempoToStringWithUnit(object sender, ConvertEventArgs e) {
            this.TempoToString(sender, e);
            var modeDesc = TempoModeToString(TempoMode);
            // Percent is written directly after the number ("200%"), while the BPM unit is spaced
            // ("120 BPM").
            if (modeDesc != "%") {
                modeDesc = " " + modeDesc;
            }
            e.Value = e.Value + modeDesc;
        }

        public void KeyToString(object sender, ConvertEventArgs e) {
            var key = (double)e.Value;
            // Zero needs its own case because "###" prints nothing for zero. Positive values get
            // an explicit plus sign, and negative ones get the minus sign from the number itself.
            // Fractions are rounded to whole cents.
            if (key != 0) {
                e.Value = key.ToString(key > 0 ? "+###" : "###");
            } else {
                e.Value = "0";
            }
        }

        /// <summary>
        /// Parse handler for key text. Text that does not parse as a double becomes an empty string
        /// instead of a number.
        /// </summary>
        public void ParseKey(object sender, ConvertEventArgs e) {
            double temp;
            if (double.TryParse(e.Value.ToString(), out temp)) {
                e.Value = temp;
            } else {
                e.Value = "";
            }
        }

        public void ParseTempo(object sender, ConvertEventArgs e) {
            double temp;
            if (double.TryParse(e.Value.ToString(), out temp)) {
                // Reverses TempoToString: text divided by the base gives a rate, which is turned
                // into cents. For example, "200" in Percent mode gives 2, which gives 1200.
                e.Value = RateToCents(temp/TempoBase);
            } else {
                e.Value = "";
            }
        }

        /// <summary>
        /// Only Percent, ID3 and Custom have a unit. Any other value throws.
        /// </summary>
        public string TempoModeToString(TempoMode mode) {
            switch (mode) {
                case TempoMode.Percent:
                    return "%";
                case TempoMode.ID3:
                case TempoMode.Custom:
                    return "BPM";
                default:
                    throw new ArgumentException("mode not implemented");
            }
        }

        public void TempoModeToString(object sender, ConvertEventArgs e) {
            e.Value = this.TempoModeToString((TempoMode)e.Value);
        }

        public void ChangeTempo(int delta) {
            Tempo += delta;
        }

        public void ChangeKey(int delta) {
            this.ChangeKey(delta, false);
        }

        /// <summary>
        /// With align set, the key moves one cent at a time in the direction of delta until it
        /// reaches the next multiple of delta. From 130.4 with delta 100, the cast gives 130 and
        /// the loop stops at 200; with -100 it stops at 100. A key already on a multiple moves a
        /// full step.
        /// </summary>
        public void ChangeKey(int delta, bool align) {
            if (align) {
                var k = (int)Key;
                var incremenent = delta < 0 ? -1 : 1;
                do {
                    k += incremenent;
                } while (k % delta != 0);
                Key = k;
            } else {
                Key += delta;
            }
        }

        /// <summary>
        /// Returns min when x is below min, max when x is above max, and x otherwise. For example,
        /// Clip(3000, -2400, 2400) gives 2400.
        /// </summary>
        private T Clip<T>(T x, T min, T max) where T : IComparable<T> {
            return x.CompareTo(min) >= 0 ? x.CompareTo(max) <= 0 ? x : max : min;
        }

        /// <summary>
        /// Cents use the usual scale, so 1200 cents is a doubling of the rate.
        /// </summary>
        private const double CentsPerOctave = 1200;
        /// <summary>
        /// Key bounds while unlinked are ±600 cents, half an octave either way.
        /// </summary>
        private static readonly double KeyRange = 600;

        private IEldelixDMO m_Eldelix;
        private double m_Key;
        private bool m_Linked;
        private bool m_MixTransients;
        private bool m_IsMixTransientsSupported;
        private double m_Tempo;
        /// <summary>
        /// Default base used only outside Percent mode.
        /// </summary>
        private double m_TempoBase = 100d;
        private double m_TempoCenter;
        /// <summary>
        /// Placeholder bounds until the constructor's TempoOctaves assignment replaces them.
        /// </summary>
        private double m_TempoLower = -1;
        private int m_TempoOctaves;
        private TempoMode m_TempoMode;
        private double m_TempoUpper = 1;
        private bool m_IsPlayerWindow;
        private string m_CurrentUrl;
        private double m_KeyLower = -1;
        private double m_KeyUpper = 1;
        private double m_KeyCenter;
        private ControlBindingsCollection m_DataBindings;
        private BindingContext m_BindingContext;

        /// <summary>
        /// Order matters: the mode sets the base, TempoOctaves = 4 sets the tempo bounds to ±2400,
        /// and the key bounds are set last to ±KeyRange.
        /// </summary>
        public EldelixCore() {
            this.TempoMode = TempoMode.Percent;
            TempoOctaves = 4;
            SetKeyBoundaries(-KeyRange, KeyRange);
        }
    }
}
