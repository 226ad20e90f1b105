/*
 * Holds one of three comparison types and shows a matching background image for it. Each click
 * moves the type one step along a fixed cycle and then calls the UserClick callback. The
 * UserCompareType setter is the only place the image changes, so code and clicks update it the
 * same way.
 */
using System;
using System.Windows.Forms;

namespace WelreTia.PanelBase
{
    /// <summary>
    /// 比较符
    /// </summary>
    public partial class PanelBaseCompare : UserControl
    { 
        private EnumCompareType _type;

        public PanelBaseCompare()
        {
            InitializeComponent();
            // Going through the setter here, not the field, keeps the stored type and the image in
            // step from the start.
            UserCompareType = EnumCompareType.DaYu;

            this.Click += PanelBaseCompare_Click;
        }
        /// <summary>
        /// 选中值发生变化
        /// </summary>
        public Action<PanelBaseCompare> UserClick { get; set; }
        /// <summary>
        /// 单机事件
        /// </summary>
        private void PanelBaseCompare_Click(object sender, EventArgs e)
        {

            // Cycle: DaYu → XiaoYu → DengYu → DaYu; any other value is left as it is, but the
            // callback still fires.
            switch (UserCompareType)
            {
                case EnumCompareType.DaYu:
                    UserCompareType = EnumCompareType.XiaoYu;
                    break;
                case EnumCompareType.XiaoYu:
                    UserCompareType = EnumCompareType.DengYu;
                    break;
                case EnumCompareType.DengYu:
                    UserCompareType = EnumCompareType.DaYu;
                    break;
            }

            // The callback runs after the change, so a handler reading UserCompareType sees the
            // new type.
            UserClick?.Invoke(this);
        }
        public  EnumCompareType UserCompareType
        {
            get => _type;
            set
            {
                _type = value;
                // A value outside the three cases is stored, but the previous image stays.
                switch (value)
                {
                    case EnumCompareType.DaYu:
                        this.BackgroundImage = Properties.Resources.icon_da_yu;
                        break;
                    case EnumCompareType.XiaoYu:
                        this.BackgroundImage = Properties.Resources.icon_xiao_yu;
                        break;
                    case EnumCompareType.DengYu:
                        this.BackgroundImage = Properties.Resources.icon_deng_yu;
                        break;
                }
            }
        }
    }

}
