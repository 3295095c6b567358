using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LibDccDomain;

namespace DccCenter
{
    /// <summary>
    /// List view of CV address/value rows. Column 0 is a hidden zero-width column, so the address
    /// lives in SubItems[1] and the value in SubItems[2]; every lookup here relies on that layout.
    /// </summary>
    public class DccActionListView : ListView
    {
        // CONST
        private const string COL_HEADER_ADDRESS = "CV n°";
        private const string COL_HEADER_VALUE = "Valeur";
        private const int MODFIER_SPLITTER_PER = 70;
        private const int MODIFIER_HEIGHT = 28;

        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;
        
        // Evenement levé pour informer du nombre d'item
        public event EventHandler<ItemsNumberChangedEventArgs> ItemsNumberChanged;

        // Contrôle permettant de modifier une CvAction
        private DccActionListViewLineModifier _lineModifier = null;
        private List<ListViewItem> _listViewItemToSetNormal;
        private DccListViewCvSorter _listViewSorter;
        private Timer _timerToSetNormal;

        public DccActionListView()
        {
            _listResetCV = new List<string>();
            _colorHighlight = Color.Gold;
            _colorResetCV = Color.OrangeRed;

            // Initial config
            HeaderStyle = ColumnHeaderStyle.None;
            View = View.Details;
            GridLines = true;
            // Must run before any other column access: it creates the three columns that
            // SetColumnsWidth and the row code index into.
            ClearAllDccActions();
            Sorting = SortOrder.Ascending;
            // The sorter is built here, but Sort() only applies it in SortOnCvColumn; Sorting
            // alone is set first.
            _listViewSorter = new DccListViewCvSorter('.');

            _listViewItemToSetNormal = new List<ListViewItem>();
            _timerToSetNormal = new Timer();
            _timerToSetNormal.Interval = 1000;
            _timerToSetNormal.Tick += new EventHandler(TimerToSetNormal_Tick);

            _itemToolTip = new ToolTip();
            _itemToolTip.Active = true;
            _itemToolTip.UseFading = false;
            _itemToolTip.UseAnimation = false;

            ShowItemToolTips = false;

            // Abonnement Events
            MouseWheel += new MouseEventHandler(DccActionListView_MouseWheel);
            ItemMouseHover += new ListViewItemMouseHoverEventHandler(DccActionListView_ItemMouseHover);
        }

        private void AddOrUpdateDccActions(DccAction dccAction)
        {
            ListViewItem item;
            bool isNewValueOrAddress;

            // Recherche si il existe déjà une ligne correspondant à l'adresse
            int it = 0;
            bool isFound = false;

            while (it < Items.Count && !isFound)
            {
                // Matching is an exact text compare on the full address, so the same CV written
                // differently gives a second row.
                if (Items[it].SubItems[1].Text == dccAction.CvAddressFull)
                {
                    isFound = true;
                }
                else
                {
                    it++;
                }
            }
            
            // Si on ne l'a pas trouvé on l'ajoute
            if (!isFound)
            {
                item = new ListViewItem();
                item.SubItems.Add(dccAction.CvAddressFull);
                item.SubItems.Add(dccAction.CvValue.ToString());
                Items.Add(item);
                isNewValueOrAddress = true;
            }
            else
            { 
                // on met à jour la valeur si elle est différente
                item = Items[it];
                // Values are compared as text; an unchanged value is not highlighted again.
                if (item.SubItems[2].Text != dccAction.CvValue.ToString())
                {
                    item.SubItems[2].Text = dccAction.CvValue.ToString();
                    isNewValueOrAddress = true;
                }
                else
                {
                    isNewValueOrAddress = false;
                }
            }

            // Si créé ou mis à jour on le met en surbrillance et on l'ajoute à la liste des éléments
            // à remettre en normal quand le temps est écoulé
            if (isNewValueOrAddress)
            {
                item.BackColor = _colorHighlight;
                // The item stays in this list after the tick and is only taken out on delete, so
                // every later tick recolours it again.
                _listViewItemToSetNormal.Add(item);
            }

        }

        private void CloseDccActionListViewLineModifier()
        {
            // Removing a handler with a new delegate works because delegates for the same method
            // and target compare equal.
            _lineModifier.ValidValuesValidated -= new EventHandler(lineModifier_ValidValuesValidated);
            _lineModifier.MustBeClosed -= new EventHandler(lineModifier_MustBeClosed);
            // SelectedIndexChanged also closes the modifier; it is unhooked first so that focus
            // and removal below cannot call Close again on a null _lineModifier.
            SelectedIndexChanged -= lineModifier_MustBeClosed;
            Controls.Remove(_lineModifier);
            _lineModifier.Dispose();
            _lineModifier = null;
            // Focus goes back to the list so keys such as Delete and Add reach OnKeyDown again.
            Focus();

        }

        private void FireItemsNumberChanged()
        {
            if (ItemsNumberChanged != null)
            {
                ItemsNumberChanged(this, new ItemsNumberChangedEventArgs(Items.Count));
            }
        }

        private void FireTimerToSetNormal()
        {
            _timerToSetNormal.Start();
        }

        /// <summary>
        /// Ouvre le contrôle DccActionListViewLineModifier
        /// au dessus de la ligne sélectionnée pour permettre 
        /// la saisie d'une nouvelle valeur
        /// </summary>
        /// <param name="listViewItem"></param>
        private void OpenDccActionListViewLineModifier(ListViewItem listViewItem, int iSelectedIndice)
        {
            // calcul la position y pour que le contrôle soit centré sur la ligne sélectionnée
            // un controleDccActionListViewLineModifier mesure MODIFIER_HEIGHT
            int yLocation = listViewItem.Position.Y - 10;

            if (yLocation < 0)
            {
                yLocation = 0;
            }
            // New lines are given Position.Y = Height, so they always end up at this bottom clamp.
            if (yLocation + MODIFIER_HEIGHT > Height)
            {
                yLocation = Height - MODIFIER_HEIGHT - 6;
            }


            // Récupération des valeurs affichées dans les colonnes (pour les pré-afficher dans le lineModifier)
            string address = listViewItem.SubItems[1].Text;
            string value = listViewItem.SubItems[2].Text;

            _lineModifier = new DccActionListViewLineModifier();
            // Kept hidden until location, size and values are set, so the editor is never drawn at
            // its default place.
            _lineModifier.Visible = false;
            Controls.Add(_lineModifier);
            _lineModifier.Location = new Point(0, yLocation);
            _lineModifier.Height = MODIFIER_HEIGHT;
            _lineModifier.InitializeUI(Width - 3, MODFIER_SPLITTER_PER);
            _lineModifier.SetDccActionLine(address, value, iSelectedIndice);
            _lineModifier.Visible = true;
            _lineModifier.BringToFront();
            _lineModifier.Focus();

            _lineModifier.ValidValuesValidated += new EventHandler(lineModifier_ValidValuesValidated);
            _lineModifier.MustBeClosed += new EventHandler(lineModifier_MustBeClosed);
            // Handlers are hooked only after the editor is shown, so the selection change made by
            // opening it does not close it at once.
            SelectedIndexChanged += lineModifier_MustBeClosed;
        }

        private void SetColumnsWidth()
        {
            // For a width of 300 the columns get 167 and 107 px; the 13 px each leave room for
            // borders and the scrollbar.
            Columns[1].Width = 60 * Width / 100 - 13;
            Columns[2].Width = 40 * Width / 100 - 13;
        }

        private void SortOnCvColumn()
        {
            _listViewSorter.SortColumn = 1;
            _listViewSorter.Order = Sorting;
            ListViewItemSorter = _listViewSorter;
            Sort();
        }

        private void lineModifier_MustBeClosed(object sender, EventArgs e)
        {
            CloseDccActionListViewLineModifier();
        }

        private void lineModifier_ValidValuesValidated(object sender, EventArgs e)
        {
            // Mise à jour de la CvAction si sélectionneé ou rajout d'une ligne si Sélection = -1
            int iSelection = _lineModifier.GetDccActionLine();

            if (iSelection != -1)
            {
                // La ligne existe déjà on met à jour
                Items[iSelection].SubItems[1].Text = _lineModifier.GetDccAction().CvAddressFull;
                Items[iSelection].SubItems[2].Text = _lineModifier.GetDccAction().CvValue.ToString();
            }
            else
            {
                // La ligne n'existe pas on la rajoute
                AddOrUpdateDccActions(_lineModifier.GetDccAction());
            }

            // The editor is closed before sorting, because its stored row index is only valid for
            // the current item order.
            CloseDccActionListViewLineModifier();
            SortOnCvColumn();
            FireTimerToSetNormal();
            FireItemsNumberChanged();
        }

        private void TimerToSetNormal_Tick(object sender, EventArgs e)
        {

            foreach (ListViewItem item in _listViewItemToSetNormal)
            {
                // After the highlight, reset CVs get their own colour and every other row returns
                // to the list's BackColor.
                if (_listResetCV.Contains(item.SubItems[1].Text))
                {
                    // si c'est un reset cv on met rouge
                    item.BackColor = _colorResetCV;
                }
                else
                {
                    item.BackColor = BackColor;
                }

            }
            // Single shot: the timer is stopped on its first tick, so the highlight lasts about
            // one Interval (1000 ms).
            _timerToSetNormal.Stop();
        }

        #region Override

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            EditSelectedDccAction();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedDccActions();
            }
            if (e.KeyCode == Keys.Add)
            {
                AddNewCvLine();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Clearing the selection fires SelectedIndexChanged, which also closes an open
                // editor.
                SelectedIndices.Clear();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetColumnsWidth();
        }

        protected override void WndProc(ref Message m)
        {
            // The base call runs first so the scroll has already happened; the editor is then
            // closed because its absolute position would no longer match the row.
            base.WndProc(ref m);

            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
            {
                // Il faut fermer la ligne si on scroll
                if (_lineModifier != null)
                {
                    CloseDccActionListViewLineModifier();
                }
            }
        }
        #endregion

        #region Public
      
        /// <summary>
        /// Permet d'ajouter une nouvelle ligne pour la rentré d'une CvAction
        /// </summary>
        public void AddNewCvLine()
        {
            // Only one editor may exist at a time; a call while one is open does nothing.
            if (_lineModifier == null)
            {
                // A temporary item that is never added to Items; it only gives the editor empty
                // fields and a bottom position.
                ListViewItem item = new ListViewItem(string.Format("{0}", Items.Count + 1));
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.Position = new Point(0, Height);
                OpenDccActionListViewLineModifier(item, -1);
            }
        }

        /// <summary>
        /// Permet d'ajouter des CvActions dans le ListView à partir d'une liste de CvAction
        /// ou de mettre à jour des valeurs existantes si l'adresse Cv est la même
        /// </summary>
        /// <param name="listDccActions"></param>
        public void AddOrUpdateDccActions(List<DccAction> listDccActions)
        {
            foreach (var dccAction in listDccActions)
            {
                AddOrUpdateDccActions(dccAction);
            }
 
            // Sorting, the highlight timer and the count event run once per batch, not once per
            // action.
            SortOnCvColumn();
            FireTimerToSetNormal();
            FireItemsNumberChanged();
        }

        /// <summary>
        /// Supprime toutes les CvActions
        /// </summary> 
        public void ClearAllDccActions()
        {
            // Clear() also removes the columns, so they are rebuilt each time with the hidden
            // first column.
            Clear();
            Columns.Add("", 0); //cache la première colonne
            Columns.Add(COL_HEADER_ADDRESS);
            Columns.Add(COL_HEADER_VALUE);
            SetColumnsWidth();

            foreach (var column in Columns)
            {
                ((ColumnHeader)column).TextAlign = HorizontalAlignment.Center;
            }

            // After Clear() the editor would point at rows that no longer exist, so it is closed.
            if (_lineModifier != null)
            {
                CloseDccActionListViewLineModifier();
            }
            FireItemsNumberChanged();
        }


        /// <summary>
        /// Supprime les CvActions selectionées de la liste
        /// </summary>
        public void DeleteSelectedDccActions()
        {
            // Removing items while enumerating SelectedItems relies on that collection being
            // requeried from the control on each step.
            foreach (ListViewItem item in SelectedItems)
            {
                Items.Remove(item);
                _listViewItemToSetNormal.Remove(item);
            }

            FireItemsNumberChanged();
        }

        /// <summary>
        /// Modifie le CvAction en cours de sélection
        /// </summary>
        public void EditSelectedDccAction()
        {
            if (SelectedItems.Count != 0 && _lineModifier == null)
            {
                OpenDccActionListViewLineModifier(SelectedItems[0], SelectedIndices[0]);
            }
        }

        /// <summary>
        /// Retourne la liste des CvActions sous forme de liste de CvAction
        /// </summary>
        /// <returns></returns>
        public List<DccAction> GetAllDccActions()
        {
            List<DccAction> listDccActions = new List<DccAction>();

            foreach (ListViewItem item in Items)
            {
                // Throws FormatException if a value cell is not an integer, for example an empty
                // one.
                listDccActions.Add(new DccAction(item.SubItems[1].Text, Convert.ToInt32(item.SubItems[2].Text)));
            }

            return listDccActions;
        }


       /// <summary>
        /// Retourne une liste contenant les CvAction sélectionées
        /// </summary>
        /// <returns></returns>
        public List<DccAction> GetSelectedDccActions()
        {
            List<DccAction> listDccActions = new List<DccAction>();

            foreach (ListViewItem item in SelectedItems)
            {
                listDccActions.Add(new DccAction(item.SubItems[1].Text, Convert.ToInt32(item.SubItems[2].Text)));
            }

            return listDccActions;
        }

        /// <summary>
        /// Indique si la liste contient au moins une CvAction utilisant
        /// les Cv Pi et Cv Si
        /// </summary>
        /// <returns></returns>
        public bool IsUsingCvPiAndCvSi()
        {
            // A '.' in the address marks a CV using Pi/Si, matching the separator given to the
            // sorter.
            string searchPattern = string.Format("{0}", '.');

            bool founded = false;
            int i = 0;
            while (!founded && i < Items.Count)
            {
                if (Items[i].SubItems[1].Text.Contains(searchPattern))
                {
                    founded = true;
                }
                else
                {
                    i++;
                }
            }

            return founded;
        }

        /// <summary>
        /// Renseigne la liste des resetCv en cours
        /// </summary>
        /// <param name="listFactReset"></param>
        public void SetResetCvList(IEnumerable<JmriFactReset> listFactReset)
        {
            _listResetCV.Clear();
            foreach (JmriFactReset jmriFact in listFactReset)
            {
                // Stores the full address text so the tick can compare it with the row's
                // SubItems[1].
                _listResetCV.Add(jmriFact.DccAction.CvAddressFull);
            }
        }

        private List<string> _listResetCV;

        [System.ComponentModel.Browsable(true)]
        public Color HighlightBackColor
        {
            get { return _colorHighlight; }
            set { _colorHighlight = value; }
        }
        private Color _colorHighlight;

        [System.ComponentModel.Browsable(true)]
        public Color ResetCvBackColor
        {
            get { return _colorResetCV; }
            set { _colorResetCV = value; }
        }
        private Color _colorResetCV;
        #endregion

        private ToolTip _itemToolTip;

        private void DccActionListView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_lineModifier != null)
            {
                CloseDccActionListViewLineModifier();
            }

            // Focus is taken back so the list itself scrolls after the editor is closed.
            Focus();
        }

        private void DccActionListView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Affiche un toolToolTip avec le texte complet
            string text = e.Item.SubItems[1].Text;
            // The tooltip is shown only for addresses longer than 8 characters, the ones likely to
            // be cut off in the column; it disappears after 1500 ms.
            if (text.Length > 8)
            {
                _itemToolTip.Show(text, this, e.Item.Position.X, e.Item.Position.Y, 1500);
            }
        }
    }
}
