using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LibDccDomain;
using LibDccUI.Properties;

namespace LibDccUI
{
    /// <summary>
    /// Represents the method that will handle the drop locomotive file event of a <see cref="LocoFileListView">LocoFileListView</see>.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="DropLocoFileEventArgs">DropLocoFileEventArgs</see> that contains the event data.</param>
    public delegate void DropLocoFileEventHandler(object sender, DropLocoFileEventArgs e);

    /// <summary>
    /// Provides data for the drop locomotive file event.
    /// </summary>
    public class DropLocoFileEventArgs : EventArgs
    {
        /// <summary>
        /// A list of file path of locomotive being dropped.
        /// </summary>
        public List<string> ListLocomotiveFilesPath;

        /// <summary>
        /// Initialize a new instance of the <see cref="DropLocoFileEventArgs">DropLocoFileEventArgs</see> class.
        /// </summary>
        /// <param name="listLocoFilesPath">List of locomotive files path</param>
        public DropLocoFileEventArgs(List<string> listLocoFilesPath)
        {
            ListLocomotiveFilesPath = listLocoFilesPath;
        }
    }

    /// <summary>
    /// Summary description for LocoFileListView.
    /// </summary>
    public class LocoFileListView : ListView
    {
        /// <summary>
        /// Occurs when locomotive files are dropped.
        /// </summary>
        public event DropLocoFileEventHandler DropLocoFile;

        /// <summary>
        /// One entry per column, as a percentage of the control width; it is ignored unless its
        /// count matches Columns.Count.
        /// </summary>
        private List<double> _listColumnsWidthPercentage; // Percentage de l'espace du contrôle occupé pour chaque colonne
        private DccFileView _eView; // Représente le type d'affichage du contrôle LocoFileListViwe (DccFileView)
        private string _strLocoFileImgFolderPath; // Représente le chemin de l'emplacement des fichiers images associés aux fichiers loco d'un réseau
        
        /// <summary>
        /// Contruction d'un objet LocoFileListView.
        /// </summary>
        public LocoFileListView()
        {
            this._listColumnsWidthPercentage = new List<double>(); // Créer une nouvelle liste démensionnée au nombre de colonnes

            this.HeaderStyle = ColumnHeaderStyle.Clickable; // Style du header des différentes colonnes en boutons
            this.ChangeView(DccFileView.Details); // Mode d'affichage en Details
            this.GridLines = true; // Visibilité des lignes de grilles
            this.Sorting = SortOrder.Ascending; // Sens de tri de liste ascendant
            this.ClearAll(); // Créer et Initialise la liste des colonnes du mode d'affichage en Details
            // Créer et Initialise les images et la liste d'images utilisées
            this.LargeImageList = new ImageList();
            this.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.LargeImageList.ImageSize = new System.Drawing.Size(110, 60);
            this.LargeImageList.Images.Add(Resources.imgDefaultDccListViewLargeIcon);
        }

        // Methodes Internes //
        // ================= //

        /// <summary>
        /// Change le type d'affichage de la liste.
        /// </summary>
        /// <param name="view">Le type d'affichage de la liste (Details ou LargeIcon)</param>
        private void ChangeView(DccFileView view)
        {
            // Change la propriété privé
            this._eView = view;
            // Change la vue
            switch (this._eView)
            {
                // Only LargeIcon maps to the large icon view; any other value falls back to
                // Details.
                case DccFileView.LargeIcon:
                    base.View = System.Windows.Forms.View.LargeIcon;
                    break;

                case DccFileView.Details:
                default:
                    base.View = System.Windows.Forms.View.Details;
                    break;
            }
        }

        /// <summary>
        /// Réduit la taille d'une image en tenant compte des proportions hauteur / largeur.
        /// </summary>
        /// <param name="imgToResize">Image à traiter</param>
        /// <param name="sizeMax">Taille max pau delà de laquelle l'image ne peut pas dépasser</param>
        /// <returns>Nouvelle taille de l'image</returns>
        private Image ReduceImageWithProportion(Image imgToResize, Size sizeMax)
        {
            // Width / height, so 220 x 120 gives 1.83; a zero-height image would divide by zero
            // here.
            double dRatio = (double) imgToResize.Width / imgToResize.Height;
            int iNewWidth;
            int iNewHeight;
            // The image is scaled to fit the width first, then reduced again if the height still
            // overflows, so both limits hold and the aspect ratio is kept.
            if (imgToResize.Width > sizeMax.Width)
            {
                iNewWidth = sizeMax.Width;
                // For example, 220 x 120 into 110 x 60 gives a width of 110 and a height of 110 /
                // 1.83 = 60.
                iNewHeight = (int) (iNewWidth / dRatio);
            }
            else
            {
                iNewWidth = imgToResize.Width;
                iNewHeight = imgToResize.Height;
            }
            if (iNewHeight > sizeMax.Height)
            {
                iNewHeight = sizeMax.Height;
                iNewWidth = (int)(iNewHeight * dRatio);
            }
            // The image is centred in a canvas of exactly sizeMax, so every icon has the size the
            // ImageList expects; the margins are left transparent.
            int iOffsetX = (sizeMax.Width - iNewWidth) / 2;
            int iOffsetY = (sizeMax.Height - iNewHeight) / 2;
            Bitmap bmpResized = new Bitmap(sizeMax.Width , sizeMax.Height);
            Graphics g = Graphics.FromImage(bmpResized);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, iOffsetX, iOffsetY, iNewWidth, iNewHeight);
            g.Dispose();
            // The source image is disposed here, so the caller must not use it after this call.
            imgToResize.Dispose();
            return bmpResized;
        }

        /// <summary>
        /// Returns the ImageList index for the loco's picture, loading and caching it once per file
        /// name; index 0 is the default icon added in the constructor.
        /// </summary>
        private int AddNewLargeIconImageAndGetIndex(LocoFile locoFile)
        {
            // Récupère le chemin complet du fichier image
            string strImagePath = _strLocoFileImgFolderPath + Path.DirectorySeparatorChar + locoFile.ImageFileName;
            // Si le fichier n'existe pas
            if (!File.Exists(strImagePath)) 
            {
                // A missing picture falls back to the default icon at index 0.
                return 0;
            }
            // Enregistre l'image dans la liste si elle n'existe pas déjà
            if (!this.LargeImageList.Images.ContainsKey(locoFile.ImageFileName)) 
            {
                Image img = Image.FromFile(strImagePath);
                this.LargeImageList.Images.Add(locoFile.ImageFileName, this.ReduceImageWithProportion(img, this.LargeImageList.ImageSize));
            }
            // Retourne la position de l'image dans la liste
            return this.LargeImageList.Images.IndexOfKey(locoFile.ImageFileName); 
        }

        // Methodes Surchargées //
        // ==================== //


        /// <summary>
        /// <see cref="ListView.OnDragEnter(DragEventArgs)">LocoFileListView.OnDragEnter</see> override.
        /// Checks if the drag-and-drop operation should be allowed.
        /// </summary>
        /// <param name="e">A <see cref="DragEventArgs">DragEventArgs</see> that contains the event data. </param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e); // Comportement du "parent"

            // Only file drops are accepted; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) // Si il s'agit d'un fichier
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// <see cref="ListView.OnDragDrop(DragEventArgs)">LocoFileListView.DragDrop</see> override.
        /// Handles a form dragging-and-dropping.
        /// </summary>
        /// <param name="e">A <see cref="DragEventArgs">DragEventArgs</see> that contains the event data. </param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e); // Comportement du "parent"

            if (e.Data.GetDataPresent(DataFormats.FileDrop)) // Si il s'agit d'un fichier
            {
                string[] strFilesPath = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // An empty drop raises no event, so handlers always receive at least one path.
                if (strFilesPath.Length == 0) // Liste vide
                {
                    return;
                }
                if (this.DropLocoFile != null)
                {
                    // Paths are passed as dropped, with no check on extension or file type;
                    // handlers must filter them.
                    this.DropLocoFile(this, new DropLocoFileEventArgs(new List<string>(strFilesPath)));
                }
            }
        }

        /// <summary>
        /// Handles a column width change event.
        /// </summary>
        /// <param name="e">A <see cref="ColumnWidthChangedEventArgs">ColumnWidthChangedEventArgs</see> that contains the event data. </param>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            // Comportement du "parent"
            base.OnColumnWidthChanged(e);
            
            // Until the percentages are set for every column, manual resizing records nothing,
            // which also avoids an out-of-range index.
            if (this._listColumnsWidthPercentage.Count != this.Columns.Count) // Pas de traitement, pas de d'information
            {
                return;
            }
            // Indique le pourcentage de l'espace occupé par la colonne
            this._listColumnsWidthPercentage[e.ColumnIndex] = (this.Columns[e.ColumnIndex].Width) * 100.0 / this.Width;
        }

        /// <summary>
        /// Handles a resize event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs">EventArgs</see> that contains the event data. </param>
        protected override void OnResize(EventArgs e)
        {
            // Comportement du "parent"
            base.OnResize(e);

            if (this._listColumnsWidthPercentage.Count != this.Columns.Count) // Pas de traitement, pas de d'information
            {
                return;
            }
            // FindForm is checked because the control may not be on a form yet, for example during
            // construction.
            if (this.FindForm() == null) // Pas de traitement, le "parent" de la liste est null
            {
                return;
            }
            // Minimized windows report a tiny width; resizing then would shrink every column to
            // almost nothing.
            if (this.FindForm().WindowState == FormWindowState.Minimized) // Pas de traitement, la fenêtre parent2 est minimisée
            {
                return;
            }
            // Enregistre la nouvelle largeur de chaque colonne en fonction de sa taille en pourcentage par rapport à la largeur de la liste
            for (int index = 0; index < this.Columns.Count; index++)
            {
                // Setting Width raises OnColumnWidthChanged, which recomputes the same percentage;
                // truncation to int can drift it slightly each time.
                this.Columns[index].Width = (int)(this._listColumnsWidthPercentage[index] * this.Width / 100.0);
            }
        }

        /// <summary>
        /// Handles a column click by applying a custom sorter.
        /// </summary>
        /// <param name="e">A <see cref="ColumnClickEventArgs">ColumnClickEventArgs</see> that contains the event data. </param>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Comportement du "parent"
            base.OnColumnClick(e);

            // Création d'une nouvelle instance de notre comparateur personnalisée afin de réaliser le tri sur les colonnes
            LocoFileListViewSorter sorter = new LocoFileListViewSorter();
            // A new sorter is created on every click, so the type check below always passes; the
            // sort column comes only from e.Column.
            this.ListViewItemSorter = sorter;
            if (!(this.ListViewItemSorter is LocoFileListViewSorter)) // Si la vue n'utilisait pas le comparateur personnalisé
            {
                return;
            }
            sorter = (LocoFileListViewSorter)this.ListViewItemSorter; // Récupère le comparateur personnalisé de la vue
            // Inverse le tri
            if (this.Sorting == SortOrder.Ascending)
            {
                this.Sorting = SortOrder.Descending;
            }
            else
            {
                this.Sorting = SortOrder.Ascending;
            }
            // Indique la colonne sur laquelle le tri est appliqué
            sorter.ByColumn = e.Column;
            // Appel la methode de tri de la classe sur la vue ListView
            this.Sort();
        }

        // Accesseurs //
        // ========== //

        /// <summary>
        /// Represents the view mode of the list.
        /// <para><seealso cref="DccFileView.Details">Details</seealso></para>
        /// <para><seealso cref="DccFileView.LargeIcon">LargeIcon</seealso></para>
        /// </summary>
        public new DccFileView View
        {
            get
            {
                return this._eView;
            }
            set
            {
                this.ChangeView(value);
            }
        }

        /// <summary>
        /// Represents the folder path containing the locomotive files images.
        /// </summary>
        public string LocoFileImageFolderPath
        {
            get
            {
                return this._strLocoFileImgFolderPath;
            }
            set
            {
                this._strLocoFileImgFolderPath = value;
            }
        }

        // Méthodes //
        // ======== //

        /// <summary>
        /// Efface tout les items de la liste et supprime les colonnes.
        /// </summary>
        public void ClearAll()
        {
            // Clear removes columns too, so they are recreated here; the old percentage list is
            // kept and is reapplied only if its count still matches six columns.
            this.Clear(); // Supprime tous les items et les colonnes
            // Créé les colonnes pour la vue details
            this.Columns.Add(Resources.locoFileListViewHeadId);
            this.Columns.Add(Resources.locoFileListViewHeadOwner);
            this.Columns.Add(Resources.locoFileListViewHeadName);
            this.Columns.Add(Resources.locoFileListViewHeadMfg);
            this.Columns.Add(Resources.locoFileListViewHeadDecoder);
            this.Columns.Add(Resources.locoFileListViewHeadType);
            // Force la largeur des colonnes à recalculer les largeurs
            this.OnResize(EventArgs.Empty);
        }

        /// <summary>
        /// Ajout d'un nouvel item représentant un fichier LocoFile à la liste.
        /// </summary>
        /// <param name="locoFile">Le fichier LocoFile à ajouter</param>
        public void Add(LocoFile locoFile)
        {
            ListViewItem item = new ListViewItem(); // Nouvel élément de type ListViewItem à insérer dans la ListView

            // The first column holds the id computed from the CVs; GetLocAddressAtIndex parses
            // this text back.
            item.Text = locoFile.CalculateIdFromCV(); // Indique l'identifiant
            // The Tag links the row to its LocoFile; Remove and the Get methods rely on it.
            item.Tag = locoFile; // Indique le fichier LocoFile associé à l'item
            item.SubItems.Add(locoFile.LocomotiveOwner); // Indique le propriétaire de la loco
            item.SubItems.Add(locoFile.Name);
            item.SubItems.Add(locoFile.LocomotiveManufacturer);
            item.SubItems.Add(locoFile.DccDecoderFamilyName);
            item.SubItems.Add(locoFile.LocomotiveType);
            // The image folder path must be set before Add, otherwise the picture path is built
            // from a null folder and the default icon is used.
            item.ImageIndex = AddNewLargeIconImageAndGetIndex(locoFile);

            this.Items.Add(item); // Ajoute l'item à la vue
        }

        /// <summary>
        /// Ajout d'une liste d'items représentant des fichiers LocoFiles à la liste.
        /// </summary>
        /// <param name="locoFiles">Liste des fichiers <see cref="LocoFile">LocoFile</see> à ajouter</param>
        public void AddRange(IEnumerable<LocoFile> locoFiles)
        {
            foreach (LocoFile locoFile in locoFiles)
            {
                this.Add(locoFile);
            }
        }

        /// <summary>
        /// Supprime un item de la liste.
        /// </summary>
        /// <param name="dccFile">Le fichier LocoFile à supprimer</param>
        /// <returns>true si l'élément a été supprimé; sinon,  false</returns>
        public Boolean Remove(LocoFile dccFile)
        {
            Boolean bFound = false;
            int iPos = 0;
            
            while (!bFound && iPos < this.Items.Count)
            {
                // Reference comparison: only the same LocoFile instance matches, not an equal
                // copy; only the first matching row is removed.
                if (this.Items[iPos].Tag == dccFile)
                {
                    bFound = true;
                }
                else
                {
                    iPos++;
                }
            }
            if (bFound)
            {
                this.Items.RemoveAt(iPos);
            }
            return bFound;
        }

        /// <summary>
        /// Supprime une liste d'items de la liste.
        /// </summary>
        /// <param name="locoFiles">Liste des fichiers LocoFile à supprimer</param>
        public void RemoveRange(IEnumerable<LocoFile> locoFiles)
        {
            foreach (LocoFile locoFile in locoFiles)
            {
                this.Remove(locoFile);
            }
        }

        /// <summary>
        /// Represents a list telling the width of each column (from the left to the right) in a percentage, compared to the whole <see cref="ListView">ListView</see>.
        /// </summary>
        public List<double> ColumnsWidthPercentage
        {
            set
            {
                this._listColumnsWidthPercentage = value;
                // Applied at once; the list must hold one value per column or it is ignored.
                this.OnResize(EventArgs.Empty);
            }
            get
            {
                return this._listColumnsWidthPercentage;
            }
        }

        /// <summary>
        /// Gets the <see cref="LocoFile">LocoFile</see> entities corresponding to the selected items in the list.
        /// </summary>
        /// <returns>List of selected <see cref="LocoFile">LocoFile</see> entities</returns>
        public List<LocoFile> GetSelectedLocoFiles()
        {
            List<LocoFile> locoFilesRes = new List<LocoFile>();
            foreach (ListViewItem item in this.SelectedItems)
            {
                locoFilesRes.Add((LocoFile) item.Tag);
            }
            return locoFilesRes;
        }

        /// <summary>
        /// Gets the <see cref="LocoFile">LocoFile</see> entities corresponding to all of the items in the list.
        /// </summary>
        /// <returns>List of all <see cref="LocoFile">LocoFile</see> entities</returns>
        public List<LocoFile> GetAllLocoFiles()
        {
            List<LocoFile> locoFilesRes = new List<LocoFile>();
            foreach (ListViewItem item in this.Items)
            {
                locoFilesRes.Add((LocoFile)item.Tag);
            }
            return locoFilesRes;
        }

        /// <summary>
        /// Sort the list alphabetically by address.
        /// </summary>
        public void SortByAddress()
        {
            // Force l'inversion de l'ordre de tri et indique le tri sur la colonne LocId
            this.Sorting = SortOrder.Descending;
            this.OnColumnClick(new ColumnClickEventArgs(0)); 
        }

        /// <summary>
        /// Returns the address value of a loco file at index.
        /// </summary>
        /// <param name="index">Position in the file list.</param>
        /// <returns>Address found as integer, or -1.</returns>
        public int GetLocAddressAtIndex(int index)
        {
            if (index < 0 || index >= Items.Count)
            {
                return -1;
            }

            int iRes;
            // The text comes from CalculateIdFromCV, so a non-numeric id also returns -1.
            if(Int32.TryParse(Items[index].Text, out iRes))
            {
                return iRes;
            }

            return -1;
        }
        
        /// <summary>
        /// Types de vues d'affichage possible pour le mode Details.
        /// </summary>
        public enum DccFileView
        {
            Details,
            LargeIcon
        }
    }
}
