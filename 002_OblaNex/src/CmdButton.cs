/*
 * A flat, borderless button that draws its icon above its text and changes its background image
 * with the mouse. When the pointer enters or leaves, the handler sets MouseState and starts the
 * timer. Each tick, TimerWork calls PaintBackground. That method paints a white overlay over a
 * copy of the matching image, with the overlay's opacity in alpha, so the background fades in from
 * white. Press and release swap images directly, without the fade. The icon comes either from img
 * or from Image.FromFile on folder plus filename.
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
        /// Backing stores for the hover, pressed and left background images; PaintBackground reads
        /// img_online and img_background, and the mouse-down handler reads img_pressed.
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
        /// 0 until the pointer first arrives, then 1 after entering and 2 after leaving; TimerWork
        /// ignores ticks while it is 0.
        /// </summary>
        private int MouseState = 0;
        /// <summary>
        /// Opacity of the white overlay, 255 for solid white down to 0 for the plain image; it runs
        /// from 255 toward 0 over a fade.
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

            // Ticks every 10 ms while running; each tick repaints one fade step.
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
                // A null value is ignored and keeps the previous folder; otherwise a trailing
                // backslash is ensured, so "icons" becomes "icons\" and filename can append
                // directly.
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
                // The file loads only when both parts are known, so folder must be set before
                // filename for the icon to appear.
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
            // Picks the source image by state and clones it, so the overlay is drawn on a copy and
            // the image held in the property stays unchanged.
            if(MouseState==1)
                img_current=(Image)img_online.Clone();
            else if(MouseState==2)
                img_current=(Image)img_background.Clone();
            Image img_old=img_backup;
            img_backup=img_current;

            //把图片绘制为半透明的图片
            using(Graphics gph=Graphics.FromImage(img_backup))
            // White with opacity alpha: at 255 the copy is fully covered, and at 0 the fill has no
            // visible effect.
            using(SolidBrush mybr=new SolidBrush(Color.FromArgb(alpha,255,255,255)))
                gph.FillRectangle(mybr,0,0,img_backup.Width,img_backup.Height);

            this.BackgroundImage=img_backup;
            if(img_old!=null)
                img_old.Dispose();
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

            // A finished fade leaves alpha at 0, so the next Start begins again from solid white;
            // a restart during a fade continues from the current alpha.
            if(alpha==0)
                alpha=255;

            // Trace: painted values run 255, 245, …, 5, then alpha becomes -5. This tick then
            // paints a last step at 0 and stops, so FromArgb never receives a negative alpha.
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
            // While registerLeaveEvent is true, entering starts the fade toward the hover image;
            // otherwise the hover image is shown at once.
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
            // Shows the pressed image directly; if a fade is still running, its next tick replaces
            // this background.
            this.BackgroundImage=img_pressed;
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// 按钮按下后点击鼠标的方法
        /// </summary>
        /// <param name="mevent">Button事件的MouseEventArgs信息</param>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // On release, the hover image returns, because the pointer is still over the button.
            this.BackgroundImage=img_online;
            base.OnMouseUp(mevent);
        }
    }
}
