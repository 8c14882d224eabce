using System;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MIT_ACPU
{
	/// <summary>
	/// DriverPropertyクラスは、GUIコントロールを使用したドライバのプロパティ情報を記述する
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		#region コンストラクタ

		/// <summary>
		/// DriverPropertyクラスのコンストラクタ
		/// </summary>
		public DriverProperty()
		{
		}

		#endregion

		/// <summary>
		/// ドライバ情報を引き渡す
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Group">GUIグループ名</param>
		/// <returns>ドライバコントロールパネルクラスのインスタンス</returns>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			// Each panel created here is cast to DriverControl below, so every type must derive
			// from it.
			IDriverControl guiDriverControl = null;

			// パネル種別によってコントロールインスタンス作成
			if (Group == "guiportsio")
			{
				guiDriverControl = new PortControl();
			}
			else if (Group == "guimachinesio")
			{
				guiDriverControl = new MachineControl();
			}
			else if (Group == "guibitdevice")
			{
				// Bit, word and system device pages share one panel type; here they differ only by
				// the Group set below.
				guiDriverControl = new DeviceControl();
			}
			else if (Group == "guiworddevice")
			{
				guiDriverControl = new DeviceControl();
			}
			else if (Group == "guidsystemdevice")
			{
				guiDriverControl = new DeviceControl();
			}
			else	//未定義時
			{
				// Unknown groups return null before any driver binding.
				return null;
			}

			// ドライバインスタンス登録
			((DriverControl)guiDriverControl).DriverAPIs = this.DriverAPIs(DriverID);

			// パネル名登録
			((DriverControl)guiDriverControl).Group = Group;
		
			// パネルのインスタンスを返す
			return guiDriverControl;
		}

		#region オーバーライド
		/// <summary>
		/// ドライバ存在確認要求
		/// <para>ドライバがInQuiry命令をサポートしているかを判断する</para>
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Key">ドライバに引き渡す文字列</param>
		/// <returns>InQuiry命令をサポートしているかの情報</returns>
		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry (DriverID, Key);
		}

		/// <summary>
		/// データ概要取得
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="strKey">キー</param>
		/// <returns></returns>
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl ctrl = null;

			// キー別に作成するコントロールを切り替える
			switch(strKey)
			{
				case "[node,summary]":
					// Only these two keys yield a summary; any other key returns null. A new panel
					// is built on each call.
					ctrl = this.NewGUI(DriverID, "guimachinesio") as DriverControl;
					break;
				case "[sio,summary]":
					ctrl = this.NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
			}

			// コントロールのGetSummary()メソッド実行
			if(ctrl == null) return null;

			return ctrl.GetSummary();
		}

		/// <summary>
		/// ドライバの名称を引き渡す
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <returns>ドライバ名称</returns>
		public override object GetPropertyName(uint DriverID)
		{
			// The resource base name follows the runtime type's namespace, e.g.
			// "BradeVel.Drivers.MIT_ACPU.String", so a subclass in another namespace looks up a
			// different resource, still in this assembly.
			string path = string.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager res 
				= new System.Resources.ResourceManager(
							path, System.Reflection.Assembly.GetExecutingAssembly());
			return res.GetString("Name");
		}

		/// <summary>
		/// ドライバの開発元の名称を引き渡す
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <returns>開発元名称</returns>
		public override object GetPropertyMakerName(uint DriverID)
		{
			// Same resource lookup as GetPropertyName, reading "MakerName" instead.
			string path = string.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager res 
				= new System.Resources.ResourceManager(
				path, System.Reflection.Assembly.GetExecutingAssembly());
			return res.GetString("MakerName");
		}
		#endregion
	}
}
