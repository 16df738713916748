/*
 * Draws an anti-aliased, partly transparent ring as a bitmap and lays out controls evenly around a
 * circle. setPicButtonPos uses getShanjiao to place buttons clockwise on screen, starting left of
 * the center.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

namespace SuanFaKu
{
    public class SuanFaKu
    {
        /// <summary>
        /// Type 1 gives the sine and any other type the cosine of an angle in degrees.
        /// </summary>
        private double getShanjiao(double jiaodu, int type)
        {

            double radian = jiaodu * Math.PI / 180;   //计算弧度
            if (type == 1)
            {
                return Math.Sin(radian);
            }
            return Math.Cos(radian);
        }
        public Bitmap drawHuan(int width, int thick, int toumindu, Color color)
        {
            // The bitmap is thick pixels wider than the diameter, and the ellipse is offset by
            // thick/2, so the centred pen stroke fits. The caller owns the bitmap.
            Bitmap bmp = new Bitmap(width + thick, width + thick);
            Graphics g1 = Graphics.FromImage(bmp);
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            // toumindu is the alpha, 0–255.
            Color c = Color.FromArgb(toumindu, color);
            SolidBrush sb = new SolidBrush(c);
            Pen p = new Pen(sb, thick);
            g1.DrawEllipse(p, thick / 2, thick / 2, width, width);
            sb.Dispose();
            p.Dispose();
            g1.Dispose();
            return bmp;
        }
        public void setPicButtonPos(ArrayList Buttons, int buttonR, int circleR, Point center)
        {
            int buttonNum = Buttons.Count;
            // Four buttons give 90° steps. With none, the loop never runs.
            double jiaodu = (double)360 / buttonNum;
            for (int i = 0; i < buttonNum; i++)
            {

                double offsetX = circleR * getShanjiao(i * jiaodu, 2);
                double offsetY = circleR * getShanjiao(i * jiaodu, 1);

                // Subtracting the offsets puts angle 0 left of the center and 90° above it.
                double buttonPosX = center.X - offsetX;
                double buttonPosY = center.Y - offsetY;
                // Integer division: buttonR 31 shifts by 15, centring a control of that size on
                // the point.
                int buttonLeft = (int)(buttonPosX - buttonR / 2);
                int buttonTop = (int)(buttonPosY - buttonR / 2);
                ((Control)Buttons[i]).Left = buttonLeft;
                ((Control)Buttons[i]).Top = buttonTop;

            }
        }
    }
}
