using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UI
{
    partial class PanelPicturePreview
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelPicturePreview()
        {
            InitializeComponent();
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

            #region 重设置文本
            //重设置文本
            Language.LanguageHelper.ResetControlTexts(this);

            #endregion
        }

        #region 属性和方法

        private Dto.ProjectFileDto _dataSource = null;
        /// <summary>
        /// 数据源
        /// </summary>
        public Dto.ProjectFileDto DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                //为空退出
                if (_dataSource == null) return;

                // The loader keeps the source it was started for, and shows its picture only if that
                // is still the source; a copy is shown, as the decoded bitmap needs its stream, closed here.
                var dataSource = _dataSource;
                System.Threading.Thread thread = new System.Threading.Thread(delegate ()
                {
                    try
                    {
                        var fileBytes = System.IO.File.ReadAllBytes(dataSource.ImageFileFullPath);
                        using (MemoryStream ms = new MemoryStream(fileBytes))
                        using (Bitmap decoded = new Bitmap(ms))
                        {
                            Bitmap img = new Bitmap(decoded);
                            this.pictureBox1.Invoke((Action)(() =>
                            {
                                if (this._dataSource == dataSource) this.pictureBox1.Image = img;
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        NormalHelper.LogHelper.WriteLine("PanelPicturePreview.DataSource加载图像异常" + ex.Message);
                    }
                });
                thread.Start();

                this.label1.Text = _dataSource.ImageFileName;
                this.MarkCount = _dataSource.Rects != null && _dataSource.Rects.Count > 0 ? _dataSource.Rects.Count : 0;
            }
        }

        private bool _isExcept = false;
        /// <summary>
        /// 是否异常
        /// </summary>
        public bool IsExcept
        {
            get { return _isExcept; }
            set
            {
                _isExcept = value;
                SetStyle();
            }
        }

        private void SetStyle()
        {
            if (!_isExcept && !_isSelected)
                SetStyleNormalNotSelect();
            if (!_isExcept && _isSelected)
                SetStyleNormalSelect();
            if (_isExcept && !_isSelected)
                SetStyleExceptNotSelect();
            if (_isExcept && _isSelected)
                SetStyleExceptSelect();
        }

        private bool _isSelected = false;
        /// <summary>
        /// 已选中
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                SetStyle();
            }
        }

        private void SetStyleExceptNotSelect()
        {
            this.BorderColor = Color.Red;
            this.BackColor = Color.Red;
            this.label1.BackColor = Color.Red;
            pictureBox1.BackColor = Color.Red;
        }

        private void SetStyleExceptSelect()
        {
            Color color = Color.FromArgb(165, 16, 17);
            this.BorderColor = color;
            this.BackColor = color;
            this.label1.BackColor = color;
            pictureBox1.BackColor = color;
        }

        private void SetStyleNormalSelect()
        {
            this.BorderColor = Color.FromArgb(0, 192, 0);
            this.BackColor = Color.FromArgb(90, 94, 98);
            this.label1.BackColor = Color.FromArgb(90, 94, 98);
            pictureBox1.BackColor = Color.FromArgb(90, 94, 98);
        }

        private void SetStyleNormalNotSelect()
        {
            this.BorderColor = Color.Black;
            this.BackColor = Color.FromArgb(50, 54, 59);
            this.label1.BackColor = Color.FromArgb(50, 54, 59);
            pictureBox1.BackColor = Color.FromArgb(25, 27, 29);
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Number
        {
            set { this.label_number.Text = value.ToString(); }
        }

        /// <summary>
        /// 预览图单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelPicturePreview_MouseClick(object sender, EventArgs e)
        {
            if (_click != null) _click.Invoke(this, e);
        }

        /// <summary>
        /// 标签数量
        /// </summary>
        public int MarkCount
        {
            set
            {
                int count = value;
                if (count == 0) { this.label2.Hide(); return; }
                this.label2.Show();
                this.label2.Text = count.ToString();
            }
        }

        private EventHandler _click = null;
        /// <summary>
        /// 单击
        /// </summary>
        public EventHandler Click
        {
            get { return null; }
            set
            {
                _click = value;
                this.pictureBox1.Click += PanelPicturePreview_MouseClick;
                this.label1.Click += PanelPicturePreview_MouseClick;
                this.MouseClick += PanelPicturePreview_MouseClick;
            }
        }

        /// <summary>
        /// 读取图片缩小为指定的宽度像素大小
        /// </summary>
        /// <param name="inputFilePath">原始图片路径</param>
        /// <param name="newWidth">缩小后的宽度(像素)</param>
        /// <returns></returns>
        private Bitmap ShrinkImage(string inputFilePath, int newWidth)
        {
            using (Bitmap source = new Bitmap(inputFilePath))
            {
                //计算新图片高度
                int newHeight = source.Height * newWidth / source.Width;

                //缩小图片
                Bitmap target = new Bitmap(newWidth, newHeight);
                using (Graphics g = Graphics.FromImage(target))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.DrawImage(source, 0, 0, newWidth, newHeight);
                }
                return target;
            }
        }

        #region 属性

        private Color _BorderColor = Color.Black;
        /// <summary>
        /// 外边框颜色
        /// </summary>
        [Browsable(true), Description("边框颜色"), Category("自定义分组")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Invalidate();//强制重绘控件   
            }
        }

        private int _BorderSize = 1;
        /// <summary>
        /// 外边框宽度
        /// </summary>
        [Browsable(true), Description("边框粗细"), Category("自定义分组")]
        public int BorderSize
        {
            get { return _BorderSize; }
            set
            {
                _BorderSize = value;
                this.Invalidate();//强制重绘控件   
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            System.Windows.Forms.ControlPaint.DrawBorder(
                e.Graphics,
                ClientRectangle,
                //left
                _BorderColor,
                _BorderSize,
                System.Windows.Forms.ButtonBorderStyle.Solid,
                //top
                _BorderColor,
                _BorderSize,
                System.Windows.Forms.ButtonBorderStyle.Solid,
                //right
                _BorderColor,
                _BorderSize,
                System.Windows.Forms.ButtonBorderStyle.Solid,
                //bottom
                _BorderColor,
                _BorderSize,
                System.Windows.Forms.ButtonBorderStyle.Solid
                );
        }

        #endregion
        #endregion

        #region 设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_number = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // label_number
            //
            this.label_number.AutoSize = true;
            this.label_number.BackColor = System.Drawing.Color.FromArgb(8, 126, 241);
            this.label_number.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_number.ForeColor = System.Drawing.Color.White;
            this.label_number.Location = new System.Drawing.Point(2, 1);
            this.label_number.Name = "label_number";
            this.label_number.Padding = new System.Windows.Forms.Padding(3);
            this.label_number.Size = new System.Drawing.Size(33, 17);
            this.label_number.TabIndex = 7;
            this.label_number.Text = "序号";
            this.label_number.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label2
            //
            this.label2.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(110, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // pictureBox1
            //
            this.pictureBox1.Location = new System.Drawing.Point(13, 11);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 88);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 7F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "未设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // PanelPicturePreview
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label_number);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "PanelPicturePreview";
            this.Size = new System.Drawing.Size(134, 128);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_number;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _panel_mask = null;

        #endregion
    }
}
