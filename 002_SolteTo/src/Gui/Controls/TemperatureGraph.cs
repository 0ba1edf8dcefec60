using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolteTo.Device.Net;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls {

    /// <summary>
    /// User Control to display the temperature events log
    /// </summary>
    public partial class TemperatureGraph : UserControl {
		/// <summary>
		/// 96 readings taken 15 minutes apart cover 1440 minutes, or 24 hours.
		/// </summary>
		private const int MAX_TEMP_LOG_POINTS = 96;
		private const int MeasurementPeriodBetweenTemperatureChecksInMinutes = 15;

        /// <summary>
        /// Temperature log points
        /// </summary>
    	private int _numPoints = 0;
		private double[] _points = new double[MAX_TEMP_LOG_POINTS];

		Bitmap _graphBkgd;
		RectangleF _graphRect;
		Label _hdrLabel;

        /// <summary>
        /// Initializes a new instance of the TemperatureGraph class
        /// </summary>
	    public TemperatureGraph() {
			// Gets the graph background image
	    	_graphBkgd = Properties.Resources.ServiceGraphBkgd;

	    	// Initialize the graph plot size
	    	_graphRect = new RectangleF(0, 0, 100, 100);

			InitializeComponent();
			
			DoubleBuffered = true;
		}

		protected override void OnSizeChanged(EventArgs e) {

			base.OnSizeChanged(e);

			// Leaves a column on the right for the temperature labels and a row at the bottom for
			// the arrow and captions.
			_graphRect = new RectangleF(0, 0, this.Size.Width - lbMinus15.Width, this.Size.Height - lbArrow.Height);

			/* Scale Graph-related labels */
			int param_x = (int)(_graphRect.Width);
			lbPlus65.Left	= param_x;
			lbPlus45.Left	= param_x;
			lbPlus25.Left	= param_x;
			lbPlus5.Left	= param_x;
			lbMinus15.Left	= param_x;
			
			lbPlus25.Top = (int)(_graphRect.Height / 2.0f - lbPlus25.Height / 2.0f);
			// The scale spans -20 to 70 °C with 25 °C at mid-height, and param_y is the height of
			// 5 °C. At 301 px, labels sit about 67 px apart.
			float param_y = _graphRect.Height / (20.0f + 70.0f) * 5.0f;
			lbPlus45.Top	= (int)(lbPlus25.Top - (float)4.0f * param_y);
			lbPlus65.Top	= (int)(lbPlus25.Top - (float)8.0f * param_y);
			lbPlus5.Top		= (int)(lbPlus25.Top + (float)4.0f * param_y);
			lbMinus15.Top	= (int)(lbPlus25.Top + (float)8.0f * param_y);

			/* Scale arrow and textbox at bottom */
			lbArrow.Top = (int)_graphRect.Height;
			lbOlder.Top = lbArrow.Top + (int)(((float)lbArrow.Height - lbOlder.Height) / 2.0f);
			lbLatest.Top = lbOlder.Top;

			lbLatest.Left = (int)((float)_graphRect.Width - lbLatest.Width / 2.0f);
			float arrowTextLen = lbArrow.Width + lbOlder.Width;

			lbArrow.Left = (int)(lbLatest.Left - arrowTextLen / 2.0f - lbLatest.Left / 2.0f);
			lbOlder.Left = lbArrow.Left + lbArrow.Width;
			
			Invalidate();

		}

		public void AttachHeaderLabel(Label hdr) {
            _hdrLabel = hdr;
		}

        /// <summary>
        /// Updates the temperature data by reading from the device
        /// </summary>
        public void UpdateGraph(NetPacketTlog pkt) {

            // Determine if the data stream belongs to the temperature 
			if (pkt.CmdId != NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG) {

                // Unexpected data in stream
				return;
			}

			// Entries occupy bytes 4 to 99. The 32-bit value after them must match, or the packet
			// is ignored.
			if (NetDataStream.ConvertBytesToUInt32(pkt.ReceivedData, 100) != 0x18244281) {
				// Unexpected data in stream
				return;
			}

            // Determine the starting index
			int currIndex = pkt.ReceivedData[2]-1 ;
			if (currIndex < 0) {
				currIndex = MAX_TEMP_LOG_POINTS - 1;
			}

            // Determine the number of temperature events recorded
			int numPoints = pkt.ReceivedData[3];
			if (numPoints > MAX_TEMP_LOG_POINTS) {
				// Unexpected number of events
				return;
			}
			_numPoints = numPoints;

			if (_numPoints == 0) {

				// No events recorded
				if (_hdrLabel != null) {
					_hdrLabel.Text = Strings.IdTemperatureHistoryNoEvents;
				}
                return;
			}

            // Read all temperature events
			for (int cnt = 0; cnt < _numPoints; cnt++) {

				// Convert the value to temperature as defined in ALRIDEX documentation
				_points[cnt] = ConvertByteToTemperature(pkt.ReceivedData[currIndex + 4]);

				// If pointing to the last event, start at the first events
				if (currIndex > 0) {
					currIndex--;
				} else {
					currIndex = MAX_TEMP_LOG_POINTS - 1;
            }
			}

			// Update heading consisting of number of events and time spanned
			if (_hdrLabel != null) {
				// For example, 8 points give 8 × 15 = 120 minutes, shown as 2.00 hours.
				double time = (double)((double)MeasurementPeriodBetweenTemperatureChecksInMinutes * _numPoints) / 60;
				_hdrLabel.Text = string.Format(Strings.IdTemperatureHistoryWithEvents, _numPoints, time.ToString("N2"));
			}

			Invalidate();
		}
             
        /// <summary>
        /// Converts the byte into a temperature
        /// </summary>
		private double ConvertByteToTemperature(byte v) {
			// Beta form 1/T = ln(fac3/3300)/3950 + 1/298 gives kelvin, and subtracting 273 gives
			// °C. For example, v = 128 gives about 11.3 °C.
			double fac1 = 1.0 / 7000;
			double fac2 = 1.0 / 298;
			double vol = (256.0 / v - 1) / 3300;
			double fac3 = (1.0f / (vol - fac1)); 
			double invTemp = 1.0f / ((Math.Log(fac3 / 3300, Math.E) / 3950) + fac2);
			return (invTemp - 273);
		}

        /// <summary>
        /// OnPaint Control
        /// </summary>
		protected override void OnPaint(PaintEventArgs e) {

			base.OnPaint(e);

			Graphics g = e.Graphics;

			g.SmoothingMode = SmoothingMode.HighQuality;
			g.DrawImage(_graphBkgd, _graphRect);      

			// If there's no data, just draw the background
			if (_numPoints == 0) {
				return;
			}

            /*Setup drawing pen */ 
			Pen pen = new Pen(Color.Black, 2);

			// One point has no x spacing, since the step below divides by count minus one, so it
			// is drawn as a flat line.
			if (_numPoints == 1) {

				//Plot a straight line 

				// Convert point value to coordinates 
                float yValue = (float)_points[0] + 20;

				// Adding 20 maps -20 °C to the bottom and 70 °C to the top, so 25 °C lands level
				// with its label.
				float graph_y = _graphRect.Height - (yValue / 90 * _graphRect.Height);
				float graph_y2 = _graphRect.Height - (yValue / 90 * _graphRect.Height);
				g.DrawLine(pen, _graphRect.Width, graph_y, 0, graph_y2);
				pen.Dispose();
				return;
			}

			// Plot data line segment by line segment

			// Convert point value to coordinates 
			float graph_x_delta = _graphRect.Width / (_numPoints-1);

			float x = _graphRect.Width;

            for (int cnt = 0; cnt < ( _numPoints -1 ); ++cnt) {
                float yValue = (float)_points[cnt] + 20;
				float graph_y = _graphRect.Height - (yValue / 90 * _graphRect.Height);

				float yValue2 = (float)_points[cnt+1] + 20;
				float graph_y2 = _graphRect.Height - (yValue2 / 90 * _graphRect.Height);

				g.DrawLine(pen, x, graph_y, x - graph_x_delta, graph_y2);
				x -= graph_x_delta;
			}

			pen.Dispose();
        }
    }
}
