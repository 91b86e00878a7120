/*
 * Holds the state of the settings control shared across its partial class files. This state is the
 * main form passed to the constructor, working values for login password setup, alert-mail
 * placeholder values, and a speech synthesizer for voice previews. It also covers firmware upgrade
 * progress, which a timer advances through the stages of the Upgrades enum.
 */
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace facet
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public partial class UserCtrl_Settings : UserControl
    {
        private FaceMainForm m_FaceMainForm = null;

        // ログインパスワード設定
        private string inputPw;
        private string setPw;
        private string reLoginPw;
        private string nowPw;
        private bool matchPw;

        // アラートメールの差し込み項目
        private string temp;
        private string measured_value;
        private string mask;
        private string date;
        private string time;
        private string serial;
        private string sexType;
        private string remarks;
        private string mailId;
        private string mailName;

        // 音声ガイド・試聴の読み上げ
        private SpeechSynthesizer m_speech = new SpeechSynthesizer();

        // ファームウェアアップグレード（Upgradesの段階で進む）
        private Timer timerUpgrade;
        /// <summary>
        /// Selects the upgrade stage: sending the package data first, then polling the device for
        /// its upgrade progress.
        /// </summary>
        private Upgrades upgradeStep;
        private uint upgradeHandle;
        private byte[] upgradeData;
        private int upgradeSent;

        public UserCtrl_Settings(FaceMainForm faceMain)
        {
            // Stored before InitializeComponent runs, so the main form is already available once
            // the designer setup starts.
            m_FaceMainForm = faceMain;
            InitializeComponent();
        }

        /// <summary>
        /// 系统升级、SD卡录制
        /// </summary>
        enum Upgrades
        {
            TIMER_ID_UPGRADE_SENDING_FILE_DATA = 0,//发送升级包
            TIMER_ID_UPGRADE_GET_DEV_UPGRADE_PROG = 1,//设备升级进度
        };

        /// <summary>
        /// 识别结果播报语音结构
        /// </summary>
        private struct Speaking
        {
            public string name;//名称
            public string guide;//教程
            public string value;//值
            public string def;//默认值
            public bool act;//活动标志
        }

    }
}
