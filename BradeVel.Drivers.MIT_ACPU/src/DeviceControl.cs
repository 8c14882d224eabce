/*
 * Fills the inherited editor's device-type combo box and a code-to-name table according to the
 * device group passed in. The constructor creates the table once, and ControlInitialize must run
 * after it. Each call rebuilds both the list and the table, so names from a previous group never
 * remain. The table maps integer codes to the names offered in the combo box, and some codes share
 * one name.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MIT_ACPU
{
    public partial class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        public DeviceControl()
        {
            InitializeComponent();
            m_Tbl = new Hashtable();
        }

        public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
            // The control is fetched by name through the base class, so a control named
            // "ComboDeviceType" must exist. A group string that matches none of the three cases
            // leaves both the list and the table empty.
            ComboBox cbDeviceType = (ComboBox)ControlGet("ComboDeviceType");

            cbDeviceType.Items.Clear();
            m_Tbl.Clear();

            switch (strGroup) {
                case "guidsystemdevice":
                    cbDeviceType.Items.Add("D");
                    m_Tbl[0] = "D";
                    break;
                case "guibitdevice":
                    {
                        // Only the bit group calls SetSeparator here, passing ".".
                        SetSeparator(".");

                        cbDeviceType.Items.AddRange(new object[] {
                                    "X",
                                    "Y",
                                    "M",
                                    "L",
                                    "B",
                                    "F",
                                    "TS",
                                    "TC",
                                    "CS",
                                    "CC",
                                    "D",
                                    "W",
                                    "R"});
                        m_Tbl[128] = "X";
                        m_Tbl[129] = "Y";
                        // Codes 130 and 131 both map to "M", and codes 0 and 1 both map to "D". A
                        // lookup by either code returns the same name, while the combo list holds
                        // each name only once.
                        m_Tbl[131] = "M";
                        m_Tbl[130] = "M";
                        m_Tbl[132] = "L";
                        m_Tbl[230] = "B";
                        m_Tbl[133] = "F";
                        m_Tbl[224] = "TS";
                        m_Tbl[225] = "TC";
                        m_Tbl[226] = "CS";
                        m_Tbl[227] = "CC";
                        m_Tbl[0] = "D";
                        m_Tbl[1] = "D";
                        m_Tbl[2] = "W";
                        m_Tbl[15] = "R";
                    }
                    break;
                case "guiworddevice":
                    cbDeviceType.Items.AddRange(new object[] {
                                    "X",
                                    "Y",
                                    "M",
                                    "L",
                                    "F",
                                    "TN",
                                    "CN",
                                    "D",
                                    "W",
                                    "R"});
                    m_Tbl[128] = "X";
                    m_Tbl[129] = "Y";
                    m_Tbl[131] = "M";
                    m_Tbl[130] = "M";
                    m_Tbl[132] = "L";
                    m_Tbl[133] = "F";
                    // The word group has "TN" and "CN" under codes 96 and 97 in place of the bit
                    // group's "TS", "TC", "CS", "CC" and "B".
                    m_Tbl[96] = "TN";
                    m_Tbl[97] = "CN";
                    m_Tbl[0] = "D";
                    m_Tbl[1] = "D";
                    m_Tbl[2] = "W";
                    m_Tbl[15] = "R";
                    break;
            }
        }
    }
}
