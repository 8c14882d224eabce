/*
 * Edit page that exchanges an IP address, a port number and a variable-data choice with the
 * driver's property store m_api. The variable-data files sit in numbered slots (1 to 31) of a
 * BRAVOLIN_EXTFile, each with a name and a counter. LoadVARFileList copies the occupied slots into
 * the combo box, and the combo text is mapped back to a slot number in m_NewModel. Setting Group,
 * which the constructor also does, loads the page through DoDataExchange(false);
 * DoDataExchange(true) validates the choice, moves counters from the old slot to the new one,
 * writes the model key and saves the EXT file. The New and Edit buttons open BRAVOLIN_VarEntryList
 * as a modal dialog, and New first reserves a slot through CreateNewVARFile.
 */
namespace BradeVel.Drivers.BRAVOLIN
{
    using System;
    using System.Windows.Forms;
    using BradeVel.BaseClasses.EditDriver;

    public class BRAVOLIN_MachineLANControl : DriverControl
    {
        private CheckBox cbVariableData;
        private ComboBox cbVARFile;
        private System.ComponentModel.IContainer components;
        private Button btVARFileEdit;
        private Button btVARFileNew;
        /// <summary>
        /// Longest combo text, in characters (0x20 is 32), that DDX_VARFileList accepts when
        /// saving.
        /// </summary>
        public const int EDIT_EXT_FILE_NAME_MAX = 0x20;
        private GroupBox gbxVariableData;
        private IPControl IpctrlIPAddress;
        private Label label3;
        private Label LblIPAddress;
        private Label LblPortNo;
        private NumericUpDown NudPortNo;
        private Button BtnDefault;
        private BRAVOLIN_EXTFile m_EXTFile;
        /// <summary>
        /// Change value reported by the entry editor. Saving writes it to the model key only when
        /// the model is unchanged, then resets it to 0.
        /// </summary>
        private int m_iRefreshVARFile;
        private bool m_bEnableEdit;
        /// <summary>
        /// Set when CreateNewVARFile gave the page a fresh file. A save that keeps the initial
        /// model then writes -1 to the model key.
        /// </summary>
        private bool m_bNewVARFile;
        private bool m_bShowedMessage;
        /// <summary>
        /// m_CurrentModel is the slot the page is counted against, m_NewModel is the slot chosen in
        /// the combo (0 means none), m_CurrentCounter is the counter stored with m_CurrentModel,
        /// and m_InitModel is the model read when the EXT file was first loaded.
        /// </summary>
        private int m_CurrentModel;
        private int m_NewModel;
        private int m_CurrentCounter;
        private int m_InitModel;
        private string m_CurrentVARFileName;
        private System.Resources.ResourceManager m_MyrmString;
        private BRAVOLIN_XMLFile m_XMLSettings;

        public BRAVOLIN_MachineLANControl()
        {
            this.m_bEnableEdit = true;
            this.m_bShowedMessage = false;
            this.InitializeComponent();
            // Goes through the Group override below, which loads the page only when m_api is
            // already set.
            this.Group = "guimachinelan";
            // Display titles for the node keys this page writes, taken from label texts that
            // InitializeComponent has just filled.
            this.m_TitleTbl[string.Format("[node],{0}", "ipaddress")] = this.LblIPAddress.Text;
            this.m_TitleTbl[string.Format("[node],{0}", "portno")] = this.LblPortNo.Text;
            this.m_TitleTbl[string.Format("[node],{0}", "VARFile")] = this.gbxVariableData.Text;
            // Strings come from the "<namespace>.String" resource in this assembly, using the
            // namespace of the runtime type.
            string baseName = string.Format("{0}.String", base.GetType().Namespace);
            this.m_MyrmString = new System.Resources.ResourceManager(baseName, System.Reflection.Assembly.GetExecutingAssembly());
            this.m_XMLSettings = new BRAVOLIN_XMLFile();
            this.m_EXTFile = new BRAVOLIN_EXTFile();
            // The EXT file takes its size limit from the XML settings before anything is loaded
            // into it.
            this.m_EXTFile.m_ulMaxEXTFileSize = this.m_XMLSettings.m_ulMaxEXTFileSize;
            this.cbVARFile.DropDownWidth = 368;
        }

        /// <summary>
        /// Reserves a slot for a new file, asks the user, then renames that slot with the
        /// VAR_FILENAME format and its slot number and counter 1 (the reused slot's counter plus
        /// one). Returns true only when the user agreed. On success, Model, m_CurrentModel,
        /// m_CurrentCounter and m_CurrentVARFileName all point at the new slot.
        /// </summary>
        private bool CreateNewVARFile(out int Model, out string strVARFileName)
        {
            Model = 0;
            strVARFileName = "VarData";
            bool bSlotFound = false;
            int Counter;
            for (int i = 1; i < 0x20; i++)
            {
                // When the page is the only user of its file (counter 1), that slot is reused in
                // place with Counter 0 instead of searching for a free slot.
                if (this.m_CurrentCounter == 1)
                {
                    i = this.m_CurrentModel;
                    Counter = 0;
                }
                else if (this.m_EXTFile.GetEXTModelInfo(i, out strVARFileName, out Counter))
                {
                    // GetEXTModelInfo returned true, so this slot is occupied; the first free slot
                    // wins.
                    continue;
                }
                bSlotFound = true;
                // Only the first candidate slot is offered. Answering No ends the search and
                // returns false.
                DialogResult result = MessageBox.Show(base.FindForm(), this.m_MyrmString.GetString("VAR_MSG_CREATE_FILE"), this.m_MyrmString.GetString("VAR_TITLE_CREATE_FILE"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    // Replacing the page's only copy needs the delete confirmed. On refusal the
                    // old name is reselected and resolved back to its slot.
                    if ((this.m_CurrentCounter == 1) && !this.DeleteVARFile(this.m_CurrentModel, this.m_CurrentVARFileName))
                    {
                        this.cbVARFile.SelectedItem = this.m_CurrentVARFileName;
                        this.cbVARFile_SelectedValueChanged(this, null);
                        return false;
                    }
                    // Releases the page's count on its old file and stores it back before the new
                    // slot is named. Example: current slot 5 with counter 1 drops to 0, then slot
                    // 5 is overwritten with the new name and counter 1.
                    if (this.m_CurrentCounter > 0)
                    {
                        this.m_CurrentCounter--;
                    }
                    this.m_EXTFile.SetEXTModelInfo(this.m_CurrentModel, this.m_CurrentVARFileName, this.m_CurrentCounter);
                    strVARFileName = string.Format(this.m_MyrmString.GetString("VAR_FILENAME"), i);
                    this.m_EXTFile.SetEXTModelInfo(i, strVARFileName, Counter + 1);
                    this.LoadVARFileList();
                    this.cbVARFile.Text = strVARFileName;
                    Model = i;
                    if ((i != this.m_CurrentModel) || (this.m_CurrentCounter == 0))
                    {
                        this.m_bNewVARFile = true;
                    }
                    else
                    {
                        this.m_bNewVARFile = false;
                    }
                    this.m_CurrentModel = Model;
                    this.m_CurrentCounter = Counter + 1;
                    this.m_CurrentVARFileName = strVARFileName;
                    return true;
                }
                return false;
            }
            // No free slot among 1 to 31: warn the user and select the first list entry.
            if (!bSlotFound)
            {
                MessageBox.Show(base.FindForm(), this.m_MyrmString.GetString("VAR_MSG_TOO_MANY_FILES"), this.m_MyrmString.GetString("VAR_TITLE_TOO_MANY_FILES"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cbVARFile.SelectedIndex = 0;
            }
            return false;
        }

        private void BtnDefault_Click(object sender, EventArgs e)
        {
            base.SetDefaultValue(true);
        }

        /// <summary>
        /// Opens the entry editor on m_NewModel, in view mode when editing is off. Only an OK that
        /// changed something updates the refresh value, and a rename keeps the slot's counter.
        /// </summary>
        private void btVARFileEdit_Click(object sender, EventArgs e)
        {
            BRAVOLIN_VarEntryList frmVarEntryList = new BRAVOLIN_VarEntryList();
            if (frmVarEntryList.Initialize(this.m_EXTFile, this.m_XMLSettings, (ushort)this.m_NewModel, this.cbVARFile.Text, this.m_bEnableEdit, base.DriverProperty.IsSupportRenameVariable(base.m_api)))
            {
                DialogResult result = frmVarEntryList.ShowDialog(this);
                if ((result == DialogResult.OK) && frmVarEntryList.IsFileChanged())
                {
                    this.m_iRefreshVARFile = frmVarEntryList.GetFileChanged();
                    if (frmVarEntryList.m_strVARFileName != this.cbVARFile.Text)
                    {
                        int Counter;
                        string tmpFileName;
                        this.m_EXTFile.GetEXTModelInfo(this.m_NewModel, out tmpFileName, out Counter);
                        this.m_EXTFile.SetEXTModelInfo(this.m_NewModel, frmVarEntryList.m_strVARFileName, Counter);
                        this.LoadVARFileList();
                        this.cbVARFile.Text = frmVarEntryList.m_strVARFileName;
                        this.m_CurrentVARFileName = frmVarEntryList.m_strVARFileName;
                    }
                }
            }
            frmVarEntryList.Dispose();
        }

        /// <summary>
        /// Shows the read-only notice once, on the first paint of the Edit button outside summary
        /// mode when editing is off, so it appears only when the page is actually drawn.
        /// m_bShowedMessage stops it on later repaints, and the same pass locks the combo and hides
        /// New.
        /// </summary>
        private void btVARFileEdit_Paint(object sender, PaintEventArgs e)
        {
            if (!this.m_bShowedMessage && (!this.m_bEnableEdit && !this.m_IsSummary))
            {
                this.m_bShowedMessage = true;
                this.cbVARFile.Enabled = this.m_bEnableEdit;
                this.btVARFileNew.Visible = this.m_bEnableEdit;
                this.btVARFileNew.Enabled = this.m_bEnableEdit;
                MessageBox.Show(base.FindForm(), string.Format(this.m_MyrmString.GetString("VAR_MSG_NATIVE_PS"), this.gbxVariableData.Text), this.m_MyrmString.GetString("Name") + " : " + base.m_api["@string@appname"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btVARFileNew_Click(object sender, EventArgs e)
        {
            int Model;
            string strVARFileName;
            // The page as it was before "new file", put back when the editor is cancelled.
            int iOldModel = this.m_CurrentModel;
            int iOldCounter = this.m_CurrentCounter;
            int iOldNewModel = this.m_NewModel;
            string strOldVARFileName = this.m_CurrentVARFileName;
            string strOldText = this.cbVARFile.Text;
            bool bOldNewVARFile = this.m_bNewVARFile;
            byte[] byOldData;
            // Copies the current slot's data before CreateNewVARFile runs, because that call may
            // delete the slot or overwrite it when the page was its only user.
            this.m_EXTFile.GetExtFileData(iOldModel, out byOldData);
            if (this.CreateNewVARFile(out Model, out strVARFileName))
            {
                this.m_NewModel = Model;
                BRAVOLIN_VARFile varFile = new BRAVOLIN_VARFile();
                byte[] varData;
                // Fresh file data for the new slot, built by BRAVOLIN_VARFile and stored before
                // the editor opens so the editor finds it.
                varFile.CreateVARFile((ushort)Model, strVARFileName, 1, out varData);
                this.m_EXTFile.SetExtFileData(Model, varData);
                BRAVOLIN_VarEntryList frmVarEntryList = new BRAVOLIN_VarEntryList();
                if (frmVarEntryList.Initialize(this.m_EXTFile, this.m_XMLSettings, (ushort)Model, strVARFileName, true, base.DriverProperty.IsSupportRenameVariable(base.m_api)))
                {
                    DialogResult result = frmVarEntryList.ShowDialog(this);
                    if (result == DialogResult.Cancel)
                    {
                        // On cancel the new slot is emptied, and the file, its counter and the
                        // selection the page had before "new file" are put back.
                        this.m_EXTFile.DeleteExtFileData(Model);
                        this.m_EXTFile.SetExtFileData(iOldModel, byOldData);
                        this.m_EXTFile.SetEXTModelInfo(iOldModel, strOldVARFileName, iOldCounter);
                        this.m_CurrentModel = iOldModel;
                        this.m_CurrentCounter = iOldCounter;
                        this.m_CurrentVARFileName = strOldVARFileName;
                        this.m_bNewVARFile = bOldNewVARFile;
                        this.LoadVARFileList();
                        this.cbVARFile.Text = strOldText;
                        this.m_NewModel = iOldNewModel;
                    }
                    else
                    {
                        // OK, or any other result except Cancel, keeps the new slot. A name
                        // changed in the editor is written to the slot with its counter unchanged.
                        if (frmVarEntryList.m_strVARFileName != strVARFileName)
                        {
                            int Counter;
                            this.m_EXTFile.GetEXTModelInfo(Model, out strVARFileName, out Counter);
                            this.m_EXTFile.SetEXTModelInfo(Model, frmVarEntryList.m_strVARFileName, Counter);
                            this.LoadVARFileList();
                            this.cbVARFile.Text = frmVarEntryList.m_strVARFileName;
                            this.m_CurrentVARFileName = frmVarEntryList.m_strVARFileName;
                        }
                        this.m_iRefreshVARFile = frmVarEntryList.GetFileChanged();
                    }
                }
                else
                {
                    // The editor failed to initialise: the slot is marked with counter 0, the
                    // selected combo entry is removed and the slot's data is dropped.
                    this.m_EXTFile.SetEXTModelInfo(Model, this.cbVARFile.Text, 0);
                    this.cbVARFile.Items.RemoveAt(this.cbVARFile.SelectedIndex);
                    this.m_EXTFile.DeleteExtFileData(Model);
                }
                frmVarEntryList.Dispose();
            }
        }

        /// <summary>
        /// Unticking sets m_NewModel to 0, so the next save releases the current slot. Ticking
        /// resolves the combo text to a slot again.
        /// </summary>
        private void cbVariableData_CheckStateChanged(object sender, EventArgs e)
        {
            this.VariableDataEnabled(this.cbVariableData.Checked);
            if (!this.cbVariableData.Checked)
            {
                this.m_NewModel = 0;
            }
            else
            {
                this.cbVARFile_SelectedValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Runs on the combo's Leave event and from other handlers. It stores in m_NewModel the
        /// first slot from 1 to 31 whose name equals the combo text. Empty text does nothing. Text
        /// missing from the list starts a new file, as the New button does. A listed name that no
        /// slot holds leaves m_NewModel unchanged.
        /// </summary>
        private void cbVARFile_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cbVARFile.Text != "")
            {
                bool bInList = false;
                int n = this.cbVARFile.Items.Count;
                for (int i = 0; i < n; i++)
                {
                    if (this.cbVARFile.Text == this.cbVARFile.Items[i].ToString())
                    {
                        bInList = true;
                        break;
                    }
                }
                if (bInList)
                {
                    int Model;
                    for (Model = 1; Model < 0x20; Model++)
                    {
                        string strFileName;
                        int Counter;
                        this.m_EXTFile.GetEXTModelInfo(Model, out strFileName, out Counter);
                        if (strFileName == this.cbVARFile.Text)
                        {
                            this.m_NewModel = Model;
                            break;
                        }
                    }
                }
                else
                {
                    this.btVARFileNew_Click(this, e);
                }
            }
        }

        /// <summary>
        /// Asks before dropping a slot's data and removing its name from the combo; the slot's name
        /// and counter are left for the caller to reset. With editing off it returns true without
        /// asking or deleting.
        /// </summary>
        private bool DeleteVARFile(int Model, string VARFileName)
        {
            if (!this.m_bEnableEdit)
            {
                return true;
            }
            string strMessage = this.m_MyrmString.GetString("VAR_MSG_DELETE_FILE") + VARFileName;
            DialogResult result = MessageBox.Show(base.FindForm(), strMessage, this.m_MyrmString.GetString("VAR_TITLE_DELETE_FILE"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.No)
            {
                return false;
            }
            this.m_EXTFile.DeleteExtFileData(Model);
            if (this.cbVARFile.Text == VARFileName)
            {
                this.cbVARFile.Text = "";
            }
            this.cbVARFile.Items.Remove(VARFileName);
            return true;
        }

        /// <summary>
        /// Moves the model choice between the combo and the "model" key and keeps the slot counters
        /// in step. Returns 0 on success and uint.MaxValue when saving is refused, which
        /// DoDataExchange passes on.
        /// </summary>
        private uint DDX_VARFileList(bool bSave)
        {
            int Counter;
            string tmpFileName;
            int nModel = 0;
            int n = this.cbVARFile.Items.Count;
            // No files listed: saving stores model 0 and nothing else is checked.
            if (n == 0)
            {
                if (bSave)
                {
                    base.m_api[string.Format("[node],{0}", "model")] = 0;
                }
                return 0;
            }
            // value[k] is the slot number of the k-th occupied slot, in the same order
            // LoadVARFileList adds names, so it belongs to combo item k. Example: occupied slots 2
            // and 7 give items A and B and values "2" and "7".
            string[] value = new string[n];
            for (int i = 1; i < 0x20; i++)
            {
                if (this.m_EXTFile.GetEXTModelInfo(i, out tmpFileName, out Counter))
                {
                    value[nModel++] = i.ToString();
                }
                // Stops once every combo item has a value, so a slot table with more occupied
                // slots than listed items cannot overrun the array.
                if (nModel == n)
                {
                    break;
                }
            }
            // Summary mode only reports the chosen name; with the box unticked, saving writes
            // model 0 instead of the combo choice.
            if (base.m_IsSummary && (this.m_CurrentModel >= 1))
            {
                base.AddSummary(this.gbxVariableData.Text, this.cbVARFile.Text);
            }
            else if (bSave && !this.cbVariableData.Checked)
            {
                base.m_api[string.Format("[node],{0}", "model")] = 0;
            }
            else
            {
                base.DDX_Combo(bSave, this.cbVARFile, string.Format("[node],{0}", "model"), value);
            }
            if (bSave)
            {
                if (this.m_NewModel >= 1)
                {
                    // A name with leading or trailing spaces is rejected with the same message as
                    // a bad length.
                    if (string.Compare(this.cbVARFile.Text, this.cbVARFile.Text.Trim()) != 0)
                    {
                        MessageBox.Show(base.FindForm(), this.m_MyrmString.GetString("VAR_MSG_FILE_NAME_TOO_LONG"), this.m_MyrmString.GetString("VAR_TITLE_FILE_NAME_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.cbVARFile.Focus();
                        return uint.MaxValue;
                    }
                    if ((this.cbVARFile.Text.Length == 0) || (this.cbVARFile.Text.Length > EDIT_EXT_FILE_NAME_MAX))
                    {
                        MessageBox.Show(base.FindForm(), this.m_MyrmString.GetString("VAR_MSG_FILE_NAME_TOO_LONG"), this.m_MyrmString.GetString("VAR_TITLE_FILE_NAME_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.cbVARFile.Focus();
                        return uint.MaxValue;
                    }
                }
                // The model changed, so the old slot's counter drops by one. At zero, with editing
                // on, its data is deleted after the user confirms.
                if (this.m_NewModel != this.m_CurrentModel)
                {
                    if (this.m_CurrentCounter > 0)
                    {
                        this.m_CurrentCounter--;
                        if ((this.m_CurrentCounter == 0) && this.m_bEnableEdit)
                        {
                            // Refusal puts the old name and model back, restores the counter and
                            // fails the save.
                            if (MessageBox.Show(base.FindForm(), this.m_MyrmString.GetString("VAR_MSG_DELETE_FILE") + this.m_CurrentVARFileName, this.m_MyrmString.GetString("VAR_TITLE_DELETE_FILE"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            {
                                this.cbVARFile.SelectedItem = this.m_CurrentVARFileName;
                                base.DDX_Combo(bSave, this.cbVARFile, string.Format("[node],{0}", "model"), value);
                                this.m_CurrentCounter++;
                                this.cbVARFile.Focus();
                                return uint.MaxValue;
                            }
                            this.m_EXTFile.DeleteExtFileData(this.m_CurrentModel);
                        }
                        this.m_EXTFile.SetEXTModelInfo(this.m_CurrentModel, this.m_CurrentVARFileName, this.m_CurrentCounter);
                        this.LoadVARFileList();
                    }
                    string NewVARFileName;
                    // The new slot's counter goes up unless it is the model loaded with the page
                    // and its counter is already non-zero; model 0 is never counted. Example:
                    // loaded with 3 and saving 4 at counter 0 stores counter 1 for slot 4.
                    this.m_EXTFile.GetEXTModelInfo(this.m_NewModel, out NewVARFileName, out Counter);
                    if ((this.m_InitModel != this.m_NewModel) || (Counter == 0))
                    {
                        if (this.m_NewModel >= 1)
                        {
                            Counter++;
                        }
                    }
                    this.cbVARFile.SelectedItem = NewVARFileName;
                    this.m_EXTFile.SetEXTModelInfo(this.m_NewModel, NewVARFileName, Counter);
                    this.m_CurrentModel = this.m_NewModel;
                    this.m_CurrentCounter = Counter;
                    this.m_CurrentVARFileName = NewVARFileName;
                }
                // With the model unchanged, the key signals a new file as -1 or otherwise carries
                // the editor's change value.
                if (this.m_InitModel == this.m_NewModel)
                {
                    if (this.m_bNewVARFile)
                    {
                        base.m_api[string.Format("[node],{0}", "model")] = -1;
                    }
                    else if (this.m_iRefreshVARFile != 0)
                    {
                        base.m_api[string.Format("[node],{0}", "model")] = this.m_iRefreshVARFile;
                    }
                }
                this.m_iRefreshVARFile = 0;
                return 0;
            }
            // Loading only refreshes the current slot's name and counter from the EXT file.
            this.m_EXTFile.GetEXTModelInfo(this.m_CurrentModel, out this.m_CurrentVARFileName, out this.m_CurrentCounter);
            return 0;
        }

        /// <summary>
        /// IP address and port are exchanged in both directions. The variable-data part is saved
        /// only when editing is on, and any failure there returns uint.MaxValue before anything
        /// else is written.
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            base.DDX_Text(bSave, this.IpctrlIPAddress, string.Format("[node],{0}", "ipaddress"));
            base.DDX_Text(bSave, this.NudPortNo, string.Format("[node],{0}", "portno"));
            if (bSave)
            {
                // Read-only mode saves the IP address and port only.
                if (!this.m_bEnableEdit)
                {
                    return 0;
                }
                if (this.DDX_VARFileList(bSave) != 0)
                {
                    return uint.MaxValue;
                }
                // Runs after DDX_VARFileList has updated the slot names and counters, so
                // SaveEXTFile sees the final table.
                base.DDX_Text(bSave, this.cbVARFile, string.Format("[node],{0}", "VARFile"));
                this.m_EXTFile.SaveEXTFile();
            }
            else
            {
                // The model key is read as a string and parsed; a value below 1 means no variable
                // data.
                this.m_NewModel = int.Parse((string)base.m_api[string.Format("[node],{0}", "model")]);
                // EXT data, and with it the model counted as this page's file, is loaded only
                // once per page instance, so reloads keep unsaved slot changes and a reload
                // (Default) only chooses a model, as unticking does.
                if (!this.m_EXTFile.m_bEXTFileLoaded)
                {
                    this.m_EXTFile.LoadEXTFile(base.m_api, 0x20);
                    this.LoadVARFileList();
                    this.m_CurrentModel = this.m_NewModel;
                    this.m_InitModel = this.m_NewModel;
                }
                this.DDX_VARFileList(bSave);
                // Setting Checked raises CheckStateChanged only when the value actually changes,
                // so VariableDataEnabled is also called directly below.
                if (this.m_NewModel < 1)
                {
                    this.cbVariableData.Checked = false;
                }
                else
                {
                    this.cbVariableData.Checked = true;
                }
                this.VariableDataEnabled(this.cbVariableData.Checked);
            }
            return 0;
        }

        /// <summary>
        /// Designer layout. Nearly all properties come from the resource file, except the port
        /// range of 251 to 65535 with 507 as the start value, the drop-down list style and the
        /// event wiring. Leaving cbVARFile runs the name-to-slot lookup.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BRAVOLIN_MachineLANControl));

            this.LblIPAddress = new System.Windows.Forms.Label();
            this.LblPortNo = new System.Windows.Forms.Label();
            this.IpctrlIPAddress = new BradeVel.BaseClasses.EditDriver.IPControl();
            this.NudPortNo = new System.Windows.Forms.NumericUpDown();
            this.gbxVariableData = new System.Windows.Forms.GroupBox();
            this.cbVariableData = new System.Windows.Forms.CheckBox();
            this.cbVARFile = new System.Windows.Forms.ComboBox();
            this.btVARFileNew = new System.Windows.Forms.Button();
            this.btVARFileEdit = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.BtnDefault = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NudPortNo)).BeginInit();
            this.gbxVariableData.SuspendLayout();
            this.SuspendLayout();


            // LblIPAddress



            this.LblIPAddress.AccessibleDescription = resources.GetString("LblIPAddress.AccessibleDescription");


            this.LblIPAddress.AccessibleName = resources.GetString("LblIPAddress.AccessibleName");


            this.LblIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LblIPAddress.Anchor")));


            this.LblIPAddress.AutoSize = ((bool)(resources.GetObject("LblIPAddress.AutoSize")));


            this.LblIPAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LblIPAddress.Dock")));


            this.LblIPAddress.Enabled = ((bool)(resources.GetObject("LblIPAddress.Enabled")));


            this.LblIPAddress.Font = ((System.Drawing.Font)(resources.GetObject("LblIPAddress.Font")));



            this.LblIPAddress.Image = ((System.Drawing.Image)(resources.GetObject("LblIPAddress.Image")));


            this.LblIPAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LblIPAddress.ImageAlign")));


            this.LblIPAddress.ImageIndex = ((int)(resources.GetObject("LblIPAddress.ImageIndex")));


            this.LblIPAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LblIPAddress.ImeMode")));


            this.LblIPAddress.Location = ((System.Drawing.Point)(resources.GetObject("LblIPAddress.Location")));

            this.LblIPAddress.Name = "LblIPAddress";

            this.LblIPAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LblIPAddress.RightToLeft")));

            this.LblIPAddress.Size = ((System.Drawing.Size)(resources.GetObject("LblIPAddress.Size")));

            this.LblIPAddress.TabIndex = ((int)(resources.GetObject("LblIPAddress.TabIndex")));

            this.LblIPAddress.Text = resources.GetString("LblIPAddress.Text");

            this.LblIPAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LblIPAddress.TextAlign")));

            this.LblIPAddress.Visible = ((bool)(resources.GetObject("LblIPAddress.Visible")));

            // LblPortNo

            this.LblPortNo.AccessibleDescription = resources.GetString("LblPortNo.AccessibleDescription");

            this.LblPortNo.AccessibleName = resources.GetString("LblPortNo.AccessibleName");

            this.LblPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LblPortNo.Anchor")));

            this.LblPortNo.AutoSize = ((bool)(resources.GetObject("LblPortNo.AutoSize")));

            this.LblPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LblPortNo.Dock")));

            this.LblPortNo.Enabled = ((bool)(resources.GetObject("LblPortNo.Enabled")));

            this.LblPortNo.Font = ((System.Drawing.Font)(resources.GetObject("LblPortNo.Font")));

            this.LblPortNo.Image = ((System.Drawing.Image)(resources.GetObject("LblPortNo.Image")));

            this.LblPortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LblPortNo.ImageAlign")));

            this.LblPortNo.ImageIndex = ((int)(resources.GetObject("LblPortNo.ImageIndex")));

            this.LblPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LblPortNo.ImeMode")));

            this.LblPortNo.Location = ((System.Drawing.Point)(resources.GetObject("LblPortNo.Location")));

            this.LblPortNo.Name = "LblPortNo";

            this.LblPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LblPortNo.RightToLeft")));

            this.LblPortNo.Size = ((System.Drawing.Size)(resources.GetObject("LblPortNo.Size")));

            this.LblPortNo.TabIndex = ((int)(resources.GetObject("LblPortNo.TabIndex")));

            this.LblPortNo.Text = resources.GetString("LblPortNo.Text");

            this.LblPortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LblPortNo.TextAlign")));

            this.LblPortNo.Visible = ((bool)(resources.GetObject("LblPortNo.Visible")));

            // IpctrlIPAddress

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).AccessibleDescription = resources.GetString("IpctrlIPAddress.AccessibleDescription");

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).AccessibleName = resources.GetString("IpctrlIPAddress.AccessibleName");

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IpctrlIPAddress.Anchor")));

            ((System.Windows.Forms.ScrollableControl)(this.IpctrlIPAddress)).AutoScroll = ((bool)(resources.GetObject("IpctrlIPAddress.AutoScroll")));

            ((System.Windows.Forms.ScrollableControl)(this.IpctrlIPAddress)).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IpctrlIPAddress.AutoScrollMargin")));

            ((System.Windows.Forms.ScrollableControl)(this.IpctrlIPAddress)).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IpctrlIPAddress.AutoScrollMinSize")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IpctrlIPAddress.BackgroundImage")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IpctrlIPAddress.Dock")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Enabled = ((bool)(resources.GetObject("IpctrlIPAddress.Enabled")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Font = ((System.Drawing.Font)(resources.GetObject("IpctrlIPAddress.Font")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IpctrlIPAddress.ImeMode")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Location = ((System.Drawing.Point)(resources.GetObject("IpctrlIPAddress.Location")));
            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Name = "IpctrlIPAddress";

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IpctrlIPAddress.RightToLeft")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Size = ((System.Drawing.Size)(resources.GetObject("IpctrlIPAddress.Size")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).TabIndex = ((int)(resources.GetObject("IpctrlIPAddress.TabIndex")));

            ((System.Windows.Forms.Control)(this.IpctrlIPAddress)).Visible = ((bool)(resources.GetObject("IpctrlIPAddress.Visible")));

            // NudPortNo

            this.NudPortNo.AccessibleDescription = resources.GetString("NudPortNo.AccessibleDescription");

            this.NudPortNo.AccessibleName = resources.GetString("NudPortNo.AccessibleName");

            this.NudPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NudPortNo.Anchor")));

            this.NudPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NudPortNo.Dock")));

            this.NudPortNo.Enabled = ((bool)(resources.GetObject("NudPortNo.Enabled")));

            this.NudPortNo.Font = ((System.Drawing.Font)(resources.GetObject("NudPortNo.Font")));

            this.NudPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NudPortNo.ImeMode")));

            this.NudPortNo.Location = ((System.Drawing.Point)(resources.GetObject("NudPortNo.Location")));

            this.NudPortNo.Maximum = new decimal(new int[] {
                                                               65535,
                                                               0,
                                                               0,
                                                               0});

            this.NudPortNo.Minimum = new decimal(new int[] {
                                                               251,
                                                               0,
                                                               0,
                                                               0});
            this.NudPortNo.Name = "NudPortNo";

            this.NudPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NudPortNo.RightToLeft")));

            this.NudPortNo.Size = ((System.Drawing.Size)(resources.GetObject("NudPortNo.Size")));

            this.NudPortNo.TabIndex = ((int)(resources.GetObject("NudPortNo.TabIndex")));

            this.NudPortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("NudPortNo.TextAlign")));

            this.NudPortNo.ThousandsSeparator = ((bool)(resources.GetObject("NudPortNo.ThousandsSeparator")));

            this.NudPortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("NudPortNo.UpDownAlign")));

            this.NudPortNo.Value = new decimal(new int[] {
                                                             507,
                                                             0,
                                                             0,
                                                             0});

            this.NudPortNo.Visible = ((bool)(resources.GetObject("NudPortNo.Visible")));

            // gbxVariableData

            this.gbxVariableData.AccessibleDescription = resources.GetString("gbxVariableData.AccessibleDescription");

            this.gbxVariableData.AccessibleName = resources.GetString("gbxVariableData.AccessibleName");

            this.gbxVariableData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxVariableData.Anchor")));

            this.gbxVariableData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxVariableData.BackgroundImage")));

            this.gbxVariableData.Controls.Add(this.cbVariableData);

            this.gbxVariableData.Controls.Add(this.cbVARFile);

            this.gbxVariableData.Controls.Add(this.btVARFileNew);

            this.gbxVariableData.Controls.Add(this.btVARFileEdit);

            this.gbxVariableData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxVariableData.Dock")));

            this.gbxVariableData.Enabled = ((bool)(resources.GetObject("gbxVariableData.Enabled")));

            this.gbxVariableData.Font = ((System.Drawing.Font)(resources.GetObject("gbxVariableData.Font")));

            this.gbxVariableData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxVariableData.ImeMode")));

            this.gbxVariableData.Location = ((System.Drawing.Point)(resources.GetObject("gbxVariableData.Location")));

            this.gbxVariableData.Name = "gbxVariableData";

            this.gbxVariableData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxVariableData.RightToLeft")));

            this.gbxVariableData.Size = ((System.Drawing.Size)(resources.GetObject("gbxVariableData.Size")));

            this.gbxVariableData.TabIndex = ((int)(resources.GetObject("gbxVariableData.TabIndex")));

            this.gbxVariableData.TabStop = false;

            this.gbxVariableData.Text = resources.GetString("gbxVariableData.Text");

            this.gbxVariableData.Visible = ((bool)(resources.GetObject("gbxVariableData.Visible")));

            // cbVariableData

            this.cbVariableData.AccessibleDescription = resources.GetString("cbVariableData.AccessibleDescription");

            this.cbVariableData.AccessibleName = resources.GetString("cbVariableData.AccessibleName");

            this.cbVariableData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbVariableData.Anchor")));

            this.cbVariableData.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbVariableData.Appearance")));

            this.cbVariableData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbVariableData.BackgroundImage")));

            this.cbVariableData.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbVariableData.CheckAlign")));

            this.cbVariableData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbVariableData.Dock")));

            this.cbVariableData.Enabled = ((bool)(resources.GetObject("cbVariableData.Enabled")));

            this.cbVariableData.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbVariableData.FlatStyle")));

            this.cbVariableData.Font = ((System.Drawing.Font)(resources.GetObject("cbVariableData.Font")));

            this.cbVariableData.Image = ((System.Drawing.Image)(resources.GetObject("cbVariableData.Image")));

            this.cbVariableData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbVariableData.ImageAlign")));

            this.cbVariableData.ImageIndex = ((int)(resources.GetObject("cbVariableData.ImageIndex")));

            this.cbVariableData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbVariableData.ImeMode")));

            this.cbVariableData.Location = ((System.Drawing.Point)(resources.GetObject("cbVariableData.Location")));

            this.cbVariableData.Name = "cbVariableData";

            this.cbVariableData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbVariableData.RightToLeft")));

            this.cbVariableData.Size = ((System.Drawing.Size)(resources.GetObject("cbVariableData.Size")));

            this.cbVariableData.TabIndex = ((int)(resources.GetObject("cbVariableData.TabIndex")));

            this.cbVariableData.Text = resources.GetString("cbVariableData.Text");

            this.cbVariableData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbVariableData.TextAlign")));

            this.cbVariableData.Visible = ((bool)(resources.GetObject("cbVariableData.Visible")));

            this.cbVariableData.CheckStateChanged += new System.EventHandler(this.cbVariableData_CheckStateChanged);

            // cbVARFile

            this.cbVARFile.AccessibleDescription = resources.GetString("cbVARFile.AccessibleDescription");

            this.cbVARFile.AccessibleName = resources.GetString("cbVARFile.AccessibleName");

            this.cbVARFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbVARFile.Anchor")));

            this.cbVARFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbVARFile.BackgroundImage")));

            this.cbVARFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbVARFile.Dock")));

            this.cbVARFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            this.cbVARFile.Enabled = ((bool)(resources.GetObject("cbVARFile.Enabled")));

            this.cbVARFile.Font = ((System.Drawing.Font)(resources.GetObject("cbVARFile.Font")));

            this.cbVARFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbVARFile.ImeMode")));

            this.cbVARFile.IntegralHeight = ((bool)(resources.GetObject("cbVARFile.IntegralHeight")));

            this.cbVARFile.ItemHeight = ((int)(resources.GetObject("cbVARFile.ItemHeight")));

            this.cbVARFile.Location = ((System.Drawing.Point)(resources.GetObject("cbVARFile.Location")));

            this.cbVARFile.MaxDropDownItems = ((int)(resources.GetObject("cbVARFile.MaxDropDownItems")));

            this.cbVARFile.MaxLength = ((int)(resources.GetObject("cbVARFile.MaxLength")));

            this.cbVARFile.Name = "cbVARFile";

            this.cbVARFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbVARFile.RightToLeft")));

            this.cbVARFile.Size = ((System.Drawing.Size)(resources.GetObject("cbVARFile.Size")));

            this.cbVARFile.TabIndex = ((int)(resources.GetObject("cbVARFile.TabIndex")));

            this.cbVARFile.Text = resources.GetString("cbVARFile.Text");

            this.cbVARFile.Visible = ((bool)(resources.GetObject("cbVARFile.Visible")));

            this.cbVARFile.Leave += new System.EventHandler(this.cbVARFile_SelectedValueChanged);

            // btVARFileNew

            this.btVARFileNew.AccessibleDescription = resources.GetString("btVARFileNew.AccessibleDescription");

            this.btVARFileNew.AccessibleName = resources.GetString("btVARFileNew.AccessibleName");

            this.btVARFileNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btVARFileNew.Anchor")));

            this.btVARFileNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btVARFileNew.BackgroundImage")));

            this.btVARFileNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btVARFileNew.Dock")));

            this.btVARFileNew.Enabled = ((bool)(resources.GetObject("btVARFileNew.Enabled")));

            this.btVARFileNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btVARFileNew.FlatStyle")));

            this.btVARFileNew.Font = ((System.Drawing.Font)(resources.GetObject("btVARFileNew.Font")));

            this.btVARFileNew.Image = ((System.Drawing.Image)(resources.GetObject("btVARFileNew.Image")));

            this.btVARFileNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileNew.ImageAlign")));

            this.btVARFileNew.ImageIndex = ((int)(resources.GetObject("btVARFileNew.ImageIndex")));

            this.btVARFileNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btVARFileNew.ImeMode")));

            this.btVARFileNew.Location = ((System.Drawing.Point)(resources.GetObject("btVARFileNew.Location")));

            this.btVARFileNew.Name = "btVARFileNew";

            this.btVARFileNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btVARFileNew.RightToLeft")));

            this.btVARFileNew.Size = ((System.Drawing.Size)(resources.GetObject("btVARFileNew.Size")));

            this.btVARFileNew.TabIndex = ((int)(resources.GetObject("btVARFileNew.TabIndex")));

            this.btVARFileNew.Text = resources.GetString("btVARFileNew.Text");

            this.btVARFileNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileNew.TextAlign")));

            this.btVARFileNew.Visible = ((bool)(resources.GetObject("btVARFileNew.Visible")));

            this.btVARFileNew.Click += new System.EventHandler(this.btVARFileNew_Click);

            // btVARFileEdit

            this.btVARFileEdit.AccessibleDescription = resources.GetString("btVARFileEdit.AccessibleDescription");

            this.btVARFileEdit.AccessibleName = resources.GetString("btVARFileEdit.AccessibleName");

            this.btVARFileEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btVARFileEdit.Anchor")));

            this.btVARFileEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btVARFileEdit.BackgroundImage")));

            this.btVARFileEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btVARFileEdit.Dock")));

            this.btVARFileEdit.Enabled = ((bool)(resources.GetObject("btVARFileEdit.Enabled")));

            this.btVARFileEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btVARFileEdit.FlatStyle")));

            this.btVARFileEdit.Font = ((System.Drawing.Font)(resources.GetObject("btVARFileEdit.Font")));

            this.btVARFileEdit.Image = ((System.Drawing.Image)(resources.GetObject("btVARFileEdit.Image")));

            this.btVARFileEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileEdit.ImageAlign")));

            this.btVARFileEdit.ImageIndex = ((int)(resources.GetObject("btVARFileEdit.ImageIndex")));

            this.btVARFileEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btVARFileEdit.ImeMode")));

            this.btVARFileEdit.Location = ((System.Drawing.Point)(resources.GetObject("btVARFileEdit.Location")));

            this.btVARFileEdit.Name = "btVARFileEdit";

            this.btVARFileEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btVARFileEdit.RightToLeft")));

            this.btVARFileEdit.Size = ((System.Drawing.Size)(resources.GetObject("btVARFileEdit.Size")));

            this.btVARFileEdit.TabIndex = ((int)(resources.GetObject("btVARFileEdit.TabIndex")));

            this.btVARFileEdit.Text = resources.GetString("btVARFileEdit.Text");

            this.btVARFileEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileEdit.TextAlign")));

            this.btVARFileEdit.Visible = ((bool)(resources.GetObject("btVARFileEdit.Visible")));

            this.btVARFileEdit.Click += new System.EventHandler(this.btVARFileEdit_Click);

            this.btVARFileEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.btVARFileEdit_Paint);

            // label3

            this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");

            this.label3.AccessibleName = resources.GetString("label3.AccessibleName");

            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));

            this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));

            this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));

            this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));

            this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));

            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));

            this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));

            this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));

            this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));

            this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));

            this.label3.Name = "label3";

            this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));

            this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));

            this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));

            this.label3.Text = resources.GetString("label3.Text");

            this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));

            this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));

            // BtnDefault

            this.BtnDefault.AccessibleDescription = resources.GetString("BtnDefault.AccessibleDescription");

            this.BtnDefault.AccessibleName = resources.GetString("BtnDefault.AccessibleName");

            this.BtnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDefault.Anchor")));

            this.BtnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDefault.BackgroundImage")));

            this.BtnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDefault.Dock")));

            this.BtnDefault.Enabled = ((bool)(resources.GetObject("BtnDefault.Enabled")));

            this.BtnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDefault.FlatStyle")));

            this.BtnDefault.Font = ((System.Drawing.Font)(resources.GetObject("BtnDefault.Font")));

            this.BtnDefault.Image = ((System.Drawing.Image)(resources.GetObject("BtnDefault.Image")));

            this.BtnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDefault.ImageAlign")));

            this.BtnDefault.ImageIndex = ((int)(resources.GetObject("BtnDefault.ImageIndex")));

            this.BtnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDefault.ImeMode")));

            this.BtnDefault.Location = ((System.Drawing.Point)(resources.GetObject("BtnDefault.Location")));

            this.BtnDefault.Name = "BtnDefault";

            this.BtnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDefault.RightToLeft")));

            this.BtnDefault.Size = ((System.Drawing.Size)(resources.GetObject("BtnDefault.Size")));

            this.BtnDefault.TabIndex = ((int)(resources.GetObject("BtnDefault.TabIndex")));

            this.BtnDefault.Text = resources.GetString("BtnDefault.Text");

            this.BtnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDefault.TextAlign")));

            this.BtnDefault.Visible = ((bool)(resources.GetObject("BtnDefault.Visible")));

            this.BtnDefault.Click += new System.EventHandler(this.BtnDefault_Click);

            // $this

            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));

            this.Controls.Add(this.label3);
            this.Controls.Add(this.gbxVariableData);
            this.Controls.Add(this.NudPortNo);
            this.Controls.Add(this.IpctrlIPAddress);
            this.Controls.Add(this.LblPortNo);
            this.Controls.Add(this.LblIPAddress);
            this.Controls.Add(this.BtnDefault);

            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BRAVOLIN_MachineLANControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.NudPortNo)).EndInit();
            this.gbxVariableData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Rebuilds the combo from the occupied slots 1 to 31 in slot order and disables it when
        /// there are none. Clearing the items loses the selection, so callers set Text again
        /// afterwards.
        /// </summary>
        private void LoadVARFileList()
        {
            this.cbVARFile.Items.Clear();
            int Counter;
            string strVARFileName;
            for (int i = 1; i < 0x20; i++)
            {
                if (this.m_EXTFile.GetEXTModelInfo(i, out strVARFileName, out Counter))
                {
                    this.cbVARFile.Items.Add(strVARFileName);
                }
            }
            if (this.cbVARFile.Items.Count > 0)
            {
                this.cbVARFile.Enabled = true;
            }
            else
            {
                this.cbVARFile.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads from the driver properties whether the EXT file may be edited. When it may not,
        /// New is hidden, Edit shows the view label and the combo accepts only list entries.
        /// </summary>
        private void SetExtEdit()
        {
            this.m_bEnableEdit = BRAVOLIN.DriverProperty.IsEditableExtFile(base.m_api);
            if (!this.m_bEnableEdit)
            {
                this.btVARFileNew.Visible = false;
                this.btVARFileNew.Enabled = false;
                this.btVARFileEdit.Text = this.m_MyrmString.GetString("VAR_EDIT_VIEW");
                this.cbVARFile.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// The combo stays disabled with an empty list whatever the flag says. Edit and New follow
        /// the flag.
        /// </summary>
        private void VariableDataEnabled(bool bVariableDataEnabled)
        {
            if (this.cbVARFile.Items.Count == 0)
            {
                this.cbVARFile.Enabled = false;
            }
            else
            {
                this.cbVARFile.Enabled = bVariableDataEnabled;
            }
            this.btVARFileEdit.Enabled = bVariableDataEnabled;
            this.btVARFileNew.Enabled = bVariableDataEnabled;
        }

        public override string Group
        {
            get
            {
                return base.Group;
            }
            set
            {
                // Once m_api is available, assigning a group rebuilds the file list, reads the
                // edit mode and loads the page before the base stores the value.
                if (base.m_api != null)
                {
                    this.LoadVARFileList();
                    this.SetExtEdit();
                    this.DoDataExchange(false);
                }

                base.Group = value;
            }
        }
    }
}
