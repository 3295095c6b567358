using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LibDccDomain;

namespace JmriDecoderBuilder {
	public partial class FormDefineOutputs : Form {
		public FormDefineOutputs () {
			InitializeComponent();
		}

		#region Methods used to populate a JmriOutput list into a DataGridView UI
		private void SetOutputsToUI (List<JmriOutput> listOutputs) {
			dataGridOutputs.Rows.Clear ();
			foreach (JmriOutput output in listOutputs)
				dataGridOutputs.Rows.Add (output.Name, output.Label, output.MaxCurrent);
		}

		private List<JmriOutput> GetOutputsFromUI () {
			List<JmriOutput> outputs = new List<JmriOutput> ();
			foreach (DataGridViewRow row in dataGridOutputs.Rows) {
				// The last row only invites a new entry: it is not an output.
				if (row.IsNewRow) continue;
				JmriOutput output = new JmriOutput ();
				output.Name = Convert.ToString (row.Cells[colName.Index].Value);
				output.Label = Convert.ToString (row.Cells[colLabel.Index].Value);
				output.MaxCurrent = Convert.ToString (row.Cells[colMaxCurrent.Index].Value);
				outputs.Add (output);
			}
			return outputs;
		}
		#endregion

		void btnApply_Click (object sender, EventArgs e) {
			// Commits the cell being edited, so its text is part of Outputs.
			dataGridOutputs.EndEdit ();
			DialogResult = DialogResult.OK;
			this.Close ();
		}

		#region Accessors - Veuillez garder cette section à la fin du fichier
		/// <summary>
		/// Each read builds new outputs from the rows, in display order.
		/// </summary>
		public List<JmriOutput> Outputs {
			get { return GetOutputsFromUI (); }
			set { SetOutputsToUI (value); }
		}
		#endregion
	}
}
