/*
 * Supplies the installer's English texts, fonts, logo and links through IMyResources. Every member
 * is virtual, so a culture subclass overrides only what differs and inherits the rest. Several
 * texts are format strings that string.Format fills: the success message takes the licence file
 * path, the install button takes two values, and the two install-method texts take one each. An
 * '&' in a caption marks the letter that Windows Forms underlines as the Alt access key.
 */
using System.Drawing;
using Installer.Properties;

namespace Installer.MyResources
{
    /// <summary>
    /// English texts, fonts and links, used for every culture without a text set of its own.
    /// JapaneseResources overrides what differs for Japanese.
    /// </summary>
    internal class DefaultResources : IMyResources
    {
        /// <summary>
        /// Plain sentence with no placeholder, so it can be shown as it stands.
        /// </summary>
        public virtual string InstallationFailure => "The installation failed.";

        /// <summary>
        /// {0} is filled by string.Format with the path of the license terms file.
        /// </summary>
        public virtual string InstallationSuccessful => "The installation was successful.\r\n\r\nBefore you use this software, be sure to read and agree to the license terms. They are written in the file on the next line.\r\n{0}\r\n\r\nBy using this software you are deemed to agree to the license terms.\r\nWhen you close this dialog, the folder of the license terms file opens.";

        /// <summary>
        /// Shown text only; nothing here decides whether a chosen folder counts as MT4.
        /// </summary>
        public virtual string NotValidMT4Installation => "No MT4 installation was found at the chosen location.";

        public virtual string MT4InstallationAlreadyAdded => "This installation location has already been added.";

        /// <summary>
        /// LicenseKeyWillBeSentByEmail concatenates this value, so a subclass that overrides only
        /// AppTitle also changes that text.
        /// </summary>
        public virtual string AppTitle => "CR1";

        public virtual string Form1_Title => "CR1 Installer";

        public virtual string Form1_buttonInstall_Text => "&Install {0} {1} into the checked MT4s";

        /// <summary>
        /// Column captions for the installation list; the first column names the data folder, not
        /// the terminal path.
        /// </summary>
        public virtual string Form1_columnHeader1_Text => "MetaTrader 4 (data folder name)";

        public virtual string Form1_columnHeader4_Text => "CR1 version";

        public virtual string Form1_label1_Text => "CR1 installation status";

        /// <summary>
        /// Lines are split with \r\n, so the label shows four lines with a blank line between the
        /// paragraphs.
        /// </summary>
        public virtual string Form1_labelIsMT4RunningMessage_Text => "MT4 or the Trade Panel is running.\r\nPlease close every MT4 and start the installer again.\r\n\r\nIf this message appears although every MT4 is closed, restart Windows and start the installer again.";

        public virtual string Form1_buttonManuallyAddAnotherInstallation_Text => "&Add another MT4 manually...";

        public virtual string Form1_buttonIgnoreMt4Running_Text => "Ignore the warning and &force the installation";

        /// <summary>
        /// {0} receives the single format argument.
        /// </summary>
        public virtual string Form1_InitialPageTitleHowDoYouWantToInstall => "Choose how to install {0}";

        public virtual string Form1_InitialPageEasyInstallationButton => "&Easy installation [recommended]";

        /// <summary>
        /// {0} appears twice, and string.Format fills both places from the same argument.
        /// </summary>
        public virtual string Form1_InitialPageEasyInstallationDescription => "Choose the easy installation unless you have a reason such as these:\r\n- Several MT4s are installed and you want to choose the MT4s to install {0} into one by one\r\n- Your MT4 is a portable installation\r\nThe easy installation finds the installed MetaTrader 4s (MT4) by itself and installs {0} into all of them.";

        /// <summary>
        /// The caption has no X in its words, so the access key X is added in brackets after them.
        /// </summary>
        public virtual string Form1_InitialPageExpertInstallationButton => "Install with my own choices (&X)";

        public virtual string Form1_buttonSelectAll_Text => "&Select all";

        /// <summary>
        /// The access key is N because S is already taken by Select all.
        /// </summary>
        public virtual string Form1_buttonUnselectAll_Text => "U&nselect all";

        /// <summary>
        /// Form1_labelNoMT4Found_Text quotes this caption, so both must change together.
        /// </summary>
        public virtual string Form1_buttonIHavePortableInstallations_Text => "&Go on to install into a portable MT4";

        /// <summary>
        /// Alt+T triggers this button.
        /// </summary>
        public virtual string Form1_buttonTellMeHowToGetMT4_Text => "&Tell me how to get MetaTrader 4";

        /// <summary>
        /// Quotes the two captions without their '&amp;', since the access-key marker does not
        /// appear on screen.
        /// </summary>
        public virtual string Form1_labelNoMT4Found_Text => "MetaTrader 4 does not seem to be installed.\r\n\r\nIf you have a portable installation of MetaTrader 4, click \"Go on to install into a portable MT4\" to continue.\r\nOtherwise click \"Tell me how to get MetaTrader 4\" and get and install MetaTrader 4 first.\r\n* This software runs on MetaTrader 4.";

        /// <summary>
        /// Access key V; the button goes with InstallationInstructionVideoUrl below.
        /// </summary>
        public virtual string Form1_buttonInstallationInstruction_Text => "Watch the installation steps in a &video";

        /// <summary>
        /// Has no placeholder, so the tool's name is fixed in the text.
        /// </summary>
        public virtual string Form1_labelCloseAllIndicatorOrganizationCenterWindows_Text => "To continue, close every window of the CR1 Indicator Adjustment Tool.";

        /// <summary>
        /// Uses a bare \n to break the caption into two lines, unlike the \r\n used by the other
        /// texts.
        /// </summary>
        public virtual string Form1_buttonHistory_Text => "Version\nhistory";

        /// <summary>
        /// Paragraphs are separated by \r\n\r\n; the text tells the user that OK ends the
        /// installer.
        /// </summary>
        public virtual string DotNetX86RegistryMissing => "CR1 cannot work because the .NET Framework settings for 32-bit programs are missing.\r\n\r\nTo repair them, run this installer with \"Run as administrator\".\r\nWhen you click OK, the installer exits.\r\n\r\nThen start this installer again with \"Run as administrator\".";

        /// <summary>
        /// Embeds AppTitle, read through the virtual property on every get.
        /// </summary>
        public virtual string LicenseKeyWillBeSentByEmail => "[If you have just bought a license]\r\n\r\nThe license key is sent to the email address you gave during the day after the seller confirms your payment (during the second day after it, when confirmed after 17:30).\r\n* If the license key does not arrive, check whether it was sorted as spam and whether it went to another email address of yours.\r\n\r\nPlease have the license key at hand before you go on.\r\n\r\n----------------\r\n\r\n[If you are trying " + AppTitle + "]\r\n\r\nThe trial version may be used only to try the software.\r\nNo license key is needed.\r\nIf you are asked for a license key after this, go on without entering anything.\r\n\r\nThe trial version can be used for 28 days (4 weeks) counted from the day it is first used.\r\n\r\nBe sure to read the license terms in the manual before you try it.\r\n";

        /// <summary>
        /// Ends with a yes/no question, so it suits a box with Yes and No buttons.
        /// </summary>
        public virtual string BuggySynchroChartLineFound => "[Important] Please update SynchroChart_Line to the latest version\r\n\r\nAn old version of SynchroChart_Line was found.\r\nWhen that version is used together with CR1, the CR1 buttons may not appear or CR1 may freeze.\r\n\r\nBe sure to update to SynchroChart_Line v2.3 or later.\r\n\r\nDo you want to open the SynchroChart_Line website to download the latest version?";

        /// <summary>
        /// Short message with no placeholder for the missing path.
        /// </summary>
        public virtual string ManualFileNotFound => "The manual file cannot be found.";

        /// <summary>
        /// Has no placeholder; the text refers to a list of files that is not part of this string.
        /// </summary>
        public virtual string SomeFilesAreMissingPerhapsRemovedBySecuritySoftware => "The following files failed to install.\r\nYour security software may have taken these files for a threat by mistake and removed them.\r\nPlease exclude these files in your security software and install CR1 again.";

        /// <summary>
        /// Has no placeholders; its quoted tool names sit inside escaped double quotes.
        /// </summary>
        public virtual string WantToOpenIndicatorOrderChanger => "Do you want to start the \"CR1 Indicator Adjustment Tool\" now?\r\n\r\n[Note] For a version upgrade this step is not needed unless you have a particular reason. Click \"No\" to finish the installation.\r\n\r\nWith the \"CR1 Indicator Adjustment Tool\" you can do the following in just a few clicks:\r\n- Add CR1 to a chart\r\n- Replace existing indicators with their CR1-compatible versions (supported indicators only)\r\n- Reorder the indicators so that CR1 works correctly\r\n\r\n[Note] The steps above can also be done by hand, without the \"CR1 Indicator Adjustment Tool\". For the steps by hand, see \"Adding to a chart (by hand)\" in the manual.\r\n[Note] If you have just installed CR1 into several MetaTrader 4s, the \"CR1 Indicator Order Changing Tool\" opens once for each of them.";

        /// <summary>
        /// Tooltip of the help button.
        /// </summary>
        public virtual string HelpButtonTooltipText => "Open the manual";

        /// <summary>
        /// Empty: there is no English video, so the video button is hidden.
        /// </summary>
        public virtual string InstallationInstructionVideoUrl => string.Empty;

        /// <summary>
        /// Each font getter builds a new Font on every read, owned by the caller.
        /// </summary>
        public virtual Font Form1_buttonInstall_Font => new Font("Segoe UI", 10, FontStyle.Bold);
        /// <summary>
        /// Each size is in points; the title and the two initial-page buttons use 16-point bold,
        /// and the body texts use 9 or 10.
        /// </summary>
        public virtual Font Form1_listview1_Font => new Font("Segoe UI", 9);
        public virtual Font Form1_label1_Font => new Font("Segoe UI", 9, FontStyle.Bold);
        public virtual Font Form1_labelIsMT4RunningMessage_Font => new Font("Segoe UI", 12, FontStyle.Bold);
        public virtual Font Form1_buttonManuallyAddAnotherInstallation_Font => new Font("Segoe UI", 9);
        public virtual Font Form1_labelInstallMethodTitle_Font => new Font("Segoe UI", 16, FontStyle.Bold);
        public virtual Font Form1_InitialPageInstallationButtons_Font => new Font("Segoe UI", 16, FontStyle.Bold);
        public virtual Font Form1_labelEasyInstallationDescriptions_Font => new Font("Segoe UI", 9);
        public virtual Font Form1_buttonIHavePortableInstallations_Font => new Font("Segoe UI", 12);
        public virtual Font Form1_buttonTellMeHowToGetMT4_Font => new Font("Segoe UI", 12);
        public virtual Font Form1_labelNoMT4Found_Font => new Font("Segoe UI", 10);
        public virtual Font Form1_labelCloseAllIndicatorOrganizationCenterWindows_Font => new Font("Segoe UI", 12, FontStyle.Bold);
        public virtual Font Form1_buttonHistory_Font => new Font("Segoe UI", 9);

        /// <summary>
        /// The logo embedded in the project's resources.
        /// </summary>
        public virtual Image AppImage => Resources.AppLogo;

        /// <summary>
        /// Unlike InstallationInstructionVideoUrl, this link is non-empty in the English set; the
        /// part after '#' selects a section of the page.
        /// </summary>
        public virtual string HowToGetMt4GuideUrl => "https://guide.example/?p=1251#mt4_demo_account";
    }
}
