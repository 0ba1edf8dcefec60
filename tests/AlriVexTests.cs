using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AlriVex.Controls;
using Xunit;

namespace Tests
{
    // Not beside other classes: libgdiplus's text layout crashed with two test threads in it at once.
    [CollectionDefinition("AlriVex painting", DisableParallelization = true)]
    public class AlriVexPaintingCollection
    {
    }

    /// <summary>
    /// The control library's jobs as 002 and 003 use them, driven through the controls' own input
    /// handlers and painted through DrawToBitmap (under Xvfb).
    /// </summary>
    [Collection("AlriVex painting")]
    public class AlriVexTests
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        // Calls a protected handler (OnMouseDown, OnKeyDown, OnFormClosed, ...); the control's override runs.
        static void Raise(Control c, string handler, EventArgs e)
        {
            c.GetType().GetMethod(handler, Hidden, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static MouseEventArgs Left(Point p)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Hidden).GetValue(o);
        }

        static Point Centre(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        static Bitmap Paint(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        [Fact]
        public void FaderDraggedByUserRaisesValueChangedWithNewValue()
        {
            FaderControl fader = new FaderControl();
            fader.Value = 0;
            List<double> seen = new List<double>();
            fader.ValueChanged += (s, e) => seen.Add(fader.Value);

            Point knob = Centre(Field<Rectangle>(fader, "_sliderRect"));
            Raise(fader, "OnMouseDown", Left(knob));
            Raise(fader, "OnMouseMove", Left(new Point(knob.X, 0)));
            Raise(fader, "OnMouseUp", Left(new Point(knob.X, 0)));

            Assert.Equal(new[] { 100.0 }, seen);
            Assert.Equal(100.0, fader.Value);
        }

        [Fact]
        public void FaderNudgedUpByKeyBeforeAnySetMovesOneStepFromTheBottom()
        {
            FaderControl fader = new FaderControl();
            List<double> seen = new List<double>();
            fader.ValueChanged += (s, e) => seen.Add(fader.Value);

            Raise(fader, "OnKeyDown", new KeyEventArgs(Keys.Up));

            Assert.Single(seen);
            Assert.InRange(seen[0], 0.1, 2.0);
        }

        [Fact]
        public void SliderDraggedByUserRaisesValueChangedWithNewValue()
        {
            SliderEditControl slider = new SliderEditControl();
            slider.MaxValue = 10;
            slider.MinValue = -40;
            slider.Value = -40;
            List<double> seen = new List<double>();
            slider.ValueChanged += (s, e) => seen.Add(slider.Value);

            SliderControl inner = Field<SliderControl>(slider, "sliderControl");
            Point knob = Centre(Field<Rectangle>(inner, "_sliderRect"));
            Raise(inner, "OnMouseDown", Left(knob));
            Raise(inner, "OnMouseMove", Left(new Point(inner.Width, knob.Y)));

            Assert.Equal(new[] { 10.0 }, seen);
        }

        [Fact]
        public void SliderPaintsAgainAfterItsFormClosed()
        {
            using (Form form = new Form())
            {
                SliderEditControl slider = new SliderEditControl();
                form.Controls.Add(slider);
                form.Show();
                SliderControl inner = Field<SliderControl>(slider, "sliderControl");
                Raise(form, "OnFormClosed", new FormClosedEventArgs(CloseReason.UserClosing));
                slider.Value = slider.MaxValue;

                // The knob (grey 144) stands at the track's right end; the track (grey 32) shows to its left.
                Rectangle knob = Field<Rectangle>(inner, "_sliderRect"), track = Field<Rectangle>(inner, "_backgroundRect");
                Bitmap painted = Paint(inner);
                Assert.Equal(144, painted.GetPixel(Centre(knob).X, Centre(knob).Y).R);
                Assert.Equal(32, painted.GetPixel(track.X + 10, Centre(track).Y).R);
            }
        }

        [Fact]
        public void VolumeBelowMinimumTypedByUserIsOff()
        {
            VolumeTextEdit volume = new VolumeTextEdit { MinValue = -60, MaxValue = 0 };
            int changes = 0;
            volume.VolumeChanged += (s, e) => changes++;

            volume.Text = "-70";
            Assert.Equal(0, changes);
            Raise(volume, "OnKeyDown", new KeyEventArgs(Keys.Return));

            Assert.Equal(1, changes);
            Assert.Equal(double.NegativeInfinity, volume.Volume);
            Assert.Equal("Off", volume.Text);
        }

        [Fact]
        public void VolumeBoxLeavesItsFormsFontWhenTheFormCloses()
        {
            using (Form form = new Form { Font = new Font("Arial", 9F) })
            {
                form.Controls.Add(new VolumeTextEdit());
                form.Show();
                Raise(form, "OnFormClosed", new FormClosedEventArgs(CloseReason.UserClosing));

                Assert.Equal(9F, form.Font.Size);
                Assert.True(form.Font.GetHeight() > 0);
            }
        }

        [Fact]
        public void ButtonClickedByUserRaisesClickAndShowsLedState()
        {
            using (Form form = new Form())
            {
                ButtonControl button = new ButtonControl { Size = new Size(120, 40), ButtonLed = ButtonControl.ButtonLedType.Green };
                form.Controls.Add(button);
                form.Show();
                int clicks = 0;
                button.Click += (s, e) => { clicks++; button.ButtonLedState = !button.ButtonLedState; };

                IntPtr at = (IntPtr)((20 << 16) | 60);
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", Hidden);
                wndProc.Invoke(button, new object[] { Message.Create(button.Handle, 0x0201, (IntPtr)1, at) });   // WM_LBUTTONDOWN
                wndProc.Invoke(button, new object[] { Message.Create(button.Handle, 0x0202, IntPtr.Zero, at) }); // WM_LBUTTONUP

                Assert.Equal(1, clicks);
                Assert.True(button.ButtonLedState);
                // The LED sits at the left edge, centred vertically: lit it shows the green image.
                Color lit = Paint(button).GetPixel(10, 20);
                Assert.True(lit.G > 150 && lit.R < 100, lit.ToString());
                button.ButtonLedState = false;
                Color off = Paint(button).GetPixel(10, 20);
                Assert.True(off.G < 100, off.ToString());
            }
        }

        [Fact]
        public void ButtonNarrowerThanItsEdgesStillPaints()
        {
            ButtonControl button = new ButtonControl { Size = new Size(12, 40) };
            Paint(button);
        }

        [Fact]
        public void MeterShowsLevelAndFallsAtMostSixDbPerReading()
        {
            SqMeterControl meter = new SqMeterControl();
            int top = (int)(meter.Height - 10 - 13 * 15) + 5, x = 23 + 6;

            meter.SetMeter(0);
            Assert.True(Paint(meter).GetPixel(x, top).R > 150);

            meter.SetMeter(-30);
            Assert.Equal(-6, meter.Value);
            Assert.True(Paint(meter).GetPixel(x, top).R < 100);

            meter.ClearMeter();
            Assert.Equal(double.NegativeInfinity, meter.Value);
            Assert.True(Paint(meter).GetPixel(x, meter.Height - 10 - 13 + 5).G < 100);
        }

        [Fact]
        public void FoldingButtonPressedByUserIsTheOneSelected()
        {
            FoldingButtonControl folding = new FoldingButtonControl();
            for (int i = 0; i < 3; i++)
            {
                folding.Buttons.Add(new FoldingButton("Zone " + i, "Z" + i));
            }
            folding.Buttons[1].Enabled = false;
            int changes = 0;
            folding.SelectedIndexChanged += (s, e) => changes++;
            Paint(folding);

            List<KeyValuePair<FoldingButton, Rectangle>> rects = Field<List<KeyValuePair<FoldingButton, Rectangle>>>(folding, "_buttonRects");
            Raise(folding, "OnMouseDown", Left(Centre(rects[2].Value)));
            Raise(folding, "OnMouseUp", Left(Centre(rects[2].Value)));
            Assert.Equal(2, folding.SelectedIndex);
            Assert.Same(folding.Buttons[2], folding.SelectedButton);

            // A disabled button cannot be selected; the press still reports a change.
            Raise(folding, "OnMouseDown", Left(Centre(rects[1].Value)));
            Assert.Equal(2, folding.SelectedIndex);
            Assert.Equal(2, changes);
        }
    }
}
