/*
 * Turns the glyph button into a slider knob that is dragged along a path of connected points, and
 * maps its place to a Value between Minimum and Maximum. The path is built on first use as a
 * horizontal line along the top edge of PathControl, from its left edge to its right edge minus
 * the knob width. Dragging snaps Location to the nearest path point and reads Value from that
 * point's distance along the path; setting Value goes the other way through MoveTo. PathPoint
 * holds a point with its cumulative distance from the start. SliderPath keeps the list of these
 * points, builds lines and arcs, interpolates by distance and finds nearest points.
 */
using System;

namespace Eldelix.Controls
{
    /// <remarks>
    /// Eldelix.Controls.GlyphSlider
    /// </remarks>
    public class GlyphSlider : GlyphButton
    {
        private double m_Minimum = 0;
        private double m_Maximum = 1;
        private System.Windows.Forms.Control m_PathControl = null;
        private SliderPath m_Path = null;
        /// <summary>
        /// True from mouse down to mouse up; only then does mouse movement drag the knob.
        /// </summary>
        private bool m_Moving;
        /// <summary>
        /// The spot inside the knob where it was grabbed, so that dragging keeps that spot under
        /// the cursor.
        /// </summary>
        private int m_OffsetX, m_OffsetY;
        private double m_Value;
        private System.ComponentModel.IContainer components = null;

        [System.ComponentModel.Browsable(true)]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Built lazily and dropped when PathControl is replaced, with Width read at build time.
        /// E.g. PathControl at Left 10, Top 40, Right 210 with a 20-wide knob gives a line from
        /// (10,40) to (190,40), length 180. Null while no PathControl is set.
        /// </summary>
        private SliderPath Path { get { if ((m_Path == null) && (m_PathControl != null))
                                        { m_Path = new SliderPath(); m_Path.Line(m_PathControl.Left, m_PathControl.Top, m_PathControl.Right - Width, m_PathControl.Top); }
                                      return m_Path; } }

        /// <remarks>The slider moves along this way</remarks>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public System.Windows.Forms.Control PathControl { get { return m_PathControl; } set { m_PathControl = value; m_Path = null; } }

        /// <remarks>Minimum value (value corresponding to the leftmost path position)</remarks>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public double Minimum { get { return m_Minimum; } set { if (value != m_Minimum) { m_Minimum = value; UpdateBounds(); } } }

        /// <remarks>Maximum value (value corresponding to the rightmost path position)</remarks>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public double Maximum { get { return m_Maximum; } set { if (value != m_Maximum) { m_Maximum = value; UpdateBounds(); } } }

        /// <remarks>Current value</remarks>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Behavior")]
        public double Value { get { return m_Value; } set { if (value != m_Value)
                                                            { MoveTo(value);
                                                              // The value passed in is kept, not the one the
                                                              // location snaps to.
                                                              m_Value = value; OnValueChanged(EventArgs.Empty); } } }

        /// <summary>
        /// Maps value to a fraction of the range and that to a distance along the path, e.g. range
        /// 0..10, value 2.5 and the path above give 0.25, distance 45 and Location (55,40). Values
        /// outside the range land on the path's end points.
        /// </summary>
        private void MoveTo(double value) { if (Path != null)
                                                                { double pathValue = (value - m_Minimum) / (m_Maximum - m_Minimum);
                                                                  PathPoint point = Path.GetPoint(pathValue * Path.Length);
                                                                  this.Location = new System.Drawing.Point(point.X, point.Y);
                                                                  Repaint(); } }

        public GlyphSlider() { InitializeComponent(); }

        /// <summary>
        /// The path control is repainted too, so the track under the knob's old place is redrawn.
        /// </summary>
        private void Repaint() { if (m_PathControl != null) m_PathControl.Refresh(); Refresh(); }

        /// <summary>
        /// Records the grab offset and captures the mouse before the base call presses the button
        /// and raises Click.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        { m_OffsetX = e.X; m_OffsetY = e.Y; Capture = true; m_Moving = true; base.OnMouseDown(e); }
        /// <summary>
        /// The base release runs before capture and dragging are cleared.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        { base.OnMouseUp(e); Capture = false; m_Moving = false; }
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        { base.OnMouseMove(e); 
          // e.X is relative to the knob, so x keeps the grab point under the cursor: a knob at
          // Left 50, grabbed at e.X 8 and moved to e.X 20, gives x = 62 before snapping. Without a
          // path the knob moves freely and Value is not touched.
          if (m_Moving)
          { int x = Left + e.X - m_OffsetX, y = Top + e.Y - m_OffsetY;
            // UpdateValue runs after Location changes, so the value reported here comes from the
            // new position.
            if (Path != null) { PathPoint point = Path.GetNearestPoint(x, y); x = point.X; y = point.Y; }
            this.Location = new System.Drawing.Point(x, y);
            if (Path != null) UpdateValue();
            Repaint(); } }

        protected virtual void OnValueChanged(EventArgs e) { if (ValueChanged != null) ValueChanged(this, e); }

        /// <summary>
        /// A value inside the new bounds is kept and the slider moves to it; one outside them is
        /// read from the slider's place.
        /// </summary>
        private void UpdateBounds() { if (m_Value >= m_Minimum && m_Value <= m_Maximum) MoveTo(m_Value); else UpdateValue(); }
        /// <summary>
        /// ValueChanged fires only when the derived value differs from the stored one.
        /// </summary>
        private void UpdateValue() { double newVal = GetValue(); if (newVal != m_Value) { m_Value = newVal; OnValueChanged(EventArgs.Empty); } }
        /// <summary>
        /// The nearest path point's distance divided by the path length gives the fraction, e.g.
        /// Left 100 on the path above gives 90 / 180 = 0.5, so 5 in range 0..10. Without a path the
        /// result is Minimum.
        /// </summary>
        private double GetValue() { double pos = (Path != null) ? Path.GetNearestPoint(Left, Top).Value / Path.Length : 0; return m_Minimum + pos * (m_Maximum - m_Minimum); } 

        protected override void Dispose(bool disposing)
        { if (disposing && (components != null))
          { components.Dispose(); }
          base.Dispose(disposing); }

        private void InitializeComponent() { components = new System.ComponentModel.Container(); }
    }

    /// <summary>
    /// Value is the distance along the path from its first point to this point.
    /// </summary>
    internal struct PathPoint
    {
        private int m_X, m_Y;
        private double m_Value;

        public int X { get { return m_X; } set { m_X = value; } }
        public int Y { get { return m_Y; } set { m_Y = value; } }
        public double Value { get { return m_Value; } set { m_Value = value; } }

        public PathPoint(int x, int y, double value)
        {
            m_X = x;
            m_Y = y;
            m_Value = value;
        } 

        /// <summary>
        /// Straight-line distance between two points.
        /// </summary>
        public static double GetDistance(PathPoint p1, PathPoint p2)
        { int ax = p2.X - p1.X, ay = p2.Y - p1.Y;
          return Math.Sqrt(ax * ax + ay * ay); }

        /// <summary>
        /// Projects (x, y) onto segment p1-p2 by dot product: a point before p1 gives p1, one past
        /// p2 gives p2, and anything else gives the point at fraction k, with coordinates truncated
        /// and Value interpolated. E.g. p1 (0,0) value 0, p2 (10,0) value 10 and (4,7) give dot 40,
        /// a2 100, k 0.4 and the result (4,0) with value 4. A zero-length segment gives dot 0 and
        /// returns p1, so a2 is never a divisor there.
        /// </summary>
        public static PathPoint GetNearestSegmentPoint(PathPoint p1, PathPoint p2, int x, int y)
        { int ax1 = p2.X - p1.X, ay1 = p2.Y - p1.Y,
              ax2 = x - p1.X, ay2 = y - p1.Y;
          double dot = ax2 * ax1 + ay2 * ay1;
          PathPoint result;
          if (dot <= 0)
              result = p1;
          else
          { double a2 = ax1 * ax1 + ay1 * ay1;
            if (a2 <= dot)
                result = p2;
            else
            { double k = dot / a2;
              result = new PathPoint((int)(p1.X + k * ax1), (int)(p1.Y + k * ay1), p1.Value + k * GetDistance(p1, p2)); } }
          return result; }
    }

    internal class SliderPath
    {
        private System.Collections.Generic.List<PathPoint> m_Points = new System.Collections.Generic.List<PathPoint>();

        public SliderPath()
        {
        }

        /// <summary>
        /// The last point's cumulative distance; 0 for an empty path.
        /// </summary>
        public double Length { get { return (m_Points.Count > 0) ? m_Points[m_Points.Count - 1].Value : 0; } }

        public void Clear() { m_Points.Clear(); }

        public void Add(int x, int y)
        { PathPoint point = new PathPoint(x, y, 0);
          if (m_Points.Count > 0)
          { PathPoint last = m_Points[m_Points.Count - 1];
            // Each new point stores the previous total plus its distance from the last point, e.g.
            // (0,0) then (3,4) gives the values 0 and 5.
            point.Value = last.Value + PathPoint.GetDistance(last, point); }
          m_Points.Add(point); }

        /// <summary>
        /// Replaces any existing points with a single segment.
        /// </summary>
        public void Line(int x1, int y1, int x2, int y2)
        { Clear(); Add(x1, y1); Add(x2, y2); }

        /// <summary>
        /// angleTo is raised by whole turns until it is not below angleFrom. Then segments + 1
        /// points are added with screen y flipped, so the angles run counterclockwise on screen;
        /// e.g. centre (100,100), r 50, 0 to 90 in 2 segments gives (150,100), (135,65) and
        /// (100,50).
        /// </summary>
        public void Circle(int cx, int cy, int r, int segments, int angleFrom, int angleTo)
        { while (angleTo < angleFrom) angleTo += 360;
          Clear();
          for (int i = 0; i <= segments; i++)
          { double angle = angleFrom + i * (angleTo - angleFrom) / segments;
            double angleRad = DegToRad(angle);
            int x = Round(cx + r * Math.Cos(angleRad));
            int y = Round(cy - r * Math.Sin(angleRad));
            Add(x, y); } }

        public PathPoint GetPoint(double value)
        { if (m_Points.Count == 0) throw new Exception("The path is empty");
          // Scanning from the end finds the highest point whose Value is at most value.
          int count = m_Points.Count, foundIndex = -1;
          for (int i = count - 1; (i >= 0) && (foundIndex < 0); i--)
              if (value >= m_Points[i].Value) foundIndex = i;
          // A value below the first point returns that point, and one at or past the last returns
          // the last point.
          if (foundIndex < 0)
              return m_Points[0];
          else if (foundIndex >= count - 1)
              return m_Points[count - 1];
          else
          { PathPoint p1 = m_Points[foundIndex], p2 = m_Points[foundIndex + 1];
            // Here p2.Value is greater than value while p1.Value is not, so the segment has
            // non-zero length and k lies in [0,1); the returned point carries the requested value.
            double k = (value - p1.Value) / PathPoint.GetDistance(p1, p2);
            int x = Round(p1.X + k * (p2.X - p1.X));
            int y = Round(p1.Y + k * (p2.Y - p1.Y));
            return new PathPoint(x, y, value); } }

        public PathPoint GetNearestPoint(int x, int y)
        { if (m_Points.Count == 0) throw new Exception("The path is empty");
          PathPoint currPoint = new PathPoint(x, y, 0), bestPoint = new PathPoint();
          double currDistance, bestDistance = 0;
          // Each segment's nearest point is compared; the first segment seeds the best, and ties
          // keep the earlier segment. With a single point the loop does not run, and the default
          // PathPoint at (0,0) with value 0 is returned.
          for (int i = 1; i < m_Points.Count; i++)
          { PathPoint nearest = PathPoint.GetNearestSegmentPoint(m_Points[i - 1], m_Points[i], x, y);
            currDistance = PathPoint.GetDistance(currPoint, nearest);
            if ((currDistance < bestDistance) || (i == 1))
            { bestDistance = currDistance;
              bestPoint = nearest; } }
          return bestPoint; }

        /// <summary>
        /// Adds 0.5 and truncates, so 2.5 becomes 3; for negatives the truncation goes toward zero,
        /// so -2.7 becomes -2.
        /// </summary>
        private static int Round(double x) { return (int)(x + 0.5); }

        private static double DegToRad(double deg) { return Math.PI * deg / 180; }
    }
}
