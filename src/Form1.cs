/*
 * Hosts the installer window: it shows one of several panels depending on what was found, lists
 * the target installations, and runs the installation for the ones the user has checked. The
 * constructor picks the first panel, and every path ends in buttonInstall_Click, which hands the
 * checked directories to InstallerEngine.Install. It then verifies the result with the shared
 * InstallationInfoWriter, may launch follow-up programs and waits for them, and reports to the
 * user. RefreshMT4InstallationList rebuilds the ListView from MT4Finder plus the manually added
 * directories, and the form calls it again after each install attempt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using System.Reflection;
using Installer.MyResources;
using InstallPackageReader;
using System.Diagnostics;

namespace Installer
{
	partial class Form1 : Form
	{
		/// <summary>
		/// Replaced on every refresh with the result of MT4Finder.Run; the constructor argument
		/// only seeds it.
		/// </summary>
		private MT4Installation[] mt4s;
		/// <summary>
		/// Passed to InstallerEngine.Install and then queried with Verify and FailedFiles, so the
		/// same writer instance carries the results of the install.
		/// </summary>
		private readonly InstallationInfoWriter iiw;
		/// <summary>
		/// Left null when the constructor gets no package; every later MT4Finder call receives this
		/// value as it is.
		/// </summary>
		private readonly string indicatorFileName;
		/// <summary>
		/// Directories the user added by hand, kept so that each refresh can scan them again
		/// alongside those MT4Finder.Run returns.
		/// </summary>
		private readonly List<MT4Installation> customMT4Installations = new List<MT4Installation>();
		private string installationInstructionVideoUrl;
		/// <summary>
		/// The item whose warning window is currently shown, compared by reference so that
		/// reselecting the same item does not reopen it.
		/// </summary>
		private MT4InstallationListItem lastTooltipItem;
		/// <summary>
		/// Clicks left on the running warning before the ignore button appears; see
		/// labelIsMT4RunningMessage_Click.
		/// </summary>
		private int ignoreMt4RunningCounter = 30;
		/// <summary>
		/// At most one warning window at a time; it is closed before a new one opens and when an
		/// install starts.
		/// </summary>
		private CompatibilityWarningForm compatibilityWarningForm;

		/// <summary>
		/// Location of the assembly holding Form1, passed to InstallerEngine.Install as the package
		/// path.
		/// </summary>
		private readonly string installPackagePath = typeof(Form1).Assembly.Location;

		/// <summary>
		/// A null installPackage opens the expert panel with the install button disabled, so the
		/// list can be viewed but nothing installed.
		/// </summary>
		public Form1(InstallPackage installPackage, MT4Installation[] mt4s, InstallationInfoWriter iiw)
		{
			this.mt4s = mt4s;
			this.iiw = iiw;

			// ApplyResources must run after InitializeComponent, because it overwrites the texts
			// the designer loaded. The string.Format calls below must run after it, because they
			// fill the placeholders its texts contain.
			this.InitializeComponent();
			this.ApplyResources();
			// Registers the image key that FromMT4Installation assigns to items with incompatible
			// indicators.
			smallIcons.Images.Add("warning", SystemIcons.Warning);

			// All pages start hidden so that exactly one of them is turned on below.
			this.panelInitialPage.Visible = false;
			this.panelNoMT4Found.Visible = false;
			this.panelExpertInstallation.Visible = false;
			this.labelIsMT4RunningMessage.Visible = false;
			this.labelCloseAllIndicatorOrganizationCenterWindows.Visible = false;

			if (installPackage == null)
			{
				this.panelExpertInstallation.Visible = true;

				this.buttonInstall.Enabled = false;
				// The placeholders are filled with empty strings so that no raw format markers
				// stay visible.
				this.buttonInstall.Text = string.Format(CultureInfo.InvariantCulture, this.buttonInstall.Text, string.Empty, string.Empty);
				this.labelInstallMethodTitle.Text = string.Format(CultureInfo.InvariantCulture, this.labelInstallMethodTitle.Text, string.Empty);
				this.labelEasyInstallationDescriptions.Text = string.Format(CultureInfo.InvariantCulture, this.labelEasyInstallationDescriptions.Text, string.Empty);
			}
			else
			{
				// For example, a text of "Install {0} {1}" becomes "Install <SoftwareName>
				// <VersionText>".
				this.buttonInstall.Text = string.Format(CultureInfo.InvariantCulture, this.buttonInstall.Text, installPackage.SoftwareName, installPackage.VersionText);
				this.labelInstallMethodTitle.Text = string.Format(CultureInfo.InvariantCulture, this.labelInstallMethodTitle.Text, installPackage.SoftwareName);
				this.labelEasyInstallationDescriptions.Text = string.Format(CultureInfo.InvariantCulture, this.labelEasyInstallationDescriptions.Text, installPackage.SoftwareName);
				this.indicatorFileName = installPackage.IndicatorFileName;
				this.RefreshMT4InstallationList(this.indicatorFileName);

				// This reads the constructor argument, not the array the refresh just stored in
				// this.mt4s. An empty result shows the not-found panel at the top left corner.
				if (mt4s.Length <= 0)
				{
					this.panelNoMT4Found.Visible = true;
					this.panelNoMT4Found.Location = new Point(0, 0);
				}
				else if (InstallerEngine.IsMT4Running() || InstallerEngine.IsTradePanelRunning())
				{
					// While a terminal or trade panel process is running, only the warning label
					// is shown; it hides the install pages until the user dismisses it.
					this.labelIsMT4RunningMessage.Visible = true;
					this.labelIsMT4RunningMessage.Location = new Point(0, 0);
				}
				else
				{
					this.panelInitialPage.Visible = true;
				}
			}
		}

		/// <summary>
		/// Scans again rather than updating in place, so each item is a new object and earlier
		/// check marks are lost.
		/// </summary>
		private void RefreshMT4InstallationList(string indicatorFileName)
		{
			this.listView1.BeginUpdate();
			try
			{
				this.listView1.Items.Clear();
				// Detected installations come first; the manually added ones follow in the order
				// they were added.
				this.mt4s = MT4Finder.Run(indicatorFileName);
				foreach (var d in this.mt4s)
				{
					this.listView1.Items.Add(MT4InstallationListItem.FromMT4Installation(d));
				}

				// Each custom directory is scanned again, and its fresh result replaces the old
				// entry, so the item shows the state after the latest install.
				var newPortableInstallations = new List<MT4Installation>();
				foreach (var d in this.customMT4Installations)
				{
					var mt4 = MT4Finder.RunForPortable(indicatorFileName, d.MT4Directory);
					newPortableInstallations.Add(mt4);
					this.listView1.Items.Add(MT4InstallationListItem.FromMT4Installation(mt4));
				}
				this.customMT4Installations.Clear();
				this.customMT4Installations.AddRange(newPortableInstallations);
			}
			finally
			{
				// Runs in finally so that drawing resumes even if a scan throws.
				this.listView1.EndUpdate();
			}
		}

		/// <summary>
		/// Takes texts and fonts from Program.Resources over the designer values. The select-all
		/// and unselect-all buttons reuse the font of the manual-add button.
		/// </summary>
		private void ApplyResources()
		{
			var resources = Program.Resources;
			this.Text = resources.Form1_Title;
			this.pictureBox1.Image = resources.AppImage;

			// 「インストール」ボタン
			this.buttonInstall.Text = resources.Form1_buttonInstall_Text;
			this.buttonInstall.Font = resources.Form1_buttonInstall_Font;

			// ListView
			this.listView1.Font = resources.Form1_listview1_Font;
			this.columnHeader1.Text = resources.Form1_columnHeader1_Text;
			this.columnHeader4.Text = resources.Form1_columnHeader4_Text;

			// テキスト "MT4を選...して下さい。"
			this.label1.Text = resources.Form1_label1_Text;
			this.label1.Font = resources.Form1_label1_Font;

			// テキスト  MT4が起動中で、...ボタンで無視出来ます。
			this.labelIsMT4RunningMessage.Text = resources.Form1_labelIsMT4RunningMessage_Text;
			this.labelIsMT4RunningMessage.Font = resources.Form1_labelIsMT4RunningMessage_Font;

			// テキスト 「どのような方法でインストールしますか」
			this.labelInstallMethodTitle.Text = resources.Form1_InitialPageTitleHowDoYouWantToInstall;

			// ボタン「かんたん」
			this.buttonEasyInstallation.Text = resources.Form1_InitialPageEasyInstallationButton;

			// テキスト 「インストールするパッケージ名」を「かんたん」にインストール
			this.labelEasyInstallationDescriptions.Text = resources.Form1_InitialPageEasyInstallationDescription;

			this.buttonExpertInstallation.Text = resources.Form1_InitialPageExpertInstallationButton;
			this.buttonManuallyAddAnotherInstallation.Text = resources.Form1_buttonManuallyAddAnotherInstallation_Text;
			this.buttonIgnoreMt4Running.Text = resources.Form1_buttonIgnoreMt4Running_Text;
			this.buttonManuallyAddAnotherInstallation.Font = resources.Form1_buttonManuallyAddAnotherInstallation_Font;
			this.labelInstallMethodTitle.Font = resources.Form1_labelInstallMethodTitle_Font;
			this.buttonEasyInstallation.Font = resources.Form1_InitialPageInstallationButtons_Font;
			this.buttonExpertInstallation.Font = resources.Form1_InitialPageInstallationButtons_Font;
			this.labelEasyInstallationDescriptions.Font = resources.Form1_labelEasyInstallationDescriptions_Font;

			this.buttonSelectAll.Text = resources.Form1_buttonSelectAll_Text;
			this.buttonSelectAll.Font = resources.Form1_buttonManuallyAddAnotherInstallation_Font;
			this.buttonUnselectAll.Text = resources.Form1_buttonUnselectAll_Text;
			this.buttonUnselectAll.Font = resources.Form1_buttonManuallyAddAnotherInstallation_Font;

			this.buttonIHavePortableInstallations.Text = resources.Form1_buttonIHavePortableInstallations_Text;
			this.buttonIHavePortableInstallations.Font = resources.Form1_buttonIHavePortableInstallations_Font;
			this.buttonTellMeHowToGetMT4.Text = resources.Form1_buttonTellMeHowToGetMT4_Text;
			this.buttonTellMeHowToGetMT4.Font = resources.Form1_buttonTellMeHowToGetMT4_Font;
			this.labelNoMT4Found.Text = resources.Form1_labelNoMT4Found_Text;
			this.labelNoMT4Found.Font = resources.Form1_labelNoMT4Found_Font;
			this.labelCloseAllIndicatorOrganizationCenterWindows.Text = resources.Form1_labelCloseAllIndicatorOrganizationCenterWindows_Text;
			this.labelCloseAllIndicatorOrganizationCenterWindows.Font = resources.Form1_labelCloseAllIndicatorOrganizationCenterWindows_Font;

			// 履歴表示ボタン
			this.buttonHistory.Text = resources.Form1_buttonHistory_Text;
			this.buttonHistory.Font = resources.Form1_buttonHistory_Font;

			// The video button stays hidden when the URL is null, empty or whitespace, and the
			// click handler checks the URL again.
			this.buttonInstallationVideo.Visible = !string.IsNullOrWhiteSpace(resources.InstallationInstructionVideoUrl);
			this.buttonInstallationVideo.Text = resources.Form1_buttonInstallationInstruction_Text;
			this.installationInstructionVideoUrl = resources.InstallationInstructionVideoUrl;

			// The tooltip is created without a container and lives as long as the form.
			var tooltip = new ToolTip();
			tooltip.SetToolTip(this.buttonHelp, resources.HelpButtonTooltipText);
		}

		/// <summary>
		/// List row for one installation; it keeps the directory and the compatibility flags that
		/// the install and warning code read back.
		/// </summary>
		internal sealed class MT4InstallationListItem : ListViewItem, IEquatable<MT4InstallationListItem>
		{
			private MT4InstallationListItem(
				string mt4Directory,
				bool isPortableInstallation,
				bool hasIncompatibleSynchroChartLine,
				bool hasIncompatibleHtGrid,
				bool hasIncompatibleHtLineSync)
			{
				this.MT4Directory = mt4Directory;
				this.IsPortableInstallation = isPortableInstallation;
				this.HasIncompatibleSynchroChartLine = hasIncompatibleSynchroChartLine;
				this.HasIncompatibleHtGrid = hasIncompatibleHtGrid;
				this.HasIncompatibleHtLineSync = hasIncompatibleHtLineSync;
			}

			/// <summary>
			/// Builds a row from a scan result and marks it yellow with the warning icon when any
			/// flag is set.
			/// </summary>
			public static MT4InstallationListItem FromMT4Installation(MT4Installation installation)
			{
				// SynchroChartLine counts as incompatible only below version 2.3 (2.2 is flagged,
				// 2.3 is not). HtGrid and HtLineSync are flagged whenever they are present.
				var item = new MT4InstallationListItem(
					installation.MT4Directory,
					installation.IsPortableInstallation,
					installation.SynchroChartLine != null && installation.SynchroChartLine.Version < new Version(2, 3),
					installation.HtGrid != null,
					installation.HtLineSync != null);

				// Shows the name with the last folder of the directory; for example, name "A" and
				// directory C:\T\Demo give "A (Demo)".
				item.Text = installation.Name + " (" + Path.GetFileName(installation.MT4Directory) + ")";
				// The second column shows "---" when CR1 is not present.
				item.SubItems.Add(installation.CR1?.Version.ToString(true) ?? "---");

				if (item.HasIncompatibleIndicators)
				{
					item.BackColor = Color.Yellow;
					item.ForeColor = Color.Black;
					item.ImageKey = "warning";
				}

				return item;
			}

			/// <summary>
			/// The Japanese text lists one line per set flag; the text for other cultures names the
			/// row but lists no indicators.
			/// </summary>
			public string GetCompatibilityWarningText()
			{
				return CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ja"
					? "【互換性に関する注意】\r\n" +
					  "この MetaTrader 4 (MT4) には、CR1 と同時に使用すると CR1 に不具合が発生するインジケータ(下記)がインストールされています。\r\n" +
					  "これらのインジケーターは、CR1を使用する前にチャートから削除するか、推奨代替品に置き換えてください。\r\n\r\n" +
					  (this.HasIncompatibleSynchroChartLine ? "• SynchroChart_Line (V2.3未満) 【推奨代替品: SynchroChart_Line V2.3以降】\r\n" : string.Empty) +
					  (this.HasIncompatibleHtGrid ? "• HT_Grid 【推奨対策: HT_Grid の Auto Scale をオフにする】\r\n" : string.Empty) +
					  (this.HasIncompatibleHtLineSync ? "• HT_Line_Sync 【推奨代替品: SynchroChart_Line V2.3以降】\r\n" : string.Empty) +
					  "\r\n※soldanor製以外のインジケーターに関する情報はあくまで参考として提供するものです。\r\n" +
					  "soldanorはそれらの情報の正確性について、何らの保証も提供しません。\r\n" +
					  "また、ここに列挙されていないインジケーターとCR1の互換性を保証するものでもありません。"
					: $"This MT4 ({this.Text}) has some indicators which is NOT compatible with CR1.\r\n" +
					  $"Please replace them with alternatives before using CR1.\r\n" +
					  $"Please note this warning is just for your information.\r\n" +
					  "SELVERIX SOFTWARE does not give any warranty for third-party products.";
			}

			/// <summary>
			/// Two rows are equal when their directories match ordinally, ignoring case, so "C:\A"
			/// equals "c:\a"; the manual-add duplicate check relies on this.
			/// </summary>
			public bool Equals(MT4InstallationListItem other)
			{
				if (other == null)
				{
					return false;
				}

				return string.Equals(this.MT4Directory, other.MT4Directory, StringComparison.OrdinalIgnoreCase);
			}

			public override bool Equals(object obj)
			{
				return this.Equals(obj as MT4InstallationListItem);
			}

			/// <summary>
			/// Uses the same case-insensitive comparer as Equals, so equal rows hash alike. A null
			/// directory makes this call throw.
			/// </summary>
			public override int GetHashCode()
			{
				return StringComparer.OrdinalIgnoreCase.GetHashCode(MT4Directory);
			}

			public string MT4Directory { get; }
			public bool IsPortableInstallation { get; }
			public bool HasIncompatibleSynchroChartLine { get; }
			public bool HasIncompatibleHtGrid { get; }
			public bool HasIncompatibleHtLineSync { get; }
			/// <summary>
			/// True when any of the three flags is set.
			/// </summary>
			public bool HasIncompatibleIndicators => this.HasIncompatibleSynchroChartLine || this.HasIncompatibleHtGrid || this.HasIncompatibleHtLineSync;
		}

		/// <summary>
		/// The outer finally always refreshes the list, re-enables the panel and clears TopMost,
		/// even after the early returns for an empty selection or missing files.
		/// </summary>
		private void buttonInstall_Click(object sender, EventArgs e)
		{
			// A warning window left open from the list selection is closed so that it cannot cover
			// the dialogs that follow.
			this.compatibilityWarningForm?.Close();
			this.compatibilityWarningForm = null;
			// Disabling the panel blocks further clicks while the install runs.
			this.panelExpertInstallation.Enabled = false;
			try
			{
				MT4InstallationListItem[] selectedMt4Items;
				bool hasIncompatibleIndicators;
				string[] selectedMt4Directories;
				try
				{
					// チェックされているアイテムを列挙
					selectedMt4Items = this.listView1.Items.Cast<MT4InstallationListItem>().Where(d => d.Checked).ToArray();

					// 互換性の無いインジケーターを内包するかどうかを確認
					hasIncompatibleIndicators = selectedMt4Items.Any(it => it.HasIncompatibleIndicators);

					// インストール先フォルダ群を調べる
					selectedMt4Directories = selectedMt4Items.Select(d => d.MT4Directory).ToArray();
					// Every item is cast to MT4InstallationListItem; each item this form adds is
					// of that type.
					if (selectedMt4Directories.Length <= 0)
					{
						// インストール先が指定されていない
						return;
					}

					// インストールを開始
					InstallerEngine.Install(this.installPackagePath, selectedMt4Directories, this.iiw, out var licenseFilePath, out var suggestedNextSoftwarePath);

					// 失敗したファイルがあるかどうかを確認
					if (!this.iiw.Verify())
					{
						// Each file name is listed once, in sorted order.
						var missingFilenames = this.iiw.FailedFiles.Select(f => f.FileName).Distinct().OrderBy(f => f).ToArray();
						using (new CenterWinDialog(this))
						{
							MessageBox.Show($"{Program.Resources.SomeFilesAreMissingPerhapsRemovedBySecuritySoftware}{Environment.NewLine}{Environment.NewLine} - {string.Join($"{Environment.NewLine} - ", missingFilenames)}", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// The form closes after the warning, and no success steps run.
							this.Close();
						}

						return;
					}

					// Refreshes before the follow-up steps so that the list shows what was just
					// installed.
					this.RefreshMT4InstallationList(this.indicatorFileName);

					// インストール完了後に提案するソフトウェアがあればウィンドウのスペースにすべり込ませる
					if (!string.IsNullOrEmpty(suggestedNextSoftwarePath))
					{
						// Passes the center of this window; for example, Left 100 and Right 500
						// give x 300. The program started here can then place itself over this
						// window.
						var x = (Left + Right) / 2;
						var y = (Top + Bottom) / 2;
						// WaitForExit blocks the UI thread until the suggested program closes.
						using (var suggestedProcess = Process.Start(suggestedNextSoftwarePath, "/installer:" + x + "," + y))
						{
							suggestedProcess.WaitForExit();
						}
					}

					// Keeps the form above the programs started before it for the dialogs that
					// follow.
					this.TopMost = true;

					// 互換性の無いインジケーターとの互換性に関する通知
					if (hasIncompatibleIndicators)
					{
						// Each selected row with incompatible indicators gets its own warning
						// dialog, titled with the row text.
						foreach (var selectedMt4Item in selectedMt4Items)
						{
							if (selectedMt4Item.HasIncompatibleIndicators)
							{
								using (new CenterWinDialog(this))
								{
									MessageBox.Show(this, selectedMt4Item.GetCompatibilityWarningText(), selectedMt4Item.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
						}
					}

					// インジケーター整理センターを起動するかどうかの確認
					using (new CenterWinDialog(this))
					{
						if (MessageBox.Show(this, Program.Resources.WantToOpenIndicatorOrderChanger, Program.Resources.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							this.Enabled = false;
							// TopMost is dropped so the indicator tool windows can come to the
							// front. DoEvents() paints the "close all windows" label, a child window
							// whose paint Update() of the form leaves pending, before the UI thread
							// blocks in WaitForExit; the disabled form takes no clicks meanwhile.
							this.TopMost = false;
							this.labelCloseAllIndicatorOrganizationCenterWindows.Visible = true;
							this.labelCloseAllIndicatorOrganizationCenterWindows.Location = new Point(0, 0);
							Application.DoEvents();
							try
							{
								// One copy is started per selected directory; a directory where
								// the start fails is skipped without notice.
								var indicatorOrganizationCenterProcesses = new List<Process>();
								foreach (var selectedMt4Item in selectedMt4Items)
								{
									// The executable is expected under MQL4\Indicators in each
									// selected directory.
									var indicatorOrganizationCenter = Path.Combine(selectedMt4Item.MT4Directory, "MQL4", "Indicators", "CR1-IOC-mt4-ja.exe");
									try
									{
										var startInfo = new ProcessStartInfo(indicatorOrganizationCenter)
										{
											WorkingDirectory = Path.GetDirectoryName(indicatorOrganizationCenter) ?? string.Empty,
										};

										indicatorOrganizationCenterProcesses.Add(Process.Start(startInfo));
									}
									catch
									{
									}
								}

								// Waits for the processes in the order they started, so the form
								// stays disabled until all of them have closed.
								foreach (var indicatorOrganizationCenterProcess in indicatorOrganizationCenterProcesses)
								{
									indicatorOrganizationCenterProcess.WaitForExit();
									indicatorOrganizationCenterProcess.Close();
								}
							}
							finally
							{
								// Restores the form even if waiting throws.
								this.labelCloseAllIndicatorOrganizationCenterWindows.Visible = false;
								this.Enabled = true;
								this.TopMost = true;
							}
						}
					}

					// When the package has no licence file the path is null, and string.Format
					// inserts an empty string for it.
					var message = string.Format(Program.Resources.InstallationSuccessful, licenseFilePath);
					using (new CenterWinDialog(this))
					{
						MessageBox.Show(this, message, Program.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					// Explorer selects the licence file when there is one; otherwise it opens the
					// first selected directory.
					if (!string.IsNullOrEmpty(licenseFilePath))
					{
						using (Process.Start("explorer.exe", $"/select,\"{licenseFilePath}\""))
						{
						}
					}
					else
					{
						// Index 0 exists because an empty selection already returned above.
						using (Process.Start("explorer.exe", selectedMt4Directories[0]))
						{
						}
					}
				}
				catch
				{
					// Any exception in the steps above, including from starting processes, ends
					// here with a single generic failure message.
					this.TopMost = true;
					using (new CenterWinDialog(this))
					{
						MessageBox.Show(this, Program.Resources.InstallationFailure, Program.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			finally
			{
				// Runs on every path, including the early returns.
				this.RefreshMT4InstallationList(this.indicatorFileName);
				this.panelExpertInstallation.Enabled = true;
				this.TopMost = false;
			}
		}

		/// <summary>
		/// The filter only accepts a file named terminal.exe, and its folder is taken as the
		/// installation directory.
		/// </summary>
		private void buttonManuallyAddAnotherInstallation_Click(object sender, EventArgs e)
		{
			using (var dlg = new OpenFileDialog { CheckFileExists = true, Filter = "MT4|terminal.exe" })
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// A null result means the folder is not accepted as an installation.
					var m = MT4Finder.RunForPortable(this.indicatorFileName, Path.GetDirectoryName(dlg.FileName));
					if (m == null)
					{
						using (new CenterWinDialog(this))
						{
							MessageBox.Show(this, Program.Resources.NotValidMT4Installation, Program.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						return;
					}

					var newItem = MT4InstallationListItem.FromMT4Installation(m);

					// Uses the case-insensitive directory comparison, so a folder that is already
					// in the list is rejected.
					if (this.listView1.Items.Cast<MT4InstallationListItem>().Any(i => i.Equals(newItem)))
					{
						using (new CenterWinDialog(this))
						{
							MessageBox.Show(this, Program.Resources.MT4InstallationAlreadyAdded, Program.Resources.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						return;
					}

					// Stored so that later refreshes scan this directory again.
					this.customMT4Installations.Add(m);

					this.listView1.Items.Add(newItem);
				}
			}
		}

		/// <summary>
		/// Both the Click and DoubleClick events of the label are wired to this handler.
		/// </summary>
		private void labelIsMT4RunningMessage_Click(object sender, EventArgs e)
		{
			// Starting from 30, the thirtieth event shows the ignore button. After that the
			// counter stays at 0 and the left-hand test stops any further decrement.
			if (this.ignoreMt4RunningCounter > 0 && --this.ignoreMt4RunningCounter == 0)
			{
				this.buttonIgnoreMt4Running.Visible = true;
			}
		}

		/// <summary>
		/// Skips the first page and goes straight to the expert panel.
		/// </summary>
		private void buttonIgnoreMt4Running_Click(object sender, EventArgs e)
		{
			this.panelExpertInstallation.Visible = true;
			this.labelIsMT4RunningMessage.Visible = false;
			this.buttonIgnoreMt4Running.Visible = false;
		}

		/// <summary>
		/// Switches from the first page to the list of installations.
		/// </summary>
		private void buttonExpertInstallation_Click(object sender, EventArgs e)
		{
			this.panelExpertInstallation.Visible = true;
			this.panelInitialPage.Visible = false;
		}

		private void buttonEasyInstallation_Click(object sender, EventArgs e)
		{
			// PerformClick raises Click only when the button can be selected, so its panel must be
			// visible first.
			this.panelExpertInstallation.Visible = true;
			try
			{
				foreach (MT4InstallationListItem i in this.listView1.Items)
				{
					// Portable installations are left unchecked; only the detected ones are
					// installed.
					if (!i.IsPortableInstallation)
					{
						i.Checked = true;
					}
				}

				// Runs the whole install synchronously before the finally hides the panel again.
				this.buttonInstall.PerformClick();
			}
			finally
			{
				this.panelExpertInstallation.Visible = false;
			}
		}

		/// <summary>
		/// Checks every row, including portable ones and rows with warnings.
		/// </summary>
		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			foreach (MT4InstallationListItem i in this.listView1.Items)
			{
				i.Checked = true;
			}
		}

		private void buttonUnselectAll_Click(object sender, EventArgs e)
		{
			foreach (MT4InstallationListItem i in this.listView1.Items)
			{
				i.Checked = false;
			}
		}

		/// <summary>
		/// Opens the guide URL with the default handler.
		/// </summary>
		private void buttonTellMeHowToGetMT4_Click(object sender, EventArgs e)
		{
			using (Process.Start(Program.Resources.HowToGetMt4GuideUrl))
			{
			}
		}

		/// <summary>
		/// The expert button sits on the first page, so that page is made visible first for
		/// PerformClick to work; its handler then hides the page again.
		/// </summary>
		private void buttonIHavePortableInstallations_Click(object sender, EventArgs e)
		{
			this.panelNoMT4Found.Visible = false;
			this.panelInitialPage.Visible = true;
			this.buttonExpertInstallation.PerformClick();
		}

		/// <summary>
		/// 「説明書」ボタンを押した時の処理
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// The PDF is expected next to the running assembly; "." is used when no directory
				// can be taken from its location.
				var manualPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? ".", "CR1_ReadMe.pdf");

				if (IsRunningAsAdministrator())
				{
					// インストーラーが管理者権限で動作していると関連付けられたプログラムが日本語版 Windows 11 で動作しないため、
					// 代替手段として Windows Explorer にパスを渡して Windows に渡してもらうことで対処する
					using (Process.Start("explorer.exe", $"/select,\"{manualPath}\""))
					{
					}
				}
				else
				{
					using (Process.Start(manualPath))
					{
					}
				}
			}
			catch
			{
				using (new CenterWinDialog(this))
				{
					MessageBox.Show(this, Program.Resources.ManualFileNotFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// After a failure both help buttons stay disabled for the rest of the session.
				this.buttonHelp.Enabled = false;
				this.buttonHelp2.Enabled = false;
			}
		}

		/// <summary>
		/// 「変更履歴」ボタンを押した時の処理
		/// </summary>
		private void buttonHistory_Click(object sender, EventArgs e)
		{
			try
			{
				// Follows the same lookup and fallback as the help button, but for the history
				// PDF.
				var historyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? ".", "CR1_History.pdf");

				if (IsRunningAsAdministrator())
				{
					// インストーラーが管理者権限で動作していると関連付けられたプログラムが日本語版 Windows 11 で動作しないため、
					// 代替手段として Windows Explorer にパスを渡して Windows に渡してもらうことで対処する
					using (Process.Start("explorer.exe", $"/select,\"{historyPath}\""))
					{
					}
				}
				else
				{
					using (Process.Start(historyPath))
					{
					}
				}
			}
			catch
			{
				using (new CenterWinDialog(this))
				{
					MessageBox.Show(this, Program.Resources.ManualFileNotFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Only the history button is disabled here.
				this.buttonHistory.Enabled = false;
			}
		}

		/// <summary>
		/// Checks whether the current Windows identity is in the built-in Administrators role.
		/// </summary>
		private static bool IsRunningAsAdministrator()
		{
			using (var identity = WindowsIdentity.GetCurrent())
			{
				var principal = new WindowsPrincipal(identity);

				return principal.IsInRole(WindowsBuiltInRole.Administrator);
			}
		}

		/// <summary>
		/// A failure to open the URL disables the button rather than showing a message.
		/// </summary>
		private void buttonInstallationVideo_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(this.installationInstructionVideoUrl))
				{
					using (Process.Start(this.installationInstructionVideoUrl))
					{
					}
				}
			}
			catch
			{
				this.buttonInstallationVideo.Enabled = false;
			}
		}

		/// <summary>
		/// Also fires when a row is deselected, with that row as e.Item.
		/// </summary>
		private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			var currentItem = e.Item as MT4InstallationListItem;
			// Rows without incompatible indicators, and any item that is not such a row, close the
			// warning window.
			if (currentItem == null || !currentItem.HasIncompatibleIndicators)
			{
				// 互換性の無いインジケーターを内包していない場合はツールチップを消す
				this.compatibilityWarningForm?.Close();
				this.compatibilityWarningForm = null;
				this.lastTooltipItem = null;
			}
			else if (this.lastTooltipItem != currentItem)
			{
				// すでに表示しているツールチップと対象が異なる場合は、表示するツールチップを差し替える
				this.compatibilityWarningForm?.Close();

				// The window is opened with this form as its owner.
				this.compatibilityWarningForm = new CompatibilityWarningForm(this, currentItem);
				this.compatibilityWarningForm.Show(this);

				// Remembering the row stops repeated selection events for it from creating new
				// windows.
				this.lastTooltipItem = currentItem;
			}
		}
	}
}
