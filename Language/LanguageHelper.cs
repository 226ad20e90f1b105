/*
 * Gives a WinForms application multilingual text through a sheet file next to the executable. Init
 * records the assembly to scan and the current language, then either builds the sheet or loads it
 * into LanguageDic. It has to run first, since scanning loads the assembly it names and lookups
 * read LanguageDic. Scanning creates every Form and UserControl, walks their control trees for
 * Text, Tag, combo items and grid headers, adds the caller's constant texts, and keeps each
 * distinct text that contains a Chinese character. Row 0 of the sheet holds language titles and
 * column 0 the source text; ResetControlTexts and GetTranslateText look texts up in the column
 * named by LanguageKey.
 */
using ExcelHelper;
using Language.BaiduApiBLL;
using System.Collections.Generic;
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Language
{
    /// <summary>
    /// 多语言辅导助手
    /// </summary>
    public static class LanguageHelper
    {
        #region 公共变量

        /// <summary>
        /// 多语言文件的保存路径
        /// </summary>
        public static string FileFullPath
        {
            // Recomputed on every access from the executable's folder, so the sheet always sits
            // beside the running program.
            get
            {
                //语言文件的相对路径
                return Path.Combine(Application.StartupPath, "Language.xlsx");
            }
        }

        /// <summary>
        /// 系统当前使用的语言KEY，初始值为中文
        /// </summary>
        public static string LanguageKey { get; set; }

        /// <summary>
        /// 语言词汇库：键：语言
        /// </summary>
        public static Dictionary<string, LanguageDto> LanguageDic { get; set; }

        /// <summary>
        /// 所有需要转译的词汇
        /// </summary>
        public static List<string> AllWords { get; set; }

        //默认的语言种类
        public static List<string> DefaultLanguageKeys = new List<string>()
        {
            LanguageKeys.中文.Title,
            LanguageKeys.英文.Title,
            LanguageKeys.泰语.Title,
            LanguageKeys.俄语.Title,
            LanguageKeys.韩语.Title,
            LanguageKeys.越南语.Title,
            LanguageKeys.日语.Title,
            LanguageKeys.法语.Title,
            LanguageKeys.阿拉伯语.Title,
        };

        #endregion

        #region 私有变量

        //程序集名称
        private static string _controlAssemblyName = "";

        //用户自定义常量字符串
        private static List<string> _constTexts = new List<string>();

        //窗体和控件是否需要自动调整大小
        private static bool EnableAutoSize = false;

        #endregion

        /// <summary>
        /// 多语言环境初始化
        /// </summary>
        /// <param name="languageKey">手动指定程序启动的语言，为空代表使用默认语言：中文</param>
        /// <param name="controlAssemblyName">窗体和控件活动的程序集名</param>
        /// <param name="constTexts">非窗体和控件中包含的常量字符串，但是需要转换的文字</param>
        /// <param name="enableAutoSize">窗体和控件是否必须需要自动调整大小，以适应不同语言下控件的大小,默认为false,以属性在窗体设计时指定大小为准</param>
        /// <returns></returns>
        public static void Init(string languageKey, string controlAssemblyName, List<string> constTexts, bool enableAutoSize = false)
        {
            // This check comes first, so an empty assembly name throws before any static state
            // changes.
            if (string.IsNullOrEmpty(controlAssemblyName))
            {
                throw new Exception("窗体和控件所在的程序集名称，不能为空！");
            }
            else
            {
                _controlAssemblyName = controlAssemblyName;
            }

            // LanguageKey holds a language Title, not a code: passing "English" selects that
            // column, while "en" or any title outside DefaultLanguageKeys falls back to index 0,
            // the Chinese source column, which in a sheet built here maps each text to itself.
            if (string.IsNullOrEmpty(languageKey) || !DefaultLanguageKeys.Contains(languageKey))
            {
                LanguageKey = DefaultLanguageKeys[0];
            }
            else
            {
                LanguageKey = languageKey;
            }

            // The list is kept by reference and read only when texts are scanned; null is allowed
            // because FindAllUsedTexts replaces a null result with an empty list.
            _constTexts = constTexts;

            EnableAutoSize = enableAutoSize;

            //判断文件是否存在
            if (File.Exists(FileFullPath) == false)//不存在则创建
            {
                //所有需要转译的词汇
                AllWords = FindAllUsedTexts() ?? new List<string>();

                //转化成LanguageDto
                int languageNum = DefaultLanguageKeys.Count;
                // Row 0 is the header of language titles in DefaultLanguageKeys order; each later
                // row has the source text in column 0 and empty strings in the other columns,
                // waiting to be filled in.
                List<string[]> words = new List<string[]>() { new string[languageNum] };
                //第一行数据是语言
                for (int languageIndex = 0; languageIndex < languageNum; languageIndex++)
                {
                    words[0][languageIndex] = DefaultLanguageKeys[languageIndex];
                }

                //需要转化的文字词汇
                foreach (string word in AllWords)
                {
                    string[] row = new string[languageNum];

                    //第一个中文
                    row[0] = word;

                    for (int i = 1; i < languageNum; i++)
                    {
                        row[i] = "";
                    }

                    //添加到集合中
                    words.Add(row);
                }

                //创建文件
                CreateLanguageFile(words, FileFullPath);

                //创建完文件，将词典返回
                LanguageDic = ReadLanguageFile(FileFullPath) ?? new Dictionary<string, LanguageDto>();
            }
            else//文件存在，读取配置文件
            {
                //直接从文件，读取词典
                LanguageDic = ReadLanguageFile(FileFullPath) ?? new Dictionary<string, LanguageDto>();
            }
        }

        /// <summary>
        /// 重置新的语言文件
        /// </summary>
        public static void ResetLanguageFile()
        {
            // Rebuilds the sheet from a fresh scan, keeping the existing language columns and
            // every translation whose source text is still found; texts no longer found are
            // dropped, and new ones get empty cells. Init loads an existing sheet untouched, so
            // this is how new texts reach it; LanguageDic in memory is not updated.
            string filePath = FileFullPath;

            //所有需要转译的词汇，收集最新数据
            List<string> newAllWords = FindAllUsedTexts() ?? new List<string>();

            //重置之前，原有转译语言文件
            Dictionary<string, LanguageDto> languageDic = new Dictionary<string, LanguageDto>();
            if (File.Exists(filePath))
            {
                languageDic = ReadLanguageFile(filePath) ?? new Dictionary<string, LanguageDto>();
            }

            //没有可用的语言种类，使用默认语言种类
            if (languageDic.Count == 0)
            {
                // With no readable sheet, the nine default titles become the columns, so every
                // translation cell comes out empty.
                foreach (string key in DefaultLanguageKeys)
                {
                    languageDic.Add(key, new LanguageDto(key));
                }
            }

            //语言种类，以原有文件为准
            List<string> languageKeys = languageDic.Keys.ToList();
            List<string[]> words = new List<string[]>();
            //第一行数据是语言
            words.Add(languageKeys.ToArray());

            // Example: an old sheet mapping English "确定" to "OK" and a scan finding "确定" and "取消"
            // give English cells "OK" and ""; column 0 always takes the newly scanned word itself.
            foreach (string word in newAllWords)
            {
                //新的数据行
                string[] row = new string[languageKeys.Count];

                //第一个中文
                row[0] = word;

                //增加其他语言
                for (int i = 1; i < languageKeys.Count; i++)
                {
                    //目标语言
                    string targetLanguage = languageKeys[i];

                    //如果已经存在的直接赋值
                    row[i] = GetDicValue(languageDic, targetLanguage, word);
                }

                //添加到集合中
                words.Add(row);
            }

            #region 重写转译文件

            //判断是否存在文件
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            //重新创建文件
            CreateLanguageFile(words, filePath);

            #endregion
        }

        /// <summary>
        /// 找到所有的中文
        /// </summary>
        public static List<string> FindAllUsedTexts()
        {
            //从窗体中查找
            List<string> formTxts = FindAllFormTexts() ?? new List<string>();

            //从用户控件中查找
            List<string> userControlTxts = FindAllUserControlTexts() ?? new List<string>();
            //自定义变量
            List<string> userConstTexts = FindUserConstTexts() ?? new List<string>();

            // Texts are gathered from forms, then user controls, then the caller's constants, and
            // the check keeps the first occurrence of each, so the sheet rows follow that order.
            List<string> allTexts = new List<string>();
            allTexts.AddRange(formTxts);
            allTexts.AddRange(userControlTxts);
            allTexts.AddRange(userConstTexts);

            //进行一次有效性check
            allTexts = ExcuteEffectiveCheck(allTexts);

            return allTexts;
        }

        #region 私有方法

        /// <summary>
        /// 有效性检查
        /// </summary>
        /// <param name="texts"></param>
        /// <returns></returns>
        private static List<string> ExcuteEffectiveCheck(List<string> texts)
        {
            List<string> newTexts = new List<string>();
            foreach (var t in texts)
            {
                if (string.IsNullOrEmpty(t))
                {
                    continue;
                }

                //检查是否有中文
                // Texts without any basic CJK ideograph are not translated, so pure numbers or
                // English labels never reach the sheet.
                if (CheckWordHasChinese(t) == false)
                {
                    continue;
                }

                //去重
                if (newTexts.Contains(t))
                {
                    // Duplicates are found by exact, case-sensitive comparison, so "确定" and "确定 "
                    // with a trailing space both stay.
                    continue;
                }

                newTexts.Add(t);
            }

            return newTexts;
        }

        /// <summary>
        /// 找到常量文字
        /// </summary>
        /// <returns></returns>
        private static List<string> FindUserConstTexts()
        {
            // Returns the list given to Init as it is, which may be null.
            return _constTexts;
        }


        /// <summary>
        /// 查找所有用户控件
        /// </summary>
        /// <returns></returns>
        private static List<string> FindAllUserControlTexts()
        {
            //找到所有继承自 UserControl 的类
            Type baseType = typeof(UserControl);

            //所在的程序集
            Assembly controlAssembly = Assembly.Load(_controlAssemblyName);

            // Every concrete UserControl in the assembly is constructed with its parameterless
            // constructor; a type without one is skipped.
            List<string> texts = new List<string>();

            // Assembly.Load resolves by assembly name, not by file path; each matched type is
            // constructed, so the scan runs its constructor and sees the child controls that
            // constructor creates.
            var derivedTypes = from t in controlAssembly.GetTypes()
                               where t.IsClass && !t.IsAbstract && baseType.IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null
                               select t;
            foreach (Type t in derivedTypes)
            {
                Control c = Activator.CreateInstance(t) as Control;
                GetControlTexts(c, texts);
            }

            return texts;
        }

        /// <summary>
        /// 找到所有的窗体的标题 
        /// </summary>
        /// <returns></returns>
        private static List<string> FindAllFormTexts()
        {
            //增加所有窗体
            Type baseType = typeof(Form);

            //所在的程序集
            Assembly controlAssembly = Assembly.Load(_controlAssemblyName); 

            List<string> texts = new List<string>();

            // A Form is not a UserControl, so this query and the one for user controls pick
            // disjoint sets of types.
            var derivedTypes = from t in controlAssembly.GetTypes()
                               where t.IsClass && !t.IsAbstract && baseType.IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null
                               select t;
            foreach (Type t in derivedTypes)
            {
                Control c = Activator.CreateInstance(t) as Control;
                GetControlTexts(c, texts);
            }

            return texts;
        }

        /// <summary>
        /// 检查是否包含有中文
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static bool CheckWordHasChinese(string input)
        {
            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];
                // Only U+4E00 to U+9FA5 count, so "OK" or "123" returns false, and "确定OK" returns
                // true at its first character.
                if (c >= 0x4e00 && c <= 0x9fa5)//基本汉字
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 递归获取所有控件的 Text 属性
        /// </summary>
        /// <param name="control">起始控件</param>
        /// <param name="texts">用于存储结果的列表</param>
        private static void GetControlTexts(Control control, List<string> texts)
        {
            // Text is added without the Chinese check, since ExcuteEffectiveCheck filters later,
            // so this list may hold English, numbers and repeats.
            if (string.IsNullOrEmpty(control.Text) == false)
            {
                texts.Add(control.Text);
            }

            //针对Tag
            if (control.Tag != null)
            {
                // Tag strings go into the sheet too, but ResetControlTextsDetail never rewrites
                // Tag, so their translations are reachable only through GetTranslateText.
                string tagValue = control.Tag.ToString();
                if (false == string.IsNullOrEmpty(tagValue))
                {
                    texts.Add(tagValue);
                }
            }

            //是否 comboBox
            if (control is ComboBox)
            {
                var cb = control as ComboBox;
                var cbItems = cb.Items;
                foreach (var item in cbItems)
                {
                    // Items are stored by ToString(), the same key ResetControlTextsDetail looks
                    // up, so an object item without a ToString override adds its type name.
                    var itemVal = item.ToString();
                    texts.Add(itemVal);
                }
            }

            //是否 DataGridView
            if (control is DataGridView)
            {
                var dgView = control as DataGridView;
                foreach (DataGridViewColumn col in dgView.Columns)
                {
                    string header = col.HeaderText;
                    texts.Add(header);
                }
            }

            // The recursion reaches every nested child, such as controls inside panels, group
            // boxes and tab pages.
            foreach (Control c in control.Controls)
            {
                GetControlTexts(c, texts);
            }
        }

        /// <summary>
        /// 获取当前的语言字典
        /// </summary>
        /// <returns></returns>
        private static Dictionary<string, string> GetCurrentWordDic()
        {
            // Null here means no translation is available for LanguageKey; callers then leave
            // every text unchanged.
            if (LanguageDic == null || LanguageDic.Count == 0)
            {
                return null;
            }

            //获取当前语言
            if (LanguageDic.ContainsKey(LanguageKey) == false)
            {
                return null;
            }

            var currentLanguage = LanguageDic[LanguageKey];

            if (currentLanguage == null || currentLanguage.WordsDic == null || currentLanguage.WordsDic.Count == 0)
            {
                return null;
            }

            return currentLanguage.WordsDic;
        }

        /// <summary>
        /// 重置语言
        /// </summary>
        /// <param name="control"></param>
        public static void ResetControlTexts(Control control)
        {
            // Call this after Init, on a form or any other root control; nothing changes when the
            // current language column is missing or empty.
            Dictionary<string, string> wordDic = GetCurrentWordDic();
            //如果字典为空，或者数量为0则直接返回
            if (wordDic == null || wordDic.Count == 0)
            {
                return;
            }

            ResetControlTextsDetail(control, wordDic);
        }

        /// <summary>
        /// 递归重置所有控件的文字
        /// </summary>
        /// <param name="control">起始控件</param>
        /// <param name="wordDic">当前语言的字典</param>
        private static void ResetControlTextsDetail(Control control, Dictionary<string, string> wordDic)
        {
            if (string.IsNullOrEmpty(control.Text) == false)
            {
                string value = control.Text;
                // A text is replaced only by a non-empty translation that differs from it, so
                // blank cells and the source column leave the control untouched.
                if (wordDic.ContainsKey(value) && false == string.IsNullOrEmpty(wordDic[value]))
                {
                    value = wordDic[value];
                }

                if (value != control.Text)
                {
                    // ResetTranslationText writes only for Label, TextBox, Button, GroupBox,
                    // CheckBox, RadioButton and TabPage, so a Form's caption keeps its text even
                    // when a translation exists.
                    ResetTranslationText(control, value);
                }
            }

            //是否 comboBox
            if (control is ComboBox)
            {
                var cb = control as ComboBox;
                var cbItems = cb.Items;
                List<string> newCbItms = new List<string>();

                foreach (var item in cbItems)
                {
                    var itemVal = item.ToString();

                    if (wordDic.ContainsKey(itemVal) && false == string.IsNullOrEmpty(wordDic[itemVal]))
                    {
                        itemVal = wordDic[itemVal];
                    }

                    newCbItms.Add(itemVal);
                }

                // The box is rebound to a new list of strings even when nothing was translated, so
                // the original item objects are replaced by their text, and any earlier DataSource
                // is dropped.
                cb.DataSource = newCbItms;
            }

            //是否 DataGridView
            if (control is DataGridView)
            {
                var dgView = control as DataGridView;
                foreach (DataGridViewColumn col in dgView.Columns)
                {
                    string header = col.HeaderText;
                    // Headers are changed in place, without the control-type check or font
                    // adjustment used for Text.
                    if (wordDic.ContainsKey(header) && false == string.IsNullOrEmpty(wordDic[header]))
                    {
                        col.HeaderText = wordDic[header];
                    }
                }
            }

            foreach (Control c in control.Controls)
            {
                ResetControlTextsDetail(c, wordDic);
            }
        }

        /// <summary>
        /// 从文件中读取语言字典
        /// </summary>
        /// <param name="languageFileFullPath"></param>
        public static Dictionary<string, LanguageDto> ReadLanguageFile(string languageFileFullPath)
        {
            // ReadHelper returns the sheet as rows of cells; a null or empty result gives null,
            // which Init and ResetLanguageFile turn into an empty dictionary.
            List<string[]> data = ReadHelper.ReadAll(languageFileFullPath);
            if (data == null || data.Count == 0)
            {
                return null;
            }

            //构建词典
            Dictionary<string, LanguageDto> dic = new Dictionary<string, LanguageDto>();

            //构建语言种类结构
            string[] languageKeys = data[0];
            foreach (string key in languageKeys)
            {
                // Header titles become dictionary keys, so a repeated title makes Add throw.
                dic.Add(key, new LanguageDto(key));
            }

            //语言词汇
            for (int i = 1; i < data.Count; i++)//从1开始
            {
                string[] row = data[i];
                string zhWord = row[0];
                for (int languageIndex = 0; languageIndex < languageKeys.Length; languageIndex++)
                {
                    // Each language maps the row's column 0 text to its own cell, and for a
                    // repeated source text only the first row counts. Example: header 中文|English
                    // and row 确定|OK give English[确定] = OK and 中文[确定] = 确定.
                    if (dic[languageKeys[languageIndex]].WordsDic.ContainsKey(zhWord) == false)
                    {
                        dic[languageKeys[languageIndex]].WordsDic.Add(zhWord, row[languageIndex]);
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 创建语言文件,创建多语言文件不需要以json的形式来存储，这样比较容器在翻译公司翻译，以及格式统一
        /// </summary>
        /// <param name="words"></param>
        /// <param name="saveFileFullPath"></param>
        public static void CreateLanguageFile(List<string[]> words, string saveFileFullPath)
        {
            if (File.Exists(saveFileFullPath))
            {
                // The old file is deleted first, so the result holds only the rows passed in.
                File.Delete(saveFileFullPath);
            }

            //写入文件
            ReadHelper.WriteAll(saveFileFullPath, words);
        }

        /// <summary>
        /// 用于重新对比翻译时候，获取字典中的value
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="languageKey"></param>
        /// <param name="workKey"></param>
        /// <returns></returns>
        private static string GetDicValue(Dictionary<string, LanguageDto> dic, string languageKey, string workKey)
        {
            if (dic == null || dic.Count == 0)
            {
                // Every missing case returns "" rather than null, so each written cell is a
                // string.
                return "";
            }

            if (dic.ContainsKey(languageKey) == false || dic[languageKey].WordsDic == null || dic[languageKey].WordsDic.Count == 0)
            {
                return "";
            }

            if (dic[languageKey].WordsDic.ContainsKey(workKey))
            {
                return dic[languageKey].WordsDic[workKey];
            }

            return "";
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 获取翻译之后的文字
        /// </summary>
        /// <param name="srcText">需要翻译的文字</param>
        /// <returns></returns>
        public static string GetTranslateText(string srcText)
        {
            if (string.IsNullOrEmpty(srcText))
            {
                // Returns the input itself for empty input, a missing language column, or a
                // missing or blank translation; e.g. with English selected and 确定 mapped to OK,
                // "确定" gives "OK", and an unknown text comes back unchanged.
                return srcText;
            }

            //获取当前字典
            Dictionary<string, string> wordDic = GetCurrentWordDic();
            if (wordDic == null || wordDic.Count == 0)
            {
                return srcText;
            }

            if (wordDic.ContainsKey(srcText) == false || string.IsNullOrEmpty(wordDic[srcText]))
            {
                return srcText;
            }

            return wordDic[srcText];
        }

        /// <summary>
        /// 设置翻译之后的文字
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="targetText">翻译之后的文字</param>
        public static void ResetTranslationText(this Control control, string targetText)
        {
            // EnableAutoSize comes from Init and applies to every control for the whole run.
            if (EnableAutoSize)
            {
                ResetAutoSizeText(control, targetText);
            }
            else
            {
                ResetText(control, targetText);
            }
        }

        #endregion

        #region 控件文字设置

        /// <summary>
        /// 直接设置控件文字
        /// </summary>
        /// <param name="control"></param>
        /// <param name="targetText"></param>
        private static void ResetText(this Control control, string targetText)
        {
            // Other control types, including Form, ComboBox and DataGridView, are ignored here;
            // items and headers are handled by ResetControlTextsDetail.
            if (control is Label || control is TextBox || control is Button || control is GroupBox || control is CheckBox || control is RadioButton || control is TabPage)
            {
                control.Text = targetText;
            }
        }

        /// <summary>
        /// 设置控件文字，文字超出控件宽度时缩小字体
        /// </summary>
        /// <param name="control"></param>
        /// <param name="targetText"></param>
        private static void ResetAutoSizeText(this Control control, string targetText)
        {
            if (!(control is Label || control is TextBox || control is Button || control is GroupBox || control is CheckBox || control is RadioButton || control is TabPage))
            {
                return;
            }

            int width = control.Width;
            int height = control.Height;
            Font font = control.Font;
            // The text is measured in the control's current font against its current Width; Height
            // is used only in the multi-line branch below.
            Size textSize = TextRenderer.MeasureText(targetText, font);
            int textWidth = textSize.Width;

            //宽度足够，直接赋值
            if (textWidth <= width)
            {
                control.Text = targetText;
                return;
            }

            float fontSize = font.Size;

            // Small overshoots, under a fifth of the width, and GroupBox or TabPage captions
            // shrink the font step by step; e.g. width 100 and text width 115 overshoot by 15,
            // which is under 20, so this branch runs.
            if (control is GroupBox || control is TabPage || textWidth - width < width * 1d / 5d)
            {
                //逐步缩小字体，直到宽度足够，最小到0.25
                while (fontSize > 0.25f)
                {
                    // The loop stops at the first size that fits, or once the size is no longer
                    // above 0.25, so text that never fits gets the smallest size reached rather
                    // than an error.
                    fontSize -= 0.25f;
                    // Each step's Font is disposed after measuring, and the style is forced to
                    // Regular, so bold or italic is lost.
                    using Font tempFont = new Font(font.FontFamily, fontSize, FontStyle.Regular);
                    if (TextRenderer.MeasureText(targetText, tempFont).Width <= width)
                    {
                        break;
                    }
                }
            }
            else
            {
                //按照需要的行数计算字体大小
                double lines = textWidth * 1d / width;
                // Larger overshoots size the font so the text fits over several lines. Width 100,
                // height 40 and text width 250 give 3 lines of 13.33 each, and 0.75 × 13.33 = 10;
                // that is capped at the current size, so a 9-point font stays 9.
                lines = Math.Ceiling(lines);
                double lineHeight = height / lines;
                double newSize = 0.75 * lineHeight;
                newSize = newSize > font.Size ? font.Size : newSize;
                fontSize = (float)newSize;
            }

            // A new Font is built from the chosen size with Regular style, so the control loses
            // bold or italic even when the size did not change.
            Font newFont = new Font(font.FontFamily, fontSize, FontStyle.Regular);
            control.Font = newFont;
            control.Text = targetText;
        }

        #endregion
    }
}
