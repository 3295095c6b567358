/*
 * Edits one decoder definition: header boxes (family, model, manufacturer, author, model code,
 * reset CV and value, first speed-table CV) plus one row control per CV variable in the flow
 * panel. A load clears the form, fills the header from a .xml or .txt file, then passes the
 * variable list to a low-priority worker thread that, through Invoke, has the UI thread build each
 * row and move the progress bar. The worker and the UI share _stopThead, which the abort button
 * and form closing set to end the row loop. Saving reads the rows back into variables and writes
 * them with the header through DALJmriDccDecoder. The registry keeps the last file, the output
 * folder and the window bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LibDccDomain;
using LibDccUI;
using JmriDecoderBuilder.Properties;
using ElviMex.Utils;
using ElviMex.MyControls;

namespace JmriDecoderBuilder
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Subtracted from the panel width when flowLayoutPan_Layout resizes the rows: a 911-pixel
        /// panel gives rows 881 pixels wide.
        /// </summary>
        private const int UI_FLOW_PAN_MARGIN = 30;
        /// <summary>
        /// Searched for in each line of a loaded .xml file; a match makes the load show the
        /// data-loss warning.
        /// </summary>
        private const String JMRI_MATCH_TAG = "Copyright (C) JMRI";

        /// <summary>
        /// Shared by the UI thread and the worker. It is false only while a fill runs; the abort
        /// button and form closing set it true, and the worker reads it before each row.
        /// </summary>
        private bool _stopThead;
        /// <summary>
        /// One tooltip reused for the error label; DispErrMsg removes the old text before setting
        /// the new one.
        /// </summary>
        private ToolTip _toolTipErrLabel;
        /// <summary>
        /// The single model written on save. A .xml load replaces it with the file's first model,
        /// the outputs dialog edits its outputs, and a .txt load leaves the previous one in place.
        /// </summary>
        private JmriModel _decoderUniqueModel;
        /// <summary>
        /// Set when a fill starts and set to null by the worker when its loop ends normally;
        /// FormMain_FormClosed waits on it only when it is not null.
        /// </summary>
        private Thread _threadfillUiWithJmriVariableList;
        /// <summary>
        /// The three delegates are made once in the constructor and are the targets the worker
        /// passes to Invoke and BeginInvoke.
        /// </summary>
        private SetBoolHandler _setUiLoadingModeDelegate;
        private AddJmriVarCtrlHandler _addJmriVarCtrlDelegate;
        private SetProgBarValueHandler _setProgBarLoadingValue;
        
        public FormMain()
        {
            _toolTipErrLabel = new ToolTip();
            _decoderUniqueModel = new JmriModel();

            InitializeComponent();
            _setProgBarLoadingValue = new SetProgBarValueHandler(SetProgBarLoadingValue);
            _setUiLoadingModeDelegate = new SetBoolHandler(SetUiLoadingMode);
            _addJmriVarCtrlDelegate = new AddJmriVarCtrlHandler(AddJmriVarToFlowPanel);
            _threadfillUiWithJmriVariableList = null;
            _stopThead = true;
            // Starts idle: the abort button and progress bar are hidden and the other buttons are
            // enabled.
            SetUiLoadingMode(false);
            DccButtonCylinderSkinApplier.Instance.SetSkinsOnForm(this);
            // Mono raises Load while it is still making the window, before the form knows its
            // thread, so Invoke in the worker that Load starts ran on the worker itself and added
            // rows beside the UI thread. Made here, the window belongs to the UI thread by then.
            CreateHandle();
        }

        // ---------------- UI  functions

        private void DispErrMsg(string msg)
        {
            // The label uses AutoEllipsis, so a long message may be cut; the tooltip set below
            // carries the full text.
            lblErrorWarning.Visible = true;
            lblErrorWarning.Text = msg;

            _toolTipErrLabel.RemoveAll();
            _toolTipErrLabel.SetToolTip(lblErrorWarning, msg);
        }

        private void ClearErrMsg()
        {
            // Only hides the label; the last text and tooltip remain.
            lblErrorWarning.Visible = false;
        }

        /// <summary>
        /// Fails only on an empty box, so text made only of spaces passes. A failed box turns
        /// OrangeRed, and a later successful check restores the window color.
        /// </summary>
        private bool CheckField(TextBox txtBox)
        {
            if (txtBox.Text.Length == 0)
            {
                txtBox.BackColor = Color.OrangeRed;
                return false;
            }
            else
            {
                txtBox.BackColor = Color.FromKnownColor(KnownColor.Window);
                return true;
            }
        }

        /// <summary>
        /// Empties every header box, the numeric ones included, so values from the previous file do
        /// not carry over.
        /// </summary>
        private void ClearDecoderFields()
        {
            txtBxAuthor.Text = "";
            txtBxDecoderFamily.Text = "";
            txtBxDecoderMfg.Text = "";
            txtBxDecoderModel.Text = "";

            numBxDecoderModelCode.Text = "";
            numBxFirstCvSpeedTable.Text = "";
            numBxResetCV.Text = "";
            numBxResetValue.Text = "";
        }

        /// <summary>
        /// Layout is suspended and the panel hidden so it is not redrawn after each removed row.
        /// </summary>
        private void ClearFlowLayoutPanel()
        {
            flowLayoutPan.SuspendLayout();
            flowLayoutPan.Visible = false;

            // Disposing a row removes it from the panel, so the rows are taken from a copy.
            foreach (Control c in flowLayoutPan.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            flowLayoutPan.Controls.Clear();

            flowLayoutPan.ResumeLayout();
            flowLayoutPan.Visible = true;
        }

        /// <summary>
        /// Shared by the worker path and the add button; the row's width is set by the Layout
        /// handler.
        /// </summary>
        private void AddJmriVarCtrlBuilderToFlowPanel(JmriVarCtrlBuilder jmriVarBuilder)
        {
            flowLayoutPan.Controls.Add(jmriVarBuilder);
        }

        /// <summary>
        /// The worker reaches it through Invoke, so each row, fonts included, is made on the UI
        /// thread: under Mono, fonts used by two threads at once corrupt the drawing library.
        /// </summary>
        private void AddJmriVarToFlowPanel(JmriVariable jmriVar)
        {
            AddJmriVarCtrlBuilderToFlowPanel(BuildDefaultJmriVar(jmriVar));
        }
        // ---------------- Load files

        private Boolean CheckXmlFileJmriBuilder(string filePath)
        {
            // Reads the whole file and stops at the first line that contains the tag; an empty
            // file returns false.
            String [] xmlFile = File.ReadAllLines(filePath);
            Boolean bReturn = false;

            int i = 0;
            while ((i < xmlFile.Length) && (bReturn == false))
            {
                bReturn = xmlFile[i].Contains(JMRI_MATCH_TAG);
                i++;
            }
            return bReturn;
        }

        private void LoadTxtFile(string filePath)
        {
            DALDefaultListCV dal = new DALDefaultListCV();
            List<JmriVariable> listDefaultVar;
            
            // On a failed read the method returns at once, leaving the panel and header empty as
            // LoadFile cleared them.
            if (dal.LoadDefaultList(filePath, out listDefaultVar) == false)
            {
                return;
            }
            FillUiWithJmriVariableList(listDefaultVar);
            // These boxes are filled after the worker has started, so they show while the rows are
            // still being added.
            numBxResetCV.Text = "8";
            numBxFirstCvSpeedTable.Text = "67";
        }

        private void LoadXmlFile(string filePath)
        {
            JmriDccDecoder dccDecoder;
            DALJmriDccDecoder dal;

            dal = new DALJmriDccDecoder(Path.GetDirectoryName(filePath), null);
            dccDecoder = dal.LoadFile(filePath);

            txtBxDecoderFamily.Text = dccDecoder.Family;
            txtBxDecoderMfg.Text = dccDecoder.Manufacturer;
            txtBxAuthor.Text = dccDecoder.Author;

            // -1 means the file has no speed table, and the box is left empty.
            if (dccDecoder.FirstCvForSpeedTable != -1)
            {
                numBxFirstCvSpeedTable.Text = dccDecoder.FirstCvForSpeedTable.ToString();
            }

            // -9999 means the file gives no model code (lowVersionID), so the box stays empty.
            if (dccDecoder.VersionLowID != -9999)
            {
                numBxDecoderModelCode.Text = dccDecoder.VersionLowID.ToString();
            }

            // Only the first model and the first factory reset are shown; any others in the file
            // are not read.
            if (dccDecoder.ListModels.Count > 0)
            {
                txtBxDecoderModel.Text = dccDecoder.ListModels[0].Name;
            }

            if (dccDecoder.ListFactoryResets.Count > 0)
            {
                numBxResetCV.Text = dccDecoder.ListFactoryResets[0].DccAction.CvAddressFull;
                numBxResetValue.Text = dccDecoder.ListFactoryResets[0].DccAction.CvValue.ToString();
            }

            if (dccDecoder.ListModels.Count > 0)
            {
                // The model object itself is kept so its outputs survive to the next save; with no
                // model in the file, the previous one stays.
                _decoderUniqueModel = dccDecoder.ListModels[0];
            }
            if (CheckXmlFileJmriBuilder(filePath))
            {
                DispErrMsg(Resources.strJmriDecoderDataLosed);
            }
            else
            {
                ClearErrMsg();
            }
            // Started last, after the header is filled, because the worker then runs on its own
            // while this method returns.
            FillUiWithJmriVariableList(dccDecoder.ListVariablesCV);
        }

        /// <summary>
        /// The form is cleared before the path is checked, so a missing or failing file leaves it
        /// empty. The extension test is case-sensitive: ".XML" or any other extension loads nothing
        /// and shows no message.
        /// </summary>
        private void LoadFile(string filePath)
        {
            try
            {
                ClearFlowLayoutPanel();
                ClearDecoderFields();

                // A null or empty path, such as an unset registry value, also fails File.Exists
                // and shows the not-found message.
                if (File.Exists(filePath) == false)
                {
                    DispErrMsg(string.Format(Resources.strFileNotExist, filePath));
                    return;
                }
                ClearErrMsg();
                string extFile = Path.GetExtension(filePath);

                if (extFile == ".xml")
                {
                    LoadXmlFile(filePath);
                }
                else if (extFile == ".txt")
                {
                    LoadTxtFile(filePath);
                }
            }
            catch (Exception ex)
            {
                // The stored last path is erased so the next start does not load the failing file
                // again. Only errors from this thread land here; the worker handles its own.
                RegEditJmriDecoderBuilder regEdit = new RegEditJmriDecoderBuilder();
                regEdit.SetKeyValue(RegKey.LastXmlFilePath, "");
                DispErrMsg(string.Format(Resources.strErrorLoadingFile, Path.GetFileName(filePath), ex.Message));
            }
        }
        // ---------------- Thread function

        private void SetUiLoadingMode(bool loading)
        {
            btnAbordLoading.Visible = loading;
            progBarLoading.Visible = loading;

            // Only controls placed directly on the form that are Buttons are switched; the abort
            // button stays usable while loading.
            foreach (Control c in this.Controls)
            {
                if(c is Button)
                {
                    Button btn = c as Button;
                    if(btn != btnAbordLoading)
                    {
                        btn.Enabled = !loading;
                    }
                }
            }

            // Layout of the panel is held off for the whole fill, and the worker's closing call
            // resumes it once all rows are in.
            if(loading)
            {
                flowLayoutPan.SuspendLayout();
            }
            else
            {
                flowLayoutPan.ResumeLayout();
            }
        }

        private void SetProgBarLoadingValue(int value)
        {
            progBarLoading.Value = value;
        }

        /// <summary>
        /// Rows are read in panel order, and rows whose JmriVariable is null are skipped, so the
        /// list can be shorter than the panel.
        /// </summary>
        private List<JmriVariable> CreateJmriVariableListFromUI()
        {
            var listJmriVars = new List<JmriVariable>();

            foreach (var ctrl in flowLayoutPan.Controls)
            {
                var jmriBuilder = ctrl as JmriVarCtrlBuilder;
                var jmriVar = jmriBuilder.JmriVariable;
                if (jmriVar != null)
                {
                    listJmriVars.Add(jmriVar);
                }
            }
            return listJmriVars;
        }

        private void FillUiWithJmriVariableList(List<JmriVariable> listVariables)
        {
            progBarLoading.Value = 0;
            // The bar's maximum is the list size: with 40 variables the worker sets it to 1, 2, …,
            // 40.
            progBarLoading.MaximumValue = listVariables.Count;

            SetUiLoadingMode(true);
            // Cleared here on the UI thread. The worker only asks this thread for each new row.
            flowLayoutPan.Controls.Clear();

            // Reset before the thread starts so the worker's first check lets it run.
            _stopThead = false;
            _threadfillUiWithJmriVariableList = new Thread(new ParameterizedThreadStart(FillUiWithJmriVariableListThread));
            _threadfillUiWithJmriVariableList.Name = "Fill UI with JMRI variable";
            _threadfillUiWithJmriVariableList.Priority = ThreadPriority.Lowest;
            // The list is passed as object and cast back by the worker.
            _threadfillUiWithJmriVariableList.Start(listVariables);
        }

        private void FillUiWithJmriVariableListThread(object listVariables)
        {
            try
            {
                var intProgBarCur = 0;

                // The flag is read before each row; when it is set, rows already added stay in the
                // panel and the loop ends as if finished.
                foreach (JmriVariable v in listVariables as List<JmriVariable>)
                {
                    if (_stopThead)
                    {
                        break;
                    }

                    intProgBarCur++;

                    // Invoke blocks until the UI thread has built and added the row, so the bar
                    // never runs ahead of the panel.
                    this.Invoke(_addJmriVarCtrlDelegate, v);
                    this.Invoke(_setProgBarLoadingValue, intProgBarCur);
                }

                //Fin du chargement par le thread
                this.BeginInvoke(_setUiLoadingModeDelegate, false);
                // Cleared so FormMain_FormClosed no longer waits on a finished thread.
                _threadfillUiWithJmriVariableList = null;
            }
            catch (Exception ex)
            {
                // On any exception the UI goes back to idle mode and the message is shown; the
                // thread field keeps its value on this path.
                this.BeginInvoke(_setUiLoadingModeDelegate, false);
                MessageBox.Show(ex.Message, "Erreur chargement décodeur :(", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAbordLoading_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the worker stops before its next row.
            _stopThead = true;
        }

        private JmriVarCtrlBuilder BuildDefaultJmriVar(JmriVariable jmriVar)
        {
            // The numeric bounds and default are turned into strings for the row's text boxes.
            return new JmriVarCtrlBuilder(jmriVar.CV, jmriVar.Label, jmriVar.MinimumValue.ToString(), jmriVar.MaximumValue.ToString(), jmriVar.DefaultValue.ToString(), jmriVar.DecoderOutput, jmriVar.BitUsed);
        }

        //-------------------- Events function

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The last file is loaded first, then the window takes the size and place stored at
            // the last close.
            ClearErrMsg();

            RegEditJmriDecoderBuilder regEdit = new RegEditJmriDecoderBuilder();
            string lastFilePath = regEdit.GetKeyValue<string>(RegKey.LastXmlFilePath);

            LoadFile(lastFilePath);

            this.Size = new Size(regEdit.GetKeyValue<int>(RegKey.WindowsWidth), regEdit.GetKeyValue<int>(RegKey.WindowsHeight));
            this.Location = new Point(regEdit.GetKeyValue<int>(RegKey.WindowsX), regEdit.GetKeyValue<int>(RegKey.WindowsY));
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            //On force l'arrêt d'1 thread s'il est en cours
            _stopThead = true;
            if (_threadfillUiWithJmriVariableList != null)
            {
                // Waits up to 5000 ms for the worker to see the flag before stopping the thread by
                // force.
                if(_threadfillUiWithJmriVariableList.Join(5000) == false)
                {
                    //on force un arrêt violent :'(
                    _threadfillUiWithJmriVariableList.Abort();
                }
            }

            // Bounds are saved only in the normal state, so a maximized or minimized window keeps
            // the bounds stored before.
            if (WindowState == FormWindowState.Normal)
            {
                RegEditJmriDecoderBuilder regEdit = new RegEditJmriDecoderBuilder();

                regEdit.SetKeyValue(RegKey.WindowsWidth, this.Width);
                regEdit.SetKeyValue(RegKey.WindowsHeight, this.Height);

                if (WindowState != FormWindowState.Minimized)
                {
                    regEdit.SetKeyValue(RegKey.WindowsX, Location.X);
                    regEdit.SetKeyValue(RegKey.WindowsY, Location.Y);
                }
            }
        }

        private void btnWriteFile_Click(object sender, EventArgs e)
        {
            // The checks stop at the first empty field, so later fields are not recolored until it
            // is filled.
            if (CheckField(txtBxDecoderFamily) == false)
            {
                return;
            }

            if (CheckField(txtBxDecoderMfg) == false)
            {
                return;
            }

            if (CheckField(txtBxDecoderModel) == false)
            {
                return;
            }

            RegEditJmriDecoderBuilder regEdit = new RegEditJmriDecoderBuilder();

            saveFileDlg.InitialDirectory = regEdit.GetKeyValue<string>(RegKey.LastOutputFolder);
            if (saveFileDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The folder is remembered only after the dialog is confirmed.
            regEdit.SetKeyValue(RegKey.LastOutputFolder, Path.GetDirectoryName(saveFileDlg.FileName));

            JmriDccDecoder dccDecoder;
            dccDecoder = new JmriDccDecoder();
            dccDecoder.Family = txtBxDecoderFamily.Text;
            dccDecoder.Manufacturer = txtBxDecoderMfg.Text;
            // Optional values are set only when their box holds a valid number.
            if (numBxFirstCvSpeedTable.ValueValid)
            {
                dccDecoder.FirstCvForSpeedTable = numBxFirstCvSpeedTable.Value.Value;
            }
            _decoderUniqueModel.Name = txtBxDecoderModel.Text;
            // The kept model object is added as is, after its name is overwritten with the model
            // box text.
            dccDecoder.ListModels.Add(_decoderUniqueModel);

            // A reset entry is written only when both the CV and its value are valid.
            if (numBxResetCV.ValueValid && numBxResetValue.ValueValid)
            {
                var reset = new JmriFactReset(numBxResetCV.Value.Value, numBxResetValue.Value.Value);
                reset.Label = "Reset";
                dccDecoder.ListFactoryResets.Add(reset);
            }

            dccDecoder.ListVariablesCV.AddRange(CreateJmriVariableListFromUI());
            DALJmriDccDecoder dal = new DALJmriDccDecoder(null, null);
            dal.SaveFile(saveFileDlg.FileName, dccDecoder, txtBxAuthor.Text, numBxDecoderModelCode.Value, numBxFirstCvSpeedTable.Value);
        }

        private void btnReadFile_Click(object sender, EventArgs e)
        {
            RegEditJmriDecoderBuilder regEdit = new RegEditJmriDecoderBuilder();
            string lastFilePath = regEdit.GetKeyValue<string>(RegKey.LastXmlFilePath);

            if (File.Exists(lastFilePath))
            {
                // The dialog opens in the folder of the last file, if that file still exists.
                openFileDlg.InitialDirectory = Path.GetDirectoryName(lastFilePath);
            }

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                // The path is stored before loading, so a load error in LoadFile can clear it
                // again.
                regEdit.SetKeyValue(RegKey.LastXmlFilePath, openFileDlg.FileName);
                LoadFile(openFileDlg.FileName);
            }
        }

        private void btnDefineDecoderOutputs_Click(object sender, EventArgs e)
        {
            FormDefineOutputs formDefOutput = new FormDefineOutputs();
            // The dialog starts from the current outputs, which are replaced only when it returns
            // OK.
            formDefOutput.Outputs = _decoderUniqueModel.ListOutput;

            if (formDefOutput.ShowDialog() == DialogResult.OK)
            {
                _decoderUniqueModel.ListOutput = formDefOutput.Outputs;
            }
        }

        private void btnSetOutputsOnCV_Click(object sender, EventArgs e)
        {
            FormAssignOutputs formAssignOut = new FormAssignOutputs();

            // The rows are read into variables for the dialog, and on OK the panel is rebuilt from
            // its list through the worker.
            formAssignOut.Variables = CreateJmriVariableListFromUI();

            if (formAssignOut.ShowDialog() == DialogResult.OK)
            {
                FillUiWithJmriVariableList(formAssignOut.Variables);
            }
        }

        private void flowLayoutPan_Layout(object sender, LayoutEventArgs e)
        {
            foreach (Control c in flowLayoutPan.Controls)
            {
                // Runs on each layout of the panel, so rows follow it when the window is resized.
                c.Width = flowLayoutPan.Width - UI_FLOW_PAN_MARGIN;
            }
        }

        private void btnAddJmriVar_Click(object sender, EventArgs e)
        {
            // A new empty row is added at the end and scrolled into view.
            JmriVarCtrlBuilder jmriBuilder = new JmriVarCtrlBuilder();

            AddJmriVarCtrlBuilderToFlowPanel(jmriBuilder);
            flowLayoutPan.ScrollControlIntoView(jmriBuilder);
        }

        private void btnRemoveJmriVar_Click(object sender, EventArgs e)
        {
            FormRemove formRemove = new FormRemove();
            // Panel index of each line of the dialog, which skips the rows with no address.
            List<int> listRowIndices = new List<int>();

            for (int i = 0; i < flowLayoutPan.Controls.Count; i++)
            {
                int cv = (flowLayoutPan.Controls[i] as JmriVarCtrlBuilder).CvAddress;
                if (cv != -1)
                {
                    formRemove.AddCV(cv);
                    listRowIndices.Add(i);
                }
            }

            if (formRemove.ShowDialog() == DialogResult.OK)
            {
                // Selections are removed from the last one backward, so when they are in ascending
                // order the lower indices are still valid.
                for (int i = formRemove.ListSelectedIndices.Count - 1; i >= 0; i--)
                {
                    flowLayoutPan.Controls.RemoveAt(listRowIndices[formRemove.ListSelectedIndices[i]]);
                }
            }
        }

        /// <summary>
        /// Signatures the worker uses to reach the UI thread through Invoke and BeginInvoke.
        /// </summary>
        private delegate void AddJmriVarCtrlHandler(JmriVariable jmriVar);
        private delegate void SetBoolHandler(bool value);
        private delegate void SetProgBarValueHandler(int value);
    }
}
