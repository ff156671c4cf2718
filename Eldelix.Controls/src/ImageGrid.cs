/*
 * Holds one image cut into NumGlyphs columns by rows of equal cells, and draws single cells by
 * column and row. Changing Image or NumGlyphs drops the cached ImageList and raises Changed, which
 * GlyphButton uses to resize. Draw rebuilds that list on demand and adds each cell twice, plain
 * and with its top-left pixel as the transparent color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eldelix.Controls
{
    /// <summary>Grid of images (glyphs) usable for multistate buttons and sliders</summary>
    public class ImageGrid : System.ComponentModel.Component
    { private System.Drawing.Image m_Image = null;
      /// <summary>
      /// Columns are kept in Width and rows in Height.
      /// </summary>
      private System.Drawing.Size m_NumGlyphs = new System.Drawing.Size(1, 1);
      /// <summary>
      /// Cache built by UpdateImageList and cleared whenever the image or grid shape changes.
      /// </summary>
      [NonSerialized] private ImageList m_ImageList = null;
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      { if ((disposing) && (components != null))
        { components.Dispose(); }
        base.Dispose(disposing); }

      private void InitializeComponent() { components = new System.ComponentModel.Container(); }

      [System.ComponentModel.Browsable(true)]
      public event EventHandler Changed;

      ///<summary>The actual grid image</summary>
      [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Content")]
      public System.Drawing.Image Image
      { get { return m_Image; }
        set { m_Image = value; m_ImageList = null; OnChanged(EventArgs.Empty); } }

      /// <summary>Number of glyph columns (width) and rows (height) on the grid image</summary>
      [System.ComponentModel.Browsable(true), System.ComponentModel.Category("Content")]
      public System.Drawing.Size NumGlyphs
      { get { return m_NumGlyphs; }
        // Both counts stay at least 1, e.g. (0,3) becomes (1,3); the cache is dropped so the next
        // Draw re-cuts the image.
        set { m_NumGlyphs.Width = Math.Max(1, value.Width); m_NumGlyphs.Height = Math.Max(1, value.Height); m_ImageList = null; OnChanged(EventArgs.Empty); } }

      /// <summary>Current glyph width in pixels</summary>
      [System.ComponentModel.Browsable(false)]
      public int GlyphWidth { get { return (m_Image != null) ? m_Image.Width / Math.Max(1, m_NumGlyphs.Width) : 0; } }

      /// <summary>Current glyph height in pixels</summary>
      [System.ComponentModel.Browsable(false)]
      public int GlyphHeight { get { return (m_Image != null) ? m_Image.Height / Math.Max(1, m_NumGlyphs.Height) : 0; } }

      public ImageGrid() { InitializeComponent(); }
      public ImageGrid(System.ComponentModel.IContainer container)
      { container.Add(this); InitializeComponent(); }

      protected void OnChanged(EventArgs e) { if (Changed != null) Changed(this, e); }

      /// <summary>Draws a grid element through the given Graphics object</summary>
      public void Draw(int column, int row, System.Drawing.Graphics g, int dstx, int dsty, bool transparent)
      { UpdateImageList(false);
        if (m_ImageList != null)
        { int index = (row * m_NumGlyphs.Width + column) * 2 + ((transparent) ? 1 : 0);
          // There are two entries per cell, so index = (row * columns + column) * 2, plus 1 when
          // transparent; e.g. 4 columns, row 1, column 2, transparent gives 13. An index outside
          // the list draws nothing.
          if ((index >= 0) && (index < m_ImageList.Images.Count))
              m_ImageList.Draw(g, dstx, dsty, index); } }

      /// <summary>Creates a new image list based on this grid image</summary>
      private void UpdateImageList(bool recreate)
      { if (m_Image != null)
        { if ((m_ImageList == null) || recreate)
            { int w = GlyphWidth, h = GlyphHeight;
              m_ImageList = new System.Windows.Forms.ImageList();
              // Every list entry has the size of one cell, taken from GlyphWidth and GlyphHeight.
              m_ImageList.ImageSize = new System.Drawing.Size(w, h);
              m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
              // Cells are added row by row, left to right, matching the order Draw's index
              // assumes.
              for (int y = 0; y < m_Image.Height; y += h)
                  for (int x = 0; x < m_Image.Width; x += w)
                  { System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(m_ImageList.ImageSize.Width, m_ImageList.ImageSize.Height);
                    System.Drawing.Rectangle src = new System.Drawing.Rectangle(x, y, bmp.Width, bmp.Height),
                                             dst = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);

                    // Copies one cell from the source image into its own bitmap at pixel scale.
                    using (Graphics graphics = System.Drawing.Graphics.FromImage(bmp))
                        graphics.DrawImage(m_Image, dst, src, System.Drawing.GraphicsUnit.Pixel);
                    m_ImageList.Images.Add(bmp);
                    // The second copy uses the cell's top-left pixel as its transparency mask
                    // color.
                    m_ImageList.Images.Add(bmp, bmp.GetPixel(0, 0)); } } }
        else
            m_ImageList = null; }
    }
}
