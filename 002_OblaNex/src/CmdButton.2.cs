/*
 * A borderless flat button that shows an icon at the top, its text at the bottom, and a background
 * image that tracks the mouse. Entering or leaving sets MouseState and starts a 10 ms timer. On
 * each tick, TimerWork lowers alpha and has PaintBackground lay a fading white fill over a copy of
 * the hover or leave image. Pressing and releasing set the pressed and hover images directly. The
 * icon is assigned through img, or loaded from disk once both folder and filename are set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace OblaNex
{
    /// <summary>
    /// 命令按钮控件
    /// </summary>
    public class CmdButton : Button
    {
        // Fields
        private Timer timer = new Timer();
        /// <summary>
        /// Image slots behind img_on, img_click and img_back; fades use img_online and
        /// img_background, and presses use img_pressed.
        /// </summary>
        private Image img_online;
        private Image img_pressed;
        private Image img_background;
        private Image image;
        private Image img_backup;
        private string folderPath = null;
        private string file = null;
        private bool registerLeaveEvent = true;
        /// <summary>
        /// Selects the fade source: 1 means hover image, 2 means leave image, and 0 (before any
        /// mouse movement) means ticks do nothing.
        /// </summary>
        private int MouseState = 0;
        /// <summary>
        /// Current white-overlay opacity; 255 hides the image, 0 shows it unchanged.
        /// </summary>
        private int alpha = 255;

        /// <summary>
        /// 命令按钮控件构造函数
        /// </summary>
        public CmdButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.TextAlign = ContentAlignment.BottomCenter;
            this.ImageAlign = ContentAlignment.TopCenter;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // The tick handler is attached once here; starting and stopping the timer later only
            // controls whether the fade runs.
            this.timer.Interval = 10;
            this.timer.Tick += new EventHandler(TimerWork);
        }

        /// <summary>
        /// 载入和面移入时按钮的背景图片
        /// </summary>
        public Image img_on
        {
            get
            {
                return img_online;
            }
            set
            {
                img_online=value;
            }
        }

        /// <summary>
        /// 按钮点击时的背景图片
        /// </summary>
        public Image img_click
        {
            get
            {
                return img_pressed;
            }
            set
            {
                img_pressed=value;
            }
        }

        /// <summary>
        /// 鼠标离开按钮区域时的背景图片
        /// </summary>
        public Image img_back
        {
            get
            {
                return img_background;
            }
            set
            {
                img_background=value;
            }
        }

        /// <summary>
        /// 按钮中心位置显示的图片
        /// </summary>
        public Image img
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                this.Image=image;
            }
        }

        /// <summary>
        /// 按钮图片文件所在的目录
        /// </summary>
        public string folder
        {
            get
            {
                return folderPath;
            }
            set
            {
                // Null leaves folderPath as it was; any other value is stored ending in a
                // backslash, so "icons" and "icons\" both become "icons\".
                if(value!=null)
                    if(value[value.Length-1]!='\\')
                        folderPath=value+@"\";
                    else
                        folderPath=value;
            }
        }

        /// <summary>
        /// 按钮显示的图片文件名
        /// </summary>
        public string filename
        {
            get
            {
                return file;
            }
            set
            {
                file=value;
                // Loading waits until folder and filename are both set; setting filename first and
                // folder later loads nothing until filename is assigned again.
                if(folderPath!=null && file!=null)
                {
                    image=Image.FromFile(folderPath+file);
                    this.Image=image;
                }
            }
        }

        /// <summary>
        /// 按鈕指定背景图片的绘制方法
        /// </summary>
        public void PaintBackground()
        {
            Image img_current=null;
            // Each call clones the chosen image, so repeated ticks draw on a fresh copy and never
            // build up white on the stored image.
            if(MouseState==1)
                img_current=(Image)img_online.Clone();
            else if(MouseState==2)
                img_current=(Image)img_background.Clone();
            img_backup=img_current;

            //把图片绘制为半透明的图片
            Graphics gph=Graphics.FromImage(img_backup);
            // Alpha here is always within 0 to 255, because TimerWork clamps before calling.
            SolidBrush mybr=new SolidBrush(Color.FromArgb(alpha,255,255,255));
            gph.FillRectangle(mybr,0,0,img_backup.Width,img_backup.Height);

            this.BackgroundImage=img_backup;
        }

        /// <summary>
        /// 时钟控件的定时方法
        /// </summary>
        /// <param name="sender">调用者引用</param>
        /// <param name="e">EventArgs对象</param>
        private void TimerWork(object sender, EventArgs e)
        {
            int mouseTemp=MouseState;
            if(mouseTemp!=1 && mouseTemp!=2)
                return;

            // Resets after a finished fade, which left alpha at 0, so each new hover or leave
            // starts from full white.
            if(alpha==0)
                alpha=255;

            // Steps of 10 from 255 reach 5, then -5; that value triggers a final paint at alpha 0
            // and stops the timer, 27 paints in total.
            if(alpha<=-1)
            {
                alpha=0;
                PaintBackground();
                timer.Stop();
                return;
            }

            PaintBackground();
            alpha-=10;
        }

        /// <summary>
        /// 鼠标进入时响应的方法
        /// </summary>
        /// <param name="e">EventArgs对象</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // With registerLeaveEvent true, the hover image fades in; the else branch swaps it
            // without animation.
            if(registerLeaveEvent)
            {
                MouseState=1;
                timer.Start();
            }
            else
                this.BackgroundImage=img_online;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 鼠标移出时响应的方法
        /// </summary>
        /// <param name="e">EventArgs对象</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            if(registerLeaveEvent)
            {
                MouseState=2;
                timer.Start();
            }
            else
                BackgroundImage=img_background;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 按钮被按下的方法
        /// </summary>
        /// <param name="mevent">Button事件的MouseEventArgs信息</param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        { 
            // The pressed image appears immediately, with no fade.
            this.BackgroundImage=img_pressed;
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// 按钮按下后点击鼠标的方法
        /// </summary>
        /// <param name="mevent">Button事件的MouseEventArgs信息</param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Release restores the hover image, not the leave image, since the pointer is normally
            // still over the control.
            this.BackgroundImage=img_online;
            base.OnMouseUp(mevent);
        }
    }
}
