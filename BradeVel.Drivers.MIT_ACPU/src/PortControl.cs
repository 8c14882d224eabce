/*
 * Adapts the inherited serial-port settings panel to this driver. The constructor narrows the
 * speed choices, disables fields the user may not change, hides the station number and moves the
 * adapter selector into its place. DoDataExchange then copies every setting between the controls
 * and "[sio]" keys in one call, with bSave choosing the direction. NewVccControl gives the base
 * class this driver's own VccControl.
 */
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MIT_ACPU
{
    public partial class PortControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
    {
        private const string KEY_NAME_ADAPTER  = "Adapter";
        private const string KEY_NAME_VCC      = "vcc";
        private const int    ADAPTER_DIRECT = 0;
        public PortControl()
        {
            InitializeComponent();
                // The "rdRS422_2" radio is disabled, yet DoDataExchange still binds it to siotype
                // value "2".
                ControlEnable("rdRS422_2", false);        	
         
            { // コンボボックスで使用する文字列の設定
                ComboBox cbSpeed = (ComboBox)ControlGet("cbSpeed");
                // Only two entries remain, and their indexes line up with "0096" and "0192" in
                // DoDataExchange.
                cbSpeed.Items.Clear();
                cbSpeed.Items.AddRange(new object[] {
                    "9600",
                    "19200"});
            }

            ControlEnable("panel2", false);
            ControlEnable("lbLength", false);
            ControlEnable("panel3", false);
            ControlEnable("lbParity", false);
            ControlEnable("panel4", false);
            ControlEnable("lbStop", false);
            ControlEnable("panel5", false);
            ControlEnable("lbFlow", false);

            {	// 局番の非表示
                ControlShow("lbStation", false);
                ControlShow("udStation", false);

                Control lbStation = ControlGet("lbStation");
                Control udStation = ControlGet("udStation");
                // For example, with lblAdapter at Y 100 and lbStation at Y 60, delta is 40. The
                // label takes the station label's exact location, and the combo rises by 40 to
                // stay level with it, taking udStation's X.
                int delta = lblAdapter.Location.Y - lbStation.Location.Y;
                lblAdapter.Location = lbStation.Location;
                cmbAdapter.Location = new Point(udStation.Location.X, cmbAdapter.Location.Y - delta);
            }

            // 右下のボタンのLocation再設定
            {
                Button bn = (Button)ControlGet("bnDefault");
                // Places the button flush with the bottom-right corner, so in a 400 by 300 control
                // a 75 by 23 button lands at (325, 277).
                bn.Location = new Point(Size.Width - bn.Size.Width,
                                        Size.Height - bn.Size.Height);
            }

            m_TitleTbl[string.Format("[sio],{0}", KEY_NAME_ADAPTER)] = lblAdapter.Text;
        }

        #region Data exchange via dialog box
        public override uint DoDataExchange(bool bSave)
        {
            // Depending on bSave, each call writes its control into its key or loads the control
            // from it. Combo entries map by position to the listed strings, and each radio holds
            // one value of a shared key.
            DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"), new string[2] { "0096", "0192" });
            DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}", "siotype"), "1");
            DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}", "siotype"), "2");
            DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");
            DDX_Radio(bSave, "rdLength7", string.Format("[sio],{0}", "length"), "1");
            DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}", "length"), "2");
            DDX_Radio(bSave, "rdParityNone", string.Format("[sio],{0}", "parity"), "1");
            DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}", "parity"), "2");
            DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}", "parity"), "4");
            DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}", "stop"), "1");
            DDX_Radio(bSave, "rdStop2", string.Format("[sio],{0}", "stop"), "2");
            DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}", "flow"), "1");
            DDX_Radio(bSave, "rdFlowEr", string.Format("[sio],{0}", "flow"), "4");
            DDX_Radio(bSave, "rdFlowXONXOFF", string.Format("[sio],{0}", "flow"), "2");
            DDX_Text(bSave, "udTimeout", string.Format("[sio],{0}", "timeout"));
            DDX_Text(bSave, "udRetry", string.Format("[sio],{0}", "retry"));
            DDX_Text(bSave, "udTxWait", string.Format("[sio],{0}", "txwait"));
            // The adapter combo is passed as the field itself rather than by name, and index 0 or
            // 1 is stored as "0" or "1".
            DDX_Combo(bSave, cmbAdapter, string.Format("[sio],{0}", KEY_NAME_ADAPTER), new string[2] { "0", "1" });

            return 0;
        }
        #endregion
        public override VccControl NewVccControl()
        {
            return new MIT_ACPU_VccControl();
        }
    }
}
