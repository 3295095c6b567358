using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;

namespace DccCenter.Tools
{
    /// <summary>
    /// Exporter d'un TreeView au format texte
    /// </summary>
    public class TreeViewTextFileExporter
    {
        #region CONSTANTES

        private const string STR_TAB = "  ";

        #endregion

        #region VARIABLES

        private string _strTextFilePath;

        #endregion

        #region CONSTRUCTEUR

        public TreeViewTextFileExporter(string strTextFilePath)
        {
            _strTextFilePath = strTextFilePath;
        }

        #endregion // CONSTRUCTEUR


        #region FUNCTIONS

        /// <summary>
        /// Two spaces per level; for example level 3 gives six spaces.
        /// </summary>
        private string BuildTab(int iLvl)
        {
            string strTab = "";
            for (int i = 0; i < iLvl; i++)
                strTab += STR_TAB;
            return strTab;
        }


        /// <summary>
        /// Depth-first: a node's line comes before its children's lines. Every item must be a
        /// TreeViewItem or the foreach cast throws.
        /// </summary>
        private List<string> WriteNode(TreeViewItem node, int iLvl)
        {
            // Liste des chaînes à écrire dans le fichier
            List<string> lstWrite = new List<string>();

            // Ajout de la ligne de l'item en cours
            lstWrite.Add(BuildTab(iLvl) + node.Header);

            // Parcours des sous-items
            foreach (TreeViewItem subItem in node.Items)
            {
                lstWrite.AddRange(WriteNode(subItem, iLvl + 1));
            }

            return lstWrite;
        }


        /// <summary>
        /// Exporte la TreeView en fichier texte
        /// </summary>
        /// <param name="treeView">Contrôle d'affichage en arbre contenant les informations</param>
        public void ExportTreeView(TreeView treeView)
        {
            List<string> lstWrite = new List<string>();
            lstWrite.Add(string.Format("Date de création : {0:dd/MM/yyyy HH:mm:ss}", System.DateTime.Now));
            foreach (TreeViewItem item in treeView.Items)
            {
                lstWrite.AddRange(WriteNode(item, 0));
            }

            // Ajout du contenu au fichier
            var arAllItem = new string[lstWrite.Count];
            lstWrite.CopyTo(arAllItem);
            File.WriteAllLines(_strTextFilePath, arAllItem);
        }
        #endregion
    }
}
