/*
 * Shows an icon, a title and a text that change as the user moves through other controls of a
 * form. AddControl and AddControlAuto store a name-keyed message for a control and hook its
 * MouseEnter or GotFocus event to Control_EventRaise, which finds the first stored message whose
 * name matches the sender and passes it to DispMsg. Icons are indexes into the ImageList assigned
 * through the ImageList property; with no list set, icon changes are ignored and the picture stays
 * as it was. The designer properties mostly forward straight to the two labels and the picture
 * box, so their values live in those child controls rather than in fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Assistant simple, composé d'un titre, d'un texte et d'une image associée à chaque evenement dans le temps
    /// </summary>
    public class WizardSimple : UserControl
    {
        /// <summary>
        /// Declared here with no reference in this class's code.
        /// </summary>
        private const int MARGIN = 1; // Marge des éléments commune
        /// <summary>
        /// Title shown when a raised event comes from a control with no stored message.
        /// </summary>
        private const string STR_ERR_NOT_FOUND_MSG_TITLE = "Erreur interne de l'assistant :("; // Texte d'erreur du titre
        private const string STR_ERR_NOT_FOUND_MSG_TEXT = "Impossible de trouver le message associé à cet élément"; // Texte par défaut d'erreur

        public enum EventMsg : int { MouseEnter, Focus };           // Moment at which the controls raises the associated message display

        /// <summary>
        /// Used by the constructor and by IconDefault; it has no effect until an image list is
        /// present.
        /// </summary>
        private int m_iDefaultIcon;                                  // Index de l'icone par defaut
        /// <summary>
        /// Copied into each association when AddControlAuto is called, so later changes do not
        /// alter earlier registrations.
        /// </summary>
        private int m_iControlIcon;                                  // Index de l'icone associée à un composant
        /// <summary>
        /// Searched in insertion order; entries are only ever added.
        /// </summary>
        private List<WizardAssociation> m_WizardMessage;             // Liste qui dialogue les composants et leurs messages associés
        private ImageList m_ImgList;                                 // Liste d'image/icone

        /// <summary>
        /// Constructeur
        /// </summary>
        public WizardSimple()
        {
            // Initialisation des variables
            m_iDefaultIcon = 0;
            m_iControlIcon = 0;
            m_ImgList = null;
            m_WizardMessage = new List<WizardAssociation>();

            // The child controls must exist before SetIcon touches the picture box.
            InitializeComponent();

            // Set default message
            SetIcon(m_iDefaultIcon);
        }

        [Category("Behavior"),
         Browsable(true),
         Description("Liste d'images associés au composant")]
        public ImageList ImageList
        {
            get { return m_ImgList; }
            set { m_ImgList = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Bordure de l'icone")]
        public System.Windows.Forms.BorderStyle BorderStyleIcone
        {
            get { return picBxWizard.BorderStyle; }
            set { picBxWizard.BorderStyle = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Icone par défaut")]
        [System.Windows.Forms.RelatedImageList("m_ImgList")]
        public int IconDefault
        {
            get { return m_iDefaultIcon; }
            set
            {
                // The index is stored even without an image list; when a list is set, the new icon
                // is shown at once by indexing it directly.
                m_iDefaultIcon = value;
                if (m_ImgList != null)
                {
                    picBxWizard.Image = m_ImgList.Images[m_iDefaultIcon];
                }
            }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Hauteur max de l'icone")]
        public int HeightMaxIcon
        {
            get { return picBxWizard.MaximumSize.Height; }
            // Only the height of the limit changes; with the default 100x100 limit, setting 60
            // gives 100x60.
            set { picBxWizard.MaximumSize = new Size(picBxWizard.MaximumSize.Width, value); }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Icone utilisée pour les messages liés à un control")]
        [System.Windows.Forms.RelatedImageList("ImageList")]
        public int IconControl
        {
            get { return m_iControlIcon; }
            set { m_iControlIcon = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Taille de l'icone")]
        public System.Drawing.Size IconSize
        {
            get { return picBxWizard.Size; }
            set
            {
                picBxWizard.Size = value;
                // The maximum width follows the new width so the icon is not squeezed by the old
                // limit, while the maximum height is kept.
                picBxWizard.MaximumSize = new Size(value.Width, picBxWizard.MaximumSize.Height);
                
                // The control grows so it is at least as wide and tall as the icon; it never
                // shrinks here.
                if (picBxWizard.Width > this.Width)
                {
                    this.Width = picBxWizard.Width;
                }
                if (picBxWizard.Height > this.Height)
                {
                    this.Height = picBxWizard.Height;
                }
            }
        }


        [Category("Appearance"),
         Browsable(true),
         Description("Couleur de fond de l'icone")]
        public System.Drawing.Color ColorIconeBackground
        {
            get { return picBxWizard.BackColor; }
            set { picBxWizard.BackColor = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Couleur de fond du titre")]
        public System.Drawing.Color ColorTitleBackground
        {
            get { return lblWizardTitle.BackColor; }
            set { lblWizardTitle.BackColor = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Couleur de fond du texte")]
        public System.Drawing.Color ColorTextBackground
        {
            get { return lblWizardText.BackColor; }
            set { lblWizardText.BackColor = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Police de caractères pour le titre")]
        public Font FontTitle
        {
            get { return lblWizardTitle.Font; }
            set { lblWizardTitle.Font = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Police de caractères pour le texte")]
        public Font FontText
        {
            get { return lblWizardText.Font; }
            set { lblWizardText.Font = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Couleur du texte")]
        public System.Drawing.Color ForeColor
        {
            get { return lblWizardText.ForeColor; }
            set { lblWizardText.ForeColor = value; }
        }

        [Category("Appearance"),
         Browsable(true),
         Description("Couleur du texte de titre")]
        public System.Drawing.Color ForeColorTitle
        {
            get { return lblWizardTitle.ForeColor; }
            set { lblWizardTitle.ForeColor = value; }
        }

        [Category("Text"),
         Browsable(true),
         Description("Titre initial")]
        public string InnerTitle
        {
            get { return lblWizardTitle.Text; }
            set { lblWizardTitle.Text = value; }
        }

        [Category("Text"),
         Browsable(true),
         Description("Texte initial")]
        public string InnterText
        {
            get { return lblWizardText.Text; }
            set { lblWizardText.Text = value; }
        }

        /// <summary>
        /// Méthode qui défini l'icône à afficher
        /// </summary>
        private void SetIcon(int iIcon)
        {
            // Without an image list the current picture is left untouched.
            if (m_ImgList != null)
            {
                // Any index outside the list, such as the -1 used for the not-found message,
                // clears the picture.
                if ((iIcon >= 0) && (iIcon < m_ImgList.Images.Count))
                {
                    picBxWizard.Image = m_ImgList.Images[iIcon];
                }
                else
                {
                    picBxWizard.Image = null;
                }
            }
        }

        /// <summary>
        /// Shared handler for every registered control's MouseEnter or GotFocus; it matches the
        /// sender by name, not by reference.
        /// </summary>
        private void Control_EventRaise(object sender, EventArgs e)
        {
            // Get the Sender name
            string strSenderName = (sender as Control).Name;

            // Get the corresponding WizardAssociation
            bool match = false;
            // Linear scan from the first entry. With entries for btnA and txtB and sender txtB:
            // i=0 does not match, i becomes 1, which matches, so the message stored for txtB is
            // shown.
            int i = 0;
            do
            {
                // Case-sensitive comparison of the name recorded at registration with the sender's
                // current name, so renaming a control after registering it breaks the match.
                if (string.Compare(m_WizardMessage[i].pControlName, strSenderName, false) == 0)
                {
                    // Stopping here keeps i on the first matching entry, so when a name was
                    // registered twice, the earlier message is the one shown.
                    match = true;
                }
                else
                {
                    i += 1;
                }
            } while ((match == false) && (i < m_WizardMessage.Count));

            // Associate the new message
            if (match)
            {
                DispMsg(m_WizardMessage[i].pMsgIcon, m_WizardMessage[i].pMsgTitle, m_WizardMessage[i].pMsgText);
            }
            else
            {
                // Falls back to the built-in error texts; -1 clears the picture when an image list
                // exists.
                DispMsg(-1, STR_ERR_NOT_FOUND_MSG_TITLE, STR_ERR_NOT_FOUND_MSG_TEXT);
            }
        }

        /// <summary>
        /// Show a new message
        /// </summary>
        /// <param name="iIcon">Index of the icon</param>
        /// <param name="strTitle">Title string</param>
        /// <param name="strText">Message shown</param>
        public void DispMsg(int iIcon, string strTitle, string strText)
        {
            // Public entry point as well, so a form can show a message directly; both labels are
            // always overwritten.
            SetIcon(iIcon);
            lblWizardTitle.Text = strTitle;
            lblWizardText.Text = strText;
        }

        /// <summary>
        /// Associe le message centralisé à l'événement voulu
        /// </summary>
        /// <param name="ctrl">Contrôle à associer</param>
        /// <param name="eEventMsg">Evenement d'affichage</param>
        /// <param name="strTitle">Titre</param>
        /// <param name="strText">Message</param>
        public void AddControlAuto(Control ctrl, EventMsg eEventMsg, string strTitle, string strText)
        {
            // Takes the shared control icon as it is now.
            AddControl(ctrl, eEventMsg, m_iControlIcon, strTitle, strText);
        }

        /// <summary>
        /// Associe le message individuel à l'événement voulu
        /// </summary>
        /// <param name="ctrl">Contrôle à associer</param>
        /// <param name="eEventMsg">Evenement d'affichage</param>
        /// <param name="iIcon">Index de l'icone</param>
        /// <param name="strTitle">Titre</param>
        /// <param name="strText">Message</param>
        public void AddControl(Control ctrl, EventMsg eEventMsg, int iIcon, string strTitle, string strText)
        {
            // A null control is ignored entirely: no handler is hooked and no entry is stored.
            if (ctrl != null)
            {
                if (eEventMsg == EventMsg.MouseEnter)
                {
                    ctrl.MouseEnter += Control_EventRaise;
                }
                else if (eEventMsg == EventMsg.Focus)
                {
                    // Each call subscribes another handler, so registering the same control twice
                    // raises Control_EventRaise twice per event.
                    ctrl.GotFocus += Control_EventRaise;
                }

                // Only the name is kept, so separate controls with the same Name share whichever
                // entry comes first.
                m_WizardMessage.Add(new WizardAssociation(ctrl.Name, iIcon, strTitle, strText));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Permet de créer le dessinu composant
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWizardText = new System.Windows.Forms.Label();
            this.lblWizardTitle = new System.Windows.Forms.Label();
            this.picBxWizard = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBxWizard)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWizardText
            // 
            this.lblWizardText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(162)))), ((int)(((byte)(30)))));
            this.lblWizardText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWizardText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWizardText.Location = new System.Drawing.Point(50, 18);
            this.lblWizardText.Name = "lblWizardText";
            this.lblWizardText.Size = new System.Drawing.Size(180, 53);
            this.lblWizardText.TabIndex = 11;
            this.lblWizardText.Text = "Le printemps est là...";
            // 
            // lblWizardTitle
            // 
            this.lblWizardTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblWizardTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWizardTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWizardTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWizardTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblWizardTitle.Location = new System.Drawing.Point(50, 0);
            this.lblWizardTitle.Name = "lblWizardTitle";
            this.lblWizardTitle.Size = new System.Drawing.Size(180, 18);
            this.lblWizardTitle.TabIndex = 10;
            this.lblWizardTitle.Text = "La lala lala";
            // 
            // picBxWizard
            // 
            this.picBxWizard.BackColor = System.Drawing.Color.White;
            this.picBxWizard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBxWizard.Dock = System.Windows.Forms.DockStyle.Left;
            this.picBxWizard.Location = new System.Drawing.Point(0, 0);
            this.picBxWizard.MaximumSize = new System.Drawing.Size(100, 100);
            this.picBxWizard.Name = "picBxWizard";
            this.picBxWizard.Size = new System.Drawing.Size(50, 71);
            this.picBxWizard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxWizard.TabIndex = 9;
            this.picBxWizard.TabStop = false;
            // 
            // WizardSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblWizardText);
            this.Controls.Add(this.lblWizardTitle);
            this.Controls.Add(this.picBxWizard);
            this.MinimumSize = new System.Drawing.Size(100, 48);
            this.Name = "WizardSimple";
            this.Size = new System.Drawing.Size(230, 71);
            ((System.ComponentModel.ISupportInitialize)(this.picBxWizard)).EndInit();
            this.ResumeLayout(false);

        }
        #region Etat
        private System.Windows.Forms.Label lblWizardText;
        private System.Windows.Forms.Label lblWizardTitle;
        private System.Windows.Forms.PictureBox picBxWizard;
        private System.ComponentModel.IContainer components;
        #endregion

    }

    ///<summary>
    /// Permet d'associer composant et message
    /// </summary>
    class WizardAssociation
    {
        /// <summary>
        /// Read-only after construction; Control_EventRaise reads these four values.
        /// </summary>
        public string pControlName { get { return m_strCtrlName; } }    // Get control name
        public int pMsgIcon { get { return m_iIcon; } }                 // Get icon index
        public string pMsgTitle { get { return m_strTitle; } }          // Get message title
        public string pMsgText { get { return m_strText; } }            // Get message

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ctrlName"></param>
        /// <param name="iIcon"></param>
        /// <param name="title"></param>
        /// <param name="text"></param>
        public WizardAssociation(string ctrlName, int iIcon, string title, string text)
        {
            m_strCtrlName = ctrlName;
            m_iIcon = iIcon;
            m_strTitle = title;
            m_strText = text;
        }

        private string m_strCtrlName;   // Nom du composant
        private int m_iIcon;            // Index de l'icone
        private string m_strTitle;      // Titre du message
        private string m_strText;       // Texte du message
    }
}
