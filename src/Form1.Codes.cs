/*
 * Fixed numeric codes nested privately in Form1: byte camera command codes, white-balance and
 * preset mode numbers, byte codes for each kind of camera response, and a small command set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using VbotFinder.Properties;

namespace VbotFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Backed by byte, so every code must stay within 0 to 255. Numbers are grouped by purpose
        /// with gaps, and source order does not follow numeric order (the preset codes 10 to 14
        /// come after 20 to 22), so a new code must be checked against all values.
        /// </summary>
        enum CameraCommand : byte
        {
            /// <summary>
            /// TALLYON and TALLYOFF take 2 and 3; 0, 1, 4 and 5 are unused.
            /// </summary>
            TALLYON = 2,
            TALLYOFF = 3,
            FOCUS_Control = 6,  //データ設定
            FOCUS_AUTO = 7,  //フォーカスオート
            FOCUS_MANUAL = 8,  //フォーカスマニュアル
            CAM_SHUTTER = 9,  //任意タイミングシャッター ※一度ボールを押してボールのランプがONになったのを確認してからPC側を押してください。

            //ビデオ記録
            REC_START = 20,
            REC_STOP = 21,

            //オンスクリーンディスプレイ切り替え
            DISPLAY_ONOFF = 22,

            //PT(プリセットポジション)
            PresetMove = 10,
            PresetSave = 11,
            PresetClear = 12,
            PresetSpeed = 13,
            PresetBit = 14,
            //モーター動作
            M_M = 30,
            M_U = 31,
            M_D = 32,
            M_L = 33,
            M_R = 34,
            M_E = 35,
            M_C = 36,
            M_CODE = 37,

            //露出系
            AE_AUTO = 50,
            AE_MANUAL = 51,
            AE_GAIN_Control = 52,
            AE_IRIS_Control = 53,
            AE_SHUTTER_Control = 54,
            AE_BRIGHT_Control = 55,
            AE_GAIN_Limit_Control = 56,
            WB_AUTO = 57,
            WB_MANUAL = 58,
            WB_B_Control = 59,
            WB_R_Control = 60,
            WB_K_Control = 61,

            //PT&Z
            PAN_TILT_Control = 200,
            /// <summary>
            /// PAN_TILT_Control 200 and ZOOM_Control 201 leave 202 to 255 free.
            /// </summary>
            ZOOM_Control = 201
        }
        /// <summary>
        /// Values run without gaps from 0 to 8, so an int outside that range matches no named mode.
        /// </summary>
        enum wb_Mode : int
       {
            /// <summary>
            /// オート
            /// </summary>
            e_white_balance_mode_auto = 0,
            /// <summary>
            /// 屋内
            /// </summary>
            e_white_balance_mode_indoor = 1,
            /// <summary>
            /// 屋外
            /// </summary>
            e_white_balance_mode_outdoor = 2,
            /// <summary>
            /// ワンプッシュ
            /// </summary>
            e_white_balance_mode_one_push = 3,
            /// <summary>
            /// ワンプッシュトリガ
            /// </summary>
            e_white_balance_mode_one_push_trig = 4,
            /// <summary>
            /// マニュアル
            /// </summary>
            e_white_balance_mode_manual = 5,
            e_white_balance_mode_not_init = 6,
            /// <summary>
            /// ホールド　オフ
            /// </summary>
            e_white_balance_mode_hold_off = 7,
            /// <summary>
            /// ホールド　オン
            /// </summary>
            e_white_balance_mode_hold_on = 8
        };

        /// <summary>
        /// Each value is ten less than the matching CameraCommand: Move 0 pairs with PresetMove 10,
        /// and Speed 3 with PresetSpeed 13. PresetBit 14 has no counterpart here.
        /// </summary>
        enum Preset_Mode : int
        {
            Move = 0,
            Save = 1,
            Clear = 2,
            Speed = 3
        }

        //各カメラの応答種類
        static class COM_KIND
        {
            /// <summary>
            /// Numbering starts at 1, so a zero byte matches no response kind; values then run
            /// without gaps to 22.
            /// </summary>
            public const byte NONE = 1;
            public const byte CAM_VERSION = 2;
            public const byte CAM_POWER = 3;
            public const byte ZOOMSERVO_POS = 4;
            public const byte BLOCK_BEC = 5;
            public const byte VIDEO_SYSTEM_SET = 6;
            public const byte AUDIO_SYSTEM_SET = 7;
            public const byte PAN_TILT_POS = 8;
            public const byte TALLY_LAMP = 9;
            public const byte ZOOMXC_POS = 10; //0:Servo 1:XC_Zoom
            public const byte FOCUS = 11; //0  Control 1  AUTO 2  MANUAL
            public const byte AE_SHUTTER = 12;
            public const byte AE_BRIGHT = 13;
            public const byte AE_GAIN = 14;
            public const byte AE_IRIS = 15;
            public const byte WB_RGAIN = 16;
            public const byte WB_BGAIN = 17;
            public const byte WB_GAIN = 18;
            public const byte WB_MODE = 19;
            public const byte AE_MODE = 20;
            public const byte BEC_GET = 21;
            public const byte XF605_ALL = 22;
        }

        /// <summary>
        /// Members take the implicit values 0 to 4 in declaration order, so inserting one shifts
        /// those after it. Null is an ordinary member, not the null reference.
        /// </summary>
        private enum Command
        {
            Login, Logout, Message, List, Null
        }
    }
}
