/*
 * Holds fixed settings for labelling: the mark name for an empty background, the smallest box side
 * accepted when checking imported files, and the fixed 1280x512 image size. It also builds the
 * built-in label set of 36 labels, one per key of the digit row and the three letter rows.
 * AllDefaulKeys reads that set and returns the hotkeys of all labels as one flat list. Nothing
 * here holds state between calls: each read of the label set builds it from scratch.
 */
using Language;
using WelreTia.Dto;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.Config
{
    /// <summary>
    /// Static helper with no instance state, so its constants and members are read through the type
    /// name.
    /// </summary>
    public class DefaultConfig
    {
        /// <summary>
        /// 表示选择矩形框的时候空背景
        /// </summary>
        public const string EmptyBackMarkName = "空背景";
        /// <summary>
        /// 检查导入导出文件时检查矩形最小矩形边长；
        /// </summary>
        public const int FileCheckRectMinLen = 4;
        /// <summary>
        /// 图像文件大小是固定的1280*512，在导入时会对文件大小进行验证；
        /// 当然图像文件中的检测框大小是用比例表示的，所以是大小无关的；可以放大缩小
        /// </summary>
        public const int ImageWidth = 1280;
        /// <summary>
        /// Fixed image size; box data is stored as ratios and so does not depend on it.
        /// </summary>
        public const int ImageHeight = 512;

        /// <summary>
        /// 系统自带的标签
        /// 
        /// 	1,2,3,4,5,6,7,8,9,0;
        ///     Q,W,E,R,T,Y,U,I,O,P;
        ///     A,S,D,F,G,H,J,K,L;
        ///     Z,X,C,V,B,N,M
        /// </summary>
        public static List<ProjectMarkItemDto> DefaultProjectMarkItems
        {
            // Builds 36 labels with ids 0 to 35. Each digit label binds two keys, the top-row
            // digit and its numpad twin, while each letter label binds a single key.
            get
            {
                // Returns a new list on every access, so callers can change it freely without
                // affecting later calls.
                var textObj = new ConstTexts();
                // The prefix is fetched from the language helper on every read, so label names use
                // whatever text it returns at the moment of the call.
                var markName = LanguageHelper.GetTranslateText(textObj.标签);
                // Ids match list positions in keyboard order: digits first, then Q to P, A to L
                // and Z to M. The tenth label is named with suffix "10" but bound to D0 and
                // NumPad0. Each name is the translated prefix plus a suffix, for example prefix +
                // "Q" for id 10.
                var items = new List<ProjectMarkItemDto>()
                    {
                        new ProjectMarkItemDto(0, markName + "1",new List<Keys>(){ Keys.D1,Keys.NumPad1}),
                        new ProjectMarkItemDto(1, markName +"2",new List<Keys>(){ Keys.D2,Keys.NumPad2}),
                        new ProjectMarkItemDto(2, markName +"3",new List<Keys>(){ Keys.D3,Keys.NumPad3}),
                        new ProjectMarkItemDto(3, markName +"4",new List<Keys>(){ Keys.D4,Keys.NumPad4}),
                        new ProjectMarkItemDto(4, markName +"5",new List<Keys>(){ Keys.D5,Keys.NumPad5}),
                        new ProjectMarkItemDto(5, markName +"6",new List<Keys>(){ Keys.D6,Keys.NumPad6}),
                        new ProjectMarkItemDto(6, markName +"7",new List<Keys>(){ Keys.D7,Keys.NumPad7}),
                        new ProjectMarkItemDto(7, markName +"8",new List<Keys>(){ Keys.D8,Keys.NumPad8}),
                        new ProjectMarkItemDto(8, markName +"9",new List<Keys>(){ Keys.D9,Keys.NumPad9}),
                        new ProjectMarkItemDto(9, markName +"10",new List<Keys>(){ Keys.D0,Keys.NumPad0}),
                        new ProjectMarkItemDto(10, markName +"Q",new List<Keys>(){ Keys.Q}),
                        new ProjectMarkItemDto(11, markName +"W",new List<Keys>(){ Keys.W}),
                        new ProjectMarkItemDto(12, markName +"E",new List<Keys>(){ Keys.E}),
                        new ProjectMarkItemDto(13, markName +"R",new List<Keys>(){ Keys.R}),
                        new ProjectMarkItemDto(14, markName + "T",new List<Keys>(){ Keys.T}),
                        new ProjectMarkItemDto(15, markName + "Y",new List<Keys>(){ Keys.Y}),
                        new ProjectMarkItemDto(16, markName + "U",new List<Keys>(){ Keys.U}),
                        new ProjectMarkItemDto(17, markName + "I",new List<Keys>(){ Keys.I}),
                        new ProjectMarkItemDto(18, markName + "O",new List<Keys>(){ Keys.O}),
                        new ProjectMarkItemDto(19, markName + "P",new List<Keys>(){ Keys.P}),
                        new ProjectMarkItemDto(20, markName + "A",new List<Keys>(){ Keys.A}),
                        new ProjectMarkItemDto(21, markName + "S",new List<Keys>(){ Keys.S}),
                        new ProjectMarkItemDto(22, markName + "D",new List<Keys>(){ Keys.D}),
                        new ProjectMarkItemDto(23, markName + "F",new List<Keys>(){ Keys.F}),
                        new ProjectMarkItemDto(24, markName + "G",new List<Keys>(){ Keys.G}),
                        new ProjectMarkItemDto(25, markName + "H",new List<Keys>(){ Keys.H}),
                        new ProjectMarkItemDto(26, markName + "J",new List<Keys>(){ Keys.J}),
                        new ProjectMarkItemDto(27, markName + "K",new List<Keys>(){ Keys.K}),
                        new ProjectMarkItemDto(28, markName + "L",new List<Keys>(){ Keys.L}),
                        new ProjectMarkItemDto(29, markName + "Z",new List<Keys>(){ Keys.Z}),
                        new ProjectMarkItemDto(30, markName + "X",new List<Keys>(){ Keys.X}),
                        new ProjectMarkItemDto(31, markName + "C",new List<Keys>(){ Keys.C}),
                        new ProjectMarkItemDto(32, markName + "V",new List<Keys>(){ Keys.V}),
                        new ProjectMarkItemDto(33, markName + "B",new List<Keys>(){ Keys.B}),
                        new ProjectMarkItemDto(34, markName + "N",new List<Keys>(){ Keys.N}),
                        new ProjectMarkItemDto(35, markName + "M",new List<Keys>(){ Keys.M}),
                    };
                return items;
            }
        }

        /// <summary>
        /// Returns 46 keys in label order, 20 from the ten digit labels and 26 from the letter
        /// labels. Duplicates would appear here only if two labels shared a key.
        /// </summary>
        public static List<Keys> AllDefaulKeys()
        {
            // Each mention of DefaultProjectMarkItems runs its getter, so the list and its
            // translated prefix are built for this check and again for the flattening that
            // follows.
            if (DefaultProjectMarkItems == null || DefaultProjectMarkItems.Count == 0) return null;

            // Flattens every hotkey of the default labels, e.g. D1 and NumPad1 both come from the
            // first label.
            return DefaultProjectMarkItems.SelectMany(u => u.ShortKeys).ToList();
        }


    }
}
