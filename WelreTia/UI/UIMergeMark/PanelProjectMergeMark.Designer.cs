namespace WelreTia.UI.UIMergeMark
{
    partial class PanelProjectMergeMark
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_list = new System.Windows.Forms.Panel();
            this.btn_add = new System.Windows.Forms.Label();
            this.btn_remove = new System.Windows.Forms.Label();
            this.btn_insert = new System.Windows.Forms.Label();
            this.btn_modify = new System.Windows.Forms.Label();
            this.btn_merge = new System.Windows.Forms.Label();
            this.btn_up = new System.Windows.Forms.Label();
            this.btn_down = new System.Windows.Forms.Label();
            this.btn_clear_select = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_select_many = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel_list
            // 
            this.panel_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_list.AutoScroll = true;
            this.panel_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_list.Location = new System.Drawing.Point(12, 12);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(575, 654);
            this.panel_list.TabIndex = 0;
            // 
            // btn_add
            // 
            this.btn_add.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_add.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add.ForeColor = System.Drawing.Color.Snow;
            this.btn_add.Location = new System.Drawing.Point(593, 12);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(182, 52);
            this.btn_add.TabIndex = 2;
            this.btn_add.Tag = "在末尾增加标签";
            this.btn_add.Text = "增加标签";
            this.btn_add.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_remove
            // 
            this.btn_remove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_remove.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_remove.ForeColor = System.Drawing.Color.Snow;
            this.btn_remove.Location = new System.Drawing.Point(593, 94);
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.Size = new System.Drawing.Size(182, 52);
            this.btn_remove.TabIndex = 3;
            this.btn_remove.Tag = "删除选中的标签";
            this.btn_remove.Text = "删除标签";
            this.btn_remove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_insert
            // 
            this.btn_insert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_insert.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_insert.ForeColor = System.Drawing.Color.Snow;
            this.btn_insert.Location = new System.Drawing.Point(593, 160);
            this.btn_insert.Name = "btn_insert";
            this.btn_insert.Size = new System.Drawing.Size(182, 52);
            this.btn_insert.TabIndex = 4;
            this.btn_insert.Tag = "在选中行前插入标签";
            this.btn_insert.Text = "插入标签";
            this.btn_insert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_modify
            // 
            this.btn_modify.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_modify.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_modify.ForeColor = System.Drawing.Color.Snow;
            this.btn_modify.Location = new System.Drawing.Point(593, 244);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new System.Drawing.Size(182, 52);
            this.btn_modify.TabIndex = 5;
            this.btn_modify.Tag = "修改选中的标签名称";
            this.btn_modify.Text = "修改名称";
            this.btn_modify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_merge
            // 
            this.btn_merge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_merge.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_merge.ForeColor = System.Drawing.Color.Snow;
            this.btn_merge.Location = new System.Drawing.Point(593, 380);
            this.btn_merge.Name = "btn_merge";
            this.btn_merge.Size = new System.Drawing.Size(182, 52);
            this.btn_merge.TabIndex = 6;
            this.btn_merge.Tag = "合并选中的标签";
            this.btn_merge.Text = "合并标签";
            this.btn_merge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_up
            // 
            this.btn_up.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_up.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_up.ForeColor = System.Drawing.Color.Snow;
            this.btn_up.Location = new System.Drawing.Point(593, 462);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(182, 52);
            this.btn_up.TabIndex = 7;
            this.btn_up.Tag = "选中的标签向上移动";
            this.btn_up.Text = "上移";
            this.btn_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_down
            // 
            this.btn_down.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_down.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_down.ForeColor = System.Drawing.Color.Snow;
            this.btn_down.Location = new System.Drawing.Point(593, 531);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(182, 52);
            this.btn_down.TabIndex = 8;
            this.btn_down.Tag = "选中的标签向下移动";
            this.btn_down.Text = "下移";
            this.btn_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_clear_select
            // 
            this.btn_clear_select.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_clear_select.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_clear_select.ForeColor = System.Drawing.Color.Snow;
            this.btn_clear_select.Location = new System.Drawing.Point(593, 599);
            this.btn_clear_select.Name = "btn_clear_select";
            this.btn_clear_select.Size = new System.Drawing.Size(182, 52);
            this.btn_clear_select.TabIndex = 9;
            this.btn_clear_select.Tag = "清空所有选中的行";
            this.btn_clear_select.Text = "清空选中行";
            this.btn_clear_select.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(593, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "将在列表末尾追加一行";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(593, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 17);
            this.label2.TabIndex = 15;
            this.label2.Text = "将在选中行上方插入一行";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(593, 435);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 17);
            this.label3.TabIndex = 16;
            this.label3.Text = "选中多行同时合并";
            // 
            // btn_select_many
            // 
            this.btn_select_many.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_select_many.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_select_many.ForeColor = System.Drawing.Color.Snow;
            this.btn_select_many.Location = new System.Drawing.Point(593, 311);
            this.btn_select_many.Name = "btn_select_many";
            this.btn_select_many.Size = new System.Drawing.Size(182, 52);
            this.btn_select_many.TabIndex = 17;
            this.btn_select_many.Tag = "合并选中的标签";
            this.btn_select_many.Text = "启用多选";
            this.btn_select_many.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelProjectMergeMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(62)))));
            this.Controls.Add(this.btn_select_many);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_clear_select);
            this.Controls.Add(this.btn_down);
            this.Controls.Add(this.btn_up);
            this.Controls.Add(this.btn_merge);
            this.Controls.Add(this.btn_modify);
            this.Controls.Add(this.btn_insert);
            this.Controls.Add(this.btn_remove);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.panel_list);
            this.Name = "PanelProjectMergeMark";
            this.Size = new System.Drawing.Size(786, 677);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel_list;
        private System.Windows.Forms.Label btn_add;
        private System.Windows.Forms.Label btn_remove;
        private System.Windows.Forms.Label btn_insert;
        private System.Windows.Forms.Label btn_modify;
        private System.Windows.Forms.Label btn_merge;
        private System.Windows.Forms.Label btn_up;
        private System.Windows.Forms.Label btn_down;
        private System.Windows.Forms.Label btn_clear_select;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label btn_select_many;
    }
}
