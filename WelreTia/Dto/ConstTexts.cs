/*
 * Gathers the program's prompts, error messages, titles and labels as public string fields of one
 * class, so callers read a field instead of repeating the text. Most fields pass their Chinese
 * text as a key to Language.LanguageHelper.GetTranslateText and keep the string it returns. A few
 * hold the Chinese literal directly and never pass through that call. Field initializers run when
 * an instance is constructed, so each ConstTexts keeps the translations in effect at that moment,
 * and an instance made before the language changes keeps the older texts.
 */
namespace WelreTia.Dto
{
    /// <summary>
    /// The class has no methods or logic. Each field is an instance field rather than a const or
    /// static, which lets its value come from a method call at construction time. It also means
    /// every new instance makes one GetTranslateText call for each translated field.
    /// </summary>
    public class ConstTexts
    {
        /// <summary>
        /// The field name is the lookup key with punctuation and spaces turned into underscores, so
        /// for most fields the key can be read off the name. Where the key holds punctuation, the
        /// field name does not show it.
        /// </summary>
        public string 未设置 = Language.LanguageHelper.GetTranslateText("未设置");
        public string 请选择一个文件夹 = Language.LanguageHelper.GetTranslateText("请选择一个文件夹");
        public string 提示 = Language.LanguageHelper.GetTranslateText("提示");
        public string 请等待执行结束 = Language.LanguageHelper.GetTranslateText("请等待执行结束");
        public string 请设置图像原文件的路径 = Language.LanguageHelper.GetTranslateText("请设置图像原文件的路径");
        public string 请设置裁剪图像的保存路径 = Language.LanguageHelper.GetTranslateText("请设置裁剪图像的保存路径");
        public string 背景色设置不正确 = Language.LanguageHelper.GetTranslateText("背景色设置不正确");
        /// <summary>
        /// This key contains a full-width comma and a trailing exclamation mark. The field name
        /// turns the comma into an underscore and drops the mark, so the key must be copied from
        /// the string, not rebuilt from the name.
        /// </summary>
        public string 指定的文件夹内_不存在bmp格式的图像文件 = Language.LanguageHelper.GetTranslateText("指定的文件夹内，不存在bmp格式的图像文件!");
        public string 裁剪图像的宽高设置不正确 = Language.LanguageHelper.GetTranslateText("裁剪图像的宽高设置不正确");
        public string 请确认当前显示的图像是纯背景图像_不包含任何物体和或杂质 = Language.LanguageHelper.GetTranslateText("请确认当前显示的图像是纯背景图像，不包含任何物体和或杂质！");
        public string 当前处理未结束_请勿重复点击 = Language.LanguageHelper.GetTranslateText("当前处理未结束，请勿重复点击！");
        /// <summary>
        /// The key includes the trailing three dots, so the translation is looked up under that
        /// exact text, dots and all.
        /// </summary>
        public string 执行中 = Language.LanguageHelper.GetTranslateText("执行中...");
        /// <summary>
        /// This key mixes an ASCII comma with a full-width exclamation mark, and the lookup uses it
        /// exactly as written.
        /// </summary>
        public string 当前项目不存在标签信息_无法执行自动框图 = Language.LanguageHelper.GetTranslateText("当前项目不存在标签信息,无法执行自动框图！");
        public string 标签 = Language.LanguageHelper.GetTranslateText("标签");
        public string 未传递有效参数 = Language.LanguageHelper.GetTranslateText("未传递有效参数");
        public string 图像文件 = Language.LanguageHelper.GetTranslateText("图像文件");
        public string 不存在 = Language.LanguageHelper.GetTranslateText("不存在");
        public string 消息提醒 = Language.LanguageHelper.GetTranslateText("消息提醒");
        public string 确定 = Language.LanguageHelper.GetTranslateText("确定");
        public string 正在转移文件夹 = Language.LanguageHelper.GetTranslateText("正在转移文件夹...");
        public string 标签不得超过限制个数 = Language.LanguageHelper.GetTranslateText("标签不得超过限制个数");
        public string 表格不能为空的位置 = Language.LanguageHelper.GetTranslateText("表格不能为空的位置");
        /// <summary>
        /// 共 and 页 are single-character fragments, and each is looked up on its own rather than as
        /// one phrase.
        /// </summary>
        public string 共 = Language.LanguageHelper.GetTranslateText("共");
        public string 页 = Language.LanguageHelper.GetTranslateText("页");
        public string 关闭 = Language.LanguageHelper.GetTranslateText("关闭");
        public string 语言设置 = Language.LanguageHelper.GetTranslateText("语言设置");
        public string 合并文件夹 = Language.LanguageHelper.GetTranslateText("合并文件夹");
        public string 拆分文件夹 = Language.LanguageHelper.GetTranslateText("拆分文件夹");
        /// <summary>
        /// The key ends in 为 with no number after it, so no count is part of this text.
        /// </summary>
        public string 当前文件夹内图像数量的个数为 = Language.LanguageHelper.GetTranslateText("当前文件夹内图像数量的个数为");
        public string 绘制标签设置 = Language.LanguageHelper.GetTranslateText("绘制标签设置");
        public string 快捷键设置 = Language.LanguageHelper.GetTranslateText("快捷键设置");
        public string 未选中文件夹 = Language.LanguageHelper.GetTranslateText("未选中文件夹");        
        public string 空 = Language.LanguageHelper.GetTranslateText("空");
        public string 项目路径不能为空 = Language.LanguageHelper.GetTranslateText("项目路径不能为空");
        /// <summary>
        /// Unlike its neighbours, this value is the literal Chinese text with no call to
        /// GetTranslateText, so it reads the same whatever language is selected. The same holds for
        /// the other fields further down that are assigned a plain string literal.
        /// </summary>
        public string 正在检索所有文件_并清除无关文件 = "正在检索所有文件,并清除无关文件...";
        public string 正在检索剩余文件_并删除jpg和bmp重名的文件 = "正在检索剩余文件,并删除jpg和bmp重名的文件...";
        public string 字符串格式不正确 = Language.LanguageHelper.GetTranslateText("字符串格式不正确");
        public string 当前项目文件夹不能为空 = Language.LanguageHelper.GetTranslateText("当前项目文件夹不能为空");
        public string 当前项目文件夹不存在 = Language.LanguageHelper.GetTranslateText("当前项目文件夹不存在");
        public string 当前项目不存在 = Language.LanguageHelper.GetTranslateText("当前项目不存在");
        public string 执行完毕 = Language.LanguageHelper.GetTranslateText("执行完毕");
        public string 未设置背景色区间 = Language.LanguageHelper.GetTranslateText("未设置背景色区间");
        public string 该路径下不存在jpg格式的图像 = Language.LanguageHelper.GetTranslateText("该路径下不存在jpg格式的图像");
        public string 图像转换完毕 = Language.LanguageHelper.GetTranslateText("图像转换完毕");
        public string 原文件夹不能为空 = Language.LanguageHelper.GetTranslateText("原文件夹不能为空");
        public string 原文件夹不存在 = Language.LanguageHelper.GetTranslateText("原文件夹不存在");
        /// <summary>
        /// This is also a plain literal, so the message stays in Chinese under every language
        /// setting.
        /// </summary>
        public string 原文件夹下存在其他文件_请先移除 = "原文件夹下存在其他文件，请先移除";
        public string 未选中需要合并的文件夹 = Language.LanguageHelper.GetTranslateText("未选中需要合并的文件夹");
        public string 正在删除空文件夹 = "正在删除空文件夹...";
        public string 选择的目录内不存在文件夹 = Language.LanguageHelper.GetTranslateText("选择的目录内不存在文件夹");
        public string 程序正在执行中_请勿关闭 = "程序正在执行中，请勿关闭...";
        public string 原文件路径不能为空 = Language.LanguageHelper.GetTranslateText("原文件路径不能为空");
        public string 原文件路径不存在 = Language.LanguageHelper.GetTranslateText("原文件路径不存在");
        public string 原文件中不存在bmp格式文件 = Language.LanguageHelper.GetTranslateText("原文件中不存在bmp格式文件");
        public string 保存位置不能为空 = Language.LanguageHelper.GetTranslateText("保存位置不能为空");
        public string 保存位置不存在 = Language.LanguageHelper.GetTranslateText("保存位置不存在");
        public string 正在清空文件夹 = Language.LanguageHelper.GetTranslateText("正在清空文件夹");
        public string 正在将文件移动到 = Language.LanguageHelper.GetTranslateText("正在将文件移动到");
        public string 项目名称不能为空 = Language.LanguageHelper.GetTranslateText("项目名称不能为空");
        public string 项目名称已存在 = Language.LanguageHelper.GetTranslateText("项目名称已存在");
        public string 已存在相同路径的项目 = Language.LanguageHelper.GetTranslateText("已存在相同路径的项目");
        public string 标签类型不能为空 = Language.LanguageHelper.GetTranslateText("标签类型不能为空");
        public string 标签类型超过系统设定 = Language.LanguageHelper.GetTranslateText("标签类型超过系统设定");
        public string 文件路径不能为空 = Language.LanguageHelper.GetTranslateText("文件路径不能为空");
        public string 文件路径不存在 = Language.LanguageHelper.GetTranslateText("文件路径不存在");
        public string 另存为路径不能为空 = Language.LanguageHelper.GetTranslateText("另存为路径不能为空");
        public string 另存为路径不存在 = Language.LanguageHelper.GetTranslateText("另存为路径不存在");
        public string 文件夹为空 = Language.LanguageHelper.GetTranslateText("文件夹为空");
        public string 图像的宽高设置不正确 = Language.LanguageHelper.GetTranslateText("图像的宽高设置不正确");
        public string 正在删除文件 = "正在删除文件...";
        public string 指定索引的控件行不存在 = Language.LanguageHelper.GetTranslateText("指定索引的控件行不存在");
        public string 当前页已全部删除 = Language.LanguageHelper.GetTranslateText("当前页已全部删除");
        public string 项目不存在 = Language.LanguageHelper.GetTranslateText("项目不存在");
        public string 另存为的路径不存在 = Language.LanguageHelper.GetTranslateText("另存为的路径不存在");
        public string 请先打开一个项目 = Language.LanguageHelper.GetTranslateText("请先打开一个项目");
        public string 当前项目路径不存在 = Language.LanguageHelper.GetTranslateText("当前项目路径不存在");
        /// <summary>
        /// This is literal, untranslated text, and its ASCII comma is part of the value.
        /// </summary>
        public string 系统项目列表为空_当前设置无效 = "系统项目列表为空,当前设置无效";
        public string 请设置一个标签颜色 = Language.LanguageHelper.GetTranslateText("请设置一个标签颜色");
        /// <summary>
        /// This is literal text as well, so the full-width comma and exclamation mark reach the
        /// caller unchanged.
        /// </summary>
        public string 当前按下的键与系统快捷键冲突_请更换 = "当前按下的键与系统快捷键冲突，请更换!";
        public string 快捷键不能为空 = Language.LanguageHelper.GetTranslateText("快捷键不能为空");
        public string 下载语言包 = Language.LanguageHelper.GetTranslateText("下载语言包");
        public string 更新语言包 = Language.LanguageHelper.GetTranslateText("更新语言包");
        public string 文件排序设置 = Language.LanguageHelper.GetTranslateText("文件排序设置");
        public string 图像缩放设置 = Language.LanguageHelper.GetTranslateText("图像缩放设置");
        public string 保存 = Language.LanguageHelper.GetTranslateText("保存");
        public string 标签颜色设置 = Language.LanguageHelper.GetTranslateText("标签颜色设置");
        public string 审核功能设置 = Language.LanguageHelper.GetTranslateText("审核功能设置");
        public string 检验模式分页条数设置 = Language.LanguageHelper.GetTranslateText("检验模式分页条数设置");
        public string 擦除功能设置 = Language.LanguageHelper.GetTranslateText("擦除功能设置");
        /// <summary>
        /// The field name ends in 设置, but the lookup key is only 对齐线, so this field returns the
        /// translation of that shorter text.
        /// </summary>
        public string 对齐线设置 = Language.LanguageHelper.GetTranslateText("对齐线");
        public string 极速模式设置 = Language.LanguageHelper.GetTranslateText("极速模式设置");
        public string 修改标签框设置 = Language.LanguageHelper.GetTranslateText("修改标签框设置");
        public string 异常标记算法设置 = Language.LanguageHelper.GetTranslateText("异常标记算法设置");
        public string 其他设置 = Language.LanguageHelper.GetTranslateText("其他设置");
        public string 转换Logo文件 = Language.LanguageHelper.GetTranslateText("转换Logo文件");
        public string 执行 = Language.LanguageHelper.GetTranslateText("执行");
        public string 降低鼠标刷新率 = Language.LanguageHelper.GetTranslateText("降低鼠标刷新率");
    }
}
