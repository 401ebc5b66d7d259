/*
 * Draws four speed-profile charts, one for each motor (A and B) in each direction, and keeps the
 * speed entry boxes in step with the chosen unit. Each chart handler builds a fresh bitmap in a
 * fixed order: an orange reference trapezoid from the acceleration and deceleration combo indexes,
 * then three coloured profiles whose heights are the ratios of speeds 2 to 4 against speed 1, then
 * dotted guides, and last a right-aligned caption of speed 1 with its unit. The chart handlers
 * here read only control state, speedA, speedB and frmMain.unit_type, never their arguments, so
 * the tab handler can call them with nulls to redraw all four charts. The radio handler rewrites
 * the speed boxes and the unit labels, and label17 is read by every caption drawn afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LDProgrammer
{
    public partial class frmProperty : Form
    {
        /// <summary>
        /// Rebuilds the motor A counter-clockwise chart from scratch on each call instead of
        /// editing the previous image, so any change to the combos, the mode or the speed boxes
        /// shows up whenever this runs. The new bitmap is sized from pictureBox_MA_CW, while every
        /// point below is computed from pictureBox_MA_CCW.
        /// </summary>
        private void cmb_ma_ccw_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bitmap tempBmp = new Bitmap(pictureBox_MA_CW.Size.Width, pictureBox_MA_CW.Size.Height);
            Graphics g = Graphics.FromImage(tempBmp);
            // Reference trapezoid at full speed 1. It starts at the bottom-left corner, rises to y
            // = 10 over SelectedIndex * 2 pixels, and falls back to the bottom edge over the
            // deceleration index * 2 pixels, ending 2 pixels in from the right. Example: on a
            // 200-pixel-wide box with acceleration index 10 and deceleration index 5, the corners
            // sit at x = 0, 20, 188 and 198.
            Point[] ACdec = new Point[4]
            {
                new Point(0, pictureBox_MA_CCW.Height),
                new Point(cmb_Acc_ma_ccw.SelectedIndex * 2, 10),
                new Point(pictureBox_MA_CCW.Width - cmb_dec_ma_ccw.SelectedIndex * 2 - 2, 10),
                new Point(pictureBox_MA_CCW.Width - 2, pictureBox_MA_CCW.Size.Height)
            };
            g.DrawLines(new Pen(Brushes.DarkOrange, 2f), ACdec);
            // speedA[0] is a per-minute value, which the radio handler shows as-is under the /min
            // labels. Dividing it by 60 gives a per-second speed, so dividing again by a ramp time
            // in seconds yields the per-second-squared figures on the labels.
            double cspeed = speedA[0] / 60.0;
            // Each combo index counts as 0.1 s of ramp time. Example: speedA[0] = 120 gives cspeed
            // 2.0, and index 8 (0.8 s) shows Acceleration:2.50. Index 0 divides a double by zero,
            // which gives a non-finite value rather than an exception.
            label68.Text = "Acceleration:" + (cspeed / (cmb_Acc_ma_ccw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            label69.Text = "Deceleration:" + (cspeed / (cmb_dec_ma_ccw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            // The unit suffix is added only when the formatted text does not contain Infinity.
            // frmMain.unit_type true selects feet and false selects metres, the same rule the
            // radio handler uses.
            if (frmMain.unit_type)
            {
                if (!label68.Text.Contains("Infinity"))
                {
                    label68.Text = label68.Text + " ft/s2";
                }
                if (!label69.Text.Contains("Infinity"))
                {
                    label69.Text = label69.Text + " ft/s2";
                }
            }
            else
            {
                if (!label68.Text.Contains("Infinity"))
                {
                    label68.Text = label68.Text + " m/s2";
                }
                if (!label69.Text.Contains("Infinity"))
                {
                    label69.Text = label69.Text + " m/s2";
                }
            }
            double speed1 = Convert.ToDouble(textBox_MA_speed1.Text, cultureinfo);
            double speed2 = Convert.ToDouble(textBox_MA_speed2.Text, cultureinfo);
            double speed3 = Convert.ToDouble(textBox_MA_speed3.Text, cultureinfo);
            double speed4 = Convert.ToDouble(textBox_MA_speed4.Text, cultureinfo);
            // Speeds 2, 3 and 4 are divided by speed 1. These ratios have no unit, so the chart
            // looks the same whichever unit button filled the boxes, apart from rounding. Example:
            // speeds 100, 50, 25 and 75 give ratios 0.5, 0.25 and 0.75.
            float[] ratio = new float[3]
            {
                (float)speed2 / (float)speed1,
                (float)speed3 / (float)speed1,
                (float)speed4 / (float)speed1
            };
            // The start and end corners come from the reference trapezoid. Only the two plateau
            // corners are overwritten for each profile, which is why one array can serve all three
            // DrawLines calls.
            Point[] tempPT = new Point[4] { ACdec[0], default(Point), default(Point), ACdec[3] };
            // Mode 0 keeps the reference ramp x positions, so every profile takes the same time to
            // reach its own level. The plateau y is 90 - round(80 * ratio). Example: ratio 1 lands
            // on y = 10, level with the reference, and ratio 0.5 lands on y = 50.
            if (cmb_ma_ccw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[0]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[0]));
            }
            else
            {
                // Other modes scale the ramp widths by the ratio. The left corner moves to accX *
                // ratio, and the right corner sits (200 - decX) * ratio in from x = 200. Example:
                // accX 20, decX 188 and ratio 0.5 give corners at x = 10 and x = 194.
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[0]), 90 - (int)Math.Round(80f * ratio[0]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[0]), 90 - (int)Math.Round(80f * ratio[0]));
            }
            // The speed 2 profile is drawn in red. The same two steps then repeat for speed 3 in
            // DodgerBlue and speed 4 in ForestGreen.
            g.DrawLines(new Pen(Brushes.Red, 2f), tempPT);
            if (cmb_ma_ccw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[1]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[1]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[1]), 90 - (int)Math.Round(80f * ratio[1]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[1]), 90 - (int)Math.Round(80f * ratio[1]));
            }
            g.DrawLines(new Pen(Brushes.DodgerBlue, 2f), tempPT);
            if (cmb_ma_ccw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[2]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[2]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[2]), 90 - (int)Math.Round(80f * ratio[2]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[2]), 90 - (int)Math.Round(80f * ratio[2]));
            }
            g.DrawLines(new Pen(Brushes.ForestGreen, 2f), tempPT);
            // Dotted grey guides. Vertical lines are drawn every 10 pixels at x = 10 to 50 and at
            // x = 148 to 188, each spanning y = 90 to y = 0.
            Pen guide = new Pen(Color.Gray);
            guide.DashStyle = DashStyle.Dot;
            for (int i = 10; i <= 50; i += 10)
            {
                g.DrawLine(guide, new Point(i, 90), new Point(i, 0));
            }
            for (int j = 150; j <= 190; j += 10)
            {
                g.DrawLine(guide, new Point(j - 2, 90), new Point(j - 2, 0));
            }
            // Horizontal guides are drawn at the reference plateau (y = 10) and at each profile's
            // plateau. They use the same y formula as the profiles, so each guide runs exactly
            // through its profile's flat segment.
            g.DrawLine(guide, new Point(0, ACdec[1].Y), new Point(200, ACdec[1].Y));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[0])), new Point(200, 90 - (int)Math.Round(80f * ratio[0])));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[1])), new Point(200, 90 - (int)Math.Round(80f * ratio[1])));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[2])), new Point(200, 90 - (int)Math.Round(80f * ratio[2])));
            // The image is assigned and then Refresh is called, so the new bitmap is painted
            // straight away instead of on the next paint cycle.
            pictureBox_MA_CCW.Image = tempBmp;
            pictureBox_MA_CCW.Refresh();
            // The caption bitmap is sized from pictureBox5 but shown in pictureBox6. The width of
            // pictureBox6 sets both the wrap test and the right edge of the text.
            Bitmap captionBmp = new Bitmap(pictureBox5.Width, pictureBox5.Height);
            Graphics g2 = Graphics.FromImage(captionBmp);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            string text = textBox_MA_speed1.Text + label17.Text;
            // The text is measured at 9 pt. If speed 1 followed by the unit from label17 is wider
            // than pictureBox6, a line break goes between the number and the unit.
            SizeF layoutSize = g2.MeasureString(text, new Font("MS UI Gothic", 9f));
            if (layoutSize.Width > pictureBox6.Width)
            {
                text = textBox_MA_speed1.Text + "\n" + label17.Text;
            }
            // StringAlignment.Far, anchored at x = pictureBox6.Width, right-aligns each line so it
            // ends at the box's right edge, 5 pixels from the top.
            g2.DrawString(text, new Font("MS UI Gothic", 9f), Brushes.Black, new PointF(pictureBox6.Width, 5f), format);
            pictureBox6.Image = captionBmp;
        }

        /// <summary>
        /// Motor B clockwise chart. It follows the same steps as the motor A counter-clockwise
        /// chart but reads the mb_cw combos, speedB and the MB speed boxes. Its rates go to label70
        /// and label71, and its caption goes to pictureBox7.
        /// </summary>
        private void cmb_mb_cw_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bitmap tempBmp = new Bitmap(pictureBox_MB_CW.Size.Width, pictureBox_MB_CW.Size.Height);
            Graphics g = Graphics.FromImage(tempBmp);
            Point[] ACdec = new Point[4]
            {
                new Point(0, pictureBox_MB_CW.Height),
                new Point(cmb_Acc_mb_cw.SelectedIndex * 2, 10),
                new Point(pictureBox_MB_CW.Width - cmb_dec_mb_cw.SelectedIndex * 2 - 2, 10),
                new Point(pictureBox_MB_CW.Width - 2, pictureBox_MB_CW.Size.Height)
            };
            g.DrawLines(new Pen(Brushes.DarkOrange, 2f), ACdec);
            // speedB[0] per minute becomes a per-second value. Example: 90 gives 1.5, and
            // deceleration index 3 (0.3 s) then shows Deceleration:5.00.
            double cspeed = speedB[0] / 60.0;
            label70.Text = "Acceleration:" + (cspeed / (cmb_Acc_mb_cw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            label71.Text = "Deceleration:" + (cspeed / (cmb_dec_mb_cw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            if (frmMain.unit_type)
            {
                if (!label70.Text.Contains("Infinity"))
                {
                    label70.Text = label70.Text + " ft/s2";
                }
                if (!label71.Text.Contains("Infinity"))
                {
                    label71.Text = label71.Text + " ft/s2";
                }
            }
            else
            {
                if (!label70.Text.Contains("Infinity"))
                {
                    label70.Text = label70.Text + " m/s2";
                }
                if (!label71.Text.Contains("Infinity"))
                {
                    label71.Text = label71.Text + " m/s2";
                }
            }
            // A speed 1 of zero does not throw here. The float divisions below give infinite or
            // NaN ratios instead.
            double speed1 = Convert.ToDouble(textBox_MB_speed1.Text, cultureinfo);
            double speed2 = Convert.ToDouble(textBox_MB_speed2.Text, cultureinfo);
            double speed3 = Convert.ToDouble(textBox_MB_speed3.Text, cultureinfo);
            double speed4 = Convert.ToDouble(textBox_MB_speed4.Text, cultureinfo);
            float[] ratio = new float[3]
            {
                (float)speed2 / (float)speed1,
                (float)speed3 / (float)speed1,
                (float)speed4 / (float)speed1
            };
            Point[] tempPT = new Point[4] { ACdec[0], default(Point), default(Point), ACdec[3] };
            // As in the other charts, mode 0 holds the ramp times fixed, and any other mode
            // shortens the ramps in proportion to each ratio.
            if (cmb_mb_cw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[0]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[0]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[0]), 90 - (int)Math.Round(80f * ratio[0]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[0]), 90 - (int)Math.Round(80f * ratio[0]));
            }
            g.DrawLines(new Pen(Brushes.Red, 2f), tempPT);
            if (cmb_mb_cw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[1]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[1]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[1]), 90 - (int)Math.Round(80f * ratio[1]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[1]), 90 - (int)Math.Round(80f * ratio[1]));
            }
            g.DrawLines(new Pen(Brushes.DodgerBlue, 2f), tempPT);
            if (cmb_mb_cw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[2]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[2]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[2]), 90 - (int)Math.Round(80f * ratio[2]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[2]), 90 - (int)Math.Round(80f * ratio[2]));
            }
            g.DrawLines(new Pen(Brushes.ForestGreen, 2f), tempPT);
            Pen guide = new Pen(Color.Gray);
            guide.DashStyle = DashStyle.Dot;
            for (int i = 10; i <= 50; i += 10)
            {
                g.DrawLine(guide, new Point(i, 90), new Point(i, 0));
            }
            for (int j = 150; j <= 190; j += 10)
            {
                g.DrawLine(guide, new Point(j - 2, 90), new Point(j - 2, 0));
            }
            // These guides repeat those of the other charts, so a profile at ratio 1 lies on the y
            // = 10 guide.
            g.DrawLine(guide, new Point(0, ACdec[1].Y), new Point(200, ACdec[1].Y));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[0])), new Point(200, 90 - (int)Math.Round(80f * ratio[0])));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[1])), new Point(200, 90 - (int)Math.Round(80f * ratio[1])));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[2])), new Point(200, 90 - (int)Math.Round(80f * ratio[2])));
            pictureBox_MB_CW.Image = tempBmp;
            pictureBox_MB_CW.Refresh();
            Bitmap captionBmp = new Bitmap(pictureBox5.Width, pictureBox5.Height);
            Graphics g2 = Graphics.FromImage(captionBmp);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            string text = textBox_MB_speed1.Text + label17.Text;
            SizeF layoutSize = g2.MeasureString(text, new Font("MS UI Gothic", 9f));
            // The wrap test uses pictureBox7's width, the same box the caption is anchored to and
            // assigned to.
            if (layoutSize.Width > pictureBox7.Width)
            {
                text = textBox_MB_speed1.Text + "\n" + label17.Text;
            }
            g2.DrawString(text, new Font("MS UI Gothic", 9f), Brushes.Black, new PointF(pictureBox7.Width, 5f), format);
            pictureBox7.Image = captionBmp;
        }

        /// <summary>
        /// Motor B counter-clockwise chart. It shares speedB and the MB speed boxes with the
        /// clockwise chart, so only the ramp combos, the rate labels 72 and 73, and the caption box
        /// pictureBox8 differ between the two.
        /// </summary>
        private void cmb_mb_ccw_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bitmap tempBmp = new Bitmap(pictureBox_MB_CCW.Size.Width, pictureBox_MB_CCW.Size.Height);
            Graphics g = Graphics.FromImage(tempBmp);
            Point[] ACdec = new Point[4]
            {
                new Point(0, pictureBox_MB_CCW.Height),
                new Point(cmb_Acc_mb_ccw.SelectedIndex * 2, 10),
                new Point(pictureBox_MB_CCW.Width - cmb_dec_mb_ccw.SelectedIndex * 2 - 2, 10),
                new Point(pictureBox_MB_CCW.Width - 2, pictureBox_MB_CCW.Size.Height)
            };
            g.DrawLines(new Pen(Brushes.DarkOrange, 2f), ACdec);
            // Both motor B charts take their rates from speedB[0], so their labels differ only
            // through their own ramp combo indexes.
            double cspeed = speedB[0] / 60.0;
            label72.Text = "Acceleration:" + (cspeed / (cmb_Acc_mb_ccw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            label73.Text = "Deceleration:" + (cspeed / (cmb_dec_mb_ccw.SelectedIndex * 0.1)).ToString("0.00", cultureinfo);
            if (frmMain.unit_type)
            {
                if (!label72.Text.Contains("Infinity"))
                {
                    label72.Text = label72.Text + " ft/s2";
                }
                if (!label73.Text.Contains("Infinity"))
                {
                    label73.Text = label73.Text + " ft/s2";
                }
            }
            else
            {
                if (!label72.Text.Contains("Infinity"))
                {
                    label72.Text = label72.Text + " m/s2";
                }
                if (!label73.Text.Contains("Infinity"))
                {
                    label73.Text = label73.Text + " m/s2";
                }
            }
            // Parsing happens after the rate labels are set. A speed entry that fails to parse
            // therefore leaves updated labels next to the previous chart image.
            double speed1 = Convert.ToDouble(textBox_MB_speed1.Text, cultureinfo);
            double speed2 = Convert.ToDouble(textBox_MB_speed2.Text, cultureinfo);
            double speed3 = Convert.ToDouble(textBox_MB_speed3.Text, cultureinfo);
            double speed4 = Convert.ToDouble(textBox_MB_speed4.Text, cultureinfo);
            float[] ratio = new float[3]
            {
                (float)speed2 / (float)speed1,
                (float)speed3 / (float)speed1,
                (float)speed4 / (float)speed1
            };
            Point[] tempPT = new Point[4] { ACdec[0], default(Point), default(Point), ACdec[3] };
            // Example for the scaled branch: acceleration index 15 gives accX 30, and ratio 0.2
            // moves that corner to x = 6 at y = 90 - 16 = 74.
            if (cmb_mb_ccw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[0]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[0]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[0]), 90 - (int)Math.Round(80f * ratio[0]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[0]), 90 - (int)Math.Round(80f * ratio[0]));
            }
            g.DrawLines(new Pen(Brushes.Red, 2f), tempPT);
            if (cmb_mb_ccw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[1]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[1]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[1]), 90 - (int)Math.Round(80f * ratio[1]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[1]), 90 - (int)Math.Round(80f * ratio[1]));
            }
            g.DrawLines(new Pen(Brushes.DodgerBlue, 2f), tempPT);
            if (cmb_mb_ccw_mode.SelectedIndex == 0)
            {
                tempPT[1] = new Point(ACdec[1].X, 90 - (int)Math.Round(80f * ratio[2]));
                tempPT[2] = new Point(ACdec[2].X, 90 - (int)Math.Round(80f * ratio[2]));
            }
            else
            {
                tempPT[1] = new Point((int)Math.Round(ACdec[1].X * ratio[2]), 90 - (int)Math.Round(80f * ratio[2]));
                tempPT[2] = new Point((int)Math.Round(200f - (200 - ACdec[2].X) * ratio[2]), 90 - (int)Math.Round(80f * ratio[2]));
            }
            g.DrawLines(new Pen(Brushes.ForestGreen, 2f), tempPT);
            Pen guide = new Pen(Color.Gray);
            guide.DashStyle = DashStyle.Dot;
            for (int i = 10; i <= 50; i += 10)
            {
                g.DrawLine(guide, new Point(i, 90), new Point(i, 0));
            }
            for (int j = 150; j <= 190; j += 10)
            {
                g.DrawLine(guide, new Point(j - 2, 90), new Point(j - 2, 0));
            }
            // Drawing the horizontal guides after the profiles puts the dotted lines on top of the
            // coloured segments.
            g.DrawLine(guide, new Point(0, ACdec[1].Y), new Point(200, ACdec[1].Y));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[0])), new Point(200, 90 - (int)Math.Round(80f * ratio[0])));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[1])), new Point(200, 90 - (int)Math.Round(80f * ratio[1])));
            g.DrawLine(guide, new Point(0, 90 - (int)Math.Round(80f * ratio[2])), new Point(200, 90 - (int)Math.Round(80f * ratio[2])));
            pictureBox_MB_CCW.Image = tempBmp;
            pictureBox_MB_CCW.Refresh();
            Bitmap captionBmp = new Bitmap(pictureBox5.Width, pictureBox5.Height);
            Graphics g2 = Graphics.FromImage(captionBmp);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            string text = textBox_MB_speed1.Text + label17.Text;
            SizeF layoutSize = g2.MeasureString(text, new Font("MS UI Gothic", 9f));
            // Example: if "1500.0" plus "m/min" measures wider than pictureBox8, the caption is
            // drawn as two lines, each right-aligned.
            if (layoutSize.Width > pictureBox8.Width)
            {
                text = textBox_MB_speed1.Text + "\n" + label17.Text;
            }
            g2.DrawString(text, new Font("MS UI Gothic", 9f), Brushes.Black, new PointF(pictureBox8.Width, 5f), format);
            pictureBox8.Image = captionBmp;
        }

        /// <summary>
        /// Selecting the tab at index 2 redraws the charts from the current control values. Passing
        /// null for sender and args is fine because the chart handlers here never read them.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 2)
            {
                cmb_ma_cw_mode_SelectedIndexChanged(null, null);
                cmb_ma_ccw_mode_SelectedIndexChanged(null, null);
                cmb_mb_cw_mode_SelectedIndexChanged(null, null);
                cmb_mb_ccw_mode_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Handles CheckedChanged for the unit radio buttons and tells them apart by comparing
        /// sender. The event also fires when a button is cleared. The early return ignores that
        /// case, so the boxes are rewritten only for the button that became checked.
        /// </summary>
        private void radioButton_pmin_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (!radioButton.Checked)
            {
                return;
            }
            // RPM mode fills all eight boxes from MotorA_RPM and MotorB_RPM using plain ToString()
            // and makes them read-only.
            if (radioButton == radioButton_rpm)
            {
                textBox_MA_speed1.Text = MotorA_RPM[0].ToString();
                textBox_MA_speed2.Text = MotorA_RPM[1].ToString();
                textBox_MA_speed3.Text = MotorA_RPM[2].ToString();
                textBox_MA_speed4.Text = MotorA_RPM[3].ToString();
                textBox_MB_speed1.Text = MotorB_RPM[0].ToString();
                textBox_MB_speed2.Text = MotorB_RPM[1].ToString();
                textBox_MB_speed3.Text = MotorB_RPM[2].ToString();
                textBox_MB_speed4.Text = MotorB_RPM[3].ToString();
                // All eight unit labels change together. label17 is also read by every chart
                // caption, but this method does not redraw the charts itself.
                label16.Text = "RPM";
                label17.Text = "RPM";
                label18.Text = "RPM";
                label19.Text = "RPM";
                label20.Text = "RPM";
                label21.Text = "RPM";
                label22.Text = "RPM";
                label23.Text = "RPM";
                textBox_MA_speed1.ReadOnly = true;
                textBox_MA_speed2.ReadOnly = true;
                textBox_MA_speed3.ReadOnly = true;
                textBox_MA_speed4.ReadOnly = true;
                textBox_MB_speed1.ReadOnly = true;
                textBox_MB_speed2.ReadOnly = true;
                textBox_MB_speed3.ReadOnly = true;
                textBox_MB_speed4.ReadOnly = true;
            }
            else if (radioButton == radioButton_pmin)
            {
                // Per-minute mode unlocks the boxes and shows speedA and speedB rounded to one
                // decimal. Example: 123.46 becomes 123.5.
                textBox_MA_speed1.ReadOnly = false;
                textBox_MA_speed2.ReadOnly = false;
                textBox_MA_speed3.ReadOnly = false;
                textBox_MA_speed4.ReadOnly = false;
                textBox_MB_speed1.ReadOnly = false;
                textBox_MB_speed2.ReadOnly = false;
                textBox_MB_speed3.ReadOnly = false;
                textBox_MB_speed4.ReadOnly = false;
                textBox_MA_speed1.Text = Math.Round(speedA[0], 1).ToString("0.0", cultureinfo);
                textBox_MA_speed2.Text = Math.Round(speedA[1], 1).ToString("0.0", cultureinfo);
                textBox_MA_speed3.Text = Math.Round(speedA[2], 1).ToString("0.0", cultureinfo);
                textBox_MA_speed4.Text = Math.Round(speedA[3], 1).ToString("0.0", cultureinfo);
                textBox_MB_speed1.Text = Math.Round(speedB[0], 1).ToString("0.0", cultureinfo);
                textBox_MB_speed2.Text = Math.Round(speedB[1], 1).ToString("0.0", cultureinfo);
                textBox_MB_speed3.Text = Math.Round(speedB[2], 1).ToString("0.0", cultureinfo);
                textBox_MB_speed4.Text = Math.Round(speedB[3], 1).ToString("0.0", cultureinfo);
                // frmMain.unit_type true gives feet per minute, and false gives metres per minute.
                if (frmMain.unit_type)
                {
                    label16.Text = "ft/min";
                    label17.Text = "ft/min";
                    label18.Text = "ft/min";
                    label19.Text = "ft/min";
                    label20.Text = "ft/min";
                    label21.Text = "ft/min";
                    label22.Text = "ft/min";
                    label23.Text = "ft/min";
                }
                else
                {
                    label16.Text = "m/min";
                    label17.Text = "m/min";
                    label18.Text = "m/min";
                    label19.Text = "m/min";
                    label20.Text = "m/min";
                    label21.Text = "m/min";
                    label22.Text = "m/min";
                    label23.Text = "m/min";
                }
            }
            else
            {
                // A sender that matches none of the three buttons leaves the boxes and labels
                // unchanged.
                if (radioButton != radioButton_psec)
                {
                    return;
                }
                // Per-second mode also unlocks the boxes, so RPM is the only mode that makes them
                // read-only.
                textBox_MA_speed1.ReadOnly = false;
                textBox_MA_speed2.ReadOnly = false;
                textBox_MA_speed3.ReadOnly = false;
                textBox_MA_speed4.ReadOnly = false;
                textBox_MB_speed1.ReadOnly = false;
                textBox_MB_speed2.ReadOnly = false;
                textBox_MB_speed3.ReadOnly = false;
                textBox_MB_speed4.ReadOnly = false;
                // Per-second mode divides the per-minute values by 60 and keeps two decimals.
                // Example: speedA[0] = 90 gives 1.50, and 100 gives 1.67.
                textBox_MA_speed1.Text = Math.Round(speedA[0] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MA_speed2.Text = Math.Round(speedA[1] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MA_speed3.Text = Math.Round(speedA[2] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MA_speed4.Text = Math.Round(speedA[3] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MB_speed1.Text = Math.Round(speedB[0] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MB_speed2.Text = Math.Round(speedB[1] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MB_speed3.Text = Math.Round(speedB[2] / 60.0, 2).ToString("0.00", cultureinfo);
                textBox_MB_speed4.Text = Math.Round(speedB[3] / 60.0, 2).ToString("0.00", cultureinfo);
                // The same unit_type rule as per-minute mode: true gives ft/sec, and false gives
                // m/sec.
                if (frmMain.unit_type)
                {
                    label16.Text = "ft/sec";
                    label17.Text = "ft/sec";
                    label18.Text = "ft/sec";
                    label19.Text = "ft/sec";
                    label20.Text = "ft/sec";
                    label21.Text = "ft/sec";
                    label22.Text = "ft/sec";
                    label23.Text = "ft/sec";
                }
                else
                {
                    label16.Text = "m/sec";
                    label17.Text = "m/sec";
                    label18.Text = "m/sec";
                    label19.Text = "m/sec";
                    label20.Text = "m/sec";
                    label21.Text = "m/sec";
                    label22.Text = "m/sec";
                    label23.Text = "m/sec";
                }
            }
        }
    }
}
