using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Panneau avec des bordures redimensionnables
    /// </summary>
    public class PanelWithBorder: Panel
    {
        /// <summary>
        /// Boucle d'attente + attente a un temps fixe pour lancer ONPaint
        /// </summary>
        private const int WAIT_THREAD_TIMEOUT = 50;
        /// <summary>
        /// These flags are read and written by both the UI thread and the wait thread. Because they
        /// are volatile, each thread sees the other's latest write.
        /// </summary>
        private volatile bool _bThreadAlive;
        private volatile bool _bNewResizeEvent;

        private Image[] _aimgBorders;
        private Image[] _aimgCorners;
        private Padding _innerMargin;


        /// <summary>
        /// Constructeur
        /// </summary>
        public PanelWithBorder()
        {
            _aimgBorders = new Image[4];
            _aimgCorners = new Image[4];

            // The border margins start as a copy of Padding at construction. BordersSize is kept
            // separately from Padding after that.
            _innerMargin = this.Padding;
            _bThreadAlive = false;
        }


        #region Private functions
        /// <summary>
        /// Boucle qui attend un délai avant d'effectuer l'affichage du panneau
        /// </summary>
        /// <remarks>
        /// Utile uniquement pour l'affichage des panels qui sont redimensionnables.
        /// On attend un laps de temps fixe après le dernier évènement de redimentionnement
        /// pour effectuer l'affichage (le but étant d'éviter l'affichage à chaque mini-pixel gagné)
        /// </remarks>
        private void WaitToPaintAfterResizeThread()
        {
            int iWaitTime = WAIT_THREAD_TIMEOUT;

            _bThreadAlive = true;

            // The countdown starts again from 50 ms after each new resize. The repaint therefore
            // happens once, about 50 ms after the last resize. Example: resizes at 0, 30 and 60 ms
            // give a repaint near 110 ms.
            while (iWaitTime > 0)
            {
                if (_bNewResizeEvent) // nouvel évènement : on relance l'attente
                {
                    _bNewResizeEvent = false;
                    iWaitTime = WAIT_THREAD_TIMEOUT; // réinit de l'attente
                }

                // attente
                iWaitTime -=10;
                Thread.Sleep(10);
            }

            // affichage du contenu (sur le thread de l'interface)
            if (InvokeRequired)
                Invoke(new MethodInvoker(Invalidate));
            else
                Invalidate();

            // This flag is cleared only after Invalidate. A resize that arrives before that point
            // only sets _bNewResizeEvent and does not start another thread.
            _bThreadAlive = false;
        }


        /// <summary>
        /// Affiche une des bordures
        /// </summary>
        private void PaintImg(Graphics graph, int x, int y, int width, int height, Image img)
        {
            Rectangle rect= new Rectangle();

            // A null image leaves that edge or corner unpainted, so any of the eight slots can
            // stay empty.
            if (img == null) return;

            rect.X = x;
            rect.Y = y;
            rect.Height = height;
            rect.Width = width;

            graph.DrawImage(img, rect);
        }
        #endregion


        #region Events
        /// <summary>
        /// Panel redimensionné : on lance les calculs d'affichage (qui attendront un délai en arrière plan)
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // While a wait thread is running, a resize only restarts its countdown, so at most one
            // wait thread runs at a time.
            if (_bThreadAlive)
            {
                _bNewResizeEvent = true; // on signale juste un nouvel évènement
                return;
            }

            // on cré un thread qui attend
            new Thread(new ThreadStart(WaitToPaintAfterResizeThread))
                    {
                        Name = "PanelWithBorder thread : wait to paint after resize",
                        Priority = ThreadPriority.Lowest
                    }
                .Start();
        }


        /// <summary>
        /// Affichage du panel
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics graph = e.Graphics;
            int iWidth, iHeight;

            // The four edges fill the space between the corners. Example: Width 200 with Left and
            // Right margins of 10 gives top and bottom edges 180 pixels wide.
            iWidth = Width - _innerMargin.Right - _innerMargin.Left;
            iHeight = Height - _innerMargin.Top - _innerMargin.Bottom;

            base.OnPaint(e);

            PaintImg(graph, 0, _innerMargin.Top, _innerMargin.Left, iHeight, _aimgBorders[0]);
            PaintImg(graph, _innerMargin.Left, 0, iWidth, _innerMargin.Top, _aimgBorders[1]);
            PaintImg(graph, Width - _innerMargin.Right, _innerMargin.Top, _innerMargin.Right, iHeight, _aimgBorders[2]);
            PaintImg(graph, _innerMargin.Left, Height - _innerMargin.Bottom, iWidth, _innerMargin.Bottom, _aimgBorders[3]);

            PaintImg(graph, 0, 0, _innerMargin.Left, _innerMargin.Top, _aimgCorners[0]);
            PaintImg(graph, Width - _innerMargin.Right, 0, _innerMargin.Right, _innerMargin.Top, _aimgCorners[1]);
            PaintImg(graph, 0, Height - _innerMargin.Bottom, _innerMargin.Left, _innerMargin.Bottom, _aimgCorners[2]);
            PaintImg(graph, Width - _innerMargin.Right, Height - _innerMargin.Bottom, _innerMargin.Right, _innerMargin.Bottom, _aimgCorners[3]);
        }
        #endregion


        #region Public properties
        /// <summary>
        /// Définition des marges internes du panel
        /// C'est cet espace qui est utilisé pour l'affichage des bordures
        /// </summary>
        public Padding BordersSize
        {
            get
            {
                return _innerMargin;
            }

            set
            {
                // Only BordersSize and CornerTopLeft repaint when set. The other image setters
                // show their change at the next paint.
                _innerMargin = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Propriétés de l'image du coin haut gauche
        /// </summary>
        public Image CornerTopLeft
        {
            get
            {
                return _aimgCorners[0];
            }

            set
            {
                _aimgCorners[0] = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Propriétés de l'image du coin haut droit
        /// </summary>
        public Image CornerTopRight
        {
            get { return _aimgCorners[1]; }
            set { _aimgCorners[1] = value; }
        }

        /// <summary>
        /// Propriétés de l'image du coin bas gauche
        /// </summary>
        public Image CornerBottomLeft
        {
            get { return _aimgCorners[2]; }
            set { _aimgCorners[2] = value; }
        }

        /// <summary>
        /// Propriétés de l'image du coin bas droit
        /// </summary>
        public Image CornerBottomRight
        {
            get  { return _aimgCorners[3];}
            set { _aimgCorners[3] = value; }
        }

        /// <summary>
        /// Image de la bordure gauche
        /// </summary>
        public Image BorderLeft
        {
            get { return _aimgBorders[0]; }
            set { _aimgBorders[0] = value; }
        }

        /// <summary>
        /// Image de la bordure haute
        /// </summary>
        public Image BorderTop
        {
            get { return _aimgBorders[1]; }
            set { _aimgBorders[1] = value; }
        }

        /// <summary>
        /// Image de la bordure droite
        /// </summary>
        public Image BorderRight
        {
            get { return _aimgBorders[2]; }
            set { _aimgBorders[2] = value; }
        }

        /// <summary>
        /// Image de la bordure bas
        /// </summary>
        public Image BorderBottom
        {
            get { return _aimgBorders[3]; }
            set { _aimgBorders[3] = value; }
        }
        #endregion
    }
}
