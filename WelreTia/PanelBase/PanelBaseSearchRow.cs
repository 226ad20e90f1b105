/*
 * Forms one search condition row: a labelled checkbox, a comparison-type toggle and a number box.
 * Any of the three inner changes (a checkbox click, a comparison click or a text edit) raises the
 * single UserValChange callback with the row itself. The owner then reads the selection, the
 * comparison and the number back through the User* properties.
 */
using WelreTia.UI;
using System;
using System.Windows.Forms;

namespace WelreTia.PanelBase
{
    /// <summary>  
    /// 查询行
    /// </summary>  
    public partial class PanelBaseSearchRow : UserControl
    {
        public PanelBaseSearchRow()
        {
            InitializeComponent();

            // All three inner events go to one callback, so the owner cannot tell which part
            // changed and has to re-read the whole row.
            dom_check.Click += dom_check_click;
            dom_type.UserClick += dom_type_click;
            dom_num.TextChanged += dom_num_text_change;
        }
        /// <summary>
        /// 比较数值发生变化
        /// </summary>
        private void dom_num_text_change(object sender, EventArgs e)
        {
            if (UserValChange != null)
            {
                UserValChange(this);
            }
        }
        /// <summary>  
        /// 比较运算符发生变化
        /// </summary>  
        private void dom_type_click(PanelBaseCompare compare)
        {
            if (UserValChange != null)
            {
                UserValChange(this);
            }
        }
        /// <summary>  
        /// 单机事件
        /// </summary>  
        private void dom_check_click(object sender, EventArgs e)
        {
            if (UserValChange != null)
            {
                UserValChange(this);
            }
        }
        /// <summary>  
        /// 是否选中
        /// </summary>  
        public bool UserSelected
        {
            get => dom_check.Selected;
            set
            {
                dom_check.Selected = value;
            }
        }

        /// <summary>  
        /// 回调 
        /// </summary>  
        public Action<PanelBaseSearchRow> UserValChange { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string UserTitle
        {
            get => dom_check.LabelText;
            set
            {
                dom_check.LabelText = value;
            }
        }

        /// <summary>
        /// 对比符
        /// </summary>
        public EnumCompareType UserCompareType
        {
            get => dom_type.UserCompareType;
            set
            {
                dom_type.UserCompareType = value;
            }
        }
        public int UserVal
        {
            get
            {
                // Empty text and text that is not an int ("abc", "3.5", or a number outside the
                // int range) all read as 0, so this never throws. A condition typed that way
                // counts as 0.
                if (string.IsNullOrEmpty(dom_num.Text))
                    return 0;

                int val;
                if (!int.TryParse(dom_num.Text, out val))
                    return 0;

                return val;
            }
            set
            {
                // Writing the text box fires its TextChanged handler when the text actually
                // changes, so setting this from code also raises UserValChange.
                dom_num.Text = value.ToString();
            }
        }
        /// <summary>
        /// Opaque payload stored for the owner; this row never reads it.
        /// </summary>
        public object UserBindVal { get; set; }
    }
}
