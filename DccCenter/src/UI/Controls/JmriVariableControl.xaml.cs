using LibDccDomain;
using LibWPF.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle gérant l'affichage d'une variable Jmri d'un programmateur Dcc
    /// </summary>
    public partial class JmriVariableControl : UserControl
    {
        /// <summary>
        /// Created by the (iCV, iPI, iSI) constructor; the DccActionAttached setter copies values
        /// into this same instance rather than replacing it.
        /// </summary>
        private DccAction _dccAction;
        /// <summary>
        /// One entry per bit option, kept in the same order as LabelsBitOptions and the children of
        /// stackBitLines.
        /// </summary>
        private List<JmriVariableBitLine> _listBitLines;

        /// <summary>
        /// Evénement lié à la lecture d'une action dcc.
        /// </summary>
        public event EventHandler<DccAction> ClickRead;

        /// <summary>
        /// Evénement lié à l'écriture d'une action dcc.
        /// </summary>
        public event EventHandler<DccAction> ClickWrite;

        /// <summary>
        /// Used to hand SetCvValue to the dispatcher when a read result arrives.
        /// </summary>
        private delegate void UpdateCvValueHandler(int iCvValue);

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="JmriVariableControl"/>.
        /// </summary>
        public JmriVariableControl()
        {
            InitializeComponent();
            _listBitLines = new List<JmriVariableBitLine>();
            LabelsBitOptions = new List<string>();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="JmriVariableControl"/>.
        /// </summary>
        /// <param name="iCV">valeur du CV.</param>
        /// <param name="iPI">valeur du PI.</param>
        /// <param name="iSI">valeur du SI.</param>
        public JmriVariableControl(int iCV, int iPI, int iSI) : this()
        {
            // The value starts at 0 until a read result or the text box supplies one.
            _dccAction = new DccAction(iCV, iPI, iSI, 0);
            lblCvAddressFull.Text = _dccAction.CvAddressFull;
        }

        private void SetCvValue(int iCvValue)
        {
            numBxCvValue.Text = iCvValue.ToString();
        }

        /// <summary>
        /// Rebuilds the CV value from one changed bit line. For example, value 5 (bits 0 and 2)
        /// with bit 1 checked becomes 7.
        /// </summary>
        private void LineCtrl_CheckedChanged(object sender, int valueBitUsedIndex)
        {
            JmriVariableBitLine ctrl = sender as JmriVariableBitLine;

            // Detached so writing Text below does not push the value back onto the bit lines while
            // one of them is changing. It is re-attached on both exit paths.
            numBxCvValue.ValidValueChanged -= NumBxCvValue_ValidValueChanged;

            // récupération d'un tableau de bit de la valeur du CV en cours dans le control valueControle
            var myBits = new BitArray(new[] { numBxCvValue.Value.GetValueOrDefault(0) });
            // A BitArray built from one int holds 32 bits, so any index outside 0..31 is ignored.
            // The handler must be re-attached before returning.
            if (valueBitUsedIndex < 0 || valueBitUsedIndex >= myBits.Count)
            {
                numBxCvValue.ValidValueChanged += NumBxCvValue_ValidValueChanged;
                return;
            }
            myBits[valueBitUsedIndex] = ctrl.IsChecked.GetValueOrDefault(false);

            // conversion du tableau de bit en valeur numérique
            int[] myVal = new int[1];
            // This works because the array is exactly 32 bits, the size of one int.
            myBits.CopyTo(myVal, 0);
            numBxCvValue.Text = myVal[0].ToString();

            numBxCvValue.ValidValueChanged += NumBxCvValue_ValidValueChanged;
        }

        // gère l'affichage de l'ensemble des controles liés à un CV :
        // correction des controles de bits
        private void NumBxCvValue_ValidValueChanged(object sender, EventArgs e)
        {
            // récupération d'un tableau de bit de la valeur du CV en cours dans le control valueControle
            var myBits = new BitArray(new[] { numBxCvValue.Value.Value });

            // affichage des bits sur les différentes listLines
            foreach (var jmriBitLine in _listBitLines)
            {
                // A line whose bit index is outside 0..31 keeps its current check state.
                int bitU = jmriBitLine.CvValueFirstBitUsedIndex;
                if (bitU < 0 || bitU >= myBits.Count) continue;

                // Detached so setting IsChecked does not call LineCtrl_CheckedChanged and rewrite
                // the value being displayed.
                jmriBitLine.CheckedChanged -= LineCtrl_CheckedChanged;
                jmriBitLine.IsChecked = myBits[bitU];
                jmriBitLine.CheckedChanged += LineCtrl_CheckedChanged;
            }
        }

        private void BtnRead_Click(object sender, RoutedEventArgs e)
        {
            ClickRead?.Invoke(this, _dccAction);
        }

        private void BtnWrite_Click(object sender, RoutedEventArgs e)
        {
            // The background is reset first so that an earlier error colour clears on a valid
            // write.
            numBxCvValue.Background = numBxCvValue.NormalBackgroundBrush;

            // When the box is empty or invalid, it is flagged, no event is raised, and _dccAction
            // keeps its previous value.
            if (numBxCvValue.Value == null)
            {
                numBxCvValue.Background = numBxCvValue.ErrorBackgroundBrush;
                return;
            }

            _dccAction.CvValue = (int)numBxCvValue.Value;
            ClickWrite?.Invoke(this, _dccAction);
        }

        /// <summary>
        /// Ajoute un bit en option dans la liste des bits contenus dans le CV.
        /// Utilisée via le gestionnaire de panel dynamique.
        /// </summary>
        /// <param name="jmriVarSameCV">variable associée à l'option de bit.</param>
        public void AddBitOption(JmriVariable jmriVarSameCV)
        {
            var jmriBitCtrl = new JmriVariableBitLine(jmriVarSameCV);
            jmriBitCtrl.CheckedChanged += LineCtrl_CheckedChanged;
            _listBitLines.Add(jmriBitCtrl);
            LabelsBitOptions.Add(jmriVarSameCV.Label);
            stackBitLines.Children.Add(jmriBitCtrl);

            // The shadow appears as soon as the first bit line exists.
            if (bitLinesTopShadow.Visibility == Visibility.Collapsed)
                bitLinesTopShadow.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Défini la valeur du CV en fonction de la sprog lecture.
        /// </summary>
        /// <param name="iCvValue">valeur du CV lue.</param>
        public void SetCvValueFromSprogReading(int iCvValue)
        {
            // Dispatcher.Invoke runs the Text update on the UI thread and waits for it to finish,
            // so this can be called from the thread handling the programmer's reply.
            _dccAction.CvValue = iCvValue;
            UpdateCvValueHandler updateCvHandler = new UpdateCvValueHandler(SetCvValue);
            this.Dispatcher.Invoke(updateCvHandler, iCvValue);
        }

        /// <summary>
        /// Label de la ligne du CV.
        /// </summary>
        /// <value>The label.</value>
        public string LabelMain
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        /// <summary>
        /// Liste des labels liés aux bits en option.
        /// </summary>
        public List<string> LabelsBitOptions { get; private set; }

        /// <summary>
        /// Contrôle si les boutons de lecture et d'écriture sont activés ou pas.
        /// </summary>
        public bool EnableReadWriteControls
        {
            set
            {
                btnRead.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                // The write button always follows the read button's visibility.
                btnWrite.Visibility = btnRead.Visibility;
            }
        }

        /// <summary>
        /// Indique si le CV contient une valeur valide.
        /// </summary>
        public bool Activated
        {
            get { return numBxCvValue.ValueValid; }
        }

        /// <summary>
        /// Action Dcc associé au UserControl.
        /// </summary>
        public DccAction DccActionAttached
        {
            get
            {
                // An empty or invalid box is sent as 0.
                _dccAction.CvValue = numBxCvValue.Value ?? 0;
                return _dccAction;
            }
            set
            {
                // Fields are copied so that the caller's object is never changed later through
                // this control.
                _dccAction.CvAddressFull = value.CvAddressFull;
                _dccAction.CvValue = value.CvValue;

                lblCvAddressFull.Text = _dccAction.CvAddressFull;
                numBxCvValue.Text = value.CvValue.ToString();
            }
        }
    }
}
