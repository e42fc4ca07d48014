/*
 * Declares every text, font, image and link that the installer window and its message boxes read,
 * so a whole culture-specific set can be swapped in as one object. Members fall into plain message
 * strings, strings named after a form control (Form1_ plus the control name plus _Text), and Font
 * members named the same way. Some strings are format patterns with numbered placeholders that the
 * caller fills, so each implementation has to keep the placeholders of the set it replaces.
 */
using System.Drawing;

namespace Installer.MyResources
{
    internal interface IMyResources
    {
        /// <summary>
        /// All members are read-only getters; an implementation may build a new value on every
        /// read, as the Japanese set does for its fonts.
        /// </summary>
        string InstallationFailure { get; }
        string InstallationSuccessful { get; }
        string NotValidMT4Installation { get; }
        string MT4InstallationAlreadyAdded { get; }
        string AppTitle { get; }
        string Form1_Title { get; }
        string Form1_buttonInstall_Text { get; }
        string Form1_columnHeader1_Text { get; }
        string Form1_columnHeader4_Text { get; }
        string Form1_label1_Text { get; }
        string Form1_labelIsMT4RunningMessage_Text { get; }
        string Form1_buttonManuallyAddAnotherInstallation_Text { get; }
        string Form1_buttonIgnoreMt4Running_Text { get; }
        string Form1_InitialPageTitleHowDoYouWantToInstall { get; }
        string Form1_InitialPageEasyInstallationButton { get; }
        string Form1_InitialPageEasyInstallationDescription { get; }
        string Form1_InitialPageExpertInstallationButton { get; }
        string Form1_buttonSelectAll_Text { get; }
        string Form1_buttonUnselectAll_Text { get; }
        string Form1_buttonIHavePortableInstallations_Text { get; }
        string Form1_buttonTellMeHowToGetMT4_Text { get; }
        string Form1_labelNoMT4Found_Text { get; }
        string Form1_buttonInstallationInstruction_Text { get; }
        string Form1_labelCloseAllIndicatorOrganizationCenterWindows_Text { get; }
        string Form1_buttonHistory_Text { get; }
        string DotNetX86RegistryMissing { get; }
        string LicenseKeyWillBeSentByEmail { get; }
        string BuggySynchroChartLineFound { get; }
        string ManualFileNotFound { get; }
        string SomeFilesAreMissingPerhapsRemovedBySecuritySoftware { get; }
        string WantToOpenIndicatorOrderChanger { get; }
        string HelpButtonTooltipText { get; }
        string InstallationInstructionVideoUrl { get; }
        /// <summary>
        /// Font members follow the same Form1_control_Font naming as the Text members, though not
        /// every Text member has a Font partner, for example the select-all and unselect-all
        /// buttons.
        /// </summary>
        Font Form1_buttonInstall_Font { get; }
        Font Form1_listview1_Font { get; }
        Font Form1_label1_Font { get; }
        Font Form1_labelIsMT4RunningMessage_Font { get; }
        Font Form1_buttonManuallyAddAnotherInstallation_Font { get; }
        Font Form1_labelInstallMethodTitle_Font { get; }
        Font Form1_InitialPageInstallationButtons_Font { get; }
        Font Form1_labelEasyInstallationDescriptions_Font { get; }
        Font Form1_buttonIHavePortableInstallations_Font { get; }
        Font Form1_buttonTellMeHowToGetMT4_Font { get; }
        Font Form1_labelNoMT4Found_Font { get; }
        Font Form1_labelCloseAllIndicatorOrganizationCenterWindows_Font { get; }
        Font Form1_buttonHistory_Font { get; }
        Image AppImage { get; }
        string HowToGetMt4GuideUrl { get; }
    }
}
