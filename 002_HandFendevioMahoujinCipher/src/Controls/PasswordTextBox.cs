/*
 * A WinForms password box that always masks input with '●' and disables the IME. ProcessCmdKey
 * turns the cut, copy and paste shortcuts into window messages, which WndProc then handles. Copy
 * briefly unmasks the text so the edit control will place it on the clipboard. Paste is dropped
 * when IsConfirm is set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Hand.Fendevio.MahoujinCipher.Controls
{
	public class PasswordTextBox : TextBox
	{
		/// <summary>
		/// パスワード文字を●に固定
		/// </summary>
		private const char pwdChar = '●';

		/// <summary>
		/// 確認用入力フラグ。
		/// </summary>
		private bool isConfirm = false;

		#region TextBox共有
		[DllImport("USER32.dll")]
		protected static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);
		#region TextBox
		/// <summary>
		/// 切り取りkeyイベント
		/// </summary>
		private const int WM_CUT = 0x0300;
		/// <summary>
		/// コピーkeyイベント
		/// </summary>
		private const int WM_COPY = 0x0301;
		/// <summary>
		/// 貼り付けkeyイベント
		/// </summary>
		private const int WM_PASTE = 0x0302;
		#endregion

		#endregion # TextBox共有

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PasswordTextBox()
		{
			InitializeComponent();
			// Set after InitializeComponent, so the box is masked from creation.
			this.PasswordChar = pwdChar;
		}

		#region 公開プロパティ

		[System.ComponentModel.Description(@"確認用入力の場合はTrueに設定してください。貼り付けを禁止します。")]
		public bool IsConfirm
		{
			get
			{
				return this.isConfirm;
			}
			set
			{
				this.isConfirm = value;
			}
		}

		/// <summary>
		/// パスワード表示の切り替えを行う場合。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsShowPassword
		{
			get
			{
				// A PasswordChar of '\0' means no masking, so the text is shown in clear.
				return (PasswordChar == '\0');
			}
			set
			{
				PasswordChar = value ? '\0' : pwdChar;
			}
		}
		#endregion

		#region イベント

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_COPY:
					{
						// A masked edit control does not copy its text, so masking is lifted only
						// for the base copy and then put back to its previous state.
						bool backState = IsShowPassword;
						IsShowPassword = true;
						base.WndProc(ref m);
						IsShowPassword = backState;
					}
					return;

				case WM_PASTE:
					// When IsConfirm is true the message is swallowed, so the text must be typed
					// rather than pasted.
					if(this.isConfirm)
					{
						// 貼り付けをしない
						return;
					}
					break;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// 切り取り・コピー・貼り付けキーを検知し、対応するメッセージを送る。
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			//--- 切り取りキー検知
			if (keyData == (Keys.X | Keys.Control))
			{
				SendMessage(this.Handle, WM_CUT, IntPtr.Zero, IntPtr.Zero);
			}
			//--- コピーキー検知
			else if (keyData == (Keys.C | Keys.Control))
			{
				// SendMessage runs WndProc synchronously, so the copy handling finishes before
				// this method continues.
				SendMessage(this.Handle, WM_COPY, IntPtr.Zero, IntPtr.Zero);
			}
			//--- 貼り付けキー検知
			else if (keyData == (Keys.V | Keys.Control))
			{
				SendMessage(this.Handle, WM_PASTE, IntPtr.Zero, IntPtr.Zero);
				// Returning true marks Ctrl+V as handled, so the base control does not process it
				// again.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion
		#region 初期化

		/// <summary>
		/// コンポーネント初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PasswordTextBox
			// 
			this.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
