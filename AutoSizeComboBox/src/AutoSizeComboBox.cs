namespace AutoSizeComboBox
{
	public class AutoSizeComboBox : System.Windows.Forms.ComboBox
	{
		#region Font updater

		// Wrapped den base Font. Diese Funktion wird jedes Mal aufgerufen, wenn die Schriftart im Designer geändert wird.
		public override System.Drawing.Font Font
		{
			get { return base.Font; }
			set
			{
				base.Font = value;
				autoReviseSizeWidth(); // Nach jeder Änderung der Schriftart wird die Breite des ComboBox-Elements neu berechnet.
			}
		}
		#endregion

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Die zu verwendende Instanz des Konstruktors
		/// </summary>
		public AutoSizeComboBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Misst die breite jedes Eintrags in der Liste und legt die breite der ComboBox entsprechend fest.
		/// </summary>
		public void autoReviseSizeWidth()
		{
			var maxWidth = 0;
			foreach (object item in Items)
			{
				var itemText = GetItemText(item);
				var textSize = System.Windows.Forms.TextRenderer.MeasureText(itemText, Font);
				if (textSize.Width > maxWidth)
				{
					maxWidth = textSize.Width;
				}
			}
			Size = new System.Drawing.Size(maxWidth + 20, Size.Height); // 20 ist der Platz für das Dropdown-Element.
		}

		/// <summary>
		/// Wird ausgelöst, wenn sich der BindingContext der ComboBox ändert.
		/// </summary>
		protected override void OnBindingContextChanged(System.EventArgs e)
		{
			base.OnBindingContextChanged(e);
			
			// Berechnet nach jeder Änderung die Breite neu.
			autoReviseSizeWidth();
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

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
