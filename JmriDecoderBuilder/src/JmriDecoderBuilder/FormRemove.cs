using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JmriDecoderBuilder {
	public partial class FormRemove : Form {
		public FormRemove () {
			InitializeComponent();
		}

		/// <summary>
		/// Adds one line to the list. Lines keep the order of the calls, so a line's index is the
		/// number of calls made before it.
		/// </summary>
		public void AddCV (int cv) {
			listBoxCV.Items.Add (string.Format ("CV {0}", cv));
		}

		void btnApply_Click (object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			this.Close ();
		}

		#region Accessors - Veuillez garder cette section à la fin du fichier
		/// <summary>
		/// Indices of the selected lines, in ascending order.
		/// </summary>
		public List<int> ListSelectedIndices {
			get {
				List<int> indices = new List<int> ();
				foreach (int index in listBoxCV.SelectedIndices)
					indices.Add (index);
				indices.Sort ();
				return indices;
			}
		}
		#endregion
	}
}
