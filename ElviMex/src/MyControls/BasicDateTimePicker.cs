/*
 * A month-and-year picker that pairs a NumericYear box for the year with a drop-down list, where
 * list index 0 means "undefined" and indices 1 to 12 are the months. On resize, the width is split
 * about 62.5/37.5 between the two controls. The month list is rebuilt with full or three-letter
 * names depending on whether the drop-down is at least 60 pixels wide, and the selected index is
 * kept. Year and the undefined label are passed through to the year box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElviMex.Utils;

namespace ElviMex.MyControls {
    public partial class BasicDateTimePicker : UserControl {
        /// <summary>
        /// The truncated list shows this fixed text instead of UndefinedLabel, so a custom label
        /// only appears in the wide list.
        /// </summary>
        private const string STR_UNDEFINED_TRUNCATED = "Non déf.";
        private const int UI_TRUNCATED_WIDTH = 60;

        private readonly string[] astrMonth = new string[] {
            "Janvier", "Fevrier", "Mars", "Avril", "Mai", "Juin", "Juillet", "Aout", "Septembre", "Octobre", "Novembre", "Decembre"
        }; 
        /// <summary>
        /// Records which list is loaded, so FillComboBoxMonth rebuilds only when the width crosses
        /// the threshold.
        /// </summary>
        private bool _bOnTruncatedMode = false;

        public BasicDateTimePicker() {
            InitializeComponent();

            this.numBxYear.Year = null;
            // The designer width of the drop-down is 56, so a new control starts with the
            // truncated list.
            if (this.cbBox.Width >= UI_TRUNCATED_WIDTH) {
                _bOnTruncatedMode = false;
                this.cbBox.Items.Add(this.UndefinedLabel);
                this.cbBox.Items.AddRange(astrMonth);
            }
            else {
                _bOnTruncatedMode = true;
                this.cbBox.Items.Add(STR_UNDEFINED_TRUNCATED);
                this.cbBox.Items.AddRange(GetTruncatedMonth(astrMonth));
            }
            this.cbBox.SelectedIndex = 0;
        }
        private string[] GetTruncatedMonth(string[] astrMonth) {
            string[] astTruncated = new string[astrMonth.Length];
            for (int i = 0; i < astrMonth.Length; i++) {
                // Keeps the first three characters and adds a dot, e.g. "Janvier" becomes "Jan.".
                astTruncated[i] = astrMonth[i].Substring(0, 3) + ".";
            }
            return astTruncated;
        }
        private void FillComboBoxMonth() {
            // Clearing Items drops the selection, so the caller has to restore the index
            // afterwards.
            if (this.cbBox.Width >= UI_TRUNCATED_WIDTH && _bOnTruncatedMode) {
                _bOnTruncatedMode = false;
                this.cbBox.Items.Clear();
                this.cbBox.Items.Add(this.UndefinedLabel);
                this.cbBox.Items.AddRange(astrMonth);
            }
            else if (this.cbBox.Width < UI_TRUNCATED_WIDTH && !_bOnTruncatedMode) {
                _bOnTruncatedMode = true;
                this.cbBox.Items.Clear();
                this.cbBox.Items.Add(STR_UNDEFINED_TRUNCATED);
                this.cbBox.Items.AddRange(GetTruncatedMonth(astrMonth));
            }
        }
        public int? Year {
            get {
                return numBxYear.Year;
            }
            set {
                numBxYear.Year = value;
            }
        }
        public int? Month {
            get {
                if (this.cbBox.SelectedIndex == 0){
                    return null;
                }
                // The index equals the month number because the undefined item sits at 0, e.g.
                // index 3 is "Mars" and gives 3.
                return this.cbBox.SelectedIndex;
            }
            set {
                if (value == null) {
                    this.cbBox.SelectedIndex = 0;
                    return;
                }
                // The value must fall in 0 to 12; 0 also selects the undefined item.
                this.cbBox.SelectedIndex = (int)value;
            }
        }
        public string UndefinedLabel { 
            get{return numBxYear.UndefinedLabel;}
            set{numBxYear.UndefinedLabel = value;}
        }

        private void BasicDateTimePicker_Resize(object sender, EventArgs e) {
            // Example: a width of 153 gives a pivot of 95, a year box 93 wide, and a drop-down 56
            // wide at x=97, which selects the truncated list.
            int iPivot = (int)(this.Width * 0.625);
            this.numBxYear.Width = iPivot - 2;
            this.cbBox.Width = this.Width - iPivot - 2;
            this.cbBox.Location = new Point(iPivot + 2, this.cbBox.Location.Y);
            int iSelectedIndex = this.cbBox.SelectedIndex;
            FillComboBoxMonth();
            // Restores the selection that a rebuild clears; the index is the same in both lists.
            this.cbBox.SelectedIndex = iSelectedIndex;
        }
        public void SetDate(ElviMex.Utils.NullableDateTime dateTime) {
            this.Year = dateTime.Year;
            this.Month = dateTime.Month;
        }
        public void SetDate(DateTime dateTime) {
            this.Year = dateTime.Year;
            this.Month = dateTime.Month;
        }
        public void SetCurrentDate(){
            this.Year = DateTime.Now.Year;
            this.Month = DateTime.Now.Month;
        }
    }
}
