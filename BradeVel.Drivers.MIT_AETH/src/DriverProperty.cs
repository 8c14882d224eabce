/*
 * Supplies this driver's property information to the editor. NewGUI builds the machine LAN panel
 * and wires it to the driver API for the given ID; it is the only group that gets a control here.
 * GetPropertySummary builds such a panel on demand only to return its summary text. The name and
 * maker name come from the assembly's string resources.
 */
using System;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MIT_AETH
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
			IDriverControl guiDriverControl = null;

			// パネル種別によってコントロールインスタンス作成
			if (Group == "guimachinelan")
			{
				guiDriverControl = new MachineLANControl();
			}
			else	//未定義時
			{
				// Any other group, including null, gives null, and no driver API is attached.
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
					// A new panel is built on every call and used only for GetSummary.
					// "[node,summary]" is the only key answered here; any other key returns null.
					ctrl = this.NewGUI(DriverID, "guimachinelan") as DriverControl;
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
			// The resource base name follows the runtime type's namespace, here
			// "BradeVel.Drivers.MIT_AETH.String", and is read from the executing assembly.
			// GetString returns null if the entry is missing.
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
			string path = string.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager res 
				= new System.Resources.ResourceManager(
				path, System.Reflection.Assembly.GetExecutingAssembly());
			return res.GetString("MakerName");
		}
		#endregion
	}
}
