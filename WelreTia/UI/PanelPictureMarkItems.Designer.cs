using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WelreTia.Dto;

namespace WelreTia.UI
{
    partial class PanelPictureMarkItems
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelPictureMarkItems()
        {
            InitializeComponent();

            //清除所有标签
            this.btn_clear_all.Click += picture_mark_remove_Click;
            Helper.StyleHoverHelper.Add(this.btn_clear_all);

            #region 重设置文本
            //重设置文本
            Language.LanguageHelper.ResetControlTexts(this);

            #endregion
        }

        #region 属性和方法
        private PanelPictureDataSourceDto _pictureInfo = null;
        /// <summary>
        /// 数据源
        /// </summary>
        public PanelPictureDataSourceDto DataSource
        {
            get { return _pictureInfo; }
            set
            {
                _pictureInfo = value;
                if (_pictureInfo == null) return;
                ReloadList();
            }
        }

        private void ReloadList()
        {
            while (this.panel_mark_list.Controls.Count > 0)
                this.panel_mark_list.Controls[0].Dispose();
            this.panel_mark_list.Controls.Clear();
            if (_pictureInfo == null || _pictureInfo.Rects == null || _pictureInfo.Rects.Count == 0) return;

            //加载当前图片的标签
            int top = 10;
            int left = 10;

            int panel_width = this.panel_mark_list.Width;
            int panel_height = this.panel_mark_list.Height;

            for (int i = 0; i < this._pictureInfo.Rects.Count; i++)
            {
                //计算位置
                var rect = this._pictureInfo.Rects[i];
                var item_data = this._pictureInfo.MarkItems.Where(u => u.Id == rect.MarkId).FirstOrDefault();
                PanelPictureMarkItem item = new PanelPictureMarkItem(item_data, rect, i + 1);
                if (left + item.Width > panel_width - 10)
                {
                    left = 10;
                    top += (10 + item.Height);
                }
                item.Location = new Point(left, top);

                //是要界面
                this.panel_mark_list.Controls.Add(item);

                //更新位置
                left += (item.Width + 10);
            }
        }

        /// <summary>
        /// 删除当前图片被选中的标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picture_mark_remove_Click(object sender, EventArgs e)
        {
            //没有数据源
            if (this._pictureInfo == null) return;
            //删除标签
            var keptRects = new List<ProjectFileRectDto>();
            foreach (var item_control in this.panel_mark_list.Controls)
            {
                //不是标签
                if (!(item_control is PanelPictureMarkItem)) continue;

                var item = item_control as PanelPictureMarkItem;
                //不是选中标签
                if (!item.IsChecked) { keptRects.Add(item.DataSource); continue; }
            }
            this._pictureInfo.Rects = keptRects;

            ///保存数据
            this._pictureInfo.SaveRectsData();

            //重新加载图片以及标签列表
            ReloadList();

            //标签变化事件
            if (this.MarkChange != null) this.MarkChange();
        }

        #endregion

        #region 消息

        public System.Action MarkChange;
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
            this.panel_mark_list = new System.Windows.Forms.Panel();
            this.panel_mark_remove = new System.Windows.Forms.Panel();
            this.btn_clear_all = new System.Windows.Forms.Label();
            this.panel_mark_remove.SuspendLayout();
            this.SuspendLayout();
            //
            // panel_mark_list
            //
            this.panel_mark_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_mark_list.AutoScroll = true;
            this.panel_mark_list.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
            this.panel_mark_list.Location = new System.Drawing.Point(60, 0);
            this.panel_mark_list.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_mark_list.Name = "panel_mark_list";
            this.panel_mark_list.Size = new System.Drawing.Size(495, 140);
            this.panel_mark_list.TabIndex = 9;
            //
            // panel_mark_remove
            //
            this.panel_mark_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_mark_remove.AutoScroll = true;
            this.panel_mark_remove.BackColor = System.Drawing.Color.FromArgb(50, 54, 58);
            this.panel_mark_remove.Controls.Add(this.btn_clear_all);
            this.panel_mark_remove.Location = new System.Drawing.Point(0, 0);
            this.panel_mark_remove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_mark_remove.Name = "panel_mark_remove";
            this.panel_mark_remove.Size = new System.Drawing.Size(60, 140);
            this.panel_mark_remove.TabIndex = 10;
            //
            // btn_clear_all
            //
            this.btn_clear_all.BackColor = System.Drawing.Color.FromArgb(70, 74, 78);
            this.btn_clear_all.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_clear_all.ForeColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_clear_all.Location = new System.Drawing.Point(0, 0);
            this.btn_clear_all.Name = "btn_clear_all";
            this.btn_clear_all.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.btn_clear_all.Size = new System.Drawing.Size(60, 140);
            this.btn_clear_all.TabIndex = 3;
            this.btn_clear_all.Text = "删除标签";
            this.btn_clear_all.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // PanelPictureMarkItems
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panel_mark_remove);
            this.Controls.Add(this.panel_mark_list);
            this.Name = "PanelPictureMarkItems";
            this.Size = new System.Drawing.Size(554, 140);
            this.panel_mark_remove.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_mark_list;
        private System.Windows.Forms.Panel panel_mark_remove;
        private System.Windows.Forms.Label btn_clear_all;

        #endregion
    }
}
