/*
 * Draws a panel as a rounded, glossy button with a centred caption, and fades its colour on hover.
 * OnPaint builds rounded-rectangle paths with DrawArc and DrawArc2. Both write the shared
 * _graphPath, _inset and corner-cursor fields, so each path must be drawn before the next call
 * replaces it. The colour on screen lives in _R, _G and _B. Mouse enter and leave set the fade
 * direction in _fadeDirection and start a timer. Each tick steps those channels toward the hover
 * or idle colour and repaints, and the timer stops once the target is reached.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OblaNex
{
    public partial class CmdPanel : Panel
    { 
		private int _x;
		private int _y;
		private int _width;
		private int _height;
		/// <summary>
		/// Diameter of each corner arc; _arcSweep is the sweep of each arc in degrees and _arcAngle
		/// its start angle.
		/// </summary>
		private int _arcSize;
		/// <summary>
		/// Inset of the outline in pixels; OnPaint resets it and each DrawArc call grows it by one.
		/// </summary>
		private int _inset;
		private int _arcSweep;
		private int _cx;
		private int _cy;
		private GraphicsPath _graphPath;
		private int _fadeDirection;
		/// <summary>
		/// Channels of the colour currently painted; the timer moves them between _BaseColor and
		/// _BaseColorOn.
		/// </summary>
		private int _R;
		private int _G;
		private int _B;
		private Color _BaseColor=Color.FromArgb(215,227,242);
		private Color _BaseColorOn=Color.FromArgb(215,227,242);
		/// <summary>
		/// Largest step a channel moves per tick; _stepR, _stepG and _stepB hold the step
		/// chosen for R, G and B.
		/// </summary>
		private int _speed;
		private int _stepR;
		private int _stepG;
		private int _stepB;
		private int _arcAngle;
		private int _Opacity;
		private string _Caption="";
		private Timer _TimerColor;

        /// <summary>
        /// CmdPanel 构造函数.
        /// </summary>
        public CmdPanel() : base(){
			_arcSize=2;
			_arcAngle=180;
			_arcSweep=90;
			_inset=-1;
			_R=215;
			_G=227;
			_B=242;
			_BaseColor=Color.FromArgb(215,227,242);
			_BaseColorOn=Color.FromArgb(215,227,242);
			_speed=8;
			_stepR=1;
			_stepG=1;
			_stepB=1;
			_Opacity=255;
			_Caption="";
			_TimerColor=new Timer();
			_TimerColor.Interval=1;
			_TimerColor.Tick+=new EventHandler(TimerColor_Tick);
			// Double buffering keeps the frequent timer-driven Refresh calls from flickering;
			// UserPaint makes OnPaint draw the whole control.
			SetStyle(ControlStyles.DoubleBuffer|ControlStyles.AllPaintingInWmPaint|ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BaseColor
		{
			get {
				return _BaseColor;
			}
			// Copies the channels into the painted colour so the new idle colour shows at once;
			// the painted alpha always comes from Opacity.
			set {
				_BaseColor = value;
				_R=_BaseColor.R;
				_G=_BaseColor.G;
				_B=_BaseColor.B;
			}
		}

        /// <summary>
        /// 背景色
        /// </summary>
        public Color BaseColorOn
		{
			get {
				return _BaseColorOn;
			}
			set {
				_BaseColorOn = value;
				_R=_BaseColor.R;
				_G=_BaseColor.G;
				_B=_BaseColor.B;
			}
		}

        /// <summary>
        /// 按钮标题.
        /// </summary>
        public string Caption
		{
			get {
				return _Caption;
			}
			set {
				_Caption = value;
                Refresh();
			}
		}

        /// <summary>
        /// 背景闪烁.
        /// </summary>
        public int Speed
		{
			get {
				return _speed;
			}
			set {
				_speed = value;
			}
		}

        /// <summary>
        /// 背景透明度.
        /// </summary>
        public int Opacity
		{
			get {
				return _Opacity;
			}
			set {
				// Values outside 0 to 255 are ignored and the previous opacity is kept.
				if (value<256 & value>-1)
				{
					_Opacity=value;
				}
			}
		}

        /// <summary>
        /// 发送OnPaint重绘事务
        /// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			_x=0;
			// Leaves a 3-pixel margin so the inset outlines stay inside the client area.
			_width=Width+_x-3;
			_y=0;
			_height=Height+_y-3;
			Point point2=new Point(_x, _y);
			Point point3=new Point(_x, _y+_height-15);
			Pen pen=new Pen(Color.FromArgb(_Opacity, Ch(_R-18), Ch(_G-17), Ch(_B-19)));
			Pen pen2=new Pen(Color.FromArgb(_Opacity, Ch(_R-39), Ch(_G-24), Ch(_B-3)));
			Pen pen3=new Pen(Color.FromArgb(_Opacity, Ch(_R+14), Ch(_G+9), Ch(_B+3)));
			Pen pen4=new Pen(Color.FromArgb(_Opacity, Ch(_R-8), Ch(_G-4), Ch(_B-2)));
			Pen pen5=new Pen(Color.FromArgb(_Opacity, Ch(_R), Ch(_G), Ch(_B)));
			Pen pen6=new Pen(Color.FromArgb(_Opacity, Ch(_R-16), Ch(_G-11), Ch(_B-5)));
			Pen pen7=new Pen(Color.FromArgb(_Opacity, Ch(_R), Ch(_G+4), Ch(_B)));
			Pen pen8=new Pen(Color.FromArgb(_Opacity, Ch(_R-22), Ch(_G-10), Ch(_B)));
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			_cx=_x;
			_cy=_y;
			_arcAngle=180;
			// DrawArc adds one before building, so the three outlines below are inset by 1, 2 and
			// 3 pixels, and the fills use an inset of 3.
			_inset=0;
			DrawArc();
			e.Graphics.DrawPath(pen,_graphPath);
			DrawArc();
			e.Graphics.DrawPath(pen2,_graphPath);
			DrawArc();
			e.Graphics.DrawPath(pen3,_graphPath);
			// Top band from y 0 to 20 in the plain current colour; the gradient band starting at y
			// 15 overlaps it by five pixels.
			DrawArc2(0,20);
			using (Brush brush5=pen5.Brush) e.Graphics.FillPath(brush5,_graphPath);
			LinearGradientBrush linearGradientBrush=new LinearGradientBrush(point2,point3,pen6.Color,pen7.Color);
			DrawArc2(15,_height-15);
			e.Graphics.FillPath(linearGradientBrush,_graphPath);
			DrawArc2(_height-18,18);
			// Rough centring from character count and font size, in integer arithmetic; for
			// example Width 100, a 4-character caption and a 9-point font give 50 - 36/2 = 32.
			int x=(Width/2)-(Caption.Length*((int)Font.Size)/2);
			PointF point=new PointF(x, Height-18);
			Pen pen9=new Pen(ForeColor);
			using (Brush brush9=pen9.Brush) e.Graphics.DrawString(Caption, Font, brush9, point);
			pen.Dispose(); pen2.Dispose(); pen3.Dispose(); pen4.Dispose(); pen5.Dispose();
			pen6.Dispose(); pen7.Dispose(); pen8.Dispose(); pen9.Dispose(); linearGradientBrush.Dispose();
			base.OnPaint(e);
		}

		private static int Ch(int v)
		{
			return Math.Max(0, Math.Min(255, v));
		}

        /// <summary>
        /// 发送MouseEnter事务
        /// </summary>
		protected override void OnMouseEnter(System.EventArgs e)
		{
			Point point=PointToClient(Cursor.Position);
			if (point.X>0|point.X<Width|point.Y>0|point.Y<Height)
			{
				_fadeDirection=0;
				_TimerColor.Start();
			}
			base.OnMouseEnter(e);
		}

        /// <summary>
        /// 发送MouseLeave事务
        /// </summary>
		protected override void OnMouseLeave(System.EventArgs e)
		{
			Point point=PointToClient(Cursor.Position);
			// Reverses the fade only when the pointer is really outside the client area, not when
			// it has merely moved onto a child control.
			if (point.X<0|point.X>=Width|point.Y<0|point.Y>=Height)
			{
				_fadeDirection=1;
				_TimerColor.Start();
			}
			base.OnMouseLeave(e);
		}

        /// <summary>
        ///  画正常圆角.
        /// </summary>
		public void DrawArc()
		{
			_cx=_x;
			_cy=_y;
			_arcAngle=180;
			_inset++;
			if (_graphPath!=null) _graphPath.Dispose();
			_graphPath=new GraphicsPath();
			// Arcs run clockwise from the top-left corner at start angles 180, 270, 360, 450 and
			// 540; the fifth repeats the first corner and closes the outline.
			_graphPath.AddArc(_cx+_inset, _cy+_inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cx += _width;
			_graphPath.AddArc(_cx-_inset, _cy+_inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cy += _height;
			_graphPath.AddArc(_cx-_inset, _cy-_inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cx -= _width;
			_graphPath.AddArc(_cx+_inset, _cy-_inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cy -= _height;
			_graphPath.AddArc(_cx+_inset, _cy+_inset, _arcSize, _arcSize, _arcAngle, _arcSweep);
		}

        /// <summary>
        /// 画偏移圆角.
        /// </summary>
        public void DrawArc2(int offsetY, int bandHeight)
        {
            _cx = _x;
            _cy = _y + offsetY;
            _arcAngle = 180;
            if (_graphPath != null) _graphPath.Dispose();
            _graphPath = new GraphicsPath();
            _graphPath.AddArc(_cx + _inset, _cy + _inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cx += _width;
            _graphPath.AddArc(_cx - _inset, _cy + _inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cy += bandHeight;
            _graphPath.AddArc(_cx - _inset, _cy - _inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cx -= _width;
            _graphPath.AddArc(_cx + _inset, _cy - _inset, _arcSize, _arcSize, _arcAngle, _arcSweep);

            _arcAngle += 90;
            _cy -= bandHeight;
            _graphPath.AddArc(_cx + _inset, _cy + _inset, _arcSize, _arcSize, _arcAngle, _arcSweep);
        }
		
		private void TimerColor_Tick(object sender, EventArgs e)
		{
			if (_fadeDirection == 0)
			{
				// A channel within _speed of its target moves by 1, otherwise by _speed, so it
				// never overshoots; for example 215 to 255 with _speed 8 takes five steps of 8,
				// while a gap of 13 takes one step of 8 and then five steps of 1.
				if (Math.Abs(_BaseColorOn.R - _R) <= _speed)
				{
					_stepR = 1;
				}
				else
				{
					_stepR = _speed;
				}
				if (Math.Abs(_BaseColorOn.G - _G) <= _speed)
				{
					_stepG = 1;
				}
				else
				{
					_stepG = _speed;
				}
				if (Math.Abs(_BaseColorOn.B - _B) <= _speed)
				{
					_stepB = 1;
				}
				else
				{
					_stepB = _speed;
				}
				if (_BaseColorOn.R < _R)
				{
					_R -= _stepR;
				}
				else if (_BaseColorOn.R > _R)
				{
					_R += _stepR;
				}
				if (_BaseColorOn.G < _G)
				{
					_G -= _stepG;
				}
				else if (_BaseColorOn.G > _G)
				{
					_G += _stepG;
				}
				if (_BaseColorOn.B < _B)
				{
					_B -= _stepB;
				}
				else if (_BaseColorOn.B > _B)
				{
					_B += _stepB;
				}
				// The painted colour only changes on Refresh, so the last step is painted before
				// stopping.
				if (_BaseColorOn.ToArgb() == Color.FromArgb(_R, _G, _B).ToArgb())
				{
					Refresh();
					_TimerColor.Stop();
				}
				else
				{
					Refresh();
				}
			}
			else if (_fadeDirection == 1)
			{
				// Uses >= instead of <=, so a gap of exactly _speed is covered in a single step
				// toward the idle colour.
				if (Math.Abs(_BaseColor.R - _R) >= _speed)
				{
					_stepR = _speed;
				}
				else
				{
					_stepR = 1;
				}
				if (Math.Abs(_BaseColor.G - _G) >= _speed)
				{
					_stepG = _speed;
				}
				else
				{
					_stepG = 1;
				}
				if (Math.Abs(_BaseColor.B - _B) >= _speed)
				{
					_stepB = _speed;
				}
				else
				{
					_stepB = 1;
				}
				if (_BaseColor.R < _R)
				{
					_R -= _stepR;
				}
				else if (_BaseColor.R > _R)
				{
					_R += _stepR;
				}
				if (_BaseColor.G < _G)
				{
					_G -= _stepG;
				}
				else if (_BaseColor.G > _G)
				{
					_G += _stepG;
				}
				if (_BaseColor.B < _B)
				{
					_B -= _stepB;
				}
				else if (_BaseColor.B > _B)
				{
					_B += _stepB;
				}
				if (_BaseColor.ToArgb() == Color.FromArgb(_R, _G, _B).ToArgb())
				{
					Refresh();
					_TimerColor.Stop();
				}
				else
				{
					Refresh();
				}
			}
		}
    }
}
