using System;
using System.Windows.Forms;
using Dio = DSS.DeviceOperation;

//****************************************
// アプリケーション向けアクセスインタフェース用ソース
//****************************************

namespace DSS.DeviceOperation
{
	/// <summary>
	/// ファンクションボタン設定情報クラス
	/// </summary>
	public class CustomButtonID
	{
		/// <summary>ボタン種別情報</summary>
		public ButtonID		buttonID;

		/// <summary>ボタンに割り当てる機能</summary>
		public DirectrecFunctionID		functionID;
	}

	/// <summary>
	/// ボタン配置情報クラス
	/// </summary>
	public class DirectrecConfigurationInfo
	{
		/// <summary>
		/// ユーザーID
		/// </summary>
		public string userID = "";

		/// <summary>
		/// チャイム種別
		/// </summary>
		public DrBeepSound	beepSound = DrBeepSound.UnSupport;

		/// <summary>
		/// 録音ボタンの感度
		/// </summary>
		public uint	sensitivity = 2;

		/// <summary>
		/// ボタン操作を有効にする
		/// </summary>
		public bool		buttonClick;

		/// <summary>
		/// トラックボール操作を有効にする
		/// </summary>
		public bool		trackBall;

		/// <summary>
		/// クリックロック機能の感度
		/// </summary>
		public uint		ClickLockSensitivity;

		/// <summary>
		/// ファンクションボタンリスト
		/// </summary>
		public CustomButtonID[]	functionList;
	}

	/// <summary>
	/// メディア種別変更通知用引数クラス
	/// </summary>
	public class ActiveMediaChangeEventArgs : EventArgs
	{
		/// <summary>
		/// メディア種別
		/// </summary>
		private MediaSetting activeMedia = MediaSetting.UnSupport;

		/// <summary>
		/// メディア種別Index
		/// </summary>
		private int activeIndex = -1;

		/// <summary>
		/// 無効値設定コンストラクタ
		/// </summary>
		public ActiveMediaChangeEventArgs()
		{
		}

		/// <summary>
		/// メディア種別INDEXコンストラクタ
		/// </summary>
		/// <param name="index">メディア種別INDEX</param>
		public ActiveMediaChangeEventArgs(int index)
		{
			// Only the index is set here, so activeMediaSetting stays MediaSetting.UnSupport;
			// receivers must know which constructor was used before trusting either value.
			activeIndex = index;
		}

		/// <summary>
		/// メディア種別コンストラクタ
		/// </summary>
		/// <param name="media">メディア種別</param>
		public ActiveMediaChangeEventArgs(MediaSetting media)
		{
			// The index stays -1 here, so a receiver reading activeMediaIndex gets -1 rather than
			// a position matching this media.
			activeMedia = media;
		}

		/// <summary>
		/// メディア種別&INDEXコンストラクタ
		/// </summary>
		/// <param name="media">メディア種別</param>
		/// <param name="index">メディア種別INDEX</param>
		public ActiveMediaChangeEventArgs(MediaSetting media, int index)
		{
			activeIndex = index;
			activeMedia = media;
		}

		/// <summary>
		/// メディア種別INDEXプロパティ
		/// </summary>
		public int activeMediaIndex
		{
			// Returns -1 when the args were built without an index, so check for it before using
			// it as a position.
			get
			{ return( activeIndex); }
		}

		/// <summary>
		/// メディア種別プロパティ
		/// </summary>
		public MediaSetting activeMediaSetting
		{
			// Returns MediaSetting.UnSupport when the args were built without a media, as the
			// parameterless and index-only constructors do.
			get
			{ return( activeMedia); }
		}
	}

	/// <summary>
	/// 現在AUTHOR IDプロパティ
	/// </summary>
	public class AuthorIDChangeEventArgs : EventArgs
	{
		/// <summary>
		/// AuthorID
		/// </summary>
		private string changeAuthorID = null;

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <param name="authorID">Author ID</param>
		public AuthorIDChangeEventArgs( string authorID)
		{
			// Stored without a null check, so authorID can return null.
			this.changeAuthorID = authorID;
		}

		/// <summary>
		/// Author ID
		/// </summary>
		public string authorID
		{
			get
			{ return this.changeAuthorID; }
		}
	}


	/// <summary>
	/// ButtonEventArgs引数クラス
	/// </summary>
	public class ButtonEventArgs : EventArgs
	{
		/// <summary>ボタンの種類</summary>
		private ButtonNotifyButtonKind eventButtonKind;

		/// <summary>通知の内容を保持する</summary>
		private ButtonNotifyEventKind buttonEventKind;

		/// <summary>修飾キーの情報を保持する</summary>
		private Keys modifier ;

		/// <summary>
		/// 引数2つのコンストラクタ
		/// </summary>
		/// <param name="button">ボタンの種類</param>
		/// <param name="eventKind">通知対象</param>
		public ButtonEventArgs(ButtonNotifyButtonKind button, ButtonNotifyEventKind eventKind)
		{
			eventButtonKind = button;
			buttonEventKind = eventKind;
			// No modifier was given, so Keys.None here means no modifier key was reported.
			modifier = Keys.None;
		}
		/// <summary>
		/// 引数3つのコンストラクタ
		/// </summary>
		/// <param name="button">ボタンの種類</param>
		/// <param name="eventKind">通知対象</param>
		/// <param name="modifierKey">修飾キー</param>
		public ButtonEventArgs(ButtonNotifyButtonKind button, ButtonNotifyEventKind eventKind, Keys modifierKey)
		{
			eventButtonKind = button;
			buttonEventKind = eventKind;
			modifier = modifierKey;
		}

		/// <summary>
		/// ボタン種類情報
		/// </summary>
		public ButtonNotifyButtonKind ButtonMessage
		{
			get
			{
				return eventButtonKind;
			}
			set
			{
				// Writable after construction, unlike EventType, so a later reader of the same
				// args object may see a button kind other than the one it was built with.
				eventButtonKind = value;
			}
		}

		/// <summary>
		/// ボタン通知イベント
		/// </summary>
		public ButtonNotifyEventKind EventType
		{
			get
			{
				return buttonEventKind;
			}
		}

		/// <summary>
		/// 修飾キー情報
		/// </summary>
		public Keys ModifierKeysInfo
		{
			get
			{
				return modifier;
			}
			set
			{
				// Also writable, so the modifier can differ from the value passed to the
				// three-argument constructor.
				modifier = value;
			}
		}
	}

	/// <summary>
	/// デバイス情報を格納するクラス
	/// </summary>
	public class DeviceInfo
	{
		/// <summary>製造元</summary>
		public string	manufacture = "";

		/// <summary>製品名</summary>
		public string	product = "";

		/// <summary>シリアルナンバー</summary>
		public string	serialNumber = "";

		/// <summary>シリアルナンバー(管理メニュー用)</summary>
		public string	adminSerialNumber = "";

		/// <summary>ベンダーID</summary>
		public uint		venderID;

		/// <summary>プロダクトID</summary>
		public uint		productID;

		/// <summary>バージョン</summary>
		public uint		version;

		/// <summary>デバイスステータス</summary>
		public DeviceStatus	status;

		/// <summary>デバイスハンドル</summary>
		public uint		deviceHandle;
	}
}
