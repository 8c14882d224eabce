using System;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.BRAVOLIN {
	/// <summary>
	/// 機種ごとに設定が違う場合、このクラスを継承して
	/// DoDataExchangeをオーバーロードする。
	/// ※個別追加項目があった場合はここでデータ交換する。
	/// </summary>
	public class BRAVOLIN_PortLANControl : PortLANControl 
	{
		/// <summary>
		/// 必要な変数の定義
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// コンポーネントの初期化
		/// </summary>
		public BRAVOLIN_PortLANControl() {
			// この呼び出しはデザイナ
			InitializeComponent();

			// モードを選択
			//TCPモード（SX Serialにイーサ３qCの場合、モードはTCPに設定します）
			TcpMode = enMode.TCP;
		}

		/// <summary>
		/// 使用されている全てのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			// The base class is disposed whether or not disposing is true, and only after the own
			// components.
			base.Dispose( disposing );
		}

		#region Windows Form デザイナで生成されたコード 
		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を 
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Dialog Data Exchange 設定をパラメータに反映する
		/// <summary>
		/// Dialog Data Exchange
		/// ダイアログのデータをプロパティに送受信する
		/// </summary>
		/// <param name="bSave">データ交換方向　TRUE:取得 FALSE:設定</param>
		public override uint DoDataExchange(bool bSave) {
			// ※各メソッドには機種ごと必要なコードを記述すること！

			//自動割り当てチェック
			CheckMyPortAuto(bSave);

			//ポート番号設定
			SetPortNo(bSave);

			//通信タイムアウト設定
			SetTimeoutValue(bSave);

			//リトライ設定
			SetRetryValue(bSave);

			//送信待ち時間設定
			SetTxWaitValue(bSave);

			// The result is always 0, whichever direction bSave selects.
			return 0;
		}
		#endregion
//↓個別追加項目がある場合だけ記述
		/// <summary>
		/// 自分のポート自動割り当て部の設定
		/// </summary>
		/// <param name="bSave">データ交換方向　true:取得 false:設定</param>
		private void CheckMyPortAuto(bool bSave){
			//チェックボックス
			CheckBox ctrl = (CheckBox)ControlGet("chAutoAlloc");	
			// Every setting is kept under the key "[lan]," plus its own name, e.g.
			// "[lan],portauto"; changing the name here makes this control read and write a
			// different stored value.
			DDX_Check(bSave,ctrl, String.Format("[lan],{0}", "portauto"));
		}

		/// <summary>
		/// ポート番号設定
		/// </summary>
		/// <param name="bSave"></param>
		private void SetPortNo(bool bSave){
			//自分のポート設定
			NumericUpDown ctrl = (NumericUpDown)ControlGet("udMyPort");
			DDX_Text(bSave,ctrl, String.Format("[lan],{0}", "myport"));
		}

		/// <summary>
		/// 通信タイムアウト設定
		/// </summary>
		/// <param name="bSave"></param>
		private void SetTimeoutValue(bool bSave){
			// The cast throws if the control found under this name is not a NumericUpDown, so the
			// designer control type and this cast must change together.
			NumericUpDown ctrl = (NumericUpDown)ControlGet("udTimeout");
			DDX_Text(bSave,ctrl, String.Format("[lan],{0}", "timeout"));
		}

		/// <summary>
		/// リトライ設定
		/// </summary>
		/// <param name="bSave"></param>
		private void SetRetryValue(bool bSave){
			NumericUpDown ctrl = (NumericUpDown)ControlGet("udRetry");
			DDX_Text(bSave,ctrl, String.Format("[lan],{0}", "retry"));
		}

		/// <summary>
		/// 送信待ち時間設定
		/// </summary>
		/// <param name="bSave"></param>
		private void SetTxWaitValue(bool bSave){
			NumericUpDown ctrl = (NumericUpDown)ControlGet("udTxWait");
			DDX_Text(bSave,ctrl, String.Format("[lan],{0}", "txwait"));
		}
//↑個別追加項目がある場合だけ記述
	}
}
