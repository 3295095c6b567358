/*
 * Animates a row of six Led child controls as a waiting indicator. A background thread started by
 * Start repeatedly calls IncreasePosition on the UI thread, which lights the LEDs one by one in
 * the chosen colour and then turns them all off to begin again. Stop and Dispose only raise a flag
 * that the thread reads on its next pass. The shared thread reference lets a newer thread silence
 * an older one that is still sleeping.
 */
using System.Threading;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    public class ProgressBarWaitLed : UserControl
    {
        /// <summary>
        /// Starts true, so nothing animates until Start clears it.
        /// </summary>
        private bool _bStopCycling;
        private int _iCurrentPosition;
        private int _iCyclingSleep;
        private Led.LedColors _ledColor;
        /// <summary>
        /// Owner of the animation; volatile so a running loop notices when Start has replaced it
        /// with a newer thread.
        /// </summary>
        private volatile Thread _cyclingThread;

        /// <summary>
        /// Constructeur
        /// </summary>
        public ProgressBarWaitLed()
        {
            InitializeComponent();
            _iCurrentPosition = 0;
            _bStopCycling = true;
            _ledColor = Led.LedColors.Orange;
            _iCyclingSleep = 500;
        }

        /// <summary>
        /// Thread de al progression du composant
        /// </summary>
        void CyclingThread()
        {
            // The reference check ends an older loop when Stop and then Start created a new thread
            // before the old one woke up.
            while (_bStopCycling == false && _cyclingThread == Thread.CurrentThread)
            {
                try
                {
                    // LED colours are changed on the UI thread, so a call from the worker is
                    // marshalled with Invoke.
                    if (InvokeRequired)
                        Invoke(new MethodInvoker(IncreasePosition));
                    else
                        IncreasePosition();
                }
                catch (System.InvalidOperationException)
                {
                    // Invoke throws InvalidOperationException, for instance when the control has
                    // no window handle, and the animation then stops.
                    break;
                }
                System.Threading.Thread.Sleep(_iCyclingSleep);
            }
            // Only the owning thread resets the position, so an outgoing thread cannot restart its
            // successor's sequence.
            if (_cyclingThread == Thread.CurrentThread)
            {
                _iCurrentPosition = 0;
            }
        }

        /// <summary>
        /// Incrémente de position de la led
        /// </summary>
        void IncreasePosition()
        {
            // Trace: position 0 takes the default branch, switching every LED off and leaving 1;
            // positions 1 to 6 light led1 to led6 cumulatively; 7 falls back to default. One round
            // is seven steps, 3.5 s at the default 500 ms.
            switch (_iCurrentPosition)
            {
                case 1: led1.LedColor = _ledColor; break;
                case 2: led2.LedColor = _ledColor; break;
                case 3: led3.LedColor = _ledColor; break;
                case 4: led4.LedColor = _ledColor; break;
                case 5: led5.LedColor = _ledColor; break;
                case 6: led6.LedColor = _ledColor; break;

                default:
                    _iCurrentPosition = 0;
                    foreach (Control c in this.Controls)
                    {
                        if (c is Led)
                        {
                            (c as Led).LedColor = Led.LedColors.OFF;
                        }
                    }
                    break;
            }
            _iCurrentPosition += 1;
        }

        /// <summary>
        /// Méthode qui demarre la progression
        /// </summary>
        public void Start()
        {
            // Ignored while already running; the flag is cleared before the thread starts so its
            // first loop test passes.
            if(_bStopCycling)
            {
                _bStopCycling = false;
                Thread procThread = new Thread(new ThreadStart(CyclingThread));
                procThread.Name = "Waiting Panel Cycling Animation";
                procThread.IsBackground = true;
                _cyclingThread = procThread;
                procThread.Start();
            }
        }
        /// <summary>
        /// Méthode qui arrête la progression
        /// </summary>
        public void Stop()
        {
            // The worker exits after its current sleep, leaving the LEDs as they are and the
            // position at 0.
            _bStopCycling = true;
        }
        /// <summary>
        /// Speed
        /// </summary>
        public int CyclingSleep
        {
            get { return _iCyclingSleep; }
            // Read on every pass, so a new value applies after the sleep in progress.
            set { _iCyclingSleep = value; }
        }
        /// <summary>
        /// Couleur des leds
        /// </summary>
        public Led.LedColors LedColor
        {
            get { return _ledColor; }
            // Applies only to LEDs lit from the next step; LEDs already on keep their colour until
            // the next off step.
            set { _ledColor = value; }
        }
        protected override void Dispose(bool disposing)
        {
            _bStopCycling = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode de la désignateur de compsoant
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressBarWaitLed));
            this.label1 = new System.Windows.Forms.Label();
            this.led1 = new ElviMex.MyControls.Led();
            this.led2 = new ElviMex.MyControls.Led();
            this.led3 = new ElviMex.MyControls.Led();
            this.led4 = new ElviMex.MyControls.Led();
            this.led5 = new ElviMex.MyControls.Led();
            this.led6 = new ElviMex.MyControls.Led();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Initialisation...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // led1
            // 
            this.led1.BackColor = System.Drawing.Color.Transparent;
            this.led1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led1.LedColor = ElviMex.MyControls.Led.LedColors.OFF;
            this.led1.LedSize = ElviMex.MyControls.Led.LightLedSize.Size16;
            this.led1.Location = new System.Drawing.Point(0, 20);
            this.led1.Margin = new System.Windows.Forms.Padding(0);
            this.led1.Name = "led1";
            this.led1.Size = new System.Drawing.Size(30, 30);
            this.led1.TabIndex = 1;
            // 
            // led2
            // 
            this.led2.BackColor = System.Drawing.Color.Transparent;
            this.led2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led2.LedColor = ElviMex.MyControls.Led.LedColors.OFF;
            this.led2.LedSize = ElviMex.MyControls.Led.LightLedSize.Size16;
            this.led2.Location = new System.Drawing.Point(30, 20);
            this.led2.Margin = new System.Windows.Forms.Padding(0);
            this.led2.Name = "led2";
            this.led2.Size = new System.Drawing.Size(30, 30);
            this.led2.TabIndex = 2;
            // 
            // led3
            // 
            this.led3.BackColor = System.Drawing.Color.Transparent;
            this.led3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led3.LedColor = ElviMex.MyControls.Led.LedColors.OFF;
            this.led3.LedSize = ElviMex.MyControls.Led.LightLedSize.Size16;
            this.led3.Location = new System.Drawing.Point(60, 20);
            this.led3.Margin = new System.Windows.Forms.Padding(0);
            this.led3.Name = "led3";
            this.led3.Size = new System.Drawing.Size(30, 30);
            this.led3.TabIndex = 3;
            // 
            // led4
            // 
            this.led4.BackColor = System.Drawing.Color.Transparent;
            this.led4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led4.LedColor = ElviMex.MyControls.Led.LedColors.OFF;
            this.led4.LedSize = ElviMex.MyControls.Led.LightLedSize.Size16;
            this.led4.Location = new System.Drawing.Point(90, 20);
            this.led4.Margin = new System.Windows.Forms.Padding(0);
            this.led4.Name = "led4";
            this.led4.Size = new System.Drawing.Size(30, 30);
            this.led4.TabIndex = 4;
            // 
            // led5
            // 
            this.led5.BackColor = System.Drawing.Color.Transparent;
            this.led5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led5.LedColor = ElviMex.MyControls.Led.LedColors.OFF;
            this.led5.LedSize = ElviMex.MyControls.Led.LightLedSize.Size16;
            this.led5.Location = new System.Drawing.Point(120, 20);
            this.led5.Margin = new System.Windows.Forms.Padding(0);
            this.led5.Name = "led5";
            this.led5.Size = new System.Drawing.Size(30, 30);
            this.led5.TabIndex = 5;
            // 
            // led6
            // 
            this.led6.BackColor = System.Drawing.Color.Transparent;
            this.led6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led6.LedColor = ElviMex.MyControls.Led.LedColors.OFF;
            this.led6.LedSize = ElviMex.MyControls.Led.LightLedSize.Size16;
            this.led6.Location = new System.Drawing.Point(150, 20);
            this.led6.Margin = new System.Windows.Forms.Padding(0);
            this.led6.Name = "led6";
            this.led6.Size = new System.Drawing.Size(30, 30);
            this.led6.TabIndex = 6;
            // 
            // ProgressBarWaitLed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.led6);
            this.Controls.Add(this.led5);
            this.Controls.Add(this.led4);
            this.Controls.Add(this.led3);
            this.Controls.Add(this.led2);
            this.Controls.Add(this.led1);
            this.Controls.Add(this.label1);
            this.Name = "WaitingPanel";
            this.Size = new System.Drawing.Size(180, 50);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private ElviMex.MyControls.Led led1;
        private ElviMex.MyControls.Led led2;
        private ElviMex.MyControls.Led led3;
        private ElviMex.MyControls.Led led4;
        private ElviMex.MyControls.Led led5;
        private ElviMex.MyControls.Led led6;
    }
}
