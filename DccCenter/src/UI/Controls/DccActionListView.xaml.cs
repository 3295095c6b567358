using LibDccDomain;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace DccCenter.UI.Controls {
    /// <summary>
    /// Classe qui affiche et permet de modifier une liste d'action DCC
    /// </summary>
    public partial class DccActionListView : UserControl, INotifyPropertyChanged {


        #region Propriétés dépendances et autres variables 

        /// <summary>
        /// Starts with an empty handler so OnPropertyChanged can raise it without a null check,
        /// even before anything binds.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (a, b) => { };
        private Storyboard _animShowAddCV;
        private Storyboard _animHideAddCV;
        private Storyboard _animShowPiSi;
        private Storyboard _animHidePiSi;
        private Storyboard _animShowResetWarning;
        private Storyboard _animHideResetWarning;
        private Storyboard _animResetWarningLigths;
        private DccActionInListView _selectedDccActionForEdit;
        private bool _addOrEditVisible;
        private bool _resetWarningVisible;
        DispatcherTimer _timerResetNewValueFlag;
        bool _isTimerRunning;
        #endregion


        /// <summary>
        /// La liste des CVs reset (affectée via ResetCvList)
        /// </summary>
        private IEnumerable<JmriFactReset> _listReset;

        /// <summary>
        /// Full addresses of the reset CVs, rebuilt by the ResetCvList setter and compared by exact
        /// string equality in CheckIfListContainResetCV.
        /// </summary>
        private List<string> _listResetCvAddressFull;
        private ObservableCollection<DccActionInListView> _listDccActions;

        public DccActionListView() {
            _listResetCvAddressFull = new List<string>();
            _addOrEditVisible = false;
            _resetWarningVisible = false;
            // Must run before the FindResource calls below, which read storyboards declared in the
            // XAML resources. The SortListView() call that follows is what first hooks
            // DccActions_CollectionChanged to the list.
            InitializeComponent();
            // nécessaire pour les binding avec le XAML
            DataContext = this;

            // initaliser la liste des action DCC vides
            DccActions = new ObservableCollection<DccActionInListView>();

            // trier la liste
            SortListView();

            ///
            /// Obtenir les stoyboard pour les animations
            /// 
            _animShowAddCV = FindResource("animShowAddCV") as Storyboard;
            _animHideAddCV = FindResource("animHideAddCV") as Storyboard;

            _animShowPiSi = FindResource("animShowPiSi") as Storyboard;
            _animHidePiSi = FindResource("animHidePiSi") as Storyboard;

            _animShowResetWarning = FindResource("animShowResetWarning") as Storyboard;
            _animHideResetWarning = FindResource("animHideResetWarning") as Storyboard;
            _animResetWarningLigths = FindResource("animLightCycle") as Storyboard;

            /// Timer pour arrêter le clignotement des lignes ajoutées / modifiées /décoder
            _timerResetNewValueFlag = new DispatcherTimer();
            _timerResetNewValueFlag.Interval = TimeSpan.FromMilliseconds(100);
            // Setting IsEnabled starts the timer now, so it ticks every 100 ms from construction.
            // A row flagged as new keeps its highlight only until the next tick.
            _timerResetNewValueFlag.IsEnabled = true;
            _timerResetNewValueFlag.Tick += TimerResetNewValueFlag_Tick;
            _isTimerRunning = false;
        }


        #region Evènements de base du contrôle

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // This sort description belongs to the default view of the collection bound at load
            // time. Each later SortListView() call binds a new collection with its own view, so
            // the order shown afterwards comes from the OrderBy there.
            SortListView("CvAddress", ListSortDirection.Ascending);
        }
        /// <summary>
        /// trier la liste des action DCC, la liste est triée par :
        ///  - CV
        ///  - Pi
        ///  - Si
        /// </summary>
        private void SortListView() {

            /// Pour trier la liste on désactive l'évènement CollectionChanged
            /// à la fin repositionner l'évènement
            DccActions.CollectionChanged -= DccActions_CollectionChanged;

            // ObservableCollection cannot sort in place, so a sorted copy replaces it. Building
            // the copy raises no CollectionChanged, and the setter's PropertyChanged makes the
            // ListView rebind. The handler must be attached to the new instance, or later changes
            // would no longer update the Pi/Si button and the reset warning. Rows with the same
            // CvAddress are ordered by PiAddress, then SiAddress.
            DccActions = new ObservableCollection<DccActionInListView>(DccActions
    .OrderBy(a => a.DccAction.CvAddress)
    .ThenBy(a => a.DccAction.PiAddress)
    .ThenBy(a => a.DccAction.SiAddress));

            // repositionner l'évènement
            DccActions.CollectionChanged += DccActions_CollectionChanged;
        }


        /// <summary>
        /// Ajout ou modification d'une action DCC dans la liste
        /// </summary>
        /// <param name="dccAction"></param>
        private void AddOrUpdateDccAction(DccAction dccAction) {

            /// chercher si CV déjà dans liste
            int index = 0;
            // At most one row per CvAddressFull: an address already listed gets its value replaced
            // in place instead of a second row.
            bool bExistInList = false;

            while (index < DccActions.Count && !bExistInList) {

                if (DccActions[index].DccAction.CvAddressFull == dccAction.CvAddressFull) { bExistInList = true; }
                else index++;
            }

            /// pas trouvé dans liste ajouter la variable
            /// sinon modifier la valeur
            /// 
            if (!bExistInList) {
                DccActions.Add(new DccActionInListView(dccAction, true));
            }
            else {
                // Replacing the action on an existing row raises no CollectionChanged. The address
                // is unchanged, so the indexed-CV and reset-CV checks would give the same result
                // anyway.
                DccActions[index].DccAction = dccAction;
                DccActions[index].IsNewValue = true;
            }

            /// démarrer le timer pour l'effet ligne animée "nouvelle valeur"
            if (!_isTimerRunning) {
                // Start is only called when no tick has run since the last flagged row; the Tick
                // handler resets the flag.
                _isTimerRunning = true;
                _timerResetNewValueFlag.Start();
            }
        }

        /// <summary>
        /// Trier les éléments d'une ListView
        /// https://stackoverflow.com/a/2434156/1350930
        /// </summary>
        /// <param name="sortBy">Colonne ou sera trié la liste (nom du champ d'une classe appliquée sur l'item d'une liste view)
        /// exemple sortBy="Nom" elementListView(Nom1,Nom2,...) </param>
        /// <param name="direction">Direction du tri</param>
        private void SortListView(string sortBy, System.ComponentModel.ListSortDirection direction) {

            // sortBy is a property path on the list items. With no ItemsSource bound,
            // GetDefaultView returns null and the next line would throw.
            ICollectionView dataView = CollectionViewSource.GetDefaultView(listViewDccActions.ItemsSource);

            dataView.SortDescriptions.Clear();
            SortDescription sd = new SortDescription(sortBy, direction);
            dataView.SortDescriptions.Add(sd);
            dataView.Refresh();
        }


        /// <summary>
        /// Vérifier si la liste contient une CV indexée (utilisation de Pi et Si)
        /// </summary>
        /// <returns></returns>
        private bool CheckIfListUsePiAndSI() {
            // Stops at the first indexed CV; an empty list gives false.
            bool bIsUsingPiAndSi = false;
            int i = 0;
            while (!bIsUsingPiAndSi && i < DccActions.Count) {
                if (Utils.IsIndexedVariableCV(DccActions[i].DccAction.CvAddressFull)) bIsUsingPiAndSi = true;
                else i++;
            }

            return bIsUsingPiAndSi;
        }

        /// <summary>
        /// Vérifier si la liste contient un CV faisant partie des "CV restes"
        /// </summary>
        /// <returns></returns>
        private bool CheckIfListContainResetCV() {
            // Stops at the first match; gives false for an empty list or when no reset list was
            // assigned.
            bool bIsContainResetCV = false;
            int i = 0;
            while (!bIsContainResetCV && i < DccActions.Count) {

                if (_listResetCvAddressFull.Any(s => s == DccActions[i].DccAction.CvAddressFull)) {
                    bIsContainResetCV = true;
                }
                else i++;
            }

            return bIsContainResetCV;
        }

        /// <summary>
        /// Afficher le controle pour ajout ou edition d'un élément
        /// </summary>
        /// <param name="show">
        ///     True : montrer
        ///     False : cacher</param>
        private void ShowHideAddOrEditControls(bool show) {
            // Showing is skipped when the panel is already open, so repeated Add or Edit clicks do
            // not replay the fade-in from opacity 0. The address box gets focus with its text
            // selected, so typing replaces it.
            if (show) {
                if (!_addOrEditVisible) {
                    _animShowAddCV.Begin();
                    _addOrEditVisible = true;
                    dccBxCvAddress.Focus();
                    dccBxCvAddress.SelectAll();
                }
            }
            else {
                _animHideAddCV.Begin();
                _addOrEditVisible = false;
            }
        }

        /// <summary>
        /// Montrer ou cacher le warning relatif aux CVs indiquées comme "reset"
        /// </summary>
        /// <param name="show"></param>
        private void ShowHideResetWarning(bool show) {

            // CollectionChanged calls this on every change; returning when nothing changes keeps
            // the blinking lights and the fade-in from restarting on each edit.
            if (_resetWarningVisible == show) return;

            if (show) {
                _animResetWarningLigths.Begin();
                _animShowResetWarning.Begin();
                _resetWarningVisible = true;

            }
            else {
                _animHideResetWarning.Begin();
                _animResetWarningLigths.Stop();
                _resetWarningVisible = false;
            }
        }
        #endregion

        // Create the OnPropertyChanged method to raise the event 
        // The calling member's name will be used as the parameter.
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "") {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Timer pour stopper l'animation des nouvelles valeurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerResetNewValueFlag_Tick(object sender, EventArgs e) {

            /// parcourir toutes les actions DCC et retirer l'indicateur "nouvelle valeur"
            foreach (DccActionInListView dccActionInList in DccActions) {
                dccActionInList.IsNewValue = false;
            }
            _isTimerRunning = false;
        }


        #region Evènements

        private void DccActions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            bool bIsUsingPiAndSi = CheckIfListUsePiAndSI();
            // Recomputed on every change, so a value set through IsUsingCvPiAndCvSi only lasts
            // until the next add, remove or clear.
            btnPiSiEditor.Visibility = bIsUsingPiAndSi ? Visibility.Visible : Visibility.Collapsed;
            // The argument is true while the list holds at least one action.
            CollectionChanged?.Invoke(this, DccActions.Count > 0);

            /// afficher ou cacher le message d'avertissement "reset CV"
            ShowHideResetWarning(CheckIfListContainResetCV());
        }

        private void ListViewDccActions_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The argument is true while at least one row is selected.
            SelectionChanged?.Invoke(this, listViewDccActions.SelectedItems.Count > 0);
        }


        #endregion


        #region Evènements déclenchés par l'utilisateur

        private void ListViewDccActions_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            // Double-click does the same as the Edit button; the null event args are not read.
            BtnDccListEdit_Click(this, null);
        }

        /// <summary>
        /// Effacer toutes les actions DCC si la liste n'est pas vide
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDccListClear_Click(object sender, RoutedEventArgs e) {

            // An empty list gets no confirmation dialog.
            if (GetAllDccActions().Count == 0) return;

            /// on laisse le choix à l'utilisateur
            var msgBox = new DialogBox(App.Tr("dlgMainFormConfirmDeleteAllDccActionTitle"), App.Tr("dlgMainFormConfirmDeleteAllDccActionTxt"), DialogBoxButtons.YesNo, DialogBoxIcon.Question);
            // ShowDialog returns a nullable bool; only an explicit true clears, and a closed or
            // refused dialog keeps the list.
            if (msgBox.ShowDialog() == true) {
                ClearAllDccActions();
            }
        }

        /// <summary>
        /// Effacer les actions DCC sélectionnées par l'utilisateur dans la liste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDccListDelete_Click(object sender, RoutedEventArgs e) {

            // SelectedItems is copied first because removing a row from DccActions also changes
            // the selection, and changing a collection while enumerating it throws.
            List<DccActionInListView> toDelete = new List<DccActionInListView>();
            foreach (DccActionInListView dccAction in listViewDccActions.SelectedItems) {
                toDelete.Add(dccAction);
            }
            foreach (DccActionInListView dccAction in toDelete) {
                DccActions.Remove(dccAction);
            }
        }

        /// <summary>
        /// Ajouter une action DCC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDccListAdd_Click(object sender, RoutedEventArgs e) {
            txtBlkAddOrEditCvLine.Text = App.Tr("txtDccActionListViewaAdd");
            // A null edit target tells BtnAddDccActionOK_Click to add rather than replace.
            _selectedDccActionForEdit = null;
            ShowHideAddOrEditControls(true);
        }

        /// <summary>
        /// Editer l'action DCC sélectionnée dans la liste view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDccListEdit_Click(object sender, RoutedEventArgs e) {

            // Without a selected row the panel stays closed.
            if (listViewDccActions.SelectedItem == null) return;

            txtBlkAddOrEditCvLine.Text = App.Tr("txtDccActionListViewaEdit");

            _selectedDccActionForEdit = listViewDccActions.SelectedItem as DccActionInListView;
            dccBxCvAddress.Text = _selectedDccActionForEdit.DccAction.CvAddressFull;
            numBxCvValue.Text = _selectedDccActionForEdit.DccAction.CvValue.ToString();
            ShowHideAddOrEditControls(true);
        }

        /// <summary>
        /// Confirmer l'ajout ou l'édition d'une action DCC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddDccActionOK_Click(object sender, RoutedEventArgs e) {

            /// si l'adresse ou la valeur est hors plage
            if (!dccBxCvAddress.ValueValid || !numBxCvValue.ValueValid) {
                // Invalid input leaves the panel open with the typed text so it can be corrected.
                return;
            }

            // When editing, the old row is removed before AddOrUpdateDccAction, so a changed
            // address does not leave the old entry behind. If the new address matches another row,
            // that row is updated instead of a duplicate being added.
            DccAction dccAction = new DccAction(dccBxCvAddress.Text, numBxCvValue.Value.Value);

            /// si on édite une CV, effacer l'ancienne valeur
            if (_selectedDccActionForEdit != null) DccActions.Remove(_selectedDccActionForEdit);

            /// placer l'action DCC à sa place dans la liste des action DCC 
            AddOrUpdateDccAction(dccAction);

            /// trier la liste des CV à l'affichage
            SortListView();

            // Closing goes through the cancel path so the fields are emptied for the next add.
            BtnAddDccActionCancel_Click(this, null);
        }

        /// <summary>
        /// Annuler l'ajout ou l'édition d'une action DCC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddDccActionCancel_Click(object sender, RoutedEventArgs e) {
            dccBxCvAddress.Text = "";
            numBxCvValue.Text = "";
            ShowHideAddOrEditControls(false);
        }

        /// <summary>
        /// Editer les index Pi et Si
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDccListPiSiEditor_Click(object sender, RoutedEventArgs e) {
            _animShowPiSi.Begin();

            string piText = "";
            string siText = "";

            // Both boxes stay empty when no decoder type is set or it has no index CV of that
            // kind.
            if (MainWindowUsed.CurrentDecoderType != null) {
                if (MainWindowUsed.CurrentDecoderType.PrimaryIndexCV != null) {
                    piText = MainWindowUsed.CurrentDecoderType.PrimaryIndexCV.Value.ToString();
                }
                else { piText = ""; }
                if (MainWindowUsed.CurrentDecoderType.SecondaryIndexCV != null) {
                    siText = MainWindowUsed.CurrentDecoderType.SecondaryIndexCV.Value.ToString();
                }
                else { siText = ""; }
            }

            numBxPi.Text = piText;
            numBxSi.Text = siText;
        }

        /// <summary>
        /// Sauver les index Pi et Si
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPiSiEditorOK_Click(object sender, RoutedEventArgs e) {
            // The panel closes before the null check, so with no decoder type it simply closes
            // without saving.
            _animHidePiSi.Begin();
            if (MainWindowUsed.CurrentDecoderType == null) return;
            MainWindowUsed.CurrentDecoderType.PrimaryIndexCV = numBxPi.Value;
            MainWindowUsed.CurrentDecoderType.SecondaryIndexCV = numBxSi.Value;
        }

        /// <summary>
        /// Sortir du mode d'édition du Pi et Si
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPiSiEditorCancel_Click(object sender, RoutedEventArgs e) {
            _animHidePiSi.Begin();
        }

        private void DccBxCvAddress_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                numBxCvValue.Focus();
                numBxCvValue.SelectAll();
            }
        }

        private void NumBxCvValue_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                // Enter in the value box confirms like the OK button, after Enter in the address
                // box has moved focus here.
                BtnAddDccActionOK_Click(this, null);
            }
        }

        private void ListViewDccActions_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Delete) {
                BtnDccListDelete_Click(this, null);
            }
        }
        #endregion


        #region Propriétés
        /// <summary>
        /// The setter only raises PropertyChanged and does not move the
        /// DccActions_CollectionChanged subscription, so a replacement collection needs the same
        /// handling as in SortListView().
        /// </summary>
        public ObservableCollection<DccActionInListView> DccActions {
            get {
                return _listDccActions;
            }
            set {
                _listDccActions = value;
                OnPropertyChanged("DccActions");
            }
        }
        #endregion


        #region Méthodes métiers

        /// <summary>
        /// Ajouter plusieurs valeurs de DccActions  
        /// </summary>
        public void AddOrUpdateDccActions(List<DccAction> listDccActions) {
            // Each item may flag its row as new; the list is sorted once after all of them.
            foreach (DccAction oneDccAction in listDccActions) {
                AddOrUpdateDccAction(oneDccAction);
            }
            /// trier la liste des CV à l'affichage
            SortListView();
        }

        /// <summary>
        /// Effacer toutes les CVs  
        /// </summary>
        public void ClearAllDccActions() {
            // Clear raises CollectionChanged, which hides the reset warning and the Pi/Si button
            // and raises CollectionChanged with false.
            DccActions.Clear();
        }

        /// <summary>
        /// Obtenir la liste des valeurs de DccActions (liste vide si aucune CV)
        /// </summary>
        public List<DccAction> GetAllDccActions() {
            // Ordered by the CvAddressFull text, not numerically and not like the display: a text
            // starting with "10" comes before one starting with "2". Returns a new list, empty
            // when there are no rows.
            return DccActions.Select(a => a.DccAction).OrderBy(cv => cv.CvAddressFull).ToList();
        }

        /// <summary>
        /// Obtenir la liste des CVs des DccActions sélectionnées (liste vide si aucune CV)
        /// </summary>
        public List<DccAction> GetSelectedDccActions() {

            List<DccAction> listSelected = new List<DccAction>();

            foreach (DccActionInListView dccAction in listViewDccActions.SelectedItems) {
                listSelected.Add(dccAction.DccAction);
            }

            // Same ordering as GetAllDccActions, limited to the selected rows.
            return listSelected.OrderBy(cv => cv.CvAddressFull).ToList();
        }

        #endregion

        #region Propriétés pour fonctionnalités utilisées de MainWindow

        /// <summary>
        /// Référence à MainWindow
        /// </summary>
        public IMainWindow MainWindowUsed { private get; set; }


        /// <summary>
        /// Afficher ou cacher le bouton pour éditer les valeurs Pi et Si
        /// </summary>
        public bool IsUsingCvPiAndCvSi {
            get {
                return btnPiSiEditor.Visibility == Visibility.Visible;
            }
            set {
                btnPiSiEditor.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Affecter la liste des CvReset
        /// </summary>
        public IEnumerable<JmriFactReset> ResetCvList {
            set {
                // Rebuilds the address lookup from the new list; a null value throws in the
                // foreach after the old lookup was cleared. The reset warning is only re-evaluated
                // at the next change of DccActions.
                _listResetCvAddressFull.Clear();
                _listReset = value;
                foreach (JmriFactReset cvReset in value) {
                    _listResetCvAddressFull.Add(cvReset.DccAction.CvAddressFull);
                }
            }
            get {
                return _listReset;
            }
        }

        #endregion

        #region Events publics
        public event EventHandler<bool> SelectionChanged;
        public event EventHandler<bool> CollectionChanged;
        #endregion
    }
}
