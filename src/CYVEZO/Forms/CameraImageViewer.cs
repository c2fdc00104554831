/*
 * Shows camera JPEG frames in a window that keeps the last decoded frame on screen. ShowImage
 * decodes each byte array into a Bitmap and swaps it into _currentImage. It then invalidates the
 * panel and updates the size and FPS labels. PicImage_Paint later draws that image letterboxed
 * through FitRect, or a placeholder when there is none. SetAutoClose arms a timer that hides the
 * form once frames stop arriving, and ShowImage restarts that timer on every frame. ClearImage and
 * the closing handler release the held image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 相机图片预览窗口
    /// 保持最后一帧图像显示，Paint 事件中等比缩放绘制到双缓冲面板
    /// </summary>
    public class CameraImageViewer : Form
    {
        /// <summary>双缓冲容器 —— 继承 Panel 设置 DoubleBuffered = true</summary>
        private sealed class DoubleBufferedPanel : Panel
        {
            public DoubleBufferedPanel()
            {
                // Painting goes to an offscreen buffer first, so the Clear followed by DrawImage
                // in PicImage_Paint does not flicker.
                DoubleBuffered = true;
            }
        }

        private bool _autoClose = false;
        private Image _currentImage;
        private System.Windows.Forms.Timer _autoCloseTimer;
        private DateTime _fpsLastTick = DateTime.Now;
        /// <summary>
        /// _frameCount is the total since the last clear, while _fpsAccum counts only the frames in
        /// the current measuring window.
        /// </summary>
        private int _frameCount = 0;
        private int _fpsAccum = 0;

        private Panel picImage;
        private Label lblFps;
        private Label lblSize;
        private TextBox txtLog;

        public CameraImageViewer()
        {
            InitializeComponent();
            FormClosing += CameraImageViewer_FormClosing;
        }

        private void CameraImageViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form holds the only reference to the decoded image and the timer, so both are
            // released here.
            _currentImage?.Dispose();
            _autoCloseTimer?.Stop();
            _autoCloseTimer?.Dispose();
        }

        /// <summary>
        /// 显示图片（核心方法）
        /// 保持最后一帧图像显示，不自动清空
        /// </summary>
        public void ShowImage(byte[] rawJpeg)
        {
            // Any failure, including null or corrupt input, is swallowed before _currentImage is
            // touched, so the previous frame and the counters stay as they were.
            try
            {
                Image newImage;
                using (var ms = new MemoryStream(rawJpeg))
                // useEmbeddedColorManagement: false 避免色彩转换开销
                // validateImageData: true 验证 JPEG 格式
                using (var decoded = Image.FromStream(ms, false, true))
                {
                    // Image.FromStream needs its stream for the image's whole lifetime, so the
                    // pixels are copied into an independent Bitmap before the stream is disposed.
                    newImage = new Bitmap(decoded);
                }

                // 先赋新图像，再释放旧图像
                var oldImage = _currentImage;
                _currentImage = newImage;
                // Invalidate only queues a repaint, and Paint reads _currentImage later, which is
                // why the field must already point at the new image.
                picImage.Invalidate();

                // 释放旧图像（必须在 _currentImage 赋值之后，Paint 不再引用旧图）
                oldImage?.Dispose();

                // 统计
                _frameCount++;
                _fpsAccum++;
                UpdateStats(newImage.Width, newImage.Height, rawJpeg.Length);

                // 每秒更新一次 FPS
                var diff = DateTime.Now - _fpsLastTick;
                if (diff.TotalSeconds >= 1)
                {
                    // The rate is averaged over the real elapsed time, which may exceed one
                    // second: 25 frames over 1.25 s gives 20.0.
                    var fps = _fpsAccum / diff.TotalSeconds;
                    lblFps.Text = $"FPS: {fps:F1}   帧数: {_frameCount}";
                    _fpsAccum = 0;
                    _fpsLastTick = DateTime.Now;
                }

                // 自动关闭（定时器复位）
                if (_autoClose)
                {
                    // Stop followed by Start restarts the countdown, so the form hides one full
                    // interval after the last frame.
                    _autoCloseTimer?.Stop();
                    _autoCloseTimer?.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// 设置是否自动关闭及自动关闭间隔（秒）
        /// </summary>
        public void SetAutoClose(bool autoClose, int seconds = 3)
        {
            _autoClose = autoClose;
            if (_autoClose)
            {
                // The timer is created once, and later calls only change its interval.
                if (_autoCloseTimer == null)
                {
                    _autoCloseTimer = new System.Windows.Forms.Timer();
                    _autoCloseTimer.Interval = seconds * 1000;
                    _autoCloseTimer.Tick += (s, e) =>
                    {
                        _autoCloseTimer.Stop();
                        this.Hide();
                    };
                }
                _autoCloseTimer.Interval = seconds * 1000;
            }
        }

        private void UpdateStats(int w, int h, int bytes)
        {
            lblSize.Text = $"尺寸: {w}×{h}   大小: {bytes / 1024.0:F1} KB";
        }

        private void PicImage_Paint(object sender, PaintEventArgs e)
        {
            // A local copy keeps the null check and the drawing on the same reference.
            Image image = _currentImage;
            if (image == null)
            {
                e.Graphics.Clear(Color.FromArgb(30, 30, 30));
                using (var brush = new SolidBrush(Color.FromArgb(80, 80, 80)))
                using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    e.Graphics.DrawString("等待图像…", picImage.Font, brush, new RectangleF(0, 0, picImage.Width, picImage.Height), sf);
                }
                return;
            }

            e.Graphics.Clear(Color.Black);
            e.Graphics.InterpolationMode = InterpolationMode.Bilinear;

            // 自动按比例缩放（保持宽高比，等比缩放到容器内）
            var destRect = FitRect(image.Width, image.Height, picImage.Width, picImage.Height);
            e.Graphics.DrawImage(image, destRect);
        }

        /// <summary>
        /// 等比缩放矩形（类似 ImageLayout.Zoom）
        /// </summary>
        private static Rectangle FitRect(int srcW, int srcH, int dstW, int dstH)
        {
            if (srcW <= 0 || srcH <= 0)
                return Rectangle.Empty;

            // The smaller ratio makes the image fit both ways: 1280×720 into 640×400 gives scale
            // 0.5, a 640×360 rectangle, and offsets 0 and 20.
            double scale = Math.Min((double)dstW / srcW, (double)dstH / srcH);
            int w = (int)(srcW * scale);
            int h = (int)(srcH * scale);
            int x = (dstW - w) / 2;
            int y = (dstH - h) / 2;
            return new Rectangle(x, y, w, h);
        }

        // ====== InitializeComponent ======

        private void InitializeComponent()
        {
            picImage = new DoubleBufferedPanel();
            lblFps = new Label();
            lblSize = new Label();
            txtLog = new TextBox();

            var statusPanel = new Panel();
            var topPanel = new Panel();
            var btnPanel = new FlowLayoutPanel();
            SuspendLayout();

            // picImage — Paint 自绘到 DoubleBufferedPanel，比例适配
            picImage.Dock = DockStyle.Fill;
            picImage.BackColor = Color.FromArgb(30, 30, 30);
            picImage.Paint += PicImage_Paint;

            // btnPanel
            btnPanel.Dock = DockStyle.Top;
            btnPanel.Height = 40;
            btnPanel.BackColor = Color.FromArgb(45, 45, 48);

            var btnClear = new Button { Text = "清除", Width = 70, Height = 28 };
            btnClear.Click += (s, e) => ClearImage();
            var btnClose = new Button { Text = "关闭", Width = 70, Height = 28 };
            btnClose.Click += (s, e) => Hide();

            btnPanel.Controls.Add(btnClear);
            btnPanel.Controls.Add(btnClose);

            // statusPanel
            statusPanel.Dock = DockStyle.Bottom;
            statusPanel.Height = 26;
            statusPanel.BackColor = Color.FromArgb(37, 37, 38);

            lblFps.Text = "FPS: --   帧数: 0";
            lblFps.ForeColor = Color.WhiteSmoke;
            lblFps.AutoSize = true;
            lblFps.Location = new Point(8, 4);

            lblSize.Text = "尺寸: --";
            lblSize.ForeColor = Color.WhiteSmoke;
            lblSize.AutoSize = true;
            lblSize.Location = new Point(200, 4);

            statusPanel.Controls.Add(lblFps);
            statusPanel.Controls.Add(lblSize);

            // topPanel（日志区）
            topPanel.Dock = DockStyle.Bottom;
            topPanel.Height = 100;
            topPanel.BackColor = Color.FromArgb(20, 20, 20);

            txtLog.Dock = DockStyle.Fill;
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.BackColor = Color.FromArgb(20, 20, 20);
            txtLog.ForeColor = Color.FromArgb(200, 200, 200);
            txtLog.Font = new Font("Consolas", 9F);
            txtLog.BorderStyle = BorderStyle.None;

            topPanel.Controls.Add(txtLog);

            // 窗体
            Text = "相机图片预览";
            Size = new Size(640, 560);
            MinimumSize = new Size(400, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(picImage);
            Controls.Add(statusPanel);
            Controls.Add(topPanel);
            Controls.Add(btnPanel);
            ResumeLayout(false);
        }

        private void ClearImage()
        {
            // Setting the field to null makes Paint draw the placeholder, and the counters are
            // reset so FPS measurement starts fresh.
            _currentImage?.Dispose();
            _currentImage = null;
            picImage.Invalidate();
            _frameCount = 0;
            _fpsAccum = 0;
            _fpsLastTick = DateTime.Now;
            lblFps.Text = "FPS: --   帧数: 0";
            lblSize.Text = "尺寸: --";
        }
    }
}
