/*
 * Tests that fill each settings panel through its controls, call its Save while CloseModals closes
 * any messages, and read the written JSON config files back. xUnit makes a new instance for each
 * test, so the field initializers save the static settings before every test and the constructor
 * saves the texts of the two config files. Dispose writes the files back, or deletes any that did
 * not exist, and then restores the statics. This stops one test's saved settings from reaching the
 * next test or staying in the bin folder.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UIMenu;
using WelreTia.UITemp;
using Xunit;
using static Tests.ProgramTestHelper;

namespace Tests
{
    /// <summary>
    /// The settings dialogs (menu "设置" and the toolbar's "系统设置"): each Save writes its config file.
    /// The configs live in the test bin folder's data folder, so their files and the changed statics are put back.
    /// </summary>
    public class SettingsTests : TempFolderTestBase
    {
        /// <summary>
        /// Maps each config file path to its text before the test, or to null when the file was
        /// missing. Null means Dispose deletes the file.
        /// </summary>
        private readonly Dictionary<string, string> _files = new Dictionary<string, string>();
        /// <summary>
        /// The order matters: Dispose restores by index, in the order delete, last, next, erase.
        /// </summary>
        private readonly Keys[] _keys = { SystemConfig.MarkDeleteKey, SystemConfig.LastPictureKey, SystemConfig.NextPictureKey, DrawMarkConfig.Instance.EraseKey };
        /// <summary>
        /// Index order again: mouse right, recycle bin, no mark type limit, slow mouse, erase.
        /// </summary>
        private readonly bool[] _flags = { SystemConfig.EnableMouseRight, SystemConfig.EnableCycleBin, SystemConfig.EnableMarkTypeCountNoLimit, SystemConfig.EnablSlowMouse, DrawMarkConfig.Instance.EnableErase };
        private readonly int _slowMouseCount = SystemConfig.SlowMouseCount;
        private readonly Color _backColor = DrawMarkConfig.Instance.BackColor;
        private readonly string _languageKey = SystemConfig.CurrentUsedLanguageKey;
        private readonly string _helperLanguageKey = Language.LanguageHelper.LanguageKey;
        /// <summary>
        /// Only the list reference is kept. Tests that assign a new list get this one back in
        /// Dispose.
        /// </summary>
        private readonly List<ProjectDto> _projects = SystemConfig.ProjectList;

        public SettingsTests()
        {
            foreach (string name in new[] { "config.txt", "draw_mark_config.txt" })
            {
                string path = Path.Combine(BaseConfig.BaseFold, name);
                _files[path] = File.Exists(path) ? File.ReadAllText(path) : null;
            }
        }

        public override void Dispose()
        {
            foreach (var file in _files)
            {
                // A file missing before the test is deleted; an existing one gets its earlier text
                // back.
                if (file.Value == null) File.Delete(file.Key); else File.WriteAllText(file.Key, file.Value);
            }
            SystemConfig.MarkDeleteKey = _keys[0];
            SystemConfig.LastPictureKey = _keys[1];
            SystemConfig.NextPictureKey = _keys[2];
            DrawMarkConfig.Instance.EraseKey = _keys[3];
            SystemConfig.EnableMouseRight = _flags[0];
            SystemConfig.EnableCycleBin = _flags[1];
            SystemConfig.EnableMarkTypeCountNoLimit = _flags[2];
            SystemConfig.EnablSlowMouse = _flags[3];
            DrawMarkConfig.Instance.EnableErase = _flags[4];
            SystemConfig.SlowMouseCount = _slowMouseCount;
            DrawMarkConfig.Instance.BackColor = _backColor;
            SystemConfig.CurrentUsedLanguageKey = _languageKey;
            Language.LanguageHelper.LanguageKey = _helperLanguageKey;
            SystemConfig.ProjectList = _projects;
            base.Dispose();
        }

        static void PressKey(TextBox box, Keys key)
        {
            // Shortcut boxes take their key from the key event, so the test raises KeyDown instead
            // of setting Text.
            Raise(box, "OnKeyDown", new KeyEventArgs(key));
        }

        static JObject SystemConfigFile()
        {
            return JObject.Parse(File.ReadAllText(BaseConfig.SystemConfigFilePath));
        }

        /// <summary>
        /// Runs save while a timer reads and closes the modal messages it shows (a wrong refusal then fails, not hangs).
        /// </summary>
        static bool Save(Func<bool> save, List<string> messages = null)
        {
            bool result = false;
            // Callers that do not check the messages get a throwaway list.
            CloseModals(messages ?? new List<string>(), () => result = save());
            return result;
        }

        [Fact]
        public void ShortKeysAreSavedToTheSystemConfig()
        {
            PanelSetShortKey panel = new PanelSetShortKey();
            TextBox[] boxes = All(panel).OfType<TextBox>().ToArray();
            PressKey(boxes[0], Keys.F2);
            PressKey(boxes[1], Keys.F3);
            PressKey(boxes[2], Keys.F4);
            // The click flips the mouse-right switch, so the file must hold the opposite of the
            // saved flag.
            Click(panel, "鼠标右键切换到下一张图像");
            Assert.Equal("F2", boxes[0].Text);

            Assert.True(Save(panel.Save));
            JObject file = SystemConfigFile();
            Assert.Equal(Keys.F2, file["MarkDeleteKey"].ToObject<Keys>());
            Assert.Equal(Keys.F3, file["LastPictureKey"].ToObject<Keys>());
            Assert.Equal(Keys.F4, file["NextPictureKey"].ToObject<Keys>());
            Assert.Equal(!_flags[0], file["EnableMouseRight"].ToObject<bool>());
        }

        [Fact]
        public void ChoosingALanguageSavesItAtOnce()
        {
            PanelSetLanguage panel = new PanelSetLanguage();
            ComboBox languages = All(panel).OfType<ComboBox>().Single();
            // Changing the selection saves the language straight away; no Save call follows.
            languages.SelectedIndex = 1;

            string key = Language.LanguageHelper.DefaultLanguageKeys[1];
            Assert.Equal(key, SystemConfig.CurrentUsedLanguageKey);
            Assert.Equal(key, SystemConfigFile()["CurrentUsedLanguageKey"].ToString());
        }

        [Fact]
        public void EraseSettingsAreSavedToTheDrawMarkConfig()
        {
            // Erasing starts off, so the click below turns it on.
            DrawMarkConfig.Instance.EnableErase = false;
            PanelSetPictureErase panel = new PanelSetPictureErase();
            Click(panel, "启用擦除功能");
            PressKey(All(panel).OfType<TextBox>().Single(), Keys.F6);
            All(panel).OfType<PanelColorSelect>().Single().UserSelectColor = Color.FromArgb(0, 0, 255);

            Assert.True(Save(panel.Save));
            TempDrawMarkConfig file = JsonConvert.DeserializeObject<TempDrawMarkConfig>(File.ReadAllText(BaseConfig.DrawMarkConfigFilePath));
            Assert.True(file.EnableErase);
            Assert.Equal(Keys.F6, file.EraseKey);
            // Colours are compared by ToArgb because Color equality also compares the colour's
            // name, and a named colour differs from the same value made by FromArgb.
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), file.BackColor.ToArgb());
        }

        [Fact]
        public void DrawMarkSettingsAreSavedToTheProjectConfig()
        {
            // The menu hands over a fresh project; its default colours (Color.Red, Color.White) are preselected.
            PanelSetDrawMark panel = new PanelSetDrawMark();
            // boxes[0] shows 10 for a fresh project at _dir. The boxes are minimum width, height
            // and area, in that order.
            panel.DataSource = new ProjectDto(_dir);
            TextBox[] boxes = All(panel).OfType<TextBox>().ToArray();
            Assert.Equal("10", boxes[0].Text);
            boxes[0].Text = "20";
            boxes[1].Text = "30";
            boxes[2].Text = "600";
            All(panel).OfType<PanelColorSelect>().First().UserSelectColor = Color.FromArgb(0, 0, 255);

            Assert.True(Save(panel.Save));
            ProjectDto again = new ProjectDto(_dir);
            Assert.Equal(new int?[] { 20, 30, 600 }, new[] { again.MarkMinWidth, again.MarkMinHeight, again.MarkMinArea });
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), again.MarkColor.Value.ToArgb());
            // Only the first colour picker was changed, so the text colour stays at its preset
            // White.
            Assert.Equal(Color.White.ToArgb(), again.MarkTextColor.Value.ToArgb());
        }

        [Fact]
        public void ProjectSettingsRenameTheProjectAndSaveTheSystemSwitches()
        {
            ProjectDto project = new ProjectDto(_dir);
            SystemConfig.ProjectList = new List<ProjectDto>() { new ProjectDto(_dir) };
            PanelSetChangeProject panel = new PanelSetChangeProject();
            panel.DataSource = project;
            All(panel).OfType<TextBox>().Single().Text = "新名称";
            Click(panel, "启用回收站（删除的图像移到回收站）");

            Assert.True(Save(panel.Save));
            Assert.Equal("新名称", new ProjectDto(_dir).Name);
            Assert.Same(project, SystemConfig.ProjectList.Single());
            Assert.Equal(!_flags[1], SystemConfigFile()["EnableCycleBin"].ToObject<bool>());
        }

        [Fact]
        public void BadInputIsRefusedWithAMessageAndNothingIsSaved()
        {
            ConstTexts textObj = new ConstTexts();
            // The config is saved first, so the file's text is a baseline that the refusals below
            // must leave unchanged.
            SystemConfig.SaveConfig();
            string saved = File.ReadAllText(BaseConfig.SystemConfigFilePath);
            // One list collects the messages from every refusal below. Each Contains checks for
            // the message that refusal adds.
            List<string> messages = new List<string>();

            // A label's shortcut (Q) clashes with the system keys.
            PanelSetShortKey shortKey = new PanelSetShortKey();
            PressKey(All(shortKey).OfType<TextBox>().First(), Keys.Q);
            Assert.False(Save(shortKey.Save, messages));
            Assert.Contains(textObj.当前按下的键与系统快捷键冲突_请更换, messages);

            // An empty shortcut.
            SystemConfig.MarkDeleteKey = Keys.None;
            Assert.False(Save(new PanelSetShortKey().Save, messages));
            Assert.Contains(textObj.快捷键不能为空, messages);

            // Slow mouse with a count below 1 would never handle a move.
            PanelSetMouseHZ mouse = new PanelSetMouseHZ();
            All(mouse).OfType<TextBox>().Single().Text = "0";
            // This refusal is checked only by Save returning false.
            Assert.False(Save(mouse.Save, messages));

            // A project name another project already has.
            ProjectDto other = new ProjectDto(Directory.CreateDirectory(Path.Combine(_dir, "other")).FullName);
            SystemConfig.ProjectList = new List<ProjectDto>() { other };
            PanelSetChangeProject project = new PanelSetChangeProject();
            project.DataSource = new ProjectDto(_dir);
            // "other" is the name carried by the project in folder other.
            All(project).OfType<TextBox>().Single().Text = "other";
            Assert.False(Save(project.Save, messages));
            Assert.Contains(textObj.项目名称已存在, messages);
            // None of the refusals above changed the system config file.
            Assert.Equal(saved, File.ReadAllText(BaseConfig.SystemConfigFilePath));

            // Erasing on with no background colour chosen.
            DrawMarkConfig.Instance.EraseKey = Keys.F1;
            DrawMarkConfig.Instance.EnableErase = true;
            DrawMarkConfig.Instance.BackColor = Color.Empty;
            // The draw mark file is read before Save, so the test can show that the refused Save
            // did not write it.
            string drawMark = File.ReadAllText(BaseConfig.DrawMarkConfigFilePath);
            Assert.False(Save(new PanelSetPictureErase().Save, messages));
            Assert.Contains(textObj.背景色设置不正确, messages);
            Assert.Equal(drawMark, File.ReadAllText(BaseConfig.DrawMarkConfigFilePath));
        }
    }
}
