using System;
using System.Drawing;

namespace WelreTia.UI
{
    partial class PanelPictureListRow
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelPictureListRow()
        {
            InitializeComponent();

            #region 重设置文本
            //重设置文本
            Language.LanguageHelper.ResetControlTexts(this);

            #endregion
        }

        #region 属性

        private WelreTia.Dto.ProjectFileDto _dataSource = null;
        /// <summary>
        /// 数据源
        /// </summary>
        public WelreTia.Dto.ProjectFileDto DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                //为空退出
                if (_dataSource == null) return;

                //设置文件名
                this.label_name.Text = _dataSource.ImageFileName;
                //标签数量
                this.MarkCount = _dataSource.Rects != null && _dataSource.Rects.Count > 0 ? _dataSource.Rects.Count : 0;
                this.label_count.Text = MarkCount.ToString();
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

        private bool _hasAudited = false;
        /// <summary>
        /// 已经验收过的数据
        /// </summary>
        public bool HasAudited
        {
            get { return _hasAudited; }
            set
            {
                _hasAudited = value;
                SetStyle();
            }
        }

        private void SetStyle()
        {
            //已经验收通过
            if (HasAudited)
            {
                SetStyleHasAudited();
                return;
            }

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
            Color color = Color.FromArgb(255, 255, 000);
            this.BackColor = color;
            this.label_count.BackColor = color;
            this.label_name.BackColor = color;

            label_count.ForeColor = Color.Black;
            label_name.ForeColor = Color.Black;
        }

        private void SetStyleExceptSelect()
        {
            Color color = Color.FromArgb(120, 255, 255, 000);
            this.BackColor = color;
            this.label_count.BackColor = color;
            this.label_name.BackColor = color;
            label_count.ForeColor = Color.Black;
            label_name.ForeColor = Color.Black;
        }

        private void SetStyleNormalSelect()
        {
            Color color = Color.FromArgb(100, 104, 108);
            this.BackColor = color;
            this.label_count.BackColor = color;
            this.label_name.BackColor = color;
            Color color2 = Color.FromArgb(190, 190, 190);
            label_count.ForeColor = color2;
            label_name.ForeColor = color2;
        }

        private void SetStyleNormalNotSelect()
        {
            Color color = Color.FromArgb(40, 44, 49);
            this.BackColor = color;
            this.label_count.BackColor = color;
            this.label_name.BackColor = color;
            Color color2 = Color.FromArgb(190, 190, 190);
            label_count.ForeColor = color2;
            label_name.ForeColor = color2;
        }

        private void SetStyleHasAudited()
        {
            Color color = Color.Green;
            this.BackColor = color;
            this.label_count.BackColor = color;
            this.label_name.BackColor = color;
            label_count.ForeColor = Color.White;
            label_name.ForeColor = Color.White;
        }

        private int _number = 0;
        /// <summary>
        /// 序号
        /// </summary>
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// 预览图单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Row_Click(object sender, EventArgs e)
        {
            if (_click != null) _click.Invoke(this, e);
        }

        private int _markCount = 0;
        /// <summary>
        /// 标签数量
        /// </summary>
        public int MarkCount
        {
            get { return _markCount; }
            set
            {
                int count = value;
                _markCount = count;
                if (count == 0)
                {
                    return;
                }
                this.label_count.Show();
                this.label_count.Text = count.ToString();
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
                this.label_count.Click += Row_Click;
                this.label_name.Click += Row_Click;
                this.MouseClick += Row_Click;
            }
        }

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
            this.label_name = new System.Windows.Forms.Label();
            this.label_count = new System.Windows.Forms.Label();
            this.panel_line = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // label_name
            //
            this.label_name.Font = new System.Drawing.Font("微软雅黑", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_name.ForeColor = System.Drawing.Color.FromArgb(190, 190, 190);
            this.label_name.Location = new System.Drawing.Point(0, 0);
            this.label_name.Name = "label_name";
            this.label_name.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label_name.Size = new System.Drawing.Size(204, 31);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "空";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_count
            //
            this.label_count.Font = new System.Drawing.Font("微软雅黑", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_count.ForeColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.label_count.Location = new System.Drawing.Point(204, 0);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(34, 31);
            this.label_count.TabIndex = 1;
            this.label_count.Text = "空";
            this.label_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // panel_line
            //
            this.panel_line.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.panel_line.Location = new System.Drawing.Point(0, 31);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(244, 1);
            this.panel_line.TabIndex = 2;
            //
            // PanelPictureListRow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.label_name);
            this.Name = "PanelPictureListRow";
            this.Size = new System.Drawing.Size(244, 32);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.Panel _panel_mask = null;
        private System.Windows.Forms.Panel panel_line;

        #endregion
    }
}
