/*
 * Draws one cell of an ImageGrid as a button face, taking the column from GlyphColumn and the row
 * from the current button state through GlyphIndices. Mouse enter and leave switch State, which
 * looks up the row, stores it in CurrentGlyph and repaints. Mouse down, or Space or Return, goes
 * through Press, which shows the pressed row and raises Click at once. When Repeat is set, Press
 * also starts a timer that keeps raising Click until release. With AutoSize on, the size is forced
 * to the grid's glyph size whenever bounds are set or the grid raises Changed.
 */
using System;

namespace Eldelix.Controls
{
    /// <summary>
    /// The State setter maps each of these states to an image row through GlyphIndices.
    /// </summary>
    public enum GlyphState { Default, Hover, Pressed }

    /// <summary>Glyph button states (relative glyph offsets).</summary>
    public struct GlyphIndices
    {
        /// <summary>Glyph row of the "Default" bitmap</summary>
        public int Default;
        /// <summary>Glyph row of the "Hover" bitmap</summary>
        public int Hover;
        /// <summary>Glyph row of the "Pressed" bitmap</summary>
        public int Pressed;
        /// <remarks>no longer used</remarks>
        public int Focused;

        /// <summary>
        /// Lists all four rows including Focused, e.g. "0,1,2,1" for the indices the constructor
        /// sets.
        /// </summary>
        public override string ToString() { return string.Format("{0},{1},{2},{3}", Default, Hover, Pressed, Focused); }
    }

    /// <remarks>
    /// Eldelix.Controls.GlyphButton
    /// </remarks>
    public class GlyphButton : System.Windows.Forms.Control
    {
        /// <summary>
        /// Grid the faces come from; the ImageSource setter keeps this control subscribed to its
        /// Changed event, so the size follows the image.
        /// </summary>
        private ImageGrid m_ImageSource = null;
        private bool m_Transparent = false;
        /// <summary>
        /// Grid column passed to Draw; the row comes from m_CurrentGlyph.
        /// </summary>
        private int m_GlyphColumn = 0;
        /// <summary>
        /// Grid row painted while the control is enabled, written by the State setter.
        /// </summary>
        private int m_CurrentGlyph = 0;
        private bool m_AutoSize = false;
        private GlyphState m_State = GlyphState.Default;
        private bool m_Repeat;
        /// <summary>
        /// Delay in ms before the first repeated Click; later repeats use m_RepeatInterval, so with
        /// these defaults a held button clicks at 0, 1000, 1100, 1200 ms and so on.
        /// </summary>
        private int m_RepeatIntervalFirst = 1000;
        private int m_RepeatInterval = 100;
        private GlyphIndices m_Indices;
        /// <summary>
        /// Created in InitializeComponent inside components, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.Timer repeatTimer;
        private System.ComponentModel.IContainer components = null;

        /// <summary>Triggered if the column changes</summary>
        public event EventHandler GlyphColumnChanged;

        /// <summary>When true, the control is resized to the glyph size</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior"), System.ComponentModel.DefaultValue(false)]
        public override bool AutoSize { get { return m_AutoSize; } set { m_AutoSize = value; UpdateSize(); } }

        /// <summary>Selectable</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public bool Selectable { get { return CanSelect; } set { SetStyle(System.Windows.Forms.ControlStyles.Selectable, value); } }

        /// <summary>Repeat, if mouse is pressed</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public bool Repeat { get { return m_Repeat; } set { m_Repeat = value; } }

        /// <summary>Repeat interval (ms)</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public int RepeatInterval { get { return m_RepeatInterval; } set { m_RepeatInterval = value; } }

        /// <summary>Repeat, interval, first time (ms)</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public int RepeatIntervalFirst { get { return m_RepeatIntervalFirst; } set { m_RepeatIntervalFirst = value; } }

        /// <summary>The source of the images</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Appearance")]
        public ImageGrid ImageSource
        { get { return m_ImageSource; }
          // The old grid is unsubscribed before the swap, otherwise its later changes would still
          // resize this control; UpdateSize then fits the new glyph size and repaints.
          set { if (m_ImageSource != null) m_ImageSource.Changed -= new EventHandler(SourceChanged);
                m_ImageSource = value;
                if (m_ImageSource != null) m_ImageSource.Changed += new EventHandler(SourceChanged);
                UpdateSize(); } }

        /// <summary>Transparent/opaque background</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Appearance")]
        public bool Transparent
        { get { return m_Transparent; }
          set { m_Transparent = value; 
                // BackColor only becomes Transparent when a source is set, and turning the flag
                // off leaves BackColor as it is. The flag also picks the masked copy of each cell
                // in ImageGrid.Draw.
                if (m_Transparent && (m_ImageSource != null)) BackColor = System.Drawing.Color.Transparent;
                Refresh(); } }

        /// <summary>The current column of the images</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Appearance")]
        public int GlyphColumn
        { get { return m_GlyphColumn; }
          // GlyphColumnChanged fires only on a real change, but the control repaints in either
          // case.
          set { if (value != m_GlyphColumn)
                  { m_GlyphColumn = value; if (GlyphColumnChanged != null) GlyphColumnChanged(this, EventArgs.Empty); }
                Refresh(); } }

        /// <summary>The current row (images)</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Appearance")]
        public GlyphIndices Indices { get { return m_Indices; } set { m_Indices = value; Refresh(); } }

        /// <summary>Current glyph</summary>
        protected int CurrentGlyph
        { get { return m_CurrentGlyph; } 
          // Every assignment repaints, even when the row is unchanged.
          set { m_CurrentGlyph = value; Refresh(); } }

        /// <summary>Current button state</summary>
        protected GlyphState State
        { get { return m_State; }
          // Hover and Pressed fall back to the Default row when their index is negative, e.g.
          // Pressed = -1 shows the Default row while held. CurrentGlyph is set, and repaints,
          // before m_State is stored. Assigning Indices does not re-run this setter, so the shown
          // row keeps its old value until the next state change.
          set { switch (value)
                {
                  case GlyphState.Default:
                      CurrentGlyph = m_Indices.Default;
                      break;
                  case GlyphState.Hover:
                      CurrentGlyph = (m_Indices.Hover >= 0) ? m_Indices.Hover : m_Indices.Default;
                      break;
                  case GlyphState.Pressed:
                      CurrentGlyph = (m_Indices.Pressed >= 0) ? m_Indices.Pressed : m_Indices.Default;
                      break;
                } m_State = value; } }

        public GlyphButton()
        {
            InitializeComponent();
            // Needed so that Transparent can set BackColor to Color.Transparent without an
            // exception.
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.UseTextForAccessibility, true);
            // With StandardClick off the base class raises no Click of its own; Click comes from
            // Press on mouse or key down, from the repeat timer and from mnemonics.
            SetStyle(System.Windows.Forms.ControlStyles.StandardClick, false);
            // Not focusable by default; the Selectable property turns this on.
            SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
            // Default rows are 0 for normal, 1 for hover and 2 for pressed, so the grid needs at
            // least three rows.
            m_Indices.Default = 0;
            m_Indices.Focused = 1;
            m_Indices.Hover = 1;
            m_Indices.Pressed = 2;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            if (m_ImageSource != null)
            {
                // A disabled button always shows the Default row, whatever its state.
                int glyph = Enabled ? m_CurrentGlyph : m_Indices.Default;
                m_ImageSource.Draw(m_GlyphColumn, glyph, pe.Graphics, 0, 0, m_Transparent); 
                // The focus rectangle covers the whole client area and is drawn over the glyph.
                if (Focused) System.Windows.Forms.ControlPaint.DrawFocusRectangle(pe.Graphics, ClientRectangle, ForeColor, BackColor);
            }
            base.OnPaint(pe);
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Only Space and Return press the button.
            if ((e.KeyCode == System.Windows.Forms.Keys.Space) || (e.KeyCode == System.Windows.Forms.Keys.Return))
                Press(true);
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            // Any key release ends the press, not only Space or Return.
            Press(false);
            base.OnKeyUp(e);
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // A mnemonic in Text raises Click directly without showing the pressed row; it returns
            // true only when it was handled.
            bool mnemonic = CanFocus && IsMnemonic(charCode, Text);
            if (mnemonic) OnClick(EventArgs.Empty);
            return mnemonic;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, System.Windows.Forms.BoundsSpecified specified)
        {
            // Every bounds change goes through the ref overload, so with AutoSize on, neither the
            // designer nor layout can give the control any size but the glyph size.
            UpdateSize(ref width, ref height);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Repaint to draw or erase the focus rectangle.
            Refresh();
            base.OnGotFocus(e); 
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Refresh();
            base.OnLostFocus(e); 
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            State = GlyphState.Hover;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            State = GlyphState.Default;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            Press(true);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            Press(false);
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Click focuses the control only when it is selectable, which the constructor turns
            // off.
            if ((CanSelect) && (CanFocus)) Focus();
            base.OnClick(e);
        }

        private void SourceChanged(object sender, EventArgs e)
        {
            UpdateSize();
        }

        private void Press(bool pressed)
        {
            if (pressed)
            {
                // Order on press: show the pressed row, arm the timer with the longer first
                // interval (running only if Repeat is set), then raise the first Click.
                State = GlyphState.Pressed;
                repeatTimer.Interval = m_RepeatIntervalFirst;
                repeatTimer.Enabled = m_Repeat;
                OnClick(EventArgs.Empty);
            }
            else
            {
                repeatTimer.Enabled = false;
                // On release the hover row returns while the mouse is captured; otherwise the
                // default row returns.
                State = (Capture) ? GlyphState.Hover : GlyphState.Default;
            }
        }

        /// <summary>
        /// Assigning Width and Height goes back through SetBoundsCore, which calls the ref overload
        /// again and then finds nothing to change. Returns whether the size changed, and repaints
        /// either way.
        /// </summary>
        private bool UpdateSize()
        {
            int width = Width;
            int height = Height;
            bool update = UpdateSize(ref width, ref height);
            if (update)
            {
                Width = width;
                Height = height;
            }
            Refresh();
            return update;
        }

        private bool UpdateSize(ref int width, ref int height)
        {
            bool update = false;
            // Acts only with AutoSize on, a source set and a non-zero glyph width; e.g. a 64x96
            // image with NumGlyphs 2x3 gives 32x32 glyphs, so a 50x20 control is set to 32x32 and
            // true is returned.
            if (AutoSize && (m_ImageSource != null) && (m_ImageSource.GlyphWidth > 0))
            {
                update = (width != m_ImageSource.GlyphWidth) || (height != m_ImageSource.GlyphHeight);
                if (update)
                {
                    width = m_ImageSource.GlyphWidth;
                    height = m_ImageSource.GlyphHeight;
                }
            }
            return update;
        } 

        private void repeatTimer_Tick(object sender, EventArgs e)
        {
            // The first tick comes after RepeatIntervalFirst; from then on the ticks use the
            // shorter RepeatInterval.
            repeatTimer.Interval = m_RepeatInterval;
            OnClick(new System.EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the repeat timer registered in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            repeatTimer = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            repeatTimer.Tick += new EventHandler(repeatTimer_Tick);
            ResumeLayout(false);
        }
    }
}
