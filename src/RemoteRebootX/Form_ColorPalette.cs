/*
 * Shows a small fixed-size palette window for picking the row selection color of the owning
 * Form_Main. OnPaint draws three rows of six 30x30 swatches by hand, and the click handler
 * hit-tests the cursor against the same coordinates. The top row holds six fixed presets. The two
 * lower rows hold twelve custom slots kept in most-recently-used order, where White marks an empty
 * slot. Choosing a swatch, or a color from the dialog opened by the picture box, calls
 * setDataGridViewSelectionBackColor on the owner and closes the window. The constructor loads the
 * custom slots from the current user's registry, and custom picks write them back as a string of
 * space-separated ARGB integers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RemoteRebootX
{
    public partial class Form_ColorPalette : Form
    {
        /// <summary>
        /// Owner whose selection color is read and set; the constructor assigns it, and every pick
        /// goes through it, so it must not be null.
        /// </summary>
        Form_Main parentForm;
        /// <summary>
        /// Six fixed presets painted in the top row at x = 10, 50, ... 210; this class only reads
        /// them and never stores them.
        /// </summary>
        Color c1 = Color.FromArgb(255, 230, 250);
        Color c2 = Color.FromArgb(255, 235, 160);
        Color c3 = Color.FromArgb(255, 252, 169);
        Color c4 = Color.FromArgb(224, 255, 224);
        Color c5 = Color.FromArgb(223, 237, 255);
        Color c6 = Color.FromArgb(230, 230, 255);

        /// <summary>
        /// Custom slots 1 to 11 default to White, which the click handler treats as empty; custom1
        /// is the most recently used color and higher numbers are older.
        /// </summary>
        Color custom1 = Color.White;
        Color custom2 = Color.White;
        Color custom3 = Color.White;
        Color custom4 = Color.White;
        Color custom5 = Color.White;
        Color custom6 = Color.White;
        Color custom7 = Color.White;
        Color custom8 = Color.White;
        Color custom9 = Color.White;
        Color custom10 = Color.White;
        Color custom11 = Color.White;

        /// <summary>
        /// Slot 12 starts as a fixed color rather than White, so its swatch is clickable from the
        /// start. No reorder moves a value into it, and loading reads only the first eleven stored
        /// entries, so it always starts from this initializer.
        /// </summary>
        Color custom12 = Color.FromArgb(247, 237, 49);
        
        /// <summary>
        /// Fields are loaded from the registry after the designer setup and before the window is
        /// first shown, so the first paint already shows the stored custom colors.
        /// </summary>
        public Form_ColorPalette(Form_Main frm)
        {
            InitializeComponent();
            parentForm = frm;

            loadCustomColorsFromRegistry();

        }

        /// <summary>
        /// Paints the swatch grid over the designer's background. All outlines come first and all
        /// fills last, so each fill covers the parts of the outlines that fall inside its box.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            
            // A 2-pixel pen straddles each edge, so about one pixel of each outline lies outside
            // the 30x30 fill area and stays visible.
            Pen p = new Pen(Color.Black, 2.0f);
            
            // Swatch boxes sit on a 40-pixel pitch: columns start at x = 10, 50, 90, 130, 170 and
            // 210, and rows start at y = 10, 50 and 90. The click handler's ranges use these same
            // numbers, so a change here must be made there too.
            Rectangle colorBox11 = new Rectangle(10, 10, 30, 30);
            // Each box is outlined again at offsets of +1 and +2. The fill later hides the top and
            // left edges of these copies, which lie inside the box, so only their right and bottom
            // edges show, as a shadow about 3 pixels thick.
            Rectangle colorBox11_1 = new Rectangle(colorBox11.X + 1, colorBox11.Y + 1, colorBox11.Width, colorBox11.Height);
            Rectangle colorBox11_2 = new Rectangle(colorBox11.X + 2, colorBox11.Y + 2, colorBox11.Width, colorBox11.Height);

            Rectangle colorBox12 = new Rectangle(50, 10, 30, 30);
            Rectangle colorBox12_1 = new Rectangle(colorBox12.X + 1, colorBox12.Y + 1, colorBox12.Width, colorBox12.Height);
            Rectangle colorBox12_2 = new Rectangle(colorBox12.X + 2, colorBox12.Y + 2, colorBox12.Width, colorBox12.Height);

            Rectangle colorBox13 = new Rectangle(90, 10, 30, 30);
            Rectangle colorBox13_1 = new Rectangle(colorBox13.X + 1, colorBox13.Y + 1, colorBox13.Width, colorBox13.Height);
            Rectangle colorBox13_2 = new Rectangle(colorBox13.X + 2, colorBox13.Y + 2, colorBox13.Width, colorBox13.Height);

            Rectangle colorBox14 = new Rectangle(130, 10, 30, 30);
            Rectangle colorBox14_1 = new Rectangle(colorBox14.X + 1, colorBox14.Y + 1, colorBox14.Width, colorBox14.Height);
            Rectangle colorBox14_2 = new Rectangle(colorBox14.X + 2, colorBox14.Y + 2, colorBox14.Width, colorBox14.Height);

            Rectangle colorBox15 = new Rectangle(170, 10, 30, 30);
            Rectangle colorBox15_1 = new Rectangle(colorBox15.X + 1, colorBox15.Y + 1, colorBox15.Width, colorBox15.Height);
            Rectangle colorBox15_2 = new Rectangle(colorBox15.X + 2, colorBox15.Y + 2, colorBox15.Width, colorBox15.Height);

            Rectangle colorBox16 = new Rectangle(210, 10, 30, 30);
            Rectangle colorBox16_1 = new Rectangle(colorBox16.X + 1, colorBox16.Y + 1, colorBox16.Width, colorBox16.Height);
            Rectangle colorBox16_2 = new Rectangle(colorBox16.X + 2, colorBox16.Y + 2, colorBox16.Width, colorBox16.Height);
            
            Rectangle colorBox21 = new Rectangle(10, 50, 30, 30);
            Rectangle colorBox21_1 = new Rectangle(colorBox21.X + 1, colorBox21.Y + 1, colorBox21.Width, colorBox21.Height);
            Rectangle colorBox21_2 = new Rectangle(colorBox21.X + 2, colorBox21.Y + 2, colorBox21.Width, colorBox21.Height);

            Rectangle colorBox22 = new Rectangle(50, 50, 30, 30);
            Rectangle colorBox22_1 = new Rectangle(colorBox22.X + 1, colorBox22.Y + 1, colorBox22.Width, colorBox22.Height);
            Rectangle colorBox22_2 = new Rectangle(colorBox22.X + 2, colorBox22.Y + 2, colorBox22.Width, colorBox22.Height);

            Rectangle colorBox23 = new Rectangle(90, 50, 30, 30);
            Rectangle colorBox23_1 = new Rectangle(colorBox23.X + 1, colorBox23.Y + 1, colorBox23.Width, colorBox23.Height);
            Rectangle colorBox23_2 = new Rectangle(colorBox23.X + 2, colorBox23.Y + 2, colorBox23.Width, colorBox23.Height);

            Rectangle colorBox24 = new Rectangle(130, 50, 30, 30);
            Rectangle colorBox24_1 = new Rectangle(colorBox24.X + 1, colorBox24.Y + 1, colorBox24.Width, colorBox24.Height);
            Rectangle colorBox24_2 = new Rectangle(colorBox24.X + 2, colorBox24.Y + 2, colorBox24.Width, colorBox24.Height);

            Rectangle colorBox25 = new Rectangle(170, 50, 30, 30);
            Rectangle colorBox25_1 = new Rectangle(colorBox25.X + 1, colorBox25.Y + 1, colorBox25.Width, colorBox25.Height);
            Rectangle colorBox25_2 = new Rectangle(colorBox25.X + 2, colorBox25.Y + 2, colorBox25.Width, colorBox25.Height);

            Rectangle colorBox26 = new Rectangle(210, 50, 30, 30);
            Rectangle colorBox26_1 = new Rectangle(colorBox26.X + 1, colorBox26.Y + 1, colorBox26.Width, colorBox26.Height);
            Rectangle colorBox26_2 = new Rectangle(colorBox26.X + 2, colorBox26.Y + 2, colorBox26.Width, colorBox26.Height);

            Rectangle colorBox01 = new Rectangle(10, 90, 30, 30);
            Rectangle colorBox01_1 = new Rectangle(colorBox01.X + 1, colorBox01.Y + 1, colorBox01.Width, colorBox01.Height);
            Rectangle colorBox01_2 = new Rectangle(colorBox01.X + 2, colorBox01.Y + 2, colorBox01.Width, colorBox01.Height);

            Rectangle colorBox02 = new Rectangle(50, 90, 30, 30);
            Rectangle colorBox02_1 = new Rectangle(colorBox02.X + 1, colorBox02.Y + 1, colorBox02.Width, colorBox02.Height);
            Rectangle colorBox02_2 = new Rectangle(colorBox02.X + 2, colorBox02.Y + 2, colorBox02.Width, colorBox02.Height);

            Rectangle colorBox03 = new Rectangle(90, 90, 30, 30);
            Rectangle colorBox03_1 = new Rectangle(colorBox03.X + 1, colorBox03.Y + 1, colorBox03.Width, colorBox03.Height);
            Rectangle colorBox03_2 = new Rectangle(colorBox03.X + 2, colorBox03.Y + 2, colorBox03.Width, colorBox03.Height);

            Rectangle colorBox04 = new Rectangle(130, 90, 30, 30);
            Rectangle colorBox04_1 = new Rectangle(colorBox04.X + 1, colorBox04.Y + 1, colorBox04.Width, colorBox04.Height);
            Rectangle colorBox04_2 = new Rectangle(colorBox04.X + 2, colorBox04.Y + 2, colorBox04.Width, colorBox04.Height);

            Rectangle colorBox05 = new Rectangle(170, 90, 30, 30);
            Rectangle colorBox05_1 = new Rectangle(colorBox05.X + 1, colorBox05.Y + 1, colorBox05.Width, colorBox05.Height);
            Rectangle colorBox05_2 = new Rectangle(colorBox05.X + 2, colorBox05.Y + 2, colorBox05.Width, colorBox05.Height);

            Rectangle colorBox06 = new Rectangle(210, 90, 30, 30);
            Rectangle colorBox06_1 = new Rectangle(colorBox06.X + 1, colorBox06.Y + 1, colorBox06.Width, colorBox06.Height);
            Rectangle colorBox06_2 = new Rectangle(colorBox06.X + 2, colorBox06.Y + 2, colorBox06.Width, colorBox06.Height);
            
            
            // Two frames: the second encloses the preset row (y 5 to 46), and the first encloses
            // both custom rows (y 46 to 142). They share the edge at y = 46.
            Rectangle shadowRect1 = new Rectangle(6, 46, 240, 96);
            Rectangle shadowRect2 = new Rectangle(6, 5, 240, 41);

            
            // Outlines are drawn before any fill; drawing them after would paint black lines
            // across the swatch colors.
            g.DrawRectangle(p, colorBox11);
            g.DrawRectangle(p, colorBox11_1);
            g.DrawRectangle(p, colorBox11_2);

            g.DrawRectangle(p, colorBox12);
            g.DrawRectangle(p, colorBox12_1);
            g.DrawRectangle(p, colorBox12_2);

            g.DrawRectangle(p, colorBox13);
            g.DrawRectangle(p, colorBox13_1);
            g.DrawRectangle(p, colorBox13_2);

            g.DrawRectangle(p, colorBox14);
            g.DrawRectangle(p, colorBox14_1);
            g.DrawRectangle(p, colorBox14_2);

            g.DrawRectangle(p, colorBox15);
            g.DrawRectangle(p, colorBox15_1);
            g.DrawRectangle(p, colorBox15_2);

            g.DrawRectangle(p, colorBox16);
            g.DrawRectangle(p, colorBox16_1);
            g.DrawRectangle(p, colorBox16_2);

            g.DrawRectangle(p, colorBox21);
            g.DrawRectangle(p, colorBox21_1);
            g.DrawRectangle(p, colorBox21_2);

            g.DrawRectangle(p, colorBox22);
            g.DrawRectangle(p, colorBox22_1);
            g.DrawRectangle(p, colorBox22_2);

            g.DrawRectangle(p, colorBox23);
            g.DrawRectangle(p, colorBox23_1);
            g.DrawRectangle(p, colorBox23_2);

            g.DrawRectangle(p, colorBox24);
            g.DrawRectangle(p, colorBox24_1);
            g.DrawRectangle(p, colorBox24_2);

            g.DrawRectangle(p, colorBox25);
            g.DrawRectangle(p, colorBox25_1);
            g.DrawRectangle(p, colorBox25_2);

            g.DrawRectangle(p, colorBox26);
            g.DrawRectangle(p, colorBox26_1);
            g.DrawRectangle(p, colorBox26_2);

            g.DrawRectangle(p, colorBox01);
            g.DrawRectangle(p, colorBox01_1);
            g.DrawRectangle(p, colorBox01_2);

            g.DrawRectangle(p, colorBox02);
            g.DrawRectangle(p, colorBox02_1);
            g.DrawRectangle(p, colorBox02_2);

            g.DrawRectangle(p, colorBox03);
            g.DrawRectangle(p, colorBox03_1);
            g.DrawRectangle(p, colorBox03_2);

            g.DrawRectangle(p, colorBox04);
            g.DrawRectangle(p, colorBox04_1);
            g.DrawRectangle(p, colorBox04_2);

            g.DrawRectangle(p, colorBox05);
            g.DrawRectangle(p, colorBox05_1);
            g.DrawRectangle(p, colorBox05_2);

            g.DrawRectangle(p, colorBox06);
            g.DrawRectangle(p, colorBox06_1);
            g.DrawRectangle(p, colorBox06_2);

            g.DrawRectangle(p, shadowRect1);
            g.DrawRectangle(p, shadowRect2);

            // Fills map presets c1..c6 to the first row, custom1..custom6 to the second row and
            // custom7..custom12 to the third, matching the slot order used by the click handler.
            SolidBrush b = new SolidBrush(c1);
            e.Graphics.FillRectangles(b, new RectangleF[] { colorBox11 });
            b.Dispose();

            SolidBrush b2 = new SolidBrush(c2);
            e.Graphics.FillRectangles(b2, new RectangleF[] { colorBox12 });
            b2.Dispose();

            SolidBrush b3 = new SolidBrush(c3);
            e.Graphics.FillRectangles(b3, new RectangleF[] { colorBox13 });
            b3.Dispose();

            SolidBrush b4 = new SolidBrush(c4);
            e.Graphics.FillRectangles(b4, new RectangleF[] { colorBox14 });
            b4.Dispose();

            SolidBrush b5 = new SolidBrush(c5);
            e.Graphics.FillRectangles(b5, new RectangleF[] { colorBox15 });
            b5.Dispose();

            SolidBrush b6 = new SolidBrush(c6);
            e.Graphics.FillRectangles(b6, new RectangleF[] { colorBox16 });
            b6.Dispose();

            SolidBrush b7 = new SolidBrush(custom1);
            e.Graphics.FillRectangles(b7, new RectangleF[] { colorBox21 });
            b7.Dispose();

            SolidBrush b8 = new SolidBrush(custom2);
            e.Graphics.FillRectangles(b8, new RectangleF[] { colorBox22 });
            b8.Dispose();

            SolidBrush b9 = new SolidBrush(custom3);
            e.Graphics.FillRectangles(b9, new RectangleF[] { colorBox23 });
            b9.Dispose();

            SolidBrush b10 = new SolidBrush(custom4);
            e.Graphics.FillRectangles(b10, new RectangleF[] { colorBox24 });
            b10.Dispose();

            SolidBrush b11 = new SolidBrush(custom5);
            e.Graphics.FillRectangles(b11, new RectangleF[] { colorBox25 });
            b11.Dispose();

            SolidBrush b12 = new SolidBrush(custom6);
            e.Graphics.FillRectangles(b12, new RectangleF[] { colorBox26 });
            b12.Dispose();

            SolidBrush b13 = new SolidBrush(custom7);
            e.Graphics.FillRectangles(b13, new RectangleF[] { colorBox01 });
            b13.Dispose();

            SolidBrush b14 = new SolidBrush(custom8);
            e.Graphics.FillRectangles(b14, new RectangleF[] { colorBox02 });
            b14.Dispose();

            SolidBrush b15 = new SolidBrush(custom9);
            e.Graphics.FillRectangles(b15, new RectangleF[] { colorBox03 });
            b15.Dispose();

            SolidBrush b16 = new SolidBrush(custom10);
            e.Graphics.FillRectangles(b16, new RectangleF[] { colorBox04 });
            b16.Dispose();

            SolidBrush b17 = new SolidBrush(custom11);
            e.Graphics.FillRectangles(b17, new RectangleF[] { colorBox05 });
            b17.Dispose();

            SolidBrush b18 = new SolidBrush(custom12);
            e.Graphics.FillRectangles(b18, new RectangleF[] { colorBox06 });
            b18.Dispose();
            // Each brush is disposed right after its fill, and the shared pen is disposed last
            // because every outline above uses it.
            p.Dispose();
        }

        /// <summary>
        /// Works out which swatch was clicked and applies it. The ranges don't overlap, so at most
        /// one branch runs. After Close the remaining checks still run, but none of them match.
        /// </summary>
        private void Form_ColorPalette_Click(object sender, EventArgs e)
        {
            // The plain EventArgs of Click carries no position, so the screen cursor position is
            // converted to client coordinates instead.
            Point cur = Cursor.Position;
            Point cur2 = this.PointToClient(cur);

            // Bounds are strict, so only pixels 11 to 39 count. A click at x = 10 or 40, on the
            // outline, or in the 10-pixel gaps between boxes selects nothing and leaves the window
            // open.
            if (cur2.X > 10 && cur2.X < 40 && cur2.Y > 10 && cur2.Y < 40)
            {
                parentForm.setDataGridViewSelectionBackColor(c1);
                this.Close();
            }
            if (cur2.X > 50 && cur2.X < 80 && cur2.Y > 10 && cur2.Y < 40)
            {
                parentForm.setDataGridViewSelectionBackColor(c2);
                this.Close();
            }
            if (cur2.X > 90 && cur2.X < 120 && cur2.Y > 10 && cur2.Y < 40)
            {
                parentForm.setDataGridViewSelectionBackColor(c3);
                this.Close();
            }
            if (cur2.X > 130 && cur2.X < 160 && cur2.Y > 10 && cur2.Y < 40)
            {
                parentForm.setDataGridViewSelectionBackColor(c4);
                this.Close();
            }
            if (cur2.X > 170 && cur2.X < 200 && cur2.Y > 10 && cur2.Y < 40)
            {
                parentForm.setDataGridViewSelectionBackColor(c5);
                this.Close();
            }
            if (cur2.X > 210 && cur2.X < 240 && cur2.Y > 10 && cur2.Y < 40)
            {
                parentForm.setDataGridViewSelectionBackColor(c6);
                this.Close();
            }
            //custom 1
            if (cur2.X > 10 && cur2.X < 40 && cur2.Y > 50 && cur2.Y < 80)
            {
                // An empty (White) slot ignores the click. Slot 1 is already most recent, so its
                // color is applied with no reorder and no registry write.
                if (custom1 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom1);
                    this.Close();
                }
            }
            //custom 2
            if (cur2.X > 50 && cur2.X < 80 && cur2.Y > 50 && cur2.Y < 80)
            {
                if (custom2 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom2);
                    // Moves the picked color to the front and shifts the colors ahead of it back
                    // by one. For example, slots A,B,C become B,A,C after picking B. The order is
                    // saved before closing.
                    Color tempColor = custom2;
                    custom2 = custom1;
                    custom1 = tempColor;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 3
            if (cur2.X > 90 && cur2.X < 120 && cur2.Y > 50 && cur2.Y < 80)
            {
                if (custom3 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom3);
                    // Rotation for slot 3: A,B,C becomes C,A,B. Each later slot repeats this
                    // pattern over one more field, and slots after the picked one are left alone.
                    Color tempColor2 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor2;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 4
            if (cur2.X > 130 && cur2.X < 160 && cur2.Y > 50 && cur2.Y < 80)
            {
                if (custom4 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom4);
                    Color tempColor3 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor3;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 5
            if (cur2.X > 170 && cur2.X < 200 && cur2.Y > 50 && cur2.Y < 80)
            {
                if (custom5 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom5);
                    Color tempColor4 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor4;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 6
            if (cur2.X > 210 && cur2.X < 240 && cur2.Y > 50 && cur2.Y < 80)
            {
                if (custom6 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom6);
                    Color tempColor5 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor5;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 7
            if (cur2.X > 10 && cur2.X < 40 && cur2.Y > 90 && cur2.Y < 120)
            {
                if (custom7 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom7);
                    // Picking from the third row moves that color up into the second row as
                    // custom1, and custom6 shifts down into the third row's first swatch.
                    Color tempColor7 = custom7;
                    custom7 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor7;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 8
            if (cur2.X > 50 && cur2.X < 80 && cur2.Y > 90 && cur2.Y < 120)
            {
                if (custom8 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom8);
                    Color tempColor = custom8;
                    custom8 = custom7;
                    custom7 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 9
            if (cur2.X > 90 && cur2.X < 120 && cur2.Y > 90 && cur2.Y < 120)
            {
                if (custom9 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom9);
                    Color tempColor = custom9;
                    custom9 = custom8;
                    custom8 = custom7;
                    custom7 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 10
            if (cur2.X > 130 && cur2.X < 160 && cur2.Y > 90 && cur2.Y < 120)
            {
                if (custom10 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom10);
                    Color tempColor = custom10;
                    custom10 = custom9;
                    custom9 = custom8;
                    custom8 = custom7;
                    custom7 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 11
            if (cur2.X > 170 && cur2.X < 200 && cur2.Y > 90 && cur2.Y < 120)
            {
                if (custom11 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom11);
                    Color tempColor = custom11;
                    custom11 = custom10;
                    custom10 = custom9;
                    custom9 = custom8;
                    custom8 = custom7;
                    custom7 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = tempColor;
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
            //custom 12
            if (cur2.X > 210 && cur2.X < 240 && cur2.Y > 90 && cur2.Y < 120)
            {
                // Slot 12 is applied without any reorder, so it keeps its place, and the unchanged
                // order is saved.
                if (custom12 != Color.White)
                {
                    parentForm.setDataGridViewSelectionBackColor(custom12);
                    saveCustomColorsToRegistry();
                    this.Close();
                }
            }
        }

        private void Form_ColorPalette_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Opens the color dialog and reads colorDialog1.Color after it closes, without checking
        /// the dialog result. The current selection color is captured so the custom list only
        /// changes when the color actually changes. The window closes on every path.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            colorDialog1.ShowDialog();
            Color prevColor = parentForm.getDataGridViewSelectionBackColor();
            // Black and White are neither applied nor stored. White is the empty-slot marker, so
            // storing it would make a slot look empty.
            if (colorDialog1.Color != Color.Black && colorDialog1.Color != Color.White)
            {
                parentForm.setDataGridViewSelectionBackColor(colorDialog1.Color);

                // Re-choosing the color that is already the selection color applies it but doesn't
                // push a duplicate onto the list.
                if (prevColor != colorDialog1.Color)
                {
                    // Pushes the new color onto the front. custom11 is overwritten and its old
                    // value is lost, and custom12 is left untouched. For example, if slots 1 to 3
                    // hold A,B,C, choosing D gives D,A,B,C.
                    custom11 = custom10;
                    custom10 = custom9;
                    custom9 = custom8;
                    custom8 = custom7;
                    custom7 = custom6;
                    custom6 = custom5;
                    custom5 = custom4;
                    custom4 = custom3;
                    custom3 = custom2;
                    custom2 = custom1;
                    custom1 = colorDialog1.Color;
                    saveCustomColorsToRegistry();
                }
            }
           
            this.Close();
        }

        /// <summary>
        /// The whole client area is clickable, so the hand cursor shows while the pointer is over
        /// the form.
        /// </summary>
        private void Form_ColorPalette_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void Form_ColorPalette_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Moving onto a child control raises the form's MouseLeave, which resets the cursor to an
        /// arrow; this handler sets the hand again over the picture box.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Reads the stored custom colors into custom1..custom11. Entries equal to -1, which is
        /// what Color.White.ToArgb() returns, are skipped so those slots keep their White default.
        /// Any failure shows its message and leaves the slots assigned so far in place. The key is
        /// closed in finally on every path.
        /// </summary>
        private void loadCustomColorsFromRegistry()
        {
            Microsoft.Win32.RegistryKey rk3 = null;
            try
            {
                Microsoft.Win32.RegistryKey rk1 = Microsoft.Win32.Registry.CurrentUser;

                // CreateSubKey opens the key if it exists and creates it otherwise, so a first run
                // gets an empty key instead of null.
                Microsoft.Win32.RegistryKey rk2 = rk1.CreateSubKey("Software");

                rk3 = rk2.CreateSubKey("RemoteRebootX");
                rk2.Close();

                // GetValue returns null when the value has never been written; the custom slots
                // then keep their field defaults.
                if (rk3.GetValue("customColors") != null)
                {
                    string storedColors = (string)rk3.GetValue("customColors");

                    // The saved string ends with a space, so the split yields 13 entries with an
                    // empty last one. Only indices 0 to 10 are read, so the twelfth value and the
                    // empty entry are ignored. A string with fewer than eleven entries throws
                    // inside the try.
                    string[] colors = storedColors.Split(' ');

                    // Convert.ToInt32 throws on any entry that is not an integer, and loading
                    // stops at that slot.
                    if (Convert.ToInt32(colors[0]) != -1)
                    {
                        custom1 = Color.FromArgb(Convert.ToInt32(colors[0]));
                    }
                    if (Convert.ToInt32(colors[1]) != -1)
                    {
                        custom2 = Color.FromArgb(Convert.ToInt32(colors[1]));
                    }
                    if (Convert.ToInt32(colors[2]) != -1)
                    {
                        custom3 = Color.FromArgb(Convert.ToInt32(colors[2]));
                    }
                    if (Convert.ToInt32(colors[3]) != -1)
                    {
                        custom4 = Color.FromArgb(Convert.ToInt32(colors[3]));
                    }
                    if (Convert.ToInt32(colors[4]) != -1)
                    {
                        custom5 = Color.FromArgb(Convert.ToInt32(colors[4]));
                    }
                    if (Convert.ToInt32(colors[5]) != -1)
                    {
                        custom6 = Color.FromArgb(Convert.ToInt32(colors[5]));
                    }
                    if (Convert.ToInt32(colors[6]) != -1)
                    {
                        custom7 = Color.FromArgb(Convert.ToInt32(colors[6]));
                    }
                    if (Convert.ToInt32(colors[7]) != -1)
                    {
                        custom8 = Color.FromArgb(Convert.ToInt32(colors[7]));
                    }
                    if (Convert.ToInt32(colors[8]) != -1)
                    {
                        custom9 = Color.FromArgb(Convert.ToInt32(colors[8]));
                    }
                    if (Convert.ToInt32(colors[9]) != -1)
                    {
                        custom10 = Color.FromArgb(Convert.ToInt32(colors[9]));
                    }
                    if (Convert.ToInt32(colors[10]) != -1)
                    {
                        custom11 = Color.FromArgb(Convert.ToInt32(colors[10]));
                    }
                }

            }
            catch (Exception exc)
            {
                // Any registry, cast, index or parse error is reported to the user instead of
                // stopping the form from opening.
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (rk3 != null)
                {
                    rk3.Close();
                }
            }
        }

        /// <summary>
        /// Writes all twelve custom slots to HKCU\Software\RemoteRebootX as the value customColors,
        /// overwriting the previous string. Any exception is shown in a message box.
        /// </summary>
        private void saveCustomColorsToRegistry()
        {
            try
            {
                Microsoft.Win32.RegistryKey rk1 = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey rk2 = rk1.CreateSubKey("Software");
                Microsoft.Win32.RegistryKey rk3 = rk2.CreateSubKey("RemoteRebootX");
                rk2.Close();
                // The array order is the storage order, and loading depends on it: entry 0
                // restores custom1, entry 1 restores custom2, and so on.
                Color[] customColorArray = { custom1, custom2, custom3, custom4, custom5, custom6, custom7, custom8, custom9, custom10, custom11, custom12 };

                string newCustomString = "";
                foreach (Color c in customColorArray)
                {
                    // Each color is written as its signed ARGB integer followed by a space. For
                    // example, opaque red becomes "-65536 ", an empty White slot becomes "-1 ",
                    // and twelve slots give twelve numbers plus a trailing space.
                    newCustomString += c.ToArgb() + " ";
                }

                // The value is stored as a string, which the loader casts back with (string).
                rk3.SetValue("customColors", newCustomString);
                rk3.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

    }
}
