using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using LibDccDomain;

namespace JmriDecoderBuilder {	
	public partial class FormAssignOutputs : Form {
		public FormAssignOutputs () {
			InitializeComponent();
		}

		#region Conversion Methods - Used to Convert between circuiarry variable fields to Labels in the UI to Display
		string GetFirstBitUsed (BitArray bits) {
			// Utils already turns the mask index into the CV's bit number (mask "XXXXXXXV" gives 0);
			// -1 (no bit) shows an empty cell.
			int iBit = Utils.GetFirstBitUsedIndex (bits);
			return (iBit == -1) ? "" : iBit.ToString();
		}

		string ExtractDecoderOutput (int output) {
			return (output == -1) ? "" : output.ToString ();
		}

		int ConvertStringToDecoderOutput (string output) {
			// An empty field maps to -1, the same "no output" value that ExtractDecoderOutput
			// shows as empty. Non-numeric text throws FormatException.
			if (output == "") return -1;
			return Convert.ToInt32 (output);
		}
		#endregion

		#region Methods used to populate a JmriVariable list into a Listview UI
		private ListViewItem CreateListViewItem (JmriVariable variable) {
			ListViewItem item = new ListViewItem (variable.CV.ToString ());
			item.SubItems.AddRange (new string[] { variable.Label, GetFirstBitUsed (variable.BitUsed), ExtractDecoderOutput (variable.DecoderOutput) });
			// The item carries the variable itself, so edits made here reach the objects returned
			// by Variables.
			item.Tag = variable;
			return item;
		}

		private void SetVariablesToUI (List<JmriVariable> listVariables) {
			listViewJmriVariable.Items.Clear ();
			foreach (JmriVariable variable in listVariables)
				listViewJmriVariable.Items.Add (CreateListViewItem (variable));
		}
		
		private List<JmriVariable> GetVariablesFromUI () {
			List<JmriVariable> jmriVariables = new List<JmriVariable> ();
			foreach (ListViewItem item in listViewJmriVariable.Items)
				jmriVariables.Add (item.Tag as JmriVariable);
			return jmriVariables;
		}
		#endregion

		private void listViewJmriVariable_SelectedIndexChanged (object sender, EventArgs e) {
			// Pour éviter l'exception 'object reference not set to an instance of an object' à l'initialisation.
			if (listViewJmriVariable.SelectedItems.Count == 0) return;
			int output = (listViewJmriVariable.SelectedItems[0].Tag as JmriVariable).DecoderOutput;
			// Renseigner le champ de saisie. Pas vraiment utile, mais pas vraiment contraignant non plus.
			txtBxEditOutput.Text = ExtractDecoderOutput (output);
		}
		private void txtBxEditOutput_KeyDown (object sender, KeyEventArgs e) {
			// Pour éviter l'exception 'object reference not set to an instance of an object' à l'initialisation.
			if (listViewJmriVariable.SelectedItems.Count == 0) return;
			int iIndex = listViewJmriVariable.SelectedIndices[0];
			if (e.KeyCode == Keys.Return) {
				try {
					int output = ConvertStringToDecoderOutput (txtBxEditOutput.Text);
					(listViewJmriVariable.SelectedItems[0].Tag as JmriVariable).DecoderOutput = output;
					// Sub-item 3 is the "Sortie" column.
					listViewJmriVariable.SelectedItems[0].SubItems[3].Text = txtBxEditOutput.Text;
				}
				catch (FormatException) {
					// Non-numeric text: the row and the variable keep their current value.
				}
			}
			else if (e.KeyCode == Keys.Down && (iIndex < listViewJmriVariable.Items.Count - 1)) {
				// MultiSelect is off, so this moves the selection, and SelectedIndexChanged then
				// refills the text box with the new row's output.
				listViewJmriVariable.Items[iIndex + 1].Selected = true;
				listViewJmriVariable.Items[iIndex + 1].EnsureVisible ();
			}
			else if (e.KeyCode == Keys.Up && (iIndex > 0)) {
				listViewJmriVariable.Items[iIndex - 1].Selected = true;
				listViewJmriVariable.Items[iIndex - 1].EnsureVisible ();
			}
		}
		void btnApply_Click (object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			this.Close ();
		}

		#region Accessors - Veuillez garder cette section à la fin du fichier
		/// <summary>
		/// Each read rebuilds the list from the rows, in display order.
		/// </summary>
		public List<JmriVariable> Variables {
			get { return GetVariablesFromUI (); }
			set { SetVariablesToUI (value); }
		}
		#endregion
	}
}
