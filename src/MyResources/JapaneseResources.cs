/*
 * Supplies Japanese texts, fonts, the logo and links by overriding the base resource set member by
 * member. Every interface member has an override here except AppTitle, which stays inherited and
 * is also spliced into the license and trial notice, so the base title flows into that text. Each
 * font getter builds a fresh Font in one font family at sizes from 9 to 16 points. Strings mostly
 * use \r\n line breaks and keep the {0} and {1} placeholders that their callers format.
 */
using System.Drawing;
using Installer.Properties;

namespace Installer.MyResources
{
    /// <summary>
    /// Derives from the default set, so any member without an override here, such as AppTitle,
    /// shows the base set's value.
    /// </summary>
    internal class JapaneseResources : DefaultResources
    {
        public override string InstallationFailure => "インストールに失敗しました。";

        /// <summary>
        /// {0} is the only placeholder and stands alone on its own line; shown without
        /// string.Format, the braces would appear literally.
        /// </summary>
        public override string InstallationSuccessful => "インストールは成功しました。\r\n\r\n本ソフトウェアをご使用になる前に、必ず使用許諾条件を確認して同意してください。使用許諾条件は次行のファイルに記載されています。\r\n{0}\r\n\r\n本ソフトウェアを使用された場合、使用許諾条件に同意されたものと見なします。\r\nこのダイアログを閉じると、使用許諾条件が書かれたファイルの場所が開きます。";

        public override string NotValidMT4Installation => "指定された場所から MT4 のインストールを検出できませんでした。";

        public override string MT4InstallationAlreadyAdded => "このインストール場所は追加済みです。";

        public override string Form1_Title => "CR1インストーラ";

        public override string Form1_buttonInstall_Text => "チェックした MT4 に {0} {1} をインストールする (&I)";

        public override string Form1_columnHeader1_Text => "MetaTrader 4 (データフォルダ名)";

        public override string Form1_columnHeader4_Text => "CR1バージョン";

        public override string Form1_label1_Text => "CR1 インストール状況";

        public override string Form1_labelIsMT4RunningMessage_Text => "MT4またはトレード・パネルが動作しています。\r\nすべてのMT4を終了してからもう一度インストーラを起動してください。\r\n\r\nすべてのMT4を終了しているにも関わらずこのメッセージが表示される場合は、Windowsを再起動してからもう一度インストーラーを起動してください。";

        public override string Form1_buttonManuallyAddAnotherInstallation_Text => "他のMT4を手動で追加する...(&A)";

        public override string Form1_buttonIgnoreMt4Running_Text => "警告を無視してインストールを続行する(&F)";

        public override string Form1_buttonInstallationInstruction_Text => "インストール手順を動画で見る (&V)";

        public override string Form1_labelCloseAllIndicatorOrganizationCenterWindows_Text => "続行するには、CR1用インジケーター調整ツールを全て終了させてください。";

        /// <summary>
        /// A bare \n, not \r\n, breaks this button caption onto two lines.
        /// </summary>
        public override string Form1_buttonHistory_Text => "バージョン\n履歴";

        public override string Form1_buttonSelectAll_Text => "全て選択(&S)";

        public override string Form1_buttonUnselectAll_Text => "全選択解除(&N)";

        public override string Form1_buttonIHavePortableInstallations_Text => "ポータブルインストールのMT4にインストールするので続行する (&G)";

        public override string Form1_buttonTellMeHowToGetMT4_Text => "MetaTrader 4 の入手方法を知りたい (&T)";

        /// <summary>
        /// Quotes the captions of the portable-installation and how-to-get buttons from the two
        /// members above, minus their access-key suffixes, so edits to those captions should be
        /// repeated here.
        /// </summary>
        public override string Form1_labelNoMT4Found_Text => "MetaTrader 4 がインストールされていないようです。\r\n\r\nポータブルインストールされた MetaTrader 4 がある場合は、「ポータブルインストールのMT4にインストールするので続行する」をクリックして続行してください。\r\nまたは、「MetaTrader 4 の入手方法を知りたい」をクリックしてMetaTrader 4を先に入手・インストールしてください。\r\n※本ソフトウェアはMetaTrader 4上で動作します。";

        public override string DotNetX86RegistryMissing => "32ビットプログラム向けの.NET Frameworkの設定が欠落しているため、CR1が動作しない状態になっています。\r\n\r\n修復するためには、このインストーラーを「管理者として実行」してください。\r\nOKをクリックするとインストーラはいったん終了します。\r\n\r\n「管理者として実行」でもう一度このインストーラを起動してください。";

        /// <summary>
        /// Built by concatenation, not a placeholder, so AppTitle is read again on every access and
        /// the text carries no braces for string.Format to parse.
        /// </summary>
        public override string LicenseKeyWillBeSentByEmail => "【新しくライセンスをご購入くださった方へ】\r\n\r\nライセンス・キーは販売者が決済完了を確認した日の翌日中（17:30以降の場合は翌々日中）にご指定のメールアドレスに配信されます。\r\n※ライセンス・キーが届かない場合は、迷惑メールに分類されていないか、別のメール・アドレスで受信していないか、ご確認ください。\r\n\r\nお手元にライセンス・キーをご準備のうえ、お進みください。\r\n\r\n----------------\r\n\r\n【" + AppTitle + " をご試用いただく方へ】\r\n\r\n試用版は試用を目的とする場合に限りご使用いただけます。\r\nライセンス・キーは不要です。\r\nこのあと、ライセンス・キーの入力を求められた場合は、何も入力せずに次に進んでください。\r\n\r\n試用版は、最初に使用された日から起算して28日間（4週間）ご試用いただけます。\r\n\r\n使用許諾条件を必ずマニュアルでご確認いただいたうえでご試用ください。\r\n";

        public override string BuggySynchroChartLineFound => "【重要】SynchroChart_Line を最新版に更新してください\r\n\r\n古いバージョンの SynchroChart_Line が検出されました。\r\nこのバージョンとCR1と同時に使用すると、CR1のボタンが表示されなかったり、CR1がフリーズしたりする場合があります。\r\n\r\n必ず SynchroChart_Line v2.3 以降に更新してください。\r\n\r\n最新版をダウンロードするために SynchroChart_Line のウェブサイトを開きますか？";

        public override string ManualFileNotFound => "マニュアルのファイルが見つかりません。";

        public override string SomeFilesAreMissingPerhapsRemovedBySecuritySoftware => "以下のファイルのインストールに失敗しました。\r\nお使いのセキュリティ対策ソフトウェアが、これらのファイルを誤検知して削除した可能性があります。\r\nお使いのセキュリティ対策ソフトウェアでこれらのファイルを除外ファイルに設定して、CR1を再インストールしてください。";

        public override string WantToOpenIndicatorOrderChanger => "ここで「CR1用インジケーター調整ツール」を起動しますか？\r\n\r\n【注】バージョン・アップの場合は、特に理由がない限りこの手順は不要です。「いいえ」をクリックしてインストールを終了させてください。\r\n\r\n「CR1用インジケーター調整ツール」を使うと、わずか数クリックで以下のことができます。\r\n- CR1をチャートに導入する\r\n- 既存のインジケーターをCR1対応版のもので置き換える(サポートされているインジケーターに限る)\r\n- CR1が正しく動作するようインジケーターの挿入順序を入れ替える\r\n\r\n【注】「CR1用インジケーター調整ツール」を使わなくても、手動でCR1上記の手順を行うことも可能です。手動で行う場合の手順については、マニュアルの「チャートへの導入（手動で行う場合）」をご覧ください。\r\n【注】今複数のMetaTrader 4に対してCR1をインストールされた場合、「CR1用インジケーター順序変更ツール」はその個数分開きます。";

        public override string HelpButtonTooltipText => "マニュアルを開く";

        public override string InstallationInstructionVideoUrl => "https://www.youtube.com/watch?v=tZ6TWUvvkM0&t=38s";

        /// <summary>
        /// {0} appears once here and twice in the easy-installation description below;
        /// string.Format fills every occurrence of one index from the same argument.
        /// </summary>
        public override string Form1_InitialPageTitleHowDoYouWantToInstall => "{0} をインストールする方法をお選びください";
        public override string Form1_InitialPageEasyInstallationButton => "簡単インストール【推奨】 (&E)";
        public override string Form1_InitialPageEasyInstallationDescription => "次のような理由がない限りは、簡単インストールをお選びください。\r\n・MT4を複数インストールしていて、個別に{0}をインストールするMT4を指定したい場合\r\n・MT4をポータブルインストールしている場合\r\n簡単インストールでは、インストール済みのMetaTrader 4 (MT4)を自動検出し、全てのMT4に{0}をインストールします。";

        public override string Form1_InitialPageExpertInstallationButton => "条件を指定してインストール (&X)";

        /// <summary>
        /// Each getter calls new Font, so every read returns a separate object that the caller owns
        /// and can dispose; sizes are in points, the default unit of this Font constructor.
        /// </summary>
        public override Font Form1_buttonInstall_Font => new Font("Meiryo UI", 10, FontStyle.Bold);
        public override Font Form1_listview1_Font => new Font("Meiryo UI", 9);
        public override Font Form1_label1_Font => new Font("Meiryo UI", 9, FontStyle.Bold);
        public override Font Form1_labelIsMT4RunningMessage_Font => new Font("Meiryo UI", 12, FontStyle.Bold);
        public override Font Form1_buttonManuallyAddAnotherInstallation_Font => new Font("Meiryo UI", 9);
        public override Font Form1_labelInstallMethodTitle_Font => new Font("Meiryo UI", 16, FontStyle.Bold);
        public override Font Form1_InitialPageInstallationButtons_Font => new Font("Meiryo UI", 16, FontStyle.Bold);
        public override Font Form1_labelEasyInstallationDescriptions_Font => new Font("Meiryo UI", 9);
        public override Font Form1_buttonIHavePortableInstallations_Font => new Font("Meiryo UI", 12);
        public override Font Form1_buttonTellMeHowToGetMT4_Font => new Font("Meiryo UI", 12);
        public override Font Form1_labelNoMT4Found_Font => new Font("Meiryo UI", 10);
        public override Font Form1_labelCloseAllIndicatorOrganizationCenterWindows_Font => new Font("Meiryo UI", 12, FontStyle.Bold);
        public override Font Form1_buttonHistory_Font => new Font("Meiryo UI", 9);
        /// <summary>
        /// Takes the logo from the generated project resources rather than from a Japanese-specific
        /// image.
        /// </summary>
        public override Image AppImage => Resources.AppLogo;
        public override string HowToGetMt4GuideUrl => "https://guide.example/?p=1251#mt4_demo_account";
    }
}
