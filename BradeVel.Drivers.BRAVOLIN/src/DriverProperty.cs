namespace BradeVel.Drivers.BRAVOLIN
{
	using System;
	using System.Resources;
	using System.Reflection;
	using BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// DriverPropertyクラスは、GUIコントロールを使用したドライバのプロパティ情報を記述する
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		/// <summary>
		/// DriverPropertyクラスのコンストラクタ
		/// </summary>
		public DriverProperty()
		{
		}

		/// <summary>
		/// ドライバ情報を引き渡す
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Group">GUIグループ名</param>
		/// <returns>ドライバコントロールパネルクラスのインスタンス</returns>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl guiDriverControl = null;

			// パネル種別によってコントロールインスタンス作成
			switch (Group)
			{
				case "guiportlan":			// Ethernet Port GUI
					guiDriverControl = new BRAVOLIN_PortLANControl();
					break;
				case "guimachinelan":		// Ethernet Machine GUI
					guiDriverControl = new BRAVOLIN_MachineLANControl();
					break;
				case "guibitdevice":		// Bit Device GUI
				case "guiworddevice":		// Word Device GUI
				case "guidsystemdevice":	// System Device GUI
					guiDriverControl = new BRAVOLIN_DeviceControl(Group);
					break;
				default:					//未定義時
					return null;
			}

			// ドライバインスタンス登録（Groupの設定がm_apiを読むので先に登録する）
			((DriverControl)guiDriverControl).DriverAPIs = this.DriverAPIs(DriverID);

			// パネル名登録
			((DriverControl)guiDriverControl).Group = Group;

			return guiDriverControl;
		}

		/// <summary>
		/// ドライバ存在確認要求
		/// <para>ドライバがInQuiry命令をサポートしているかを判断する</para>
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Key">ドライバに引き渡す文字列</param>
		/// <returns>InQuiry命令をサポートしているかの情報</returns>
		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		/// <summary>
		/// データ概要取得
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="strKey">キー</param>
		/// <returns>概要文字列（対応しないキーはnull）</returns>
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl ctrl = null;

			// キー別に作成するコントロールを切り替える
			switch (strKey)
			{
				case "[lan,summary]":
					ctrl = this.NewGUI(DriverID, "guiportlan") as DriverControl;
					break;
				case "[node,summary]":
					ctrl = this.NewGUI(DriverID, "guimachinelan") as DriverControl;
					break;
			}

			if (ctrl == null)
			{
				return null;
			}
			return ctrl.GetSummary();
		}

		/// <summary>
		/// ドライバの名称を引き渡す
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <returns>ドライバ名称（文字列リソース BradeVel.Drivers.BRAVOLIN.String の Name）</returns>
		public override object GetPropertyName(uint DriverID)
		{
			string path = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager res = new ResourceManager(path, Assembly.GetExecutingAssembly());
			return res.GetString("Name");
		}

		/// <summary>
		/// ドライバの開発元の名称を引き渡す
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <returns>開発元名称（同じ文字列リソースの MakerName）</returns>
		public override object GetPropertyMakerName(uint DriverID)
		{
			string path = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager res = new ResourceManager(path, Assembly.GetExecutingAssembly());
			return res.GetString("MakerName");
		}
	}
}
