/*
 * Builds the application shell: a title bar with window buttons and drop-down menu labels, a left
 * toolbar of icons, a center panel that holds one view at a time, and a bottom bar showing the
 * version. Toolbar clicks build a new view and hand it to Program.Url, while the public
 * ChangeCenterControl disposes whatever the center panel holds and puts the given view in. Several
 * handlers read or change shared state in SystemConfig, mainly the current project folder path and
 * the project list. Menu labels share one slot, _menuPanel, so at most one drop-down is added at a
 * time. The constructor wires the handlers and the logo, and Load later ties the drag-move and
 * drag-resize helpers to Program._mainForm.
 */
using Language;
using NormalHelper;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UI
{
	public class PanelMain : UserControl
	{
		/// <summary>
		/// The drop-down that ShowMenu last added, or null before the first one; HideMenu takes it
		/// out of Controls but leaves the field pointing at it.
		/// </summary>
		private Control _menuPanel;

		private Panel panel_title;

		private PictureBox picture_icon;

		private PictureBox picture_close;

		private PictureBox picture_max;

		private PictureBox picture_min;

		private Label label_file;

		private Label label_set;

		private Label label_title;

		private Panel panel_left;

		private PictureBox picture_to_bmp;

		private PictureBox picture_crop;

		private PictureBox picture_auto_rect;

		private PictureBox picture_open_fold;

		private PictureBox picture_new_project;

		private PictureBox picture_home;

		private Panel panel_center;

		private Panel panel_bottom;

		private Label label_version;

		private PictureBox picture_2048_512;

		private PictureBox picture_check_mode;

		private Label label_check;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 按键事件
		/// </summary>
		public Action<Keys> KeyDownEvent;

		/// <summary>
		/// 构造函数
		/// </summary>
		public PanelMain()
		{
			// Must run before anything else here, because every control field used below is
			// created inside InitializeComponent and is null until then.
			InitializeComponent();
			// The version text from config replaces the designer's placeholder text in the bottom
			// bar.
			label_version.Text = WelreTia.Config.SystemConfig.VersionCode;
			picture_min.Click += Picture_min_Click;
			// Each clickable icon and label gets its handler and is registered with
			// StyleHoverHelper; panel_title gets a click handler but no hover registration.
			WelreTia.Helper.StyleHoverHelper.Add(picture_min);
			picture_max.Click += Picture_max_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_max);
			picture_close.Click += Picture_close_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_close);
			picture_home.Click += Picture_home_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_home);
			picture_open_fold.Click += Picture_open_fold_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_open_fold);
			picture_new_project.Click += Picture_new_project_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_new_project);
			picture_auto_rect.Click += Picture_auto_rect_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_auto_rect);
			picture_crop.Click += Picture_crop_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_crop);
			picture_to_bmp.Click += Picture_to_bmp_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_to_bmp);

			picture_2048_512.Click += Picture_2048_512_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_2048_512);

			label_set.Click += Label_set_Click;
			WelreTia.Helper.StyleHoverHelper.Add(label_set);
			label_file.Click += Label_file_Click;
			WelreTia.Helper.StyleHoverHelper.Add(label_file);
			label_check.Click += this.label_check_click;
			WelreTia.Helper.StyleHoverHelper.Add(label_check);
			panel_title.Click += Panel_title_Click;
			picture_check_mode.Click += Picture_check_mode_Click;
			WelreTia.Helper.StyleHoverHelper.Add(picture_check_mode);
			// The drag helpers are attached in the Load handler rather than here in the
			// constructor.
			Load += PanelMain_Load;
			// Control texts are localized first, so the title set next is not overwritten by the
			// language reset.
			LanguageHelper.ResetControlTexts(this);
			label_title.Text = WelreTia.Config.SystemConfig.AppTitle;
			// The optional logo file replaces the built-in icon; if it is missing, the designer
			// image stays.
			string logoPath = Path.Combine(Application.StartupPath, "logo.jpg");
			if (File.Exists(logoPath))
			{
				// The file is read fully into memory, so the bitmap is not created from the file
				// path itself; a copy is shown, as the decoded bitmap needs its stream, closed here.
				byte[] buffer = File.ReadAllBytes(logoPath);
				using (MemoryStream memoryStream = new MemoryStream(buffer))
				using (System.Drawing.Bitmap decoded = new System.Drawing.Bitmap(memoryStream))
				{
					picture_icon.Image = new System.Drawing.Bitmap(decoded);
					// StretchImage makes a logo of any size fill the 40×34 icon box, replacing the
					// designer's CenterImage setting.
					picture_icon.SizeMode = PictureBoxSizeMode.StretchImage;
				}
			}
		}

		private void Picture_check_mode_Click(object sender, EventArgs e)
		{
			try
			{
				// Check mode opens only when the current project folder is set and still exists on
				// disk; otherwise the click does nothing and shows no message.
				if (string.IsNullOrEmpty(WelreTia.Config.SystemConfig.CurrentProjectFoldPath))
				{
					return;
				}
				if (!Directory.Exists(WelreTia.Config.SystemConfig.CurrentProjectFoldPath))
				{
					return;
				}
				// The flag picks which check-mode view is shown; both get a fresh ProjectDto built
				// from the same folder path.
				if (WelreTia.Config.SystemConfig.EnableMarkTypeCountNoLimit)
				{
					WelreTia.UITemp.PanelDFUserCheckModes.PanelDFUserCheckMode panelRectUserCheck = new WelreTia.UITemp.PanelDFUserCheckModes.PanelDFUserCheckMode();
					panelRectUserCheck.UserDataSource = new WelreTia.Dto.ProjectDto(WelreTia.Config.SystemConfig.CurrentProjectFoldPath);
					// Assigning Program.Url is how every handler in this class switches the shown
					// view.
					Program.Url = panelRectUserCheck;
				}
				else
				{
					WelreTia.UITemp.PanelUserCheckMode.PanelUserCheckMode panelRectUserCheck = new WelreTia.UITemp.PanelUserCheckMode.PanelUserCheckMode();
					panelRectUserCheck.UserDataSource = new WelreTia.Dto.ProjectDto(WelreTia.Config.SystemConfig.CurrentProjectFoldPath);
					Program.Url = panelRectUserCheck;
				}
			}
			catch (Exception ex)
			{
				// Any failure while building the view is logged and reported to the user instead
				// of escaping the click handler.
				LogHelper.WriteLine("切换到检验模式异常" + ex.Message);
				// The user sees a fixed message; the exception text goes only to the log.
				Program.ShowMessage("切换到检验模式异常");
			}
		}

		/// <summary>
		/// Clicking an empty part of the title bar closes any open drop-down menu.
		/// </summary>
		private void Panel_title_Click(object sender, EventArgs e)
		{
			HideMenu();
		}

		private void Label_file_Click(object sender, EventArgs e)
		{
			WelreTia.UIMenu.PanelMenuFileSet panelMenuFileSet = new WelreTia.UIMenu.PanelMenuFileSet();
			// The menu opens just below its title label: at the label's X, and at its Y plus its
			// height.
			System.Drawing.Point location = new System.Drawing.Point(label_file.Location.X, label_file.Location.Y + label_file.Height);
			ShowMenu(panelMenuFileSet, location);
		}


		/// <summary>
		/// Works the same way as the file menu, but a failure while building the menu is only
		/// logged and no message is shown.
		/// </summary>
		private void label_check_click(object sender, EventArgs e)
		{
			try
			{
				WelreTia.UIMenu.PanelMenuCheck panelMenuCheck = new WelreTia.UIMenu.PanelMenuCheck();
				System.Drawing.Point location = new System.Drawing.Point(label_check.Location.X, label_check.Location.Y + label_check.Height);
				ShowMenu(panelMenuCheck, location);
			}
			catch (Exception ee)
			{
				LogHelper.WriteLine("PanelMain.label_check_click" + ee.Message);
			}
		}

		private void Label_set_Click(object sender, EventArgs e)
		{
			// With the designer layout, label_set sits at (42, 0) and is 34 high, so this menu
			// opens at (42, 34), right on the top edge of the left toolbar and the center panel.
			WelreTia.UIMenu.PanelMenuMarkDrawSet panelMenuMarkDrawSet = new WelreTia.UIMenu.PanelMenuMarkDrawSet();
			System.Drawing.Point location = new System.Drawing.Point(label_set.Location.X, label_set.Location.Y + label_set.Height);
			ShowMenu(panelMenuMarkDrawSet, location);
		}

		/// <summary>
		/// 显示菜单
		/// </summary>
		/// <param name="control"></param>
		public void ShowMenu(Control control, System.Drawing.Point point)
		{
			// Only one drop-down menu is shown at a time; the previous one is taken out of the
			// controls before the new one is added.
			if (_menuPanel != null)
			{
				this.Controls.Remove(_menuPanel);
			}
			_menuPanel = control;
			_menuPanel.Width = control.Width;
			_menuPanel.Height = control.Height;
			// The point is in PanelMain coordinates because the menu is added to this control's
			// Controls; the title labels live in panel_title, which is docked at (0, 0), so their
			// locations map over unchanged.
			_menuPanel.Location = point;
			this.Controls.Add(control);
			_menuPanel.Show();
			// The menu is brought to the front so it draws above the center view it overlaps.
			_menuPanel.BringToFront();
		}

		/// <summary>
		/// 隐藏菜单
		/// </summary>
		public void HideMenu()
		{
			// Calling this with nothing open, or twice, is harmless, since Remove does nothing for
			// a control that is not in the collection and the field is left as it was.
			if (_menuPanel != null)
			{
				this.Controls.Remove(_menuPanel);
			}
		}

		private void Picture_2048_512_Click(object sender, EventArgs e)
		{
			// Opens the resize-tool view; it needs no current project.
			Program.Url = new PanelPictureChangeSize();
		}

		private void Picture_close_Click(object sender, EventArgs e)
		{
			// The main form is closed and this panel disposed before the application exits.
			Program._mainForm.Close();
			this.Dispose();
			Application.Exit();
		}

		private void Picture_max_Click(object sender, EventArgs e)
		{
			// Only Normal and Maximized toggle; a click while the window is minimized does
			// nothing.
			if (Program._mainForm.WindowState == FormWindowState.Maximized)
			{
				Program._mainForm.WindowState = FormWindowState.Normal;
				return;
			}
			if (Program._mainForm.WindowState == FormWindowState.Normal)
			{
				Program._mainForm.WindowState = FormWindowState.Maximized;
				return;
			}
		}

		private void Picture_min_Click(object sender, EventArgs e)
		{
			// Changing WindowState on the main form is enough, because the form itself is
			// borderless-styled through this panel's own buttons.
			Program._mainForm.WindowState = FormWindowState.Minimized;
		}

		private void Picture_to_bmp_Click(object sender, EventArgs e)
		{
			Program.Url = new PanelConvertToBmp();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Every command key is passed to the subscriber first, then handled as usual by the
			// base class.
			if (KeyDownEvent != null)
			{
				// The subscriber's work cannot cancel the key; its result is ignored and the key
				// still goes on to the base handling below.
				KeyDownEvent(keyData);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void Picture_crop_Click(object sender, EventArgs e)
		{
			// Crop can start only from a marking or auto-box view, because it needs that view's
			// project info. ChangeCenterControl keeps at most one child, so index 0 is the current
			// view.
			if (panel_center.Controls == null || panel_center.Controls.Count == 0)
			{
				return;
			}
			// If the current view is neither a marking view nor an auto-box view, the click does
			// nothing.
			Control control = panel_center.Controls[0];
			if (control is PanelDrawMarks)
			{
				PanelDrawMarks panelDrawMarks = control as PanelDrawMarks;
				Program.Url = new WelreTia.UI.PanelAutoCropControls.PanelAutoCrops(panelDrawMarks._projectInfo);
				return;
			}
			if (control is WelreTia.UI.PanelAutoRectControl.PanelAutoRect)
			{
				WelreTia.UI.PanelAutoRectControl.PanelAutoRect panelAutoRect = control as WelreTia.UI.PanelAutoRectControl.PanelAutoRect;
				// The auto-box view exposes its project through DataSource, where the marking view
				// uses _projectInfo.
				Program.Url = new WelreTia.UI.PanelAutoCropControls.PanelAutoCrops(panelAutoRect.DataSource);
				return;
			}
		}

		private void Picture_auto_rect_Click(object sender, EventArgs e)
		{
			// Same empty-center guard as the crop button; with no view shown there is no project
			// to pass on.
			if (panel_center.Controls == null || panel_center.Controls.Count == 0)
			{
				return;
			}
			// Auto-box takes its project from either the marking view or the crop view, so the
			// user can switch between crop and auto-box on the same project.
			Control control = panel_center.Controls[0];
			if (control is PanelDrawMarks)
			{
				PanelDrawMarks panelDrawMarks = control as PanelDrawMarks;
				WelreTia.UI.PanelAutoRectControl.PanelAutoRect panelAutoRect = new WelreTia.UI.PanelAutoRectControl.PanelAutoRect();
				panelAutoRect.DataSource = panelDrawMarks._projectInfo;
				Program.Url = panelAutoRect;
				return;
			}
			// A crop view hands its _projectInfo back, so switching from auto-box to crop and back
			// keeps the same project object.
			if (control is WelreTia.UI.PanelAutoCropControls.PanelAutoCrops)
			{
				WelreTia.UI.PanelAutoCropControls.PanelAutoCrops panelAutoCrops = control as WelreTia.UI.PanelAutoCropControls.PanelAutoCrops;
				WelreTia.UI.PanelAutoRectControl.PanelAutoRect panelAutoRect = new WelreTia.UI.PanelAutoRectControl.PanelAutoRect();
				panelAutoRect.DataSource = panelAutoCrops._projectInfo;
				Program.Url = panelAutoRect;
				return;
			}
		}

		private void Picture_new_project_Click(object sender, EventArgs e)
		{
			Program.Url = new PanelNewProject();
		}

		private void Picture_open_fold_Click(object sender, EventArgs e)
		{
			// A null or empty result ends the click with no change to the project list or the
			// view.
			string foldPath = FoldHelper.SelectFold();
			if (string.IsNullOrEmpty(foldPath))
			{
				return;
			}
			// An empty list is replaced as well as a null one, so the lookup below always has a
			// list to search.
			if (WelreTia.Config.SystemConfig.ProjectList == null || WelreTia.Config.SystemConfig.ProjectList.Count == 0)
			{
				WelreTia.Config.SystemConfig.ProjectList = new System.Collections.Generic.List<WelreTia.Dto.ProjectDto>();
			}
			// Projects are matched by exact path string, so the same folder written differently is
			// added again as a new project.
			var projectInfo = WelreTia.Config.SystemConfig.ProjectList.Where((WelreTia.Dto.ProjectDto u) => u.FileFoldPath == foldPath).FirstOrDefault();
			// A known project is reopened as is; PanelDrawMarks makes it the current one, as it
			// does a newly added project.
			if (projectInfo != null)
			{
				Program.Url = new PanelDrawMarks(projectInfo);
				return;
			}
			WelreTia.Dto.ProjectDto newProject = new WelreTia.Dto.ProjectDto(foldPath);
			// A new project is added to the list and made current before its view is built, so the
			// check-mode button's folder test passes right after opening a folder.
			WelreTia.Config.SystemConfig.AddProject(newProject);
			WelreTia.Config.SystemConfig.CurrentProjectFoldPath = foldPath;
			Program.Url = new PanelDrawMarks(newProject);
		}

		private void Picture_home_Click(object sender, EventArgs e)
		{
			Program.Url = new PanelHome();
		}

		private void PanelMain_Load(object sender, EventArgs e)
		{
			// The title bar and title text move the main form when dragged; the bottom bar,
			// version label and center panel resize it.
			new WelreTia.Helper.DragMoveFormHelper(panel_title, Program._mainForm);
			new WelreTia.Helper.DragMoveFormHelper(label_title, Program._mainForm);
			new WelreTia.Helper.DragResizeFormHelper(panel_bottom, Program._mainForm, 0);
			new WelreTia.Helper.DragResizeFormHelper(label_version, Program._mainForm, 0);
			// The center panel gets a different last argument, 20, from the bottom bar and version
			// label, which use 0.
			new WelreTia.Helper.DragResizeFormHelper(panel_center, Program._mainForm, 20);
		}

		/// <summary>
		/// 修改中心容器展示
		/// </summary>
		/// <param name="childControl"></param>
		public void ChangeCenterControl(Control childControl)
		{
			// Any exception is caught here, so a caller assigning a new view never sees a failure
			// from this method.
			try
			{
				// The child is sized to the center panel before it is added and anchored on all
				// sides, so it follows later window resizes.
				childControl.Width = panel_center.Width;
				childControl.Height = panel_center.Height;
				childControl.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
				// Each old view is disposed, not just removed, so its resources are released once
				// another view replaces it.
				if (panel_center.Controls != null && panel_center.Controls.Count > 0)
				{
					// The old views are disposed before the collection is cleared, so only the new
					// view remains in the center panel.
					foreach (Control control in panel_center.Controls)
					{
						control.Dispose();
					}
				}
				panel_center.Controls.Clear();
				// After this, index 0 of panel_center.Controls is the new view, which the crop and
				// auto-box handlers rely on.
				panel_center.Controls.Add(childControl);
			}
			catch (Exception ex)
			{
				// A failed switch is only logged; the center panel may then be left empty.
				LogHelper.WriteLine("PanelMain.ChangeCenterControl执行切换URL异常" + ex.Message);
			}
		}

		/// <summary>
		/// Standard designer disposal; the base class then disposes the child controls that are
		/// still attached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: title bar 34 high, left toolbar 46 wide at (0, 34), center panel at
		/// (46, 34) sized 974×580, and bottom bar at y 614 and 26 high; 34 + 580 + 26 = 640 and 46
		/// + 974 = 1020 match the control's 1020×640 size. Toolbar icons are 46×46 and stacked from
		/// y 5 in steps of 46, for example home at 5, new project at 51 and check mode at 327.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_title = new System.Windows.Forms.Panel();
			this.picture_icon = new System.Windows.Forms.PictureBox();
			this.picture_close = new System.Windows.Forms.PictureBox();
			this.picture_max = new System.Windows.Forms.PictureBox();
			this.picture_min = new System.Windows.Forms.PictureBox();
			this.label_file = new System.Windows.Forms.Label();
			this.label_set = new System.Windows.Forms.Label();
			this.label_title = new System.Windows.Forms.Label();
			this.panel_left = new System.Windows.Forms.Panel();
			this.picture_check_mode = new System.Windows.Forms.PictureBox();
			this.picture_2048_512 = new System.Windows.Forms.PictureBox();
			this.picture_to_bmp = new System.Windows.Forms.PictureBox();
			this.picture_crop = new System.Windows.Forms.PictureBox();
			this.picture_auto_rect = new System.Windows.Forms.PictureBox();
			this.picture_open_fold = new System.Windows.Forms.PictureBox();
			this.picture_new_project = new System.Windows.Forms.PictureBox();
			this.picture_home = new System.Windows.Forms.PictureBox();
			this.panel_center = new System.Windows.Forms.Panel();
			this.panel_bottom = new System.Windows.Forms.Panel();
			this.label_version = new System.Windows.Forms.Label();
			this.label_check = new System.Windows.Forms.Label();
			this.panel_title.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_icon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_close)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_max)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_min)).BeginInit();
			this.panel_left.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_check_mode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_2048_512)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_to_bmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_crop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_auto_rect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_open_fold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_new_project)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_home)).BeginInit();
			this.panel_bottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_title
			// 
			this.panel_title.BackColor = System.Drawing.Color.FromArgb(70, 74, 78);
			this.panel_title.Controls.Add(this.label_check);
			this.panel_title.Controls.Add(this.picture_icon);
			this.panel_title.Controls.Add(this.picture_close);
			this.panel_title.Controls.Add(this.picture_max);
			this.panel_title.Controls.Add(this.picture_min);
			this.panel_title.Controls.Add(this.label_file);
			this.panel_title.Controls.Add(this.label_set);
			this.panel_title.Controls.Add(this.label_title);
			this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_title.Location = new System.Drawing.Point(0, 0);
			this.panel_title.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel_title.Name = "panel_title";
			this.panel_title.Size = new System.Drawing.Size(1020, 34);
			this.panel_title.TabIndex = 1;
			// 
			// picture_icon
			// 
			this.picture_icon.BackgroundImage = global::WelreTia.Properties.Resources.mark_icon_22;
			this.picture_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picture_icon.Location = new System.Drawing.Point(2, 0);
			this.picture_icon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_icon.Name = "picture_icon";
			this.picture_icon.Size = new System.Drawing.Size(40, 34);
			this.picture_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_icon.TabIndex = 6;
			this.picture_icon.TabStop = false;
			// 
			// picture_close
			// 
			this.picture_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_close.Image = global::WelreTia.Properties.Resources.close;
			this.picture_close.Location = new System.Drawing.Point(976, 0);
			this.picture_close.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_close.Name = "picture_close";
			this.picture_close.Size = new System.Drawing.Size(40, 34);
			this.picture_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_close.TabIndex = 5;
			this.picture_close.TabStop = false;
			this.picture_close.Tag = "关闭";
			// 
			// picture_max
			// 
			this.picture_max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_max.Image = global::WelreTia.Properties.Resources.max;
			this.picture_max.Location = new System.Drawing.Point(936, 0);
			this.picture_max.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_max.Name = "picture_max";
			this.picture_max.Size = new System.Drawing.Size(40, 34);
			this.picture_max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_max.TabIndex = 4;
			this.picture_max.TabStop = false;
			this.picture_max.Tag = "最大化";
			// 
			// picture_min
			// 
			this.picture_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_min.Image = global::WelreTia.Properties.Resources.min;
			this.picture_min.Location = new System.Drawing.Point(896, 0);
			this.picture_min.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_min.Name = "picture_min";
			this.picture_min.Size = new System.Drawing.Size(40, 34);
			this.picture_min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_min.TabIndex = 3;
			this.picture_min.TabStop = false;
			this.picture_min.Tag = "最小化";
			// 
			// label_file
			// 
			this.label_file.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label_file.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label_file.Location = new System.Drawing.Point(92, 0);
			this.label_file.Name = "label_file";
			this.label_file.Size = new System.Drawing.Size(44, 34);
			this.label_file.TabIndex = 2;
			this.label_file.Text = "文件";
			this.label_file.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_set
			// 
			this.label_set.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.label_set.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label_set.Location = new System.Drawing.Point(42, 0);
			this.label_set.Name = "label_set";
			this.label_set.Size = new System.Drawing.Size(44, 34);
			this.label_set.TabIndex = 1;
			this.label_set.Text = "设置";
			this.label_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_title
			// 
			this.label_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_title.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label_title.Location = new System.Drawing.Point(482, 9);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(60, 17);
			this.label_title.TabIndex = 0;
			this.label_title.Text = "打标软件";
			this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel_left
			// 
			this.panel_left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.panel_left.BackColor = System.Drawing.Color.FromArgb(60, 64, 68);
			this.panel_left.Controls.Add(this.picture_check_mode);
			this.panel_left.Controls.Add(this.picture_2048_512);
			this.panel_left.Controls.Add(this.picture_to_bmp);
			this.panel_left.Controls.Add(this.picture_crop);
			this.panel_left.Controls.Add(this.picture_auto_rect);
			this.panel_left.Controls.Add(this.picture_open_fold);
			this.panel_left.Controls.Add(this.picture_new_project);
			this.panel_left.Controls.Add(this.picture_home);
			this.panel_left.Location = new System.Drawing.Point(0, 34);
			this.panel_left.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel_left.Name = "panel_left";
			this.panel_left.Size = new System.Drawing.Size(46, 580);
			this.panel_left.TabIndex = 3;
			// 
			// picture_check_mode
			// 
			this.picture_check_mode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_check_mode.Image = global::WelreTia.Properties.Resources.icon_check_24;
			this.picture_check_mode.Location = new System.Drawing.Point(0, 327);
			this.picture_check_mode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_check_mode.Name = "picture_check_mode";
			this.picture_check_mode.Size = new System.Drawing.Size(46, 46);
			this.picture_check_mode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_check_mode.TabIndex = 13;
			this.picture_check_mode.TabStop = false;
			this.picture_check_mode.Tag = "检验模式";
			// 
			// picture_2048_512
			// 
			this.picture_2048_512.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_2048_512.Image = global::WelreTia.Properties.Resources.btn_change_url22;
			this.picture_2048_512.Location = new System.Drawing.Point(0, 281);
			this.picture_2048_512.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_2048_512.Name = "picture_2048_512";
			this.picture_2048_512.Size = new System.Drawing.Size(46, 46);
			this.picture_2048_512.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_2048_512.TabIndex = 12;
			this.picture_2048_512.TabStop = false;
			this.picture_2048_512.Tag = "裁剪2048*512";
			// 
			// picture_to_bmp
			// 
			this.picture_to_bmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_to_bmp.Image = global::WelreTia.Properties.Resources.bmp_22;
			this.picture_to_bmp.Location = new System.Drawing.Point(0, 235);
			this.picture_to_bmp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_to_bmp.Name = "picture_to_bmp";
			this.picture_to_bmp.Size = new System.Drawing.Size(46, 46);
			this.picture_to_bmp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_to_bmp.TabIndex = 11;
			this.picture_to_bmp.TabStop = false;
			this.picture_to_bmp.Tag = "RGB转Bmp";
			// 
			// picture_crop
			// 
			this.picture_crop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_crop.Image = global::WelreTia.Properties.Resources.crop_22;
			this.picture_crop.Location = new System.Drawing.Point(0, 189);
			this.picture_crop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_crop.Name = "picture_crop";
			this.picture_crop.Size = new System.Drawing.Size(46, 46);
			this.picture_crop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_crop.TabIndex = 10;
			this.picture_crop.TabStop = false;
			this.picture_crop.Tag = "裁剪";
			// 
			// picture_auto_rect
			// 
			this.picture_auto_rect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_auto_rect.Image = global::WelreTia.Properties.Resources.mark_22;
			this.picture_auto_rect.Location = new System.Drawing.Point(0, 143);
			this.picture_auto_rect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_auto_rect.Name = "picture_auto_rect";
			this.picture_auto_rect.Size = new System.Drawing.Size(46, 46);
			this.picture_auto_rect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_auto_rect.TabIndex = 9;
			this.picture_auto_rect.TabStop = false;
			this.picture_auto_rect.Tag = "自动框图";
			// 
			// picture_open_fold
			// 
			this.picture_open_fold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_open_fold.Image = global::WelreTia.Properties.Resources.open_fold_22;
			this.picture_open_fold.Location = new System.Drawing.Point(0, 97);
			this.picture_open_fold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_open_fold.Name = "picture_open_fold";
			this.picture_open_fold.Size = new System.Drawing.Size(46, 46);
			this.picture_open_fold.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_open_fold.TabIndex = 8;
			this.picture_open_fold.TabStop = false;
			this.picture_open_fold.Tag = "打开文件夹";
			// 
			// picture_new_project
			// 
			this.picture_new_project.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_new_project.Image = global::WelreTia.Properties.Resources.new_project_22;
			this.picture_new_project.Location = new System.Drawing.Point(0, 51);
			this.picture_new_project.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_new_project.Name = "picture_new_project";
			this.picture_new_project.Size = new System.Drawing.Size(46, 46);
			this.picture_new_project.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_new_project.TabIndex = 7;
			this.picture_new_project.TabStop = false;
			this.picture_new_project.Tag = "新建项目";
			// 
			// picture_home
			// 
			this.picture_home.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picture_home.ErrorImage = null;
			this.picture_home.Image = global::WelreTia.Properties.Resources.home_22;
			this.picture_home.Location = new System.Drawing.Point(0, 5);
			this.picture_home.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.picture_home.Name = "picture_home";
			this.picture_home.Size = new System.Drawing.Size(46, 46);
			this.picture_home.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picture_home.TabIndex = 6;
			this.picture_home.TabStop = false;
			this.picture_home.Tag = "首页";
			// 
			// panel_center
			// 
			this.panel_center.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_center.BackColor = System.Drawing.Color.FromArgb(39, 43, 48);
			this.panel_center.Location = new System.Drawing.Point(46, 34);
			this.panel_center.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel_center.Name = "panel_center";
			this.panel_center.Size = new System.Drawing.Size(974, 580);
			this.panel_center.TabIndex = 4;
			// 
			// panel_bottom
			// 
			this.panel_bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_bottom.BackColor = System.Drawing.Color.FromArgb(24, 102, 143);
			this.panel_bottom.Controls.Add(this.label_version);
			this.panel_bottom.Location = new System.Drawing.Point(0, 614);
			this.panel_bottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel_bottom.Name = "panel_bottom";
			this.panel_bottom.Size = new System.Drawing.Size(1020, 26);
			this.panel_bottom.TabIndex = 5;
			// 
			// label_version
			// 
			this.label_version.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_version.BackColor = System.Drawing.Color.Transparent;
			this.label_version.ForeColor = System.Drawing.Color.White;
			this.label_version.Location = new System.Drawing.Point(469, 2);
			this.label_version.Name = "label_version";
			this.label_version.Size = new System.Drawing.Size(73, 24);
			this.label_version.TabIndex = 0;
			this.label_version.Text = "2026.3.12";
			this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_check
			// 
			this.label_check.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.label_check.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label_check.Location = new System.Drawing.Point(142, 0);
			this.label_check.Name = "label_check";
			this.label_check.Size = new System.Drawing.Size(44, 34);
			this.label_check.TabIndex = 7;
			this.label_check.Text = "检测";
			this.label_check.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PanelMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(29, 32, 36);
			this.Controls.Add(this.panel_bottom);
			this.Controls.Add(this.panel_center);
			this.Controls.Add(this.panel_left);
			this.Controls.Add(this.panel_title);
			this.Name = "PanelMain";
			this.Size = new System.Drawing.Size(1020, 640);
			this.panel_title.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picture_icon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_close)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_max)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_min)).EndInit();
			this.panel_left.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picture_check_mode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_2048_512)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_to_bmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_crop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_auto_rect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_open_fold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_new_project)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_home)).EndInit();
			this.panel_bottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
